// Stand-in for the ComponentOne C1Input: handler of DropDownClosed.
namespace C1.Win.C1Input
{
    public delegate void DropDownClosedEventHandler(object sender, DropDownClosedEventArgs e);
}
