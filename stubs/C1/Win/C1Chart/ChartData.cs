// Stand-in for the ComponentOne C1Chart: the data of a chart group (its series).
namespace C1.Win.C1Chart
{
    public class ChartData
    {
        internal ChartData(C1Chart chart)
        {
            SeriesList = new ChartDataSeriesCollection(chart);
        }

        public ChartDataSeriesCollection SeriesList { get; private set; }
    }
}
