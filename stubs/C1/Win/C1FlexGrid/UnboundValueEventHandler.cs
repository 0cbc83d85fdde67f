// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take UnboundValueEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void UnboundValueEventHandler(object sender, UnboundValueEventArgs e);
}
