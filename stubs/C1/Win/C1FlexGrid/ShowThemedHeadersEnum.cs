// Stand-in for the ComponentOne C1FlexGrid: which headers are drawn in the system theme.
namespace C1.Win.C1FlexGrid
{
    public enum ShowThemedHeadersEnum
    {
        None, Columns, Rows, Both
    }
}
