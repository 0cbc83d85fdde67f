// Stand-in for the ComponentOne C1List: handler of FetchCellStyle.
namespace C1.Win.C1List
{
    public delegate void FetchCellStyleEventHandler(object sender, FetchCellStyleEventArgs e);
}
