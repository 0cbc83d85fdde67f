// Stand-in for the ComponentOne C1FlexGrid: event data of sorting by a column.
using System;

namespace C1.Win.C1FlexGrid
{
    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col, SortFlags order)
        {
            Col = col;
            Order = order;
        }

        public int Col { get; private set; }
        public SortFlags Order { get; set; }
        public bool Cancel { get; set; }
        /// <summary>Set by a BeforeSort handler that sorted the rows itself.</summary>
        public bool Handled { get; set; }
    }
}
