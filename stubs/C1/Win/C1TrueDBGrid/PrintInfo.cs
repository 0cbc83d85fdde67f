// Stand-in for the ComponentOne C1TrueDBGrid: print settings of the grid (page settings).
using System.Drawing.Printing;

namespace C1.Win.C1TrueDBGrid
{
    public class PrintInfo
    {
        public PageSettings PageSettings { get; set; } = new PageSettings();
    }
}
