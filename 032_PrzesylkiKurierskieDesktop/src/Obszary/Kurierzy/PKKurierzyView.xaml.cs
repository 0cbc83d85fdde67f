/*
 * A window that lists PKKurierzy records through its DataContext view model. It serves both as a
 * browser and, through Szukaj, as a picker. Add and edit open PKKurierzyDMView modally, then
 * reload the list and pass the entity to select afterwards. On Loaded it subscribes to view model
 * messages and loads data, handing over the entity given to Szukaj or ShowDialog(ent). In picker
 * mode, OK or a double-click on a record closes the window with DialogResult true, the only case
 * in which DaneWprowadzonePKKurierzy returns the grid selection.
 */
using Infra;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrzesylkiKurierskie.Desktop.Obszary.Kurierzy
{
    /// <summary>
    /// Logika interakcji dla klasy PKKurierzyView.xaml
    /// </summary>
    public partial class PKKurierzyView : Window
    {
        /// <summary>
        /// Szukaj or ShowDialog(ent) sets this before the window shows, so Window_Loaded can pass
        /// it to LoadData. Otherwise it is null.
        /// </summary>
        PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy PKKurierzy { get; set; }

        public PKKurierzyView()
        {
            InitializeComponent();
        }

        public Action BtnAdd_Execute
        {
            get
            {
                return async () =>
                {
                    var vm = (PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzyViewModel)this.DataContext;
                    // Passing null makes the dialog an add.
                    PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy newOrModEnt = null;

                    PKKurierzyDMView pKKurierzyDMView = new PKKurierzyDMView(newOrModEnt);
                    pKKurierzyDMView.Owner = this;
                    pKKurierzyDMView.ShowDialog();
                    // After a cancel the dialog's property is null, so the reload receives null.
                    // After OK it receives the saved entity.
                    if (pKKurierzyDMView.DaneWprowadzonePKKurierzy != null)
                        newOrModEnt = pKKurierzyDMView.DaneWprowadzonePKKurierzy;

                   // The reload is awaited, so the UI thread stays free while it runs.
                   await this.LoadData(newOrModEnt);
                };
            }
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as Infra.Interfejsy.IKomunikatyWindow).DMResultEvent += new Infra.Events.DMFormResultDelegate(PKKurierzyView_DMResultEvent);
            await LoadData(PKKurierzy);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A cancelled close keeps the window open, so the view model is not disposed.
            if (e.Cancel)
                return;
            var disposable = this.DataContext as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        private async Task LoadData(object zaznaczPozycje)
        {
            await (this.DataContext as Infra.Interfejsy.ILoadData).LoadData(zaznaczPozycje);
        }

        private void PKKurierzyView_DMResultEvent(Infra.Events.DMFormResultEventArgs e)
        {
            Infra.Automaty.Komunikaty.PokazKomunikat(e, this);
        }

        public Action BtnEdit_Execute
        {
            get
            {
                return async () =>
                {
                    // This edits the current grid selection. If nothing is selected, the dialog
                    // opens in add mode.
                    PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy newOrModEnt = ((PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzyViewModel)this.DataContext).SelectedItem;
                    PKKurierzyDMView pKKurierzyDMView = new PKKurierzyDMView(newOrModEnt);
                    pKKurierzyDMView.Owner = this;
                    pKKurierzyDMView.ShowDialog();
                    // A cancelled edit leaves newOrModEnt as the original selection, so the reload
                    // passes that same entity.
                    if (pKKurierzyDMView.DaneWprowadzonePKKurierzy != null)
                        newOrModEnt = pKKurierzyDMView.DaneWprowadzonePKKurierzy;
                    await this.LoadData(newOrModEnt);
                };
            }
        }

        public Action BtnOK_Execute
        {
            get
            {
                return () =>
                {
                    // DialogResult must be true for DaneWprowadzonePKKurierzy to return the
                    // selection.
                    this.DialogResult = true;
                    Close();
                };
            }
        }

        public PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy DaneWprowadzonePKKurierzy
        {
            get
            {
                if (this.DialogResult == true)
                    return dgGrid.SelectedItem as PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy;
                return null;
            }

        }

        public bool? Szukaj(PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy ent)
        {
            // A visible OK button marks picker mode, the only mode in which a double-click chooses
            // a row. IsDefault lets Enter confirm.
            this.btnOK.Visibility = Visibility.Visible;
            this.btnOK.IsDefault = true;
            this.PKKurierzy = ent;
            return this.ShowDialog();
        }

        public bool? ShowDialog(PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy ent)
        {
            this.PKKurierzy = ent;
            return this.ShowDialog();
        }

        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // This maps the click to a cell and ignores clicks outside data columns or on rows
            // with no record index. It then runs the OK command as if the button were pressed.
            if (this.btnOK.Visibility == Visibility.Visible)
            {
                var visualContainer = Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetVisualContainer(this.dgGrid);
                var rowColumnIndex = visualContainer.PointToCellRowColumnIndex(e.GetPosition(visualContainer));
                if (rowColumnIndex.IsEmpty)
                    return;
                int columnIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToGridVisibleColumnIndex(this.dgGrid, rowColumnIndex.ColumnIndex);
                if (columnIndex < 0 || columnIndex >= this.dgGrid.Columns.Count)
                    return;
                int recordIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToRecordIndex(this.dgGrid, rowColumnIndex.RowIndex);
                if (recordIndex < 0)
                    return;
                // With grouping on, the record index points into TopLevelGroup.DisplayElements
                // instead of Records, and elements that are not records are skipped.
                if (!(this.dgGrid.View.GroupDescriptions.Count == 0 ? this.dgGrid.View.Records[recordIndex] : this.dgGrid.View.TopLevelGroup.DisplayElements[recordIndex]).IsRecords)
                    return;

                if (this.btnOK.Command.CanExecute(null))
                    this.btnOK.Command.Execute(this.btnOK.CommandParameter);
            }
        }
    }
}
