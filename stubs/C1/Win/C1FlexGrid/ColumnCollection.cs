// Stand-in for the ComponentOne C1FlexGrid: the columns of the grid, by position or name; the first Fixed columns are
// row headings.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class ColumnCollection : IEnumerable<Column>
    {
        private readonly C1FlexGrid grid;
        internal readonly List<Column> List = new List<Column>();
        private int fixedCount = 1;
        private int frozen;
        private int defaultSize = 75;

        internal ColumnCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public Column this[int index] => List[index];

        /// <summary>The column of the given name; null when there is none.</summary>
        public Column this[string name]
        {
            get
            {
                int i = IndexOf(name);
                return i < 0 ? null : List[i];
            }
        }

        public int Count
        {
            get { return List.Count; }
            set
            {
                if (value < 0) value = 0;
                while (List.Count < value) List.Add(new Column(grid));
                if (List.Count > value)
                {
                    foreach (Column c in List.GetRange(value, List.Count - value)) c.Grid = null;
                    List.RemoveRange(value, List.Count - value);
                }
                grid.ColumnLayoutChanged();
            }
        }

        public int Fixed
        {
            get { return fixedCount; }
            set
            {
                fixedCount = value < 0 ? 0 : value;
                if (List.Count < fixedCount) Count = fixedCount;
                else grid.ColumnLayoutChanged();
            }
        }

        /// <summary>Number of scrollable columns frozen beside the fixed ones.</summary>
        public int Frozen
        {
            get { return frozen; }
            set { frozen = value; grid.ColumnLayoutChanged(); }
        }

        public int DefaultSize
        {
            get { return defaultSize; }
            set { defaultSize = value; grid.ColumnLayoutChanged(); }
        }

        public int MinSize { get; set; }
        public int MaxSize { get; set; }

        public int IndexOf(string name)
        {
            for (int i = 0; i < List.Count; i++)
                if (string.Equals(List[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public int IndexOf(Column col) => List.IndexOf(col);

        public bool Contains(string name) => IndexOf(name) >= 0;

        public Column Add()
        {
            var c = new Column(grid);
            List.Add(c);
            grid.ColumnLayoutChanged();
            return c;
        }

        public Column Insert(int index)
        {
            var c = new Column(grid);
            List.Insert(index, c);
            grid.ColumnLayoutChanged();
            return c;
        }

        public void Remove(int index)
        {
            List[index].Grid = null;
            List.RemoveAt(index);
            grid.ColumnLayoutChanged();
        }

        public void Remove(Column col) => Remove(List.IndexOf(col));

        public void Remove(string name) => Remove(IndexOf(name));

        public void Move(int oldIndex, int newIndex)
        {
            if (oldIndex < 0 || oldIndex >= List.Count) return;
            Column c = List[oldIndex];
            List.RemoveAt(oldIndex);
            List.Insert(Math.Max(0, Math.Min(newIndex, List.Count)), c);
            grid.ColumnLayoutChanged();
        }

        public IEnumerator<Column> GetEnumerator() => List.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
