// Stand-in for the ComponentOne C1Report: handler of the section events.
namespace C1.Win.C1Report
{
    public delegate void ReportEventHandler(object sender, ReportEventArgs e);
}
