// Stand-in for the ComponentOne C1FlexGrid: options of saving the grid to a file.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum FileFlags
    {
        None = 0, IncludeFixedCells = 1, VisibleOnly = 2, SelectedRowsOnly = 4, AsDisplayed = 8, SaveMergedRanges = 16, NoFreezing = 32
    }
}
