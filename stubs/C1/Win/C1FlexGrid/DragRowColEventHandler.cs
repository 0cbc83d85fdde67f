// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take DragRowColEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);
}
