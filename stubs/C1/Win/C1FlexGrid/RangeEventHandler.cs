// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take RangeEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
}
