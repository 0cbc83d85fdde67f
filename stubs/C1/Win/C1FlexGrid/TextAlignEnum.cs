// Stand-in for the ComponentOne C1FlexGrid: how the text sits in a cell.
namespace C1.Win.C1FlexGrid
{
    public enum TextAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom
    }
}
