// Stand-in for the ComponentOne C1List: handler of a combo's Close (its list closed).
namespace C1.Win.C1List
{
    public delegate void CloseEventHandler(object sender, System.EventArgs e);
}
