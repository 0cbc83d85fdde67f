// Stand-in for the ComponentOne C1FlexGrid: event data of a change of selection or scroll position, the range
// before and after.
using System;

namespace C1.Win.C1FlexGrid
{
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            OldRange = oldRange;
            NewRange = newRange;
        }

        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
        public bool Cancel { get; set; }
    }
}
