// Stand-in for the ComponentOne C1FlexGrid: which cell edges get border lines.
namespace C1.Win.C1FlexGrid
{
    public enum BorderDirEnum
    {
        Both, Horizontal, Vertical
    }
}
