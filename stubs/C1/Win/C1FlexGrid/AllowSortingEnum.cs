// Stand-in for the ComponentOne C1FlexGrid: whether a click on a column heading sorts the rows.
namespace C1.Win.C1FlexGrid
{
    public enum AllowSortingEnum
    {
        None, SingleColumn, MultiColumn, MoveSort
    }
}
