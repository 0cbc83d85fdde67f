// Stand-in for the ComponentOne C1TrueDBGrid: a data grid bound to a list (DataTable, DataView, BindingSource)
// through its CurrencyManager, built on the WinForms DataGridView in virtual mode. It holds data columns and
// display columns, keeps the current row in step with the data source, groups rows by columns (DataView GroupBy),
// filters through a filter bar, shows a child grid under the current row and edits values back into the list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
    /// <summary>
    /// Built on the WinForms DataGridView, so the DataGridView's own members stay reachable on this
    /// grid. The ComponentOne grid is not a DataGridView and offers only its own members. The
    /// members of the same name here (Columns, RowCount, DataSource, DataMember, MultiSelect,
    /// SelectedRows) are hidden with new to give the ComponentOne meaning.
    /// </summary>
    public class C1TrueDBGrid : DataGridView
    {
        private object dataSource;
        private string dataMember = "";
        private CurrencyManager cm;
        private readonly Split split;
        private readonly SplitCollection splits;
        private readonly C1DataColumnCollection columns;
        private readonly GroupedColumnCollection groupedColumns;
        private readonly List<ViewRow> roots = new List<ViewRow>();
        private DataViewEnum dataView = DataViewEnum.Normal;
        private MarqueeEnum marqueeStyle = MarqueeEnum.DottedCellBorder;
        private MultiSelectEnum multiSelect = MultiSelectEnum.Simple;
        private bool allowRowSelect = true;
        private bool allowColSelect = true;
        private bool allowUpdate = true;
        private bool extendRightColumn;
        private bool filterBar;
        private bool bindingSuspended;
        private int updating;
        private int lastRow = -1, lastCol = -1;
        private string baseFilter, appliedFilter;
        private C1TrueDBGrid childGrid;

        public C1TrueDBGrid()
        {
            VirtualMode = true;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            columns = new C1DataColumnCollection(this);
            groupedColumns = new GroupedColumnCollection(this);
            split = new Split(this);
            // Only this one split is ever made, so every display column and visible row lives in
            // it; the ComponentOne grid lets code or the user add more splits.
            splits = new SplitCollection(split);
            SelectedRows = new SelectedRowCollection(this);
            ApplySelectionMode();
        }

        #region events
        public event RowColChangeEventHandler RowColChange;
        public event GroupTextEventHandler GroupText;
        public event EventHandler FilterChange;
        public event FilterEventHandler AfterFilter;
        public event CancelEventHandler BeforeOpen;
        public event CancelEventHandler BeforeClose;
        #endregion

        #region binding
        /// <summary>The data source: a DataSet (with DataMember), DataTable, DataView, BindingSource or list.</summary>
        [DefaultValue(null)]
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value) return;
                dataSource = value;
                Bind(false);
            }
        }

        [DefaultValue("")]
        public new string DataMember
        {
            get { return dataMember; }
            set
            {
                dataMember = value ?? "";
                Bind(false);
            }
        }

        public void SetDataBinding(object dataSource, string dataMember, bool holdFields)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? "";
            Bind(holdFields);
        }

        public void SetDataBinding() => Bind(true);

        /// <summary>Reads the data source again; with holdFields the columns are kept.</summary>
        public void Rebind(bool holdFields) => Bind(holdFields);

        public void Rebind() => Bind(false);

        /// <summary>Stops following changes of the data source until ResumeBinding.</summary>
        public void SuspendBinding() => bindingSuspended = true;

        public void ResumeBinding()
        {
            bindingSuspended = false;
            RebuildRows();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            Bind(columns.Count > 0);
        }

        private void Bind(bool holdFields)
        {
            if (cm != null)
            {
                cm.ListChanged -= Cm_ListChanged;
                cm.PositionChanged -= Cm_PositionChanged;
                cm.MetaDataChanged -= Cm_MetaDataChanged;
            }
            cm = null;
            if (dataSource != null && BindingContext != null)
            {
                try { cm = BindingContext[dataSource, dataMember] as CurrencyManager; }
                catch (ArgumentException) { cm = null; }
            }
            if (cm != null)
            {
                cm.ListChanged += Cm_ListChanged;
                cm.PositionChanged += Cm_PositionChanged;
                cm.MetaDataChanged += Cm_MetaDataChanged;
            }
            if (!holdFields || columns.Count == 0) GenerateColumns();
            else ResolveDescriptors();
            RefreshLayout();
        }

        private void Cm_MetaDataChanged(object sender, EventArgs e)
        {
            ResolveDescriptors();
            RefreshLayout();
        }

        private void Cm_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (bindingSuspended) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && base.RowCount == split.Rows.Count + Off
                && (groupedColumns.Count == 0 || dataView != DataViewEnum.GroupBy))
            {
                Invalidate();
                return;
            }
            RebuildRows();
        }

        private void Cm_PositionChanged(object sender, EventArgs e)
        {
            if (updating > 0 || cm == null) return;
            MoveToListPosition(cm.Position);
        }

        private void GenerateColumns()
        {
            columns.ClearSilently();
            split.DisplayColumns.ClearSilently();
            groupedColumns.Clear();
            if (cm == null) return;
            foreach (PropertyDescriptor pd in cm.GetItemProperties())
            {
                // Child lists (relations of a DataRowView) are not columns.
                if (typeof(IList).IsAssignableFrom(pd.PropertyType) || typeof(IListSource).IsAssignableFrom(pd.PropertyType)) continue;
                var col = new C1DataColumn(null, pd.Name) { Descriptor = pd };
                columns.AddSilently(col);
                split.DisplayColumns.AddSilently(new C1DisplayColumn(this, col));
            }
        }

        private void ResolveDescriptors()
        {
            PropertyDescriptorCollection props = cm?.GetItemProperties();
            foreach (C1DataColumn c in columns)
                c.Descriptor = props == null || string.IsNullOrEmpty(c.DataField) ? null : props.Find(c.DataField, true);
        }

        internal void OnDataColumnsChanged()
        {
            ResolveDescriptors();
            var shown = split.DisplayColumns.ToList();
            split.DisplayColumns.ClearSilently();
            foreach (C1DataColumn c in columns)
                split.DisplayColumns.AddSilently(shown.FirstOrDefault(d => d.DataColumn == c) ?? new C1DisplayColumn(this, c));
            RefreshLayout();
        }
        #endregion

        #region columns and rows
        public new C1DataColumnCollection Columns => columns;

        public SplitCollection Splits => splits;

        public GroupedColumnCollection GroupedColumns => groupedColumns;

        public new SelectedRowCollection SelectedRows { get; private set; }

        private int Off => filterBar ? 1 : 0;

        /// <summary>Builds the grid's columns from the visible display columns of the split.</summary>
        internal void RefreshLayout()
        {
            updating++;
            try
            {
                base.Columns.Clear();
                foreach (C1DisplayColumn dc in split.DisplayColumns)
                {
                    if (!dc.Visible) continue;
                    Type t = Nullable.GetUnderlyingType(dc.DataColumn.DataType) ?? dc.DataColumn.DataType;
                    DataGridViewColumn gc = t == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    gc.HeaderText = dc.DataColumn.Caption;
                    gc.Name = dc.DataColumn.DataField;
                    gc.Width = Math.Max(dc.Width, 5);
                    gc.ValueType = t;
                    gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gc.DefaultCellStyle.Format = NetFormat(dc.DataColumn.NumberFormat);
                    gc.Tag = dc;
                    base.Columns.Add(gc);
                }
                if (extendRightColumn && base.Columns.Count > 0)
                    base.Columns[base.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            finally { updating--; }
            RebuildRows();
        }

        /// <summary>Builds the rows shown from the data source: one per item, or grouped by the grouped columns.</summary>
        internal void RebuildRows()
        {
            if (bindingSuspended) return;
            roots.Clear();
            int n = cm == null ? 0 : cm.Count;
            // Any view other than GroupBy is laid out as one plain row per item, while the
            // ComponentOne grid gives views such as Inverted, Form and Hierarchical layouts of
            // their own.
            if (dataView == DataViewEnum.GroupBy && groupedColumns.Count > 0 && n > 0) BuildGroups(n);
            else for (int i = 0; i < n; i++) roots.Add(new ViewRow(i));
            ShowRows();
        }

        private void BuildGroups(int n)
        {
            var keys = groupedColumns.ToList();
            var order = Enumerable.Range(0, n).ToList();
            var values = order.Select(i => keys.Select(k => RawValue(i, k)).ToArray()).ToArray();
            order = order.OrderBy(i => i, Comparer<int>.Create((a, b) =>
            {
                for (int k = 0; k < keys.Count; k++)
                {
                    int c = CompareValues(values[a][k], values[b][k]);
                    if (c != 0) return c;
                }
                return a.CompareTo(b);
            })).ToList();
            var current = new GroupRow[keys.Count];
            foreach (int i in order)
            {
                bool changed = false;
                for (int k = 0; k < keys.Count; k++)
                {
                    object v = values[i][k];
                    if (!changed && current[k] != null && CompareValues(current[k].Value, v) == 0) continue;
                    changed = true;
                    C1DataColumn col = keys[k];
                    string valueText = FormatValue(v, col);
                    string header = col.GroupInfo.HeaderText;
                    string text = valueText;
                    if (!string.IsNullOrEmpty(header) && header != "Custom")
                    {
                        try { text = string.Format(header, valueText); } catch (FormatException) { text = header; }
                    }
                    var e = new GroupTextEventArgs(col, valueText, text);
                    GroupText?.Invoke(this, e);
                    var g = new GroupRow(k, col, v, valueText)
                    {
                        Text = e.Text,
                        Expanded = col.GroupInfo.OutlineMode == OutlineModeEnum.StartExpanded
                    };
                    (k == 0 ? roots : current[k - 1].Children).Add(g);
                    current[k] = g;
                }
                current[keys.Count - 1].Children.Add(new ViewRow(i));
            }
        }

        private static int CompareValues(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : (an ? -1 : 1);
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.CompareOrdinal(a.ToString(), b.ToString()); }
        }

        /// <summary>Lays the visible rows (group rows and the rows of expanded groups) into the split and the grid.</summary>
        private void ShowRows()
        {
            int keepList = cm == null ? -1 : cm.Position;
            int keepCol = CurrentCell == null ? 0 : CurrentCell.ColumnIndex;
            split.Rows.Clear();
            foreach (ViewRow r in roots) AddVisible(r);
            updating++;
            try
            {
                if (base.ColumnCount == 0) base.RowCount = 0;
                else
                {
                    base.RowCount = 0;
                    base.RowCount = split.Rows.Count + Off;
                    if (filterBar) base.Rows[0].Frozen = true;
                }
            }
            finally { updating--; }
            Invalidate();
            if (keepList >= 0) MoveToListPosition(keepList, keepCol);
            else TrackCurrent();
        }

        private void AddVisible(ViewRow r)
        {
            split.Rows.Add(r);
            var g = r as GroupRow;
            if (g != null && g.Expanded)
                foreach (ViewRow c in g.Children) AddVisible(c);
        }

        private void MoveToListPosition(int position, int col = -1)
        {
            if (base.ColumnCount == 0) return;
            for (int i = 0; i < split.Rows.Count; i++)
            {
                if (split.Rows[i].DataRowIndex != position) continue;
                int c = col >= 0 ? col : (CurrentCell == null ? 0 : CurrentCell.ColumnIndex);
                if (c >= base.ColumnCount) c = 0;
                if (CurrentCell == null || CurrentCell.RowIndex != i + Off)
                {
                    updating++;
                    try { CurrentCell = base.Rows[i + Off].Cells[c]; }
                    catch (InvalidOperationException) { }
                    finally { updating--; }
                }
                break;
            }
            TrackCurrent();
        }

        private void TrackCurrent()
        {
            int row = Row, col = Col;
            if (row == lastRow && col == lastCol) return;
            var e = new RowColChangeEventArgs(lastRow, lastCol);
            lastRow = row;
            lastCol = col;
            RowColChange?.Invoke(this, e);
        }

        private ViewRow ViewRowAt(int row) => row >= 0 && row < split.Rows.Count ? split.Rows[row] : null;

        private C1DataColumn ColumnAt(int gridCol) => (base.Columns[gridCol].Tag as C1DisplayColumn)?.DataColumn;

        private object RawValue(int listIndex, C1DataColumn col)
        {
            if (cm == null || col.Descriptor == null || listIndex < 0 || listIndex >= cm.Count) return null;
            return col.Descriptor.GetValue(cm.List[listIndex]);
        }

        internal object ValueOf(C1DataColumn col, int row)
        {
            ViewRow vr = ViewRowAt(row);
            return vr == null || vr.DataRowIndex < 0 ? null : RawValue(vr.DataRowIndex, col);
        }

        internal string TextOf(C1DataColumn col, int row) => FormatValue(ValueOf(col, row), col);

        internal void SetValueOf(C1DataColumn col, int row, object value)
        {
            ViewRow vr = ViewRowAt(row);
            if (vr == null || vr.DataRowIndex < 0 || col.Descriptor == null) return;
            object item = cm.List[vr.DataRowIndex];
            col.Descriptor.SetValue(item, value ?? (item is System.Data.DataRowView ? (object)DBNull.Value : null));
            InvalidateRow(row + Off);
        }

        private static string FormatValue(object v, C1DataColumn col)
        {
            if (v == null || v is DBNull) return "";
            string f = NetFormat(col.NumberFormat);
            var fm = v as IFormattable;
            return fm != null && f.Length > 0 ? fm.ToString(f, CultureInfo.CurrentCulture) : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        private static string NetFormat(string numberFormat) => C1.Common.NamedFormats.ToNetFormat(numberFormat);

        /// <summary>The current row of the grid (group rows count); -1 when there is none.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Row
        {
            get
            {
                if (CurrentCell == null) return -1;
                int r = CurrentCell.RowIndex - Off;
                return r < split.Rows.Count ? r : -1;
            }
            set
            {
                if (value < 0 || value >= split.Rows.Count || base.ColumnCount == 0) return;
                int c = CurrentCell == null ? FirstVisibleColumn() : CurrentCell.ColumnIndex;
                if (c < 0) return;
                CurrentCell = base.Rows[value + Off].Cells[c];
            }
        }

        /// <summary>The current column (index among the columns shown).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Col
        {
            get { return CurrentCell == null ? -1 : CurrentCell.ColumnIndex; }
            set
            {
                if (value < 0 || value >= base.ColumnCount) return;
                int r = CurrentCell == null ? Off : CurrentCell.RowIndex;
                if (r < base.RowCount) CurrentCell = base.Rows[r].Cells[value];
            }
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in base.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        /// <summary>Number of data rows (group rows not counted).</summary>
        public new int RowCount => cm == null ? 0 : cm.Count;

        /// <summary>Position in the data source's list of the given grid row; negative for a group row.</summary>
        public int RowBookmark(int row)
        {
            ViewRow vr = ViewRowAt(row);
            return vr == null ? -1 : vr.DataRowIndex;
        }

        internal void SelectViewRow(int row, bool selected)
        {
            if (row < 0 || row >= split.Rows.Count) return;
            DataGridViewRow r = base.Rows[row + Off];
            if (SelectionMode == DataGridViewSelectionMode.FullRowSelect || SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
                r.Selected = selected;
            else
                foreach (DataGridViewCell c in r.Cells) c.Selected = selected;
        }

        internal List<int> SelectedViewRows()
        {
            var list = new List<int>();
            for (int i = 0; i < split.Rows.Count; i++)
            {
                DataGridViewRow r = base.Rows[i + Off];
                if (r.Selected || (r.Cells.Count > 0 && r.Cells.Cast<DataGridViewCell>().All(c => c.Selected))) list.Add(i);
            }
            return list;
        }
        #endregion

        #region properties set by the designer
        public DataViewEnum DataView
        {
            get { return dataView; }
            set { dataView = value; RebuildRows(); }
        }

        public MarqueeEnum MarqueeStyle
        {
            get { return marqueeStyle; }
            set { marqueeStyle = value; ApplySelectionMode(); }
        }

        public new MultiSelectEnum MultiSelect
        {
            get { return multiSelect; }
            // Simple and Extended both just turn on the DataGridView's own multiple selection, so
            // they act alike here, while the ComponentOne grid treats them as two different ways
            // of selecting rows.
            set { multiSelect = value; base.MultiSelect = value != MultiSelectEnum.None; }
        }

        public bool AllowRowSelect
        {
            get { return allowRowSelect; }
            set { allowRowSelect = value; ApplySelectionMode(); }
        }

        public bool AllowColSelect
        {
            get { return allowColSelect; }
            // ApplySelectionMode never reads this value, so whatever it holds, columns cannot be
            // selected by clicking their headings here; in the ComponentOne grid this property
            // allows that selection.
            set { allowColSelect = value; ApplySelectionMode(); }
        }

        private void ApplySelectionMode()
        {
            // Only HighlightRow and HighlightRowRaiseCell change anything. Every other marquee
            // style gives the same row-header or cell selection with the DataGridView's usual
            // focus cue, whereas the ComponentOne grid draws each style its own way.
            if (marqueeStyle == MarqueeEnum.HighlightRow || marqueeStyle == MarqueeEnum.HighlightRowRaiseCell)
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else if (allowRowSelect)
                SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            else
                SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>Whether the cells can be edited.</summary>
        public bool AllowUpdate
        {
            get { return allowUpdate; }
            set { allowUpdate = value; if (!value && IsCurrentCellInEditMode && !InFilterRow) CancelEdit(); }
        }

        /// <summary>Whether a pending edit is written to the data source when the grid loses the focus.</summary>
        public bool AllowUpdateOnBlur { get; set; } = true;

        /// <summary>Whether the last column stretches to the right edge of the grid.</summary>
        public bool ExtendRightColumn
        {
            get { return extendRightColumn; }
            set { extendRightColumn = value; RefreshLayout(); }
        }

        /// <summary>Whether the grid keeps the current row on the same item when the list changes.</summary>
        public bool MaintainRowCurrency { get; set; }

        /// <summary>
        /// Only stored: the stub never fills the space below the last data row with empty rows, as
        /// the ComponentOne grid does when this is true.
        /// </summary>
        public bool EmptyRows { get; set; }

        public bool EditDropDown { get; set; } = true;

        /// <summary>
        /// Only stored: the stub draws no caption bar, so this height has no effect.
        /// </summary>
        public int CaptionHeight { get; set; } = 17;

        /// <summary>
        /// This and GroupByAreaVisible are only stored. No grouping area is drawn, so its caption
        /// never shows and columns cannot be dragged into it to group by them, unlike the
        /// ComponentOne grid in the GroupBy view. Grouping here follows GroupedColumns alone.
        /// </summary>
        public string GroupByCaption { get; set; } = "";

        public bool GroupByAreaVisible { get; set; } = true;

        public int RowHeight
        {
            get { return RowTemplate.Height; }
            set
            {
                // Mono's DataGridView draws no text in a row lower than the font's height and the
                // cell's margins, so a designer height below that is raised to it.
                RowTemplate.Height = Math.Max(value, Font.Height + 5);
                ShowRows();
            }
        }

        public List<Image> Images { get; } = new List<Image>();

        public PreviewInfo PreviewInfo { get; } = new PreviewInfo();

        public PrintInfo PrintInfo { get; } = new PrintInfo();

        /// <summary>The saved layout of the designer (kept as given).</summary>
        [DefaultValue(null)]
        public string PropBag { get; set; }

        /// <summary>Selection start of the text being edited in the current cell.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get { return (EditingControl as TextBoxBase)?.SelectionStart ?? 0; }
            set { var t = EditingControl as TextBoxBase; if (t != null) t.SelectionStart = value; }
        }
        #endregion

        #region filter bar
        /// <summary>Shows a row under the headings where a text typed for a column filters the rows.</summary>
        public bool FilterBar
        {
            get { return filterBar; }
            set
            {
                if (filterBar == value) return;
                filterBar = value;
                if (!value)
                {
                    bool had = columns.Any(c => c.FilterText.Length > 0);
                    foreach (C1DataColumn c in columns) c.FilterText = "";
                    if (had) ApplyFilter();
                }
                ShowRows();
            }
        }

        private bool InFilterRow => filterBar && CurrentCell != null && CurrentCell.RowIndex == 0;

        private void ApplyFilter()
        {
            FilterChange?.Invoke(this, EventArgs.Empty);
            var parts = new List<string>();
            foreach (C1DataColumn c in columns)
            {
                string t = c.FilterText;
                if (string.IsNullOrEmpty(t) || string.IsNullOrEmpty(c.DataField)) continue;
                Type type = Nullable.GetUnderlyingType(c.DataType) ?? c.DataType;
                string field = "[" + c.DataField.Replace("]", "\\]") + "]";
                if (type == typeof(string))
                    parts.Add(field + " LIKE '" + EscapeLike(t) + "*'");
                else
                    parts.Add("CONVERT(" + field + ", 'System.String') LIKE '" + EscapeLike(t) + "*'");
            }
            string condition = string.Join(" AND ", parts);
            var list = cm?.List as IBindingListView;
            if (list != null && list.SupportsFiltering)
            {
                string current = list.Filter;
                if (appliedFilter == null || current != appliedFilter) baseFilter = current;
                string combined = string.IsNullOrEmpty(baseFilter) ? condition
                    : condition.Length == 0 ? baseFilter : "(" + baseFilter + ") AND (" + condition + ")";
                list.Filter = combined;
                appliedFilter = combined;
            }
            AfterFilter?.Invoke(this, new FilterEventArgs(condition));
        }

        private static string EscapeLike(string s)
        {
            var sb = new StringBuilder();
            foreach (char ch in s)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }
        #endregion

        #region child grid
        /// <summary>A grid shown under the current row when it is expanded (hierarchical view of a relation).</summary>
        [DefaultValue(null)]
        public C1TrueDBGrid ChildGrid
        {
            get { return childGrid; }
            set
            {
                childGrid = value;
                if (childGrid != null) childGrid.Visible = false;
            }
        }

        /// <summary>Shows the child grid under the current row.</summary>
        public void ExpandChild()
        {
            if (childGrid == null || Row < 0 || base.ColumnCount == 0) return;
            var e = new CancelEventArgs();
            BeforeOpen?.Invoke(this, e);
            if (e.Cancel) return;
            Rectangle r = GetRowDisplayRectangle(Row + Off, false);
            Point p = PointToScreen(new Point(r.Left + RowHeadersWidth, r.Bottom));
            if (childGrid.Parent != null) p = childGrid.Parent.PointToClient(p);
            childGrid.Location = p;
            childGrid.Visible = true;
            childGrid.BringToFront();
        }

        /// <summary>Hides the child grid.</summary>
        public void CollapseChild()
        {
            if (childGrid == null || !childGrid.Visible) return;
            var e = new CancelEventArgs();
            BeforeClose?.Invoke(this, e);
            if (!e.Cancel) childGrid.Visible = false;
        }

        protected override void OnRowHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnRowHeaderMouseClick(e);
            if (childGrid == null || e.RowIndex < Off) return;
            if (childGrid.Visible) CollapseChild();
            else ExpandChild();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            CollapseChild();
        }
        #endregion

        #region the DataGridView's work
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            C1DataColumn col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            if (filterBar && e.RowIndex == 0)
            {
                e.Value = col.FilterText;
                return;
            }
            ViewRow vr = ViewRowAt(e.RowIndex - Off);
            e.Value = vr == null || vr.DataRowIndex < 0 ? null : RawValue(vr.DataRowIndex, col);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            C1DataColumn col = ColumnAt(e.ColumnIndex);
            if (col == null) return;
            if (filterBar && e.RowIndex == 0)
            {
                col.FilterText = Convert.ToString(e.Value) ?? "";
                ApplyFilter();
                return;
            }
            SetValueOf(col, e.RowIndex - Off, e.Value);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (filterBar && e.RowIndex == 0)
            {
                e.CellStyle.BackColor = SystemColors.Info;
                e.CellStyle.Format = "";
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            if (filterBar && e.RowIndex == 0) return;
            ViewRow vr = ViewRowAt(e.RowIndex - Off);
            var dc = base.Columns[e.ColumnIndex].Tag as C1DisplayColumn;
            if (!allowUpdate || vr == null || vr.DataRowIndex < 0 || (dc != null && dc.Locked)) { e.Cancel = true; return; }
            if (dc != null && dc.DataColumn.Editor != null)
            {
                e.Cancel = true;
                ShowEditor(dc.DataColumn, e.RowIndex - Off, e.ColumnIndex);
            }
        }

        private Control editor;
        private C1DataColumn editorColumn;
        private int editorRow = -1;

        /// <summary>Shows a column's outside editor over the cell, holding the cell's value.</summary>
        private void ShowEditor(C1DataColumn col, int row, int gridCol)
        {
            Control ed = col.Editor;
            if (ed.Parent != this) Controls.Add(ed);
            editor = ed;
            editorColumn = col;
            editorRow = row;
            object v = ValueOf(col, row);
            var tb = ed as C1.Win.C1Input.C1TextBox;
            if (tb != null) tb.Value = v ?? DBNull.Value;
            else ed.Text = TextOf(col, row);
            ed.Bounds = GetCellDisplayRectangle(gridCol, row + Off, false);
            ed.Visible = true;
            ed.BringToFront();
            ed.KeyDown -= Editor_KeyDown;
            ed.KeyDown += Editor_KeyDown;
            ed.Leave -= Editor_Leave;
            ed.Leave += Editor_Leave;
            ed.Focus();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { HideEditor(); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { CommitEditor(); Focus(); e.Handled = e.SuppressKeyPress = true; }
        }

        private void Editor_Leave(object sender, EventArgs e) => CommitEditor();

        private void CommitEditor()
        {
            if (editor == null || !editor.Visible) return;
            var tb = editor as C1.Win.C1Input.C1TextBox;
            object v;
            if (tb != null) { tb.UpdateValueWithCurrentText(); v = tb.Value; }
            else v = editor.Text;
            C1DataColumn col = editorColumn;
            int row = editorRow;
            HideEditor();
            SetValueOf(col, row, v is DBNull ? null : v);
            try { cm?.EndCurrentEdit(); } catch (Exception) { cm.CancelCurrentEdit(); throw; }
        }

        private void HideEditor()
        {
            if (editor != null) editor.Visible = false;
            editor = null;
            editorColumn = null;
            editorRow = -1;
        }

        protected override void OnRowValidated(DataGridViewCellEventArgs e)
        {
            base.OnRowValidated(e);
            if (updating > 0 || cm == null || e.RowIndex < Off) return;
            try { cm.EndCurrentEdit(); } catch (Exception) { cm.CancelCurrentEdit(); throw; }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (updating > 0) return;
            ViewRow vr = ViewRowAt(Row);
            if (vr != null && vr.DataRowIndex >= 0 && cm != null && cm.Position != vr.DataRowIndex)
            {
                updating++;
                try { cm.Position = vr.DataRowIndex; }
                finally { updating--; }
            }
            if (Row != lastRow) CollapseChild();
            if (editor != null && editor.Visible) CommitEditor();
            // A column that takes no focus passes the cursor on to the next one that does.
            var dcol = CurrentCell == null ? null : base.Columns[CurrentCell.ColumnIndex].Tag as C1DisplayColumn;
            if (dcol != null && !dcol.AllowFocus)
            {
                for (int c = 0; c < base.ColumnCount; c++)
                {
                    var other = base.Columns[c].Tag as C1DisplayColumn;
                    if (other != null && other.AllowFocus && base.Columns[c].Visible)
                    {
                        int r = CurrentCell.RowIndex;
                        BeginInvoke((MethodInvoker)(() => { if (r < base.RowCount) CurrentCell = base.Rows[r].Cells[c]; }));
                        break;
                    }
                }
            }
            TrackCurrent();
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            var g = ViewRowAt(e.RowIndex - Off) as GroupRow;
            if (g == null) return;
            g.Expanded = !g.Expanded;
            ShowRows();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            var dc = e.Column.Tag as C1DisplayColumn;
            if (dc != null && updating == 0 && e.Column.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
            {
                dc.SetWidth(e.Column.Width);
            }
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            var g = ViewRowAt(e.RowIndex - Off) as GroupRow;
            if (g == null) return;
            int left = RowHeadersVisible ? RowHeadersWidth : 0;
            var r = new Rectangle(e.RowBounds.Left + left, e.RowBounds.Top, e.RowBounds.Width - left, e.RowBounds.Height - 1);
            using (var b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, r);
            string text = new string(' ', g.Level * 4) + (g.Expanded ? "− " : "+ ") + g.Text;
            TextRenderer.DrawText(e.Graphics, text, Font, r, SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (AllowUpdateOnBlur && IsCurrentCellInEditMode)
            {
                EndEdit();
                try { cm?.EndCurrentEdit(); } catch (Exception) { cm.CancelCurrentEdit(); }
            }
            base.OnLeave(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // A value that does not fit the column is refused and the old value stays, as the grid does.
            e.Cancel = true;
            base.OnDataError(false, e);
        }
        #endregion
    }
}
