// Stand-in for the ComponentOne C1Chart: the data series of a chart group.
using System.Collections.ObjectModel;
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class ChartDataSeriesCollection : Collection<ChartDataSeries>
    {
        private static readonly Color[] palette = { Color.DarkSeaGreen, Color.SteelBlue, Color.Goldenrod, Color.IndianRed, Color.MediumPurple, Color.DarkCyan, Color.Orange, Color.SlateGray };
        private readonly C1Chart chart;

        internal ChartDataSeriesCollection(C1Chart chart)
        {
            this.chart = chart;
        }

        public ChartDataSeries AddNewSeries()
        {
            var s = new ChartDataSeries(chart, palette[Count % palette.Length]);
            Add(s);
            chart?.Invalidate();
            return s;
        }
    }
}
