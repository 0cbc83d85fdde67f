// Stand-in for the ComponentOne C1List: the display columns of a combo's list, by position or name.
using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1List
{
    public class C1DisplayColumnCollection : Collection<C1DisplayColumn>
    {
        public C1DisplayColumn this[string name]
        {
            get
            {
                foreach (C1DisplayColumn c in this) if (string.Equals(c.DataColumn.Caption, name, StringComparison.OrdinalIgnoreCase)) return c;
                foreach (C1DisplayColumn c in this) if (string.Equals(c.DataColumn.DataField, name, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }
    }
}
