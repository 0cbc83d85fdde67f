// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take SortColEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);
}
