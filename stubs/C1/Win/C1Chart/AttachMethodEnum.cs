// Stand-in for the ComponentOne C1Chart: how a chart label is attached (to a place, to data coordinates, to a data point).
namespace C1.Win.C1Chart
{
    public enum AttachMethodEnum
    {
        Coordinate, DataCoordinate, DataIndex, DataIndexY
    }
}
