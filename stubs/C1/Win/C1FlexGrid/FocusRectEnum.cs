// Stand-in for the ComponentOne C1FlexGrid: how the focused cell is outlined.
namespace C1.Win.C1FlexGrid
{
    public enum FocusRectEnum
    {
        None, Light, Heavy, Solid, Inset, Raised
    }
}
