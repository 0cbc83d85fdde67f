// Stand-in for the ComponentOne C1FlexGrid: whether rows or columns can be frozen with the mouse.
namespace C1.Win.C1FlexGrid
{
    public enum AllowFreezingEnum
    {
        None, Columns, Rows, Both
    }
}
