// Stand-in for the ComponentOne C1List: the data columns of a combo's list.
using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1List
{
    public class C1DataColumnCollection : Collection<C1DataColumn>
    {
        private readonly C1Combo owner;

        internal C1DataColumnCollection(C1Combo owner)
        {
            this.owner = owner;
        }

        public C1DataColumn this[string name]
        {
            get
            {
                foreach (C1DataColumn c in this) if (string.Equals(c.Caption, name, StringComparison.OrdinalIgnoreCase)) return c;
                foreach (C1DataColumn c in this) if (string.Equals(c.DataField, name, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        protected override void InsertItem(int index, C1DataColumn item)
        {
            base.InsertItem(index, item);
            owner.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.ColumnsChanged();
        }

        internal void SetSilently(System.Collections.Generic.IEnumerable<C1DataColumn> cols)
        {
            Items.Clear();
            foreach (C1DataColumn c in cols) Items.Add(c);
        }
    }
}
