// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take GridChangedEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);
}
