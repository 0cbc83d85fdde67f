// Stand-in for the ComponentOne C1FlexGrid: event data of dragging a row or column to a new position.
using System;

namespace C1.Win.C1FlexGrid
{
    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int rowCol, int position)
        {
            Row = Col = rowCol;
            Position = position;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public int Position { get; set; }
        public bool Cancel { get; set; }
    }
}
