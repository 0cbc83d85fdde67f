// Stand-in for the ComponentOne C1FlexGrid: whether subtotal rows come above or below the rows they total.
namespace C1.Win.C1FlexGrid
{
    public enum SubtotalPositionEnum
    {
        AboveData, BelowData
    }
}
