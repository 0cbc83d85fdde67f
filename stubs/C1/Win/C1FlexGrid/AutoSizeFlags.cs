// Stand-in for the ComponentOne C1FlexGrid: options of sizing columns to their content.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum AutoSizeFlags
    {
        None = 0, IgnoreHidden = 1, IgnoreMerged = 2, SameSize = 4
    }
}
