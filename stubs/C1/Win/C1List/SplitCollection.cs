// Stand-in for the ComponentOne C1List: the views of a combo's list (the stand-in has one).
using System.Collections.ObjectModel;

namespace C1.Win.C1List
{
    public class SplitCollection : ReadOnlyCollection<Split>
    {
        internal SplitCollection(Split split) : base(new[] { split }) { }
    }
}
