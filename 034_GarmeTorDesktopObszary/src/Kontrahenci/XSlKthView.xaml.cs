/*
 * Shows the contractor list in a grid window, optionally filtered by a SySlow value given to the
 * constructor. The window serves either for browsing or, via Szukaj, for picking a row with OK or
 * a double-click. Window_Loaded passes the filter to the view model and loads the data, selecting
 * the entity stored by Szukaj or ShowDialog. The chosen row comes back through
 * DaneWprowadzoneXSlKth only after the OK action sets DialogResult. Navigating to one of four
 * description columns opens the matching list window, positioned on that row's related record.
 */
using System.Threading.Tasks;
using System;
using System.Windows;
using GarmeTor;
using GarmeTor.Desktop.Obszary.Dzielone;
using GarmeTor.Desktop.Obszary.Geografia;
using GarmeTor.Obszary.Dzielone;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.Events;
using Infra.KlasyBazowe;
using Syncfusion.UI.Xaml.Grid.Helpers;
using Syncfusion.UI.Xaml.ScrollAxis;
using System.ComponentModel;
using System.Windows.Input;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Data.Extensions;
using Infra.Automaty;
using Infra.Command;

namespace GarmeTor.Desktop.Obszary.Kontrahenci
{
    /// <summary>
    /// Interaction logic for XSlKthView.xaml
    /// </summary>
    public partial class XSlKthView : System.Windows.Window
    {
        /// <summary>
        /// Copied to the view model in Window_Loaded; it stays empty when the constructor gets no
        /// value.
        /// </summary>
        private string FiltrSySlow = string.Empty;

        /// <summary>
        /// Row to select on the first load, set just before base.ShowDialog; it is null when the
        /// window is shown without Szukaj or ShowDialog(ent).
        /// </summary>
        private GarmeTor.Obszary.Kontrahenci.XSlKth _XSlKth;

        public Action BtnOK_Execute
        {
            get
            {
                return new Action(() =>
                   {
                       this.DialogResult = true;
                       this.Close();
                   });
            }
        }

        public XSlKthView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A call with a string argument resolves here; a call with no argument picks the
        /// parameterless constructor, where the filter keeps its empty initial value.
        /// </summary>
        public XSlKthView(string _SySlow = "")
        {
            InitializeComponent();
            this.FiltrSySlow = _SySlow;
        }

        /// <summary>
        /// The filter is copied to the view model before the first load, and the result event is
        /// hooked so that the view model's messages are shown over this window.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((GarmeTor.Obszary.Kontrahenci.XSlKthViewModel)this.DataContext).FiltrSySlow = this.FiltrSySlow;
            ((IKomunikatyWindow)this.DataContext).DMResultEvent += XSlKthView_DMResultEvent;

            await this.LoadData(_XSlKth);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // If another handler has already cancelled closing, the window stays open and its view
            // model must not be disposed.
            if (e.Cancel) return;

            IDisposable disposable = this.DataContext as IDisposable;

            if (disposable != null) disposable.Dispose();
        }

        /// <summary>
        /// The argument names the row the view model should select after loading, or null for none.
        /// </summary>
        private async Task LoadData(object zaznaczPozycje)
        {
            await ((ILoadData)this.DataContext).LoadData(zaznaczPozycje);
        }

        private void XSlKthView_DMResultEvent(DMFormResultEventArgs e)
        {
            Infra.Automaty.Komunikaty.PokazKomunikat(e, this);
        }

        public GarmeTor.Obszary.Kontrahenci.XSlKth DaneWprowadzoneXSlKth
        {
            get
            {
                // Returns null unless the OK action set DialogResult to true.
                if (this.DialogResult == true)
                {
                    return this.dgGrid.SelectedItem as GarmeTor.Obszary.Kontrahenci.XSlKth;
                }

                return null;
            }
        }

        /// <summary>
        /// Picker mode: OK becomes visible and the default button, which also enables double-click
        /// confirmation in the grid.
        /// </summary>
        public Nullable<bool> Szukaj(GarmeTor.Obszary.Kontrahenci.XSlKth ent)
        {
            this.btnOK.Visibility = Visibility.Visible;
            this.btnOK.IsDefault = true;
            _XSlKth = ent;
            return base.ShowDialog();
        }

        public Nullable<bool> ShowDialog(GarmeTor.Obszary.Kontrahenci.XSlKth ent)
        {
            this._XSlKth = ent;
            return base.ShowDialog();
        }

        private async void Grid_Navigate(object sender, CurrentCellRequestNavigateEventArgs e)
        {
            // Subtracting the start column index maps the grid cell index to the Columns
            // collection; with one leading non-data column, cell column 4 is Columns[3].
            var columnIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToStartColumnIndex(dgGrid);
            var columnName = dgGrid.Columns[e.RowColumnIndex.ColumnIndex - columnIndex].MappingName;

            switch (columnName)
            {
                // Each case fetches the related record of the selected row and, if the fetch has
                // no errors, opens its list window modally with that record preselected; a failed
                // fetch opens nothing.
                case "SySlow_OPIS":
                    var xNagObEw = await ((GarmeTor.Obszary.Kontrahenci.XSlKthViewModel)this.DataContext).SelectedItem.GetSySlow_Object();

                    if (!xNagObEw.HasErrors)
                    {
                        new GarmeTor.Desktop.Obszary.Dzielone.XNagObEwView() { Owner = this }.ShowDialog((GarmeTor.Obszary.Dzielone.XNagObEw)xNagObEw.Value);
                    }
                    break;
                case "SyFormyPraw_OPIS":
                    var xFormyPrawne = await ((GarmeTor.Obszary.Kontrahenci.XSlKthViewModel)this.DataContext).SelectedItem.GetSyFormyPraw_Object();

                    if (!xFormyPrawne.HasErrors)
                    {
                        new GarmeTor.Desktop.Obszary.Kontrahenci.XFormyPrawneView() { Owner = this }.ShowDialog((GarmeTor.Obszary.Kontrahenci.XFormyPrawne)xFormyPrawne.Value);
                    }
                    break;
                case "SyKraj_OPIS":
                    var xPanstwa = await ((GarmeTor.Obszary.Kontrahenci.XSlKthViewModel)this.DataContext).SelectedItem.GetSyKraj_Object();

                    if (!xPanstwa.HasErrors)
                    {
                        // The country list opens through its ShowDialog(ent) overload rather than
                        // Szukaj, so it is not put into picker mode.
                        new GarmeTor.Desktop.Obszary.Geografia.XPanstwaView() { Owner = this }.ShowDialog((GarmeTor.Obszary.Geografia.XPanstwa)xPanstwa.Value);
                    }
                    break;
                case "IdMiejscowosc_OPIS":
                    var result = await ((GarmeTor.Obszary.Kontrahenci.XSlKthViewModel)this.DataContext).SelectedItem.GetIdMiejscowosc_Object();

                    if (!result.HasErrors)
                    {
                        new GarmeTor.Desktop.Obszary.Geografia.XSlMiastView() { Owner = this }.ShowDialog((GarmeTor.Obszary.Geografia.XSlMiast)result.Value);
                    }
                    break;
            }
        }

        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only active in picker mode, which is recognised by the visible OK button.
            if (this.btnOK.Visibility == Visibility.Visible)
            {
                var visualContainer = GridHelper.GetVisualContainer(dgGrid);
                RowColumnIndex rowColumnIndex = visualContainer.PointToCellRowColumnIndex(e.GetPosition(visualContainer));

                // Clicks outside cells, outside the column range, on header rows or on group
                // captions and summaries are dropped by the checks below.
                if (rowColumnIndex.IsEmpty) return;

                var grdColIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rowColumnIndex.ColumnIndex);
                if (grdColIndex < 0 || grdColIndex >= dgGrid.Columns.Count) return;

                int recordIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToRecordIndex(dgGrid, rowColumnIndex.RowIndex);

                if (recordIndex < 0) return;

                // When grouped, the record index refers to the top-level group's display elements
                // rather than the flat Records list.
                var status = dgGrid.View.GroupDescriptions.Count == 0 ? dgGrid.View.Records[recordIndex] :
                dgGrid.View.TopLevelGroup.DisplayElements[recordIndex];

                if (!status.IsRecords) return;

                // Executes the OK command only if it can run, so a double-click is equivalent to
                // pressing OK.
                if (this.btnOK.Command.CanExecute(null))
                    this.btnOK.Command.Execute(this.btnOK.CommandParameter);
            }
        }
    }
}
