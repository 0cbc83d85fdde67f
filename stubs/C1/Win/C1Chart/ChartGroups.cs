// Stand-in for the ComponentOne C1Chart: the two chart groups of a chart.
namespace C1.Win.C1Chart
{
    public class ChartGroups
    {
        internal ChartGroups(C1Chart chart)
        {
            Group0 = new ChartGroup(chart);
            Group1 = new ChartGroup(chart);
        }

        public ChartGroup Group0 { get; private set; }
        public ChartGroup Group1 { get; private set; }

        public ChartGroup this[int index] => index == 0 ? Group0 : Group1;
    }
}
