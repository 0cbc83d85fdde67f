/*
 * Shows DokDokumenty records in a grid, optionally narrowed by a type ID and a category ID given
 * to the constructor. On Loaded the window copies those filters into its DokDokumentyViewModel,
 * subscribes to its message event and loads the data, selecting whatever record Szukaj or
 * ShowDialog(ent) stored beforehand. The add and edit actions open DokDokumentyDMView modally and
 * reload, selecting the record it returns. Szukaj turns the window into a picker: OK becomes
 * visible, a double-click on a record presses it, and DaneWprowadzoneDokDokumenty returns the grid
 * selection only after OK.
 */
using Infra;
using Infra.Automaty;
using Infra.Controls;
using Infra.Enums;
using Infra.Events;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokDokumentyView.xaml
    /// </summary>
    public partial class DokDokumentyView : Window
    {
        /// <summary>
        /// Held until Window_Loaded copies it into the view model; null leaves the type filter
        /// unset.
        /// </summary>
        private int? FiltrTypID;

        private int? FiltrKategoriaID;

        /// <summary>
        /// Record to select on the first load. Szukaj or ShowDialog(ent) must set it before the
        /// window is shown, because Window_Loaded reads it.
        /// </summary>
        private DokDokumenty _DokDokumenty = null;

        public DokDokumentyView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor, which also leaves both
        /// filters null.
        /// </summary>
        public DokDokumentyView(int? _TypID = null, int? _KategoriaID = null)
        {
            InitializeComponent();
            FiltrTypID = _TypID;
            FiltrKategoriaID = _KategoriaID;
        }

        /// <summary>
        /// The filters are assigned before LoadData so that the very first query already uses them.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DokDokumentyViewModel).FiltrTypID = FiltrTypID;
            (this.DataContext as DokDokumentyViewModel).FiltrKategoriaID = FiltrKategoriaID;
            (this.DataContext as IKomunikatyWindow).DMResultEvent += DokDokumentyView_DMResultEvent;
            await LoadData(_DokDokumenty);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Another Closing handler may have cancelled the close; disposing then would leave an
            // open window with a disposed view model.
            if (e.Cancel) return;
            (this.DataContext as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Forwards to the view model's ILoadData, and the argument names the item it should select
        /// after reloading.
        /// </summary>
        private async Task LoadData(object zaznaczPozycje)
        {
            await (this.DataContext as ILoadData).LoadData(zaznaczPozycje);
        }

        /// <summary>
        /// Messages raised by the view model are shown with this window as their owner.
        /// </summary>
        private void DokDokumentyView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);
        }

        /// <summary>
        /// A null entity opens the editor for a new record.
        /// </summary>
        public Action BtnAdd_Execute => new Action(async () =>
        {
            DokDokumentyViewModel dc = this.DataContext as DokDokumentyViewModel;

            DokDokumenty ent = null;

            DokDokumentyDMView view = null;
            // The filters are passed only when at least one has a value, so a new record can start
            // with them. For example, type 5 with no category uses the three-argument constructor,
            // while two nulls use the one-argument one.
            if (dc.FiltrTypID.HasValue || dc.FiltrKategoriaID.HasValue)
            {
                view = new DokDokumentyDMView(ent, dc.FiltrTypID, dc.FiltrKategoriaID);
            }
            else
            {
                view = new DokDokumentyDMView(ent);
            }
            view.Owner = this;
            view.ShowDialog();
            // If the editor returns nothing, ent stays null and the reload selects no particular
            // row.
            if (view.DaneWprowadzoneDokDokumenty != null)
            {
                ent = view.DaneWprowadzoneDokDokumenty;
            }

            // The reload runs asynchronously without blocking the UI thread.
            await LoadData(ent);
        });

        public Action BtnEdit_Execute => new Action(async () =>
        {
            DokDokumentyViewModel dc = this.DataContext as DokDokumentyViewModel;

            // The edited row is the grid's current selection in the view model.
            DokDokumenty ent = dc.SelectedItem;

            DokDokumentyDMView view = null;
            if (dc.FiltrTypID.HasValue || dc.FiltrKategoriaID.HasValue)
            {
                view = new DokDokumentyDMView(ent, dc.FiltrTypID, dc.FiltrKategoriaID);
            }
            else
            {
                view = new DokDokumentyDMView(ent);
            }
            view.Owner = this;
            view.ShowDialog();

            // If the editor returns nothing, ent keeps the originally selected item, so the reload
            // selects the same row again.
            if (view.DaneWprowadzoneDokDokumenty != null) ent = view.DaneWprowadzoneDokDokumenty;

            await LoadData(ent);
        });


        /// <summary>
        /// DialogResult true is what makes DaneWprowadzoneDokDokumenty return the grid's selection.
        /// </summary>
        public Action BtnOK_Execute => new Action(() =>
        {
            DialogResult = true;
            Close();
        });

        public DokDokumenty DaneWprowadzoneDokDokumenty
        {
            get
            {
                // When the dialog is cancelled or closed any other way, DialogResult is not true
                // and callers get null.
                if (DialogResult == true)
                {
                    return this.dgGrid.SelectedItem as DokDokumenty;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Picker mode: OK is shown, IsDefault lets Enter trigger it, and dgGrid_MouseDoubleClick
        /// acts only while OK is visible. The return value is ShowDialog's result.
        /// </summary>
        public bool? Szukaj(DokDokumenty ent)
        {
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            _DokDokumenty = ent;
            return base.ShowDialog();
        }

        /// <summary>
        /// Opens the window like Szukaj but keeps OK hidden, so it only browses and preselects ent.
        /// </summary>
        public bool? ShowDialog(DokDokumenty ent)
        {
            _DokDokumenty = ent;
            return base.ShowDialog();
        }

        /// <summary>
        /// Navigation requests from the Syncfusion grid open the dictionary window for the related
        /// type or category. The start column index removes leading non-data columns, so with one
        /// such column, ColumnIndex 3 maps to Columns[2].
        /// </summary>
        private async void Grid_Navigate(object sender, Syncfusion.UI.Xaml.Grid.CurrentCellRequestNavigateEventArgs e)
        {
            int startIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToStartColumnIndex(dgGrid);
            string mn = dgGrid.Columns[e.RowColumnIndex.ColumnIndex - startIndex].MappingName;
            switch (mn)
            {
                case "TypID_OPIS":
                    Result<DokTypy> r1 = await (this.DataContext as DokDokumentyViewModel).SelectedItem.GetTypID_Object();
                    // When the related type can't be fetched, nothing opens.
                    if (r1.HasErrors) break;
                    DokTypy ent1 = r1.Value;

                    DokTypyView viewDMView1 = new DokTypyView();
                    viewDMView1.Owner = this;

                    viewDMView1.ShowDialog(ent1);

                    break;
                case "KategoriaID_OPIS":
                    Result<DokKategorie> r2 = await (this.DataContext as DokDokumentyViewModel).SelectedItem.GetKategoriaID_Object();
                    // The related category is handled the same way: on error, no window opens.
                    if (r2.HasErrors) break;
                    DokKategorie ent2 = r2.Value;

                    DokKategorieView viewDMView2 = new DokKategorieView();
                    viewDMView2.Owner = this;

                    viewDMView2.ShowDialog(ent2);

                    break;

            }
        }

        public Action BtnOpenFileExecute => new Action(() =>
        {
        });

        public Action BtnOpenFolderExecute => new Action(() =>
        {
        });


        /// <summary>
        /// Opens the types dictionary with no record to select.
        /// </summary>
        public Action MenuSlownikiDokTypyCommand_Navigate => new Action(() =>
        {
            DokTypyView viewFormDMView = new DokTypyView();
            viewFormDMView.Owner = this;
            viewFormDMView.ShowDialog();
        });

        /// <summary>
        /// Opens the categories dictionary with no record to select.
        /// </summary>
        public Action MenuSlownikiDokKategorieCommand_Navigate => new Action(() =>
        {
            DokKategorieView viewFormDMView = new DokKategorieView();
            viewFormDMView.Owner = this;
            viewFormDMView.ShowDialog();
        });

        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click only chooses a record in picker mode. Otherwise it does nothing here.
            if (btnOK.Visibility == Visibility.Visible)
            {
                // Identify the cell that is double-clicked.
                // Accessing VisualContainer from Grid.
                var container = Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetVisualContainer(dgGrid);

                // Translate screen position to a point for specific visual content host of grid.
                var rowcolumnindex = container.PointToCellRowColumnIndex(e.GetPosition(container), false);

                //  Check RowColumnIndex belongs to a CellRowColumnIndex.
                if (rowcolumnindex.IsEmpty) return;

                // Get the ColumnIndex.
                var VisibleColumnIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rowcolumnindex.ColumnIndex);

                // Check if column is within the range of the provided columns.
                if (VisibleColumnIndex < 0 || VisibleColumnIndex >= dgGrid.Columns.Count) return;

                // Get the correct record index including grouping.
                var recordIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToRecordIndex(dgGrid, rowcolumnindex.RowIndex);

                // Check EmptyRowIndex has no record, CellRecordRowIndex returns  index of record.
                if (recordIndex < 0) return;

                // Check if double pressed element is a record.
                bool isCellElement = false;
                // With grouping, the record index points into TopLevelGroup.DisplayElements, which
                // also holds group caption rows. For those rows IsRecords is false and the
                // double-click is ignored.
                if (dgGrid.View.GroupDescriptions.Count == 0)
                    isCellElement = dgGrid.View.Records[recordIndex].IsRecords;
                else
                    isCellElement = dgGrid.View.TopLevelGroup.DisplayElements[recordIndex].IsRecords;

                if (!isCellElement) return;

                // The double-click goes through OK's command, so the same CanExecute rule applies
                // as for a click on the button.
                if (btnOK.Command.CanExecute(null)) btnOK.Command.Execute(btnOK.CommandParameter);
            }
        }

    }


}
