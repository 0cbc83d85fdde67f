// Stand-in for the ComponentOne C1TrueDBGrid: the splits of the grid (the stand-in has one).
using System.Collections.ObjectModel;

namespace C1.Win.C1TrueDBGrid
{
    public class SplitCollection : ReadOnlyCollection<Split>
    {
        internal SplitCollection(Split split) : base(new[] { split }) { }
    }
}
