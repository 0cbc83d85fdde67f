// Stand-in for the ComponentOne C1Chart: the colours and font of a chart label.
using System.Drawing;

namespace C1.Win.C1Chart
{
    public class Style
    {
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Black;
        public Font Font { get; set; }
    }
}
