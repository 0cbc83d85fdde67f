// Stand-in for the ComponentOne C1List: the line drawn between the rows of a list.
using System.Drawing;

namespace C1.Win.C1List
{
    public class GridLines
    {
        public Color Color { get; set; } = Color.DarkGray;
        public LineStyleEnum Style { get; set; } = LineStyleEnum.None;
    }
}
