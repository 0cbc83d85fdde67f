// Stand-in for the ComponentOne C1FlexGrid: which neighbouring cells of equal content are merged into one.
namespace C1.Win.C1FlexGrid
{
    public enum AllowMergingEnum
    {
        None, Free, RestrictRows, RestrictCols, RestrictAll, FixedOnly, Spill, Nodes, Custom
    }
}
