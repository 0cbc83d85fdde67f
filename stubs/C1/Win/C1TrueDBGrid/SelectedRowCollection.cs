// Stand-in for the ComponentOne C1TrueDBGrid: the selected rows of the grid, by grid row index.
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1TrueDBGrid
{
    public class SelectedRowCollection : IEnumerable<int>
    {
        private readonly C1TrueDBGrid grid;

        internal SelectedRowCollection(C1TrueDBGrid grid)
        {
            this.grid = grid;
        }

        public int Count => List().Count;

        public int this[int index] => List()[index];

        public bool Contains(int row) => List().Contains(row);

        public int Add(int row)
        {
            grid.SelectViewRow(row, true);
            return List().IndexOf(row);
        }

        public void Remove(int row) => grid.SelectViewRow(row, false);

        public void Clear() => grid.ClearSelection();

        private List<int> List() => grid.SelectedViewRows();

        public IEnumerator<int> GetEnumerator() => List().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
