// Stand-in for the ComponentOne C1FlexGrid: what lies under a point of the grid.
namespace C1.Win.C1FlexGrid
{
    public enum HitTestTypeEnum
    {
        None, Cell, ColumnHeader, RowHeader, ColumnResize, RowResize, ColumnFreeze, RowFreeze, FilterIcon, Checkbox, OutlineBar, OutlineTree, EditButton
    }
}
