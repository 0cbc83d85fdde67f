// Stand-in for the ComponentOne C1TrueDBGrid: handler of RowColChange.
namespace C1.Win.C1TrueDBGrid
{
    public delegate void RowColChangeEventHandler(object sender, RowColChangeEventArgs e);
}
