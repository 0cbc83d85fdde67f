// Stand-in for Syncfusion.UI.Xaml.Grid.VisualContainer: the panel the grid's rows lie in; finds the row and column
// under a point. Row 0 is the header row, so record rows start at 1 (GridIndexResolver undoes that).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Syncfusion.UI.Xaml.ScrollAxis;

namespace Syncfusion.UI.Xaml.Grid
{
    public class VisualContainer : DataGridRowsPresenter
    {
        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            if (ItemsControl.GetItemsOwner(this) is SfDataGrid siatka) siatka.Kontener = this;
        }

        public RowColumnIndex PointToCellRowColumnIndex(Point punkt, bool wlaczajNaglowki = false)
        {
            DependencyObject el = InputHitTest(punkt) as DependencyObject;
            DataGridCell komorka = null;
            while (el != null && !(el is DataGridRow))
            {
                if (komorka == null) komorka = el as DataGridCell;
                el = el is Visual ? VisualTreeHelper.GetParent(el) : LogicalTreeHelper.GetParent(el);
            }
            if (!(el is DataGridRow wiersz) || komorka == null) return RowColumnIndex.Empty;
            var siatka = (SfDataGrid)ItemsControl.GetItemsOwner(this);
            return new RowColumnIndex(wiersz.GetIndex() + GridIndexResolver.PierwszyWiersz, komorka.Column.DisplayIndex + GridIndexResolver.ResolveToStartColumnIndex(siatka));
        }
    }
}
