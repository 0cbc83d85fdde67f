// Stand-in for the ComponentOne C1FlexGrid: when the selected cells are highlighted.
namespace C1.Win.C1FlexGrid
{
    public enum HighLightEnum
    {
        Never, Always, WithFocus
    }
}
