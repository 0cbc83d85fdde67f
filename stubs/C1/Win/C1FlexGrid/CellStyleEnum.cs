// Stand-in for the ComponentOne C1FlexGrid: the built-in cell styles of the grid.
namespace C1.Win.C1FlexGrid
{
    public enum CellStyleEnum
    {
        Normal, Alternate, Fixed, Highlight, Focus, Editor, Search, Frozen, NewRow, EmptyArea, SelectedColumnHeader, SelectedRowHeader, GrandTotal, Subtotal0, Subtotal1, Subtotal2, Subtotal3, Subtotal4, Subtotal5, FilterEditor
    }
}
