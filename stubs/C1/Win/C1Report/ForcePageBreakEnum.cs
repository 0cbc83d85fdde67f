// Stand-in for the ComponentOne C1Report: where a section starts or ends a page.
namespace C1.Win.C1Report
{
    public enum ForcePageBreakEnum
    {
        None = 0, Before = 1, After = 2, BeforeAndAfter = 3
    }
}
