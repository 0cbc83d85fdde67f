// Stand-in for the ComponentOne C1FlexGrid: what a click selects (cells, rows, a list of rows).
namespace C1.Win.C1FlexGrid
{
    public enum SelectionModeEnum
    {
        Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox, MultiRange
    }
}
