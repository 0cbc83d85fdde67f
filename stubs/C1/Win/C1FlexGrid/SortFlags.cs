// Stand-in for the ComponentOne C1FlexGrid: how a sort orders the rows.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum SortFlags
    {
        None = 0, Ascending = 1, Descending = 2, AsDisplayed = 4, IgnoreCase = 8, UseColSort = 16
    }
}
