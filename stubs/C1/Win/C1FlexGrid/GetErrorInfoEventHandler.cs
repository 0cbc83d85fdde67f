// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take GetErrorInfoEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void GetErrorInfoEventHandler(object sender, GetErrorInfoEventArgs e);
}
