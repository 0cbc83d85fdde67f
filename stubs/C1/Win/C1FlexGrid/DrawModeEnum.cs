// Stand-in for the ComponentOne C1FlexGrid: whether cells are drawn by the grid or by the OwnerDrawCell event.
namespace C1.Win.C1FlexGrid
{
    public enum DrawModeEnum
    {
        Normal, OwnerDraw
    }
}
