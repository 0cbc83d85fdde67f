// Stand-in for the ComponentOne C1Chart: the fill colours of a data series.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class FillStyle
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }
}
