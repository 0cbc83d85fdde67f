// Stand-in for the ComponentOne C1Chart: a chart group: its kind of chart and its data.
namespace C1.Win.C1Chart
{
    public class ChartGroup
    {
        private readonly C1Chart chart;
        private Chart2DTypeEnum chartType = Chart2DTypeEnum.XYPlot;
        private bool use3D;

        internal ChartGroup(C1Chart chart)
        {
            this.chart = chart;
            ChartData = new ChartData(chart);
        }

        public Chart2DTypeEnum ChartType
        {
            get { return chartType; }
            set { chartType = value; chart.Invalidate(); }
        }

        /// <summary>Whether bars are drawn with depth.</summary>
        public bool Use3D
        {
            get { return use3D; }
            set { use3D = value; chart.Invalidate(); }
        }

        public ChartData ChartData { get; private set; }
    }
}
