// Stand-in for the ComponentOne C1TrueDBGrid: the display columns of a split, in the order they are shown.
using System.Collections.ObjectModel;

namespace C1.Win.C1TrueDBGrid
{
    public class C1DisplayColumnCollection : Collection<C1DisplayColumn>
    {
        private readonly C1TrueDBGrid grid;

        internal C1DisplayColumnCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>The display column of the given caption or field name; null when there is none.</summary>
        public C1DisplayColumn this[string name]
        {
            get
            {
                foreach (C1DisplayColumn c in this)
                    if (string.Equals(c.DataColumn.Caption, name, System.StringComparison.OrdinalIgnoreCase)) return c;
                foreach (C1DisplayColumn c in this)
                    if (string.Equals(c.DataColumn.DataField, name, System.StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        /// <summary>The display column of the given data column; null when it is not shown in this split.</summary>
        public C1DisplayColumn this[C1DataColumn dataColumn]
        {
            get
            {
                foreach (C1DisplayColumn c in this)
                    if (c.DataColumn == dataColumn) return c;
                return null;
            }
        }

        protected override void InsertItem(int index, C1DisplayColumn item)
        {
            item.Grid = grid;
            base.InsertItem(index, item);
            grid.RefreshLayout();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            grid.RefreshLayout();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grid.RefreshLayout();
        }

        internal void ClearSilently() => Items.Clear();

        internal void AddSilently(C1DisplayColumn c) => Items.Add(c);
    }
}
