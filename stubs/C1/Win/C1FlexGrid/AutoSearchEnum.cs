// Stand-in for the ComponentOne C1FlexGrid: whether typing on a column searches its values.
namespace C1.Win.C1FlexGrid
{
    public enum AutoSearchEnum
    {
        None, FromTop, FromCursor
    }
}
