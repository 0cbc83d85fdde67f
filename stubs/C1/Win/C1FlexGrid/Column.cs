// Stand-in for the ComponentOne C1FlexGrid: a column of the grid: its name (the bound field), heading, width,
// type, format, editor (built-in, a combo list or data map, or an outside control) and style.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class Column : RowCol
    {
        private string name = "";
        private string caption;
        private int width = -1;
        private bool visible = true;
        private Type dataType;
        private string format = "";
        private string comboList = "";
        private IDictionary dataMap;
        private CellStyle style;
        private TextAlignEnum textAlign = TextAlignEnum.GeneralCenter;
        private bool textAlignSet;

        internal Column(C1FlexGrid grid)
        {
            Grid = grid;
        }

        internal C1FlexGrid Grid { get; set; }
        internal PropertyDescriptor Descriptor { get; set; }

        /// <summary>Made by the binding from a field of the list (not named by the layout or the code).</summary>
        internal bool Generated { get; private set; }

        public int Index => Grid == null ? -1 : Grid.Cols.IndexOf(this);

        public int SafeIndex => Index;

        /// <summary>Position of the column's field among the bound list's fields, -1 for an unbound column.</summary>
        public int DataIndex => Grid == null ? -1 : Grid.FieldIndexOf(this);

        /// <summary>Name of the column: the field of the bound list it shows.</summary>
        public string Name
        {
            get { return name; }
            set { name = value ?? ""; Generated = false; Grid?.ColumnBindingChanged(this); }
        }

        /// <summary>The heading shown in the fixed row (the name when none is given).</summary>
        public string Caption
        {
            get { return caption ?? name; }
            set { caption = value; Grid?.ColumnLayoutChanged(); }
        }

        internal void SetNameSilently(string value)
        {
            name = value ?? "";
            Generated = true;
        }

        internal bool HasCaption => caption != null;

        public int Width
        {
            get { return width; }
            set { width = value; Grid?.ColumnWidthChanged(this); }
        }

        internal void SetWidthSilently(int w) => width = w;

        public int WidthDisplay
        {
            get { return width < 0 ? Grid?.Cols.DefaultSize ?? 75 : width; }
            set { Width = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid?.ColumnLayoutChanged(); }
        }

        public bool AllowMerging { get; set; }
        public bool AllowSorting { get; set; } = true;
        public bool AllowResizing { get; set; } = true;
        public bool AllowDragging { get; set; } = true;
        public object UserData { get; set; }
        public string EditMask { get; set; } = "";
        public SortFlags Sort { get; set; }
        public bool ImageAndText { get; set; } = true;
        /// <summary>Pictures shown for values of the column.</summary>
        public IDictionary ImageMap { get; set; }

        public Type DataType
        {
            get { return dataType ?? Descriptor?.PropertyType ?? typeof(object); }
            set { dataType = value; Grid?.ColumnLayoutChanged(); }
        }

        /// <summary>.NET format of the values.</summary>
        public string Format
        {
            get { return format; }
            set { format = value ?? ""; Grid?.Invalidate(); }
        }

        public TextAlignEnum TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; textAlignSet = true; Grid?.Invalidate(); }
        }

        internal bool TextAlignSet => textAlignSet;

        public TextAlignEnum TextAlignFixed { get; set; } = TextAlignEnum.CenterCenter;

        /// <summary>Choices of the built-in combo editor, separated by '|'; "..." shows a button (CellButtonClick).</summary>
        public string ComboList
        {
            get { return comboList; }
            set { comboList = value ?? ""; Grid?.ColumnLayoutChanged(); }
        }

        /// <summary>Map of values to the texts shown (and chosen from in the editor).</summary>
        public IDictionary DataMap
        {
            get { return dataMap; }
            set { dataMap = value; Grid?.ColumnLayoutChanged(); }
        }

        /// <summary>An outside control that edits the column's cells.</summary>
        public Control Editor { get; set; }

        public CellStyle Style
        {
            get { return style; }
            set { style = value; Grid?.Invalidate(); }
        }

        public CellStyle StyleNew
        {
            get
            {
                if (style == null || style.BuiltIn) Style = Grid.Styles.Add("col" + Guid.NewGuid().ToString("N"), style);
                return style;
            }
        }

        public bool Selected
        {
            get { return Grid != null && Grid.IsColSelected(Index); }
        }

        /// <summary>Moves the column to another position.</summary>
        public void Move(int newIndex) => Grid?.Cols.Move(Index, newIndex);

        public object this[int row]
        {
            get { return Grid.GetData(row, Index); }
            set { Grid.SetData(row, Index, value); }
        }

        public override string ToString() => Name;
    }
}
