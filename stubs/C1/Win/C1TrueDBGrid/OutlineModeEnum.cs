// Stand-in for the ComponentOne C1TrueDBGrid: whether the groups of a grouped grid start expanded or collapsed.
namespace C1.Win.C1TrueDBGrid
{
    public enum OutlineModeEnum
    {
        StartCollapsed, StartExpanded
    }
}
