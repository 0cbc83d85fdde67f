// Stand-in for the ComponentOne C1FlexGrid: event data of a change of the grid's content or layout.
using System;

namespace C1.Win.C1FlexGrid
{
    public class GridChangedEventArgs : EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int r1, int c1, int r2, int c2)
        {
            GridChangedType = type;
            this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public GridChangedTypeEnum GridChangedType { get; private set; }
        public int r1, c1, r2, c2;
    }
}
