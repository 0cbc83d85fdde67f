// Stand-in for the ComponentOne C1Chart: the point a chart label is attached to (group, series, point).
namespace C1.Win.C1Chart
{
    public class AttachMethodData
    {
        public int GroupIndex { get; set; }
        public int SeriesIndex { get; set; }
        public int PointIndex { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
