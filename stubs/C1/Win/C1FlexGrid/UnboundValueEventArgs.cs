// Stand-in for the ComponentOne C1FlexGrid: event data of the value of an unbound column in a bound grid.
using System;

namespace C1.Win.C1FlexGrid
{
    public class UnboundValueEventArgs : EventArgs
    {
        public UnboundValueEventArgs(int row, int col, object value)
        {
            Row = row;
            Col = col;
            Value = value;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        /// <summary>The value: given by a GetUnboundValue handler, handed to a SetUnboundValue handler.</summary>
        public object Value { get; set; }
    }
}
