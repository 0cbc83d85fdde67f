// Stand-in for the ComponentOne C1FlexGrid: event data of a change of the grid's content or layout.
using System;

namespace C1.Win.C1FlexGrid
{
    public class GridChangedEventArgs : EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int r1, int c1, int r2, int c2)
        {
            GridChangedType = type;
            R1 = r1; C1 = c1; R2 = r2; C2 = c2;
        }

        public GridChangedTypeEnum GridChangedType { get; private set; }
        public int R1 { get; private set; }
        public int C1 { get; private set; }
        public int R2 { get; private set; }
        public int C2 { get; private set; }
    }
}
