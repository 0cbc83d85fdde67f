// Stand-in for the ComponentOne C1FlexGrid: when the cell buttons (combo, ellipsis) are shown.
namespace C1.Win.C1FlexGrid
{
    public enum ShowButtonsEnum
    {
        WithFocus, Always, WhenEditing, Never
    }
}
