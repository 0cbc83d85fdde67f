// Stand-in for the ComponentOne C1TrueDBGrid: handler of GroupText.
namespace C1.Win.C1TrueDBGrid
{
    public delegate void GroupTextEventHandler(object sender, GroupTextEventArgs e);
}
