// Stand-in for the ComponentOne C1TrueDBGrid: event data of a grouping interval, the value a row is grouped by.
using System;

namespace C1.Win.C1TrueDBGrid
{
    public class GroupIntervalEventArgs : EventArgs
    {
        public GroupIntervalEventArgs(C1DataColumn col, object value)
        {
            Col = col;
            Value = value;
        }

        public C1DataColumn Col { get; private set; }
        public object Value { get; set; }
    }
}
