// Stand-in for the ComponentOne C1Chart: the chart area: its axes and the size of the plot.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Area
    {
        internal Area(C1Chart chart)
        {
            AxisX = new Axis(chart);
            AxisY = new Axis(chart);
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        /// <summary>The size of the plot, as last drawn.</summary>
        public Size Size { get; internal set; }
    }
}
