// Stand-in for the ComponentOne C1FlexGrid: a row of the grid: an item of the bound list (DataSource) or a row of
// its own values, possibly an outline node (subtotal or tree row).
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Row : RowCol
    {
        private int height = -1;
        private bool visible = true;
        private CellStyle style;

        internal Row(C1FlexGrid grid)
        {
            Grid = grid;
        }

        internal C1FlexGrid Grid { get; set; }
        internal int IndexCache { get; set; } = -1;
        internal Dictionary<Column, object> Values { get; } = new Dictionary<Column, object>();
        internal object DataItem { get; set; }
        internal bool HiddenByOutline { get; set; }
        internal Node NodeCore { get; set; }

        /// <summary>Position of the row in the grid (fixed rows counted); -1 when it was removed.</summary>
        public int Index => Grid == null ? -1 : Grid.Rows.IndexOf(this);

        public int SafeIndex => Index;

        /// <summary>The item of the bound list shown in the row (a DataRowView for a DataTable), null for other rows.</summary>
        public object DataSource => DataItem;

        /// <summary>Position of the row's item in the bound list, -1 for other rows.</summary>
        public int DataIndex => Grid == null || DataItem == null ? -1 : Grid.DataIndexOf(DataItem);

        public int Height
        {
            get { return height; }
            set { height = value; Grid?.RowLayoutChanged(this); }
        }

        public int HeightDisplay
        {
            get { return height < 0 ? Grid?.Rows.DefaultSize ?? 17 : height; }
            set { Height = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid?.RowLayoutChanged(this); }
        }

        public bool AllowMerging { get; set; }
        public bool AllowDragging { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public object UserData { get; set; }
        public string Caption { get; set; } = "";

        public CellStyle Style
        {
            get { return style; }
            set { style = value; Grid?.Invalidate(); }
        }

        public CellStyle StyleNew
        {
            get
            {
                if (style == null || style.BuiltIn) Style = Grid.Styles.Add("row" + Guid.NewGuid().ToString("N"), style);
                return style;
            }
        }

        public bool Selected
        {
            get { return Grid != null && Grid.IsRowSelected(Index); }
            set { Grid?.SelectRow(Index, value); }
        }

        /// <summary>Whether the row is an outline node (a subtotal or tree row).</summary>
        public bool IsNode
        {
            get { return NodeCore != null; }
            set
            {
                if (value == IsNode) return;
                NodeCore = value ? new Node(this) : null;
                Grid?.OutlineChanged();
            }
        }

        /// <summary>The outline node of the row (of the node above it for an ordinary row).</summary>
        public Node Node => NodeCore ?? Grid?.ParentNodeOf(Index);

        public object this[int col]
        {
            get { return Grid.GetData(Index, col); }
            set { Grid.SetData(Index, col, value); }
        }

        public object this[string colName]
        {
            get { return Grid.GetData(Index, colName); }
            set { Grid.SetData(Index, colName, value); }
        }

        /// <summary>Moves the row to another position.</summary>
        public void Move(int newIndex) => Grid?.Rows.Move(Index, newIndex);

        /// <summary>Repaints the row.</summary>
        public void Invalidate() => Grid?.Invalidate();

        /// <summary>Empties the row's own values.</summary>
        public void Clear()
        {
            Values.Clear();
            Grid?.Invalidate();
        }
    }
}
