// Stand-in for the ComponentOne C1TrueDBGrid: handler of the filter events.
namespace C1.Win.C1TrueDBGrid
{
    public delegate void FilterEventHandler(object sender, FilterEventArgs e);
}
