// Stand-in for the ComponentOne C1FlexGrid: the state of a cell's check box.
namespace C1.Win.C1FlexGrid
{
    public enum CheckEnum
    {
        None, Checked, Unchecked, Grayed, TSChecked, TSUnchecked, TSGrayed
    }
}
