// Stand-in for the ComponentOne C1TrueDBGrid: how the grid lays out its data (GroupBy groups the rows by the grouped columns).
namespace C1.Win.C1TrueDBGrid
{
    public enum DataViewEnum
    {
        Normal, Inverted, Form, GroupBy, MultipleLines, Hierarchical
    }
}
