// Stand-in for the ComponentOne C1FlexGrid: whether rows or columns can be resized with the mouse.
namespace C1.Win.C1FlexGrid
{
    public enum AllowResizingEnum
    {
        None, Columns, Rows, Both, ColumnsUniform, RowsUniform, BothUniform
    }
}
