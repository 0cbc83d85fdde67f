// Stand-in for the ComponentOne C1TrueDBGrid: event data of the filter bar's filtering, the filter applied.
using System;

namespace C1.Win.C1TrueDBGrid
{
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(string condition)
        {
            Condition = condition;
        }

        /// <summary>The row filter expression built from the filter bar.</summary>
        public string Condition { get; private set; }
        public bool Cancel { get; set; }
    }
}
