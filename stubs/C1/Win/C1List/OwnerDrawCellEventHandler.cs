// Stand-in for the ComponentOne C1List: handler of DrawItem.
namespace C1.Win.C1List
{
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);
}
