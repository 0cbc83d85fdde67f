// Stand-in for the ComponentOne C1FlexGrid: options of the built-in editors.
namespace C1.Win.C1FlexGrid
{
    [System.Flags]
    public enum EditFlags
    {
        None = 0, AutoSearch = 1, CycleOnDoubleClick = 2, MultiLine = 4, UseNumericEditor = 8, ExitOnLeftRightKeys = 16, DelayedCommit = 32, All = AutoSearch | CycleOnDoubleClick | MultiLine | UseNumericEditor | ExitOnLeftRightKeys
    }
}
