// Stand-in for the ComponentOne C1Input: handler of UpDownButtonClick.
namespace C1.Win.C1Input
{
    public delegate void UpDownButtonClickEventHandler(object sender, UpDownButtonClickEventArgs e);
}
