// Stand-in for the ComponentOne C1TrueDBGrid: the columns a GroupBy grid groups its rows by, outermost first.
using System.Collections.ObjectModel;

namespace C1.Win.C1TrueDBGrid
{
    public class GroupedColumnCollection : Collection<C1DataColumn>
    {
        private readonly C1TrueDBGrid grid;

        internal GroupedColumnCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        protected override void InsertItem(int index, C1DataColumn item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            grid.RebuildRows();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            grid.RebuildRows();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            grid.RebuildRows();
        }
    }
}
