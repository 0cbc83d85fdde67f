// Stand-in for the ComponentOne C1List: event data asking the style of one cell of the combo's list.
using System;

namespace C1.Win.C1List
{
    public class FetchCellStyleEventArgs : EventArgs
    {
        internal FetchCellStyleEventArgs(int row, int col, Style cellStyle)
        {
            Row = row;
            Col = col;
            CellStyle = cellStyle;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        /// <summary>The style of the cell; the handler may change its colours and font.</summary>
        public Style CellStyle { get; private set; }
    }
}
