// Stand-in for the ComponentOne C1TrueDBGrid: the data columns of the grid, by position, caption or field name.
using System.Collections.ObjectModel;

namespace C1.Win.C1TrueDBGrid
{
    public class C1DataColumnCollection : Collection<C1DataColumn>
    {
        private readonly C1TrueDBGrid grid;

        internal C1DataColumnCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>The column of the given caption or field name; null when there is none.</summary>
        public C1DataColumn this[string name]
        {
            get
            {
                foreach (C1DataColumn c in this)
                    if (string.Equals(c.Caption, name, System.StringComparison.OrdinalIgnoreCase)) return c;
                foreach (C1DataColumn c in this)
                    if (string.Equals(c.DataField, name, System.StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public int IndexOf(string name)
        {
            C1DataColumn c = this[name];
            return c == null ? -1 : IndexOf(c);
        }

        protected override void InsertItem(int index, C1DataColumn item)
        {
            item.Grid = grid;
            base.InsertItem(index, item);
            grid.OnDataColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            grid.OnDataColumnsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grid.OnDataColumnsChanged();
        }

        internal void ClearSilently() => Items.Clear();

        internal void AddSilently(C1DataColumn c)
        {
            c.Grid = grid;
            Items.Add(c);
        }
    }
}
