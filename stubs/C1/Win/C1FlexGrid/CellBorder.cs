// Stand-in for the ComponentOne C1FlexGrid: the border lines of a cell style.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public class CellBorder
    {
        public Color Color { get; set; } = SystemColors.ControlDark;
        public int Width { get; set; } = 1;
        public BorderStyleEnum Style { get; set; } = BorderStyleEnum.Flat;
        public BorderDirEnum Direction { get; set; } = BorderDirEnum.Both;
    }
}
