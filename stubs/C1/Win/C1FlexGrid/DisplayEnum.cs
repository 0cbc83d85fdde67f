// Stand-in for the ComponentOne C1FlexGrid: what a cell shows, its text, its picture or both.
namespace C1.Win.C1FlexGrid
{
    public enum DisplayEnum
    {
        TextAndImage, TextOnly, ImageOnly, Overlay, None, Stretch
    }
}
