// Stand-in for the ComponentOne C1FlexGrid: how a picture sits in a cell.
namespace C1.Win.C1FlexGrid
{
    public enum ImageAlignEnum
    {
        LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, Scale, Stretch, Tile, Hide
    }
}
