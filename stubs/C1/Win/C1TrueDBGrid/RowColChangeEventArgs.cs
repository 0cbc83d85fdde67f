// Stand-in for the ComponentOne C1TrueDBGrid: event data of RowColChange, the row and column the cursor left.
using System;

namespace C1.Win.C1TrueDBGrid
{
    public class RowColChangeEventArgs : EventArgs
    {
        public RowColChangeEventArgs(int lastRow, int lastCol)
        {
            LastRow = lastRow;
            LastCol = lastCol;
        }

        public int LastRow { get; private set; }
        public int LastCol { get; private set; }
    }
}
