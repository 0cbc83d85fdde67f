// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take RowColEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
}
