// Stand-in for the ComponentOne C1FlexGrid: handler of the grid events that take OwnerDrawCellEventArgs.
namespace C1.Win.C1FlexGrid
{
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
}
