// Stand-in for Syncfusion.UI.Xaml.Grid.SfDataGrid: WPF's DataGrid with the grid's own column collection (Columns of
// GridColumn, found by MappingName), its View (Records / GroupDescriptions / TopLevelGroup) and the
// CurrentCellRequestNavigate event that a hyperlink column raises. Rows are laid out by a VisualContainer.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Data;

namespace Syncfusion.UI.Xaml.Grid
{
    public delegate void CurrentCellRequestNavigateEventHandler(object sender, CurrentCellRequestNavigateEventArgs args);

    public class Columns : ObservableCollection<GridColumn> { }

    public class SfDataGrid : DataGrid
    {
        public SfDataGrid()
        {
            AutoGenerateColumns = false;
            Columns = new Columns();
            Columns.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset) base.Columns.Clear();
                if (e.OldItems != null) foreach (GridColumn k in e.OldItems) base.Columns.Remove(k);
                if (e.NewItems != null) foreach (GridColumn k in e.NewItems) base.Columns.Add(k);
            };
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(VisualContainer)));
        }

        public new Columns Columns { get; }

        public static readonly DependencyProperty AddNewRowPositionProperty = DependencyProperty.Register(nameof(AddNewRowPosition), typeof(AddNewRowPosition), typeof(SfDataGrid),
            new PropertyMetadata(AddNewRowPosition.None, (d, e) => ((SfDataGrid)d).CanUserAddRows = (AddNewRowPosition)e.NewValue != AddNewRowPosition.None));

        /// <summary>Where the row for a new record is; None: no such row.</summary>
        public AddNewRowPosition AddNewRowPosition { get => (AddNewRowPosition)GetValue(AddNewRowPositionProperty); set => SetValue(AddNewRowPositionProperty, value); }

        public bool EnableDataVirtualization { get => EnableRowVirtualization; set => EnableRowVirtualization = value; }
        public bool AllowDraggingColumns { get => CanUserReorderColumns; set => CanUserReorderColumns = value; }
        public bool ShowRowHeader { get => (HeadersVisibility & DataGridHeadersVisibility.Row) != 0; set => HeadersVisibility = value ? DataGridHeadersVisibility.All : DataGridHeadersVisibility.Column; }
        /// <summary>Star: the columns share the grid's width.</summary>
        public GridLengthUnitType ColumnSizer { get => ColumnWidth.IsStar ? GridLengthUnitType.Star : GridLengthUnitType.Auto; set => ColumnWidth = new DataGridLength(1, value == GridLengthUnitType.Star ? DataGridLengthUnitType.Star : DataGridLengthUnitType.Auto); }
        public bool ShowGroupDropArea { get; set; }
        public bool ShowToolTip { get; set; }

        internal VisualContainer Kontener { get; set; }

        /// <summary>The records as the grid shows them, built from its items.</summary>
        public CollectionViewAdv View => new CollectionViewAdv(Items);

        public event CurrentCellRequestNavigateEventHandler CurrentCellRequestNavigate;

        internal void Nawiguj(DataGridCell komorka)
        {
            var wiersz = DataGridRow.GetRowContainingElement(komorka);
            var indeks = new ScrollAxis.RowColumnIndex(wiersz.GetIndex() + GridIndexResolver.PierwszyWiersz, komorka.Column.DisplayIndex + GridIndexResolver.ResolveToStartColumnIndex(this));
            CurrentCellRequestNavigate?.Invoke(this, new CurrentCellRequestNavigateEventArgs(indeks, wiersz.Item));
        }
    }
}
