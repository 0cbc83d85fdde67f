// Stand-in for the ComponentOne C1TrueDBGrid: the rows shown by a split, group rows included.
using System.Collections.ObjectModel;

namespace C1.Win.C1TrueDBGrid
{
    public class ViewRowCollection : Collection<ViewRow>
    {
        internal ViewRowCollection() { }
    }
}
