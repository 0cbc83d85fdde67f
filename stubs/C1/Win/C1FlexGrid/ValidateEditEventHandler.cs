// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take ValidateEditEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
}
