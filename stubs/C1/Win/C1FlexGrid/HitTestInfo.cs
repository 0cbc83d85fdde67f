// Stand-in for the ComponentOne C1FlexGrid: what lies under a point of the grid (row, column, kind of place).
namespace C1.Win.C1FlexGrid
{
    public struct HitTestInfo
    {
        internal HitTestInfo(HitTestTypeEnum type, int row, int column)
        {
            Type = type;
            Row = row;
            Column = column;
        }

        public HitTestTypeEnum Type { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }
    }
}
