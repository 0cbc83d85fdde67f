// Stand-in for the ComponentOne C1FlexGrid: whether rows or columns can be dragged to another position.
namespace C1.Win.C1FlexGrid
{
    public enum AllowDraggingEnum
    {
        None, Columns, Rows, Both
    }
}
