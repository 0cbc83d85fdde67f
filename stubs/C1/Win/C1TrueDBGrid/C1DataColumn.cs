// Stand-in for the ComponentOne C1TrueDBGrid: a data column of the grid, bound to one field of the data source.
using System;
using System.ComponentModel;

namespace C1.Win.C1TrueDBGrid
{
    public class C1DataColumn
    {
        private string caption;

        public C1DataColumn() { }

        public C1DataColumn(string caption, string dataField)
        {
            this.caption = caption;
            DataField = dataField;
        }

        internal C1TrueDBGrid Grid { get; set; }
        internal PropertyDescriptor Descriptor { get; set; }

        /// <summary>Name of the field of the data source shown in the column.</summary>
        public string DataField { get; set; } = "";

        /// <summary>Heading of the column (the field name when none is given).</summary>
        public string Caption
        {
            get { return caption ?? DataField; }
            set { caption = value; Grid?.RefreshLayout(); }
        }

        /// <summary>Format string of the values (.NET format).</summary>
        public string NumberFormat { get; set; } = "";

        /// <summary>Text typed into the filter bar for this column.</summary>
        public string FilterText { get; set; } = "";

        public GroupInfo GroupInfo { get; } = new GroupInfo();

        /// <summary>An outside control that edits the column's cells.</summary>
        public System.Windows.Forms.Control Editor { get; set; }

        public Type DataType => Descriptor == null ? typeof(string) : Descriptor.PropertyType;

        /// <summary>The value of the column in the current row.</summary>
        public object Value
        {
            get { return Grid == null ? null : Grid.ValueOf(this, Grid.Row); }
            set { Grid?.SetValueOf(this, Grid.Row, value); }
        }

        /// <summary>The text of the column in the current row, formatted as shown.</summary>
        public string Text => Grid == null ? "" : Grid.TextOf(this, Grid.Row);

        /// <summary>The value of the column in the given grid row.</summary>
        public object CellValue(int row) => Grid == null ? null : Grid.ValueOf(this, row);

        /// <summary>The text of the column in the given grid row, formatted as shown.</summary>
        public string CellText(int row) => Grid == null ? "" : Grid.TextOf(this, row);

        public override string ToString() => Caption;
    }
}
