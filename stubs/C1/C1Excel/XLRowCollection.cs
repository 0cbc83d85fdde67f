// Stand-in for the ComponentOne C1Excel: the rows of a sheet, made when first asked for.
using System.Collections.Generic;

namespace C1.C1Excel
{
    public class XLRowCollection
    {
        internal readonly SortedDictionary<int, XLRow> Items = new SortedDictionary<int, XLRow>();

        public XLRow this[int index]
        {
            get
            {
                if (!Items.TryGetValue(index, out XLRow r)) Items[index] = r = new XLRow();
                return r;
            }
        }

        /// <summary>Number of rows up to the last one used.</summary>
        public int Count { get; internal set; }
    }
}
