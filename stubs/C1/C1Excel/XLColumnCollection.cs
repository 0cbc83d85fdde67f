// Stand-in for the ComponentOne C1Excel: the columns of a sheet, made when first asked for.
using System.Collections.Generic;

namespace C1.C1Excel
{
    public class XLColumnCollection
    {
        internal readonly SortedDictionary<int, XLColumn> Items = new SortedDictionary<int, XLColumn>();

        public XLColumn this[int index]
        {
            get
            {
                if (!Items.TryGetValue(index, out XLColumn c)) Items[index] = c = new XLColumn();
                return c;
            }
        }

        /// <summary>Number of columns up to the last one used.</summary>
        public int Count { get; internal set; }
    }
}
