// Stand-in for the ComponentOne C1FlexGrid: event data asking the error text of a cell (ShowErrors).
using System;

namespace C1.Win.C1FlexGrid
{
    public class GetErrorInfoEventArgs : EventArgs
    {
        public GetErrorInfoEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        public string ErrorText { get; set; } = "";
    }
}
