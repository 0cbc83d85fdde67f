// Stand-in for the ComponentOne C1Excel: a sheet of a workbook: its cells by row and column, rows and columns.
using System;
using System.Collections.Generic;

namespace C1.C1Excel
{
    public class XLSheet
    {
        internal readonly Dictionary<Tuple<int, int>, XLCell> Cells = new Dictionary<Tuple<int, int>, XLCell>();

        internal XLSheet(C1XLBook book, string name)
        {
            Book = book;
            Name = name;
            Rows = new XLRowCollection();
            Columns = new XLColumnCollection();
        }

        public C1XLBook Book { get; private set; }
        public string Name { get; set; }
        public XLRowCollection Rows { get; private set; }
        public XLColumnCollection Columns { get; private set; }

        /// <summary>The cell at a row and column (from 0), made when first asked for.</summary>
        public XLCell this[int row, int col]
        {
            get
            {
                if (row < 0 || col < 0) throw new ArgumentOutOfRangeException(row < 0 ? "row" : "col");
                var key = Tuple.Create(row, col);
                if (!Cells.TryGetValue(key, out XLCell c))
                {
                    Cells[key] = c = new XLCell();
                    Rows.Count = Math.Max(Rows.Count, row + 1);
                    Columns.Count = Math.Max(Columns.Count, col + 1);
                }
                return c;
            }
        }

        public XLCell GetCell(int row, int col) => Cells.TryGetValue(Tuple.Create(row, col), out XLCell c) ? c : null;

        public override string ToString() => Name;
    }
}
