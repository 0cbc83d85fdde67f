// Stand-in for the ComponentOne C1TrueDBGrid: handler of the cancellable grid events.
namespace C1.Win.C1TrueDBGrid
{
    public delegate void CancelEventHandler(object sender, CancelEventArgs e);
}
