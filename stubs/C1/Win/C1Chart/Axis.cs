// Stand-in for the ComponentOne C1Chart: an axis of the chart area (its title).
namespace C1.Win.C1Chart
{
    public class Axis : Title
    {
        internal Axis(C1Chart chart) : base(chart) { }
    }
}
