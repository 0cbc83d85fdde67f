// Stand-in for the ComponentOne C1FlexGrid: the rows of the grid; the first Fixed rows are headings, Count can be set
// in an unbound grid.
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Keeps the grid's rows in a list and calls the grid's RowsChanged after each change of Count,
    /// Fixed, DefaultSize, insertion, removal or move, while Frozen, MinSize and MaxSize are only
    /// stored. Removed rows get a null Grid, so their Index reads -1.
    /// </summary>
    public class RowCollection : IEnumerable<Row>
    {
        private readonly C1FlexGrid grid;
        internal readonly List<Row> List = new List<Row>();
        private int fixedCount = 1;
        private int defaultSize = 17;

        internal RowCollection(C1FlexGrid grid)
        {
            this.grid = grid;
        }

        public Row this[int index] => List[index];

        public int Count
        {
            get { return List.Count; }
            set
            {
                if (value < 0) value = 0;
                while (List.Count < value) List.Add(new Row(grid));
                if (List.Count > value)
                {
                    foreach (Row r in List.GetRange(value, List.Count - value)) r.Grid = null;
                    List.RemoveRange(value, List.Count - value);
                }
                grid.RowsChanged();
            }
        }

        /// <summary>Number of heading rows at the top.</summary>
        public int Fixed
        {
            get { return fixedCount; }
            set
            {
                fixedCount = value < 0 ? 0 : value;
                if (List.Count < fixedCount) Count = fixedCount;
                else grid.RowsChanged();
            }
        }

        /// <summary>Number of scrollable rows frozen under the headings.</summary>
        public int Frozen { get; set; }

        public int DefaultSize
        {
            get { return defaultSize; }
            set { defaultSize = value < 2 ? 2 : value; grid.RowsChanged(); }
        }

        public int MinSize { get; set; }
        public int MaxSize { get; set; }

        public int IndexOf(Row row) => List.IndexOf(row);

        public bool Contains(Row row) => List.Contains(row);

        public Row Add()
        {
            var r = new Row(grid);
            List.Add(r);
            grid.RowsChanged();
            return r;
        }

        public Row Insert(int index)
        {
            var r = new Row(grid);
            List.Insert(index, r);
            grid.RowsChanged();
            return r;
        }

        /// <summary>Inserts a node row of the given level.</summary>
        public Row InsertNode(int index, int level)
        {
            Row r = Insert(index);
            r.IsNode = true;
            r.Node.Level = level;
            return r;
        }

        public Row AddNode(int level) => InsertNode(List.Count, level);

        public void Remove(int index)
        {
            List[index].Grid = null;
            List.RemoveAt(index);
            grid.RowsChanged();
        }

        public void Remove(Row row) => Remove(List.IndexOf(row));

        public void RemoveRange(int index, int count)
        {
            foreach (Row r in List.GetRange(index, count)) r.Grid = null;
            List.RemoveRange(index, count);
            grid.RowsChanged();
        }

        public void Move(int oldIndex, int newIndex)
        {
            Row r = List[oldIndex];
            List.RemoveAt(oldIndex);
            List.Insert(newIndex, r);
            grid.RowsChanged();
        }

        public IEnumerator<Row> GetEnumerator() => List.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
