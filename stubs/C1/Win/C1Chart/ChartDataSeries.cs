// Stand-in for the ComponentOne C1Chart: a data series of a chart group: its label, colours, visibility and its X
// and Y values.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class ChartDataSeries
    {
        private SeriesDisplayEnum display = SeriesDisplayEnum.Show;
        private string label = "";

        internal ChartDataSeries(C1Chart chart, Color color)
        {
            Chart = chart;
            X = new ChartDataArray(this);
            Y = new ChartDataArray(this);
            FillStyle = new FillStyle { Color1 = color, Color2 = color };
        }

        internal C1Chart Chart { get; set; }

        public string Label
        {
            get { return label; }
            set { label = value ?? ""; Changed(); }
        }

        public SeriesDisplayEnum Display
        {
            get { return display; }
            set { display = value; Changed(); }
        }

        public ChartDataArray X { get; private set; }
        public ChartDataArray Y { get; private set; }

        /// <summary>The points of the series (their count is its Length).</summary>
        public ChartDataArray PointData => Y;

        public FillStyle FillStyle { get; private set; }

        internal void Changed() => Chart?.Invalidate();

        internal List<object> BoundValues(string field) => Chart == null ? new List<object>() : Chart.BoundValues(field);
    }
}
