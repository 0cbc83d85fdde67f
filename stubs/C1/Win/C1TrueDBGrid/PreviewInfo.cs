// Stand-in for the ComponentOne C1TrueDBGrid: settings of the print preview window of the grid.
using System.Drawing;

namespace C1.Win.C1TrueDBGrid
{
    public class PreviewInfo
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public double ZoomFactor { get; set; } = 100;
        public string Caption { get; set; } = "";
    }
}
