// Stand-in for the ComponentOne C1FlexGrid: what changed in the grid (GridChanged event).
namespace C1.Win.C1FlexGrid
{
    public enum GridChangedTypeEnum
    {
        None, GridChanged, RowAdded, RowRemoved, RowMoved, ColAdded, ColRemoved, ColMoved, CellChanged, RepaintGrid, RepaintRange, LayoutChanged, StyleChanged, EnsureVisible, BeforeUnbind, AfterUnbind
    }
}
