/*
 * Shows shipments in a grid whose DataContext is a PKPrzesylkiViewModel, opened normally, filtered
 * by courier, or in pick mode through Szukaj. When the window loads, it copies the courier filter
 * into the view model, subscribes to its messages and loads data, passing the shipment stored by
 * Szukaj or ShowDialog(ent) so that row can be selected. The Action properties open dialogs for
 * adding, editing, parcels, linked records and dictionaries, and most of them reload afterwards
 * with the affected shipment. Closing the window disposes the view model, and in pick mode the
 * caller reads the chosen row through DaneWprowadzonePKPrzesylki.
 */
using PrzesylkiKurierskie.Desktop.Obszary.App;
using PrzesylkiKurierskie.Desktop.Obszary.Kurierzy;
using PrzesylkiKurierskie.Obszary.Kurierzy;
using PrzesylkiKurierskie.Obszary.Przesylki;
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;
using System;
using System.Threading.Tasks;
using System.Windows;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.Helpers;
using Syncfusion.UI.Xaml.ScrollAxis;
using GarmeTor.Desktop.Obszary.Geografia;
using GarmeTor.Obszary.Geografia;
using GarmeTor.Desktop.Obszary.Kontrahenci;
using GarmeTor.Desktop.Obszary.Dzielone;
using GarmeTor.Desktop.Obszary.Dokumenty;
using Infra.KlasyBazowe;
using System.Windows.Input;
using Infra.Controls;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki
{
    /// <summary>
    /// Interaction logic for PKPrzesylkiView.xaml 
    /// </summary>
    public partial class PKPrzesylkiView : Window
    {
        /// <summary>
        /// Null means no courier filter; it is set only by the parameterized constructor and copied
        /// into the view model in Window_Loaded.
        /// </summary>
        int? FiltrKurierID;
        #region Konstruktor i parametry wejściowe dla grida

        public PKPrzesylkiView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A call with no argument binds to the parameterless constructor, so the filter stays null
        /// either way.
        /// </summary>
        public PKPrzesylkiView(int? _KurierID = null)
        {
            InitializeComponent();
            FiltrKurierID = _KurierID;
        }

        /// <summary>
        /// Shipment to select after the first load; it must be set before base.ShowDialog, because
        /// Loaded runs while the dialog is opening.
        /// </summary>
        private PKPrzesylki _PKPrzesylki;
		        
        #endregion

		#region Eventy dla WIndows

        private void PostLoaded()
        {
            // Runs only after the initial LoadData has finished.
            InfraToastNotifier.InitInfraToastNotifier(this as Window);
        }

		//Podczas załadowania okna
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((PKPrzesylkiViewModel)DataContext).FiltrKurierID = FiltrKurierID;
			((IKomunikatyWindow)DataContext).DMResultEvent += PKPrzesylkiView_DMResultEvent;
            // The filter and the message subscription are set up before this first load.
            await LoadData(_PKPrzesylki);
            PostLoaded();
        }

        //komunikaty z modelu
        private void PKPrzesylkiView_DMResultEvent(DMFormResultEventArgs e)
        {
            // Shows view-model results and messages with this window as their owner.
            Komunikaty.PokazKomunikat(e, this as Window);
        }

        //Po zamknięciu okna uniemożliwia wykonywanie komend bieżącego modelu
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If another handler cancelled the close, the window stays open, so the view model
            // must not be disposed.
            if (e.Cancel == true) { return; }
            if (DataContext is IDisposable)
            {
                ((IDisposable)DataContext).Dispose();
            }
        }

        #endregion

		#region Metody

		private async Task LoadData(object zaznaczPozycje)
        {
            // Assumes the DataContext implements ILoadData; the argument is the record to position
            // on after reloading, and null means no preference.
            await ((ILoadData)DataContext).LoadData(zaznaczPozycje);
        }

        public Action BtnAdd_Execute
        {
            get
            {
                // The Action returns to its invoker at the first await, and the rest runs on the
                // UI thread afterwards.
                return async delegate ()
                {
                    PKPrzesylkiViewModel vm = ((PKPrzesylkiViewModel)DataContext);
                    // A null entity is passed to the dialog; the courier filter, when present, is
                    // passed along too.
                    PKPrzesylki ent = null;
                    PKPrzesylkiDMView view;
                    if (vm.FiltrKurierID != null)
                    {
                        view = new PKPrzesylkiDMView(ent, vm.FiltrKurierID);
                    }
                    else
                    {
                        view = new PKPrzesylkiDMView(ent);
                    }
                    view.Owner = this as Window;
                    view.ShowDialog();
                    // If the dialog returns no data, ent stays null: the reload then selects
                    // nothing and PostBtnAddExecute returns at once.
                    if (view.DaneWprowadzonePKPrzesylki != null)
                    {
                        ent = view.DaneWprowadzonePKPrzesylki;
                    }
                    await LoadData(ent);
                    PostBtnAddExecute(ent);
                };

            }
        }
        /// <summary>
        /// After a shipment is saved, opens the parcel dialog for its ID again and again until one
        /// returns no data; for example, two saved parcels and then a cancel means three dialogs.
        /// The final reload reselects the shipment.
        /// </summary>
        async void PostBtnAddExecute(PKPrzesylki ent)
        {
            if (ent == null)
                return;
            while (true)
            {
                var view = new PKPaczkiDMView((PKPaczki)null, ent.ID) { Owner = this as Window };
                view.ShowDialog();
                if (view.DaneWprowadzonePKPaczki == null)
                    break;
            }
            await LoadData(ent);
        }
        

        public Action BtnEdit_Execute
        {
            get
            {
                return async delegate ()
                {
                    var vm = ((PKPrzesylkiViewModel)DataContext);
                    // SelectedItem may be null and is passed to the dialog unchanged.
                    var ent = vm.SelectedItem;
                    PKPrzesylkiDMView view;
                    if (vm.FiltrKurierID !=null)
                    {
                        view = new PKPrzesylkiDMView(ent, vm.FiltrKurierID);
                    }
                    else
                    {
                        view = new PKPrzesylkiDMView(ent);
                    }
                    view.Owner = this as Window;
                    view.ShowDialog();
                    // If the dialog returns nothing, the reload keeps the originally selected
                    // item.
                    if (view.DaneWprowadzonePKPrzesylki != null)
                    {
                        ent = view.DaneWprowadzonePKPrzesylki;
                    }
                    await LoadData(ent);
                };
            }
        }

        public Action BtnOK_Execute
        {
            get
            {
                return delegate ()
                {
                    // A true DialogResult is what makes DaneWprowadzonePKPrzesylki return the grid
                    // selection.
                    this.DialogResult = true;
                    this.Close();
                };
            }
        }

        //Zwraca oznaczony rekord
        public PKPrzesylki DaneWprowadzonePKPrzesylki
        {
            get
            {
                // Read after the window has closed; it yields null unless the window was closed
                // through OK.
                bool? result = DialogResult;
                if (result == true)
                {
                    return this.dgGrid.SelectedItem as PKPrzesylki;
                }
                return null;
            }
        }

        //Ustawia tryb do wybierania rekordów - przycisk OK jest wówczas domyślnym przyciskiem
        public bool? Szukaj(PKPrzesylki ent)
        {
            // A visible OK button marks pick mode, which also enables the double-click pick in
            // dgGrid_MouseDoubleClick.
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            _PKPrzesylki = ent;
            return base.ShowDialog();
        }

        public bool? ShowDialog(PKPrzesylki ent)
        {
            _PKPrzesylki = ent;
            return base.ShowDialog();
        }

		#endregion

		#region Nawigacja

		/// <summary>
		/// kolumny z nawigacją
		/// </summary>
		private async void Grid_Navigate(object sender, CurrentCellRequestNavigateEventArgs e)
        {
            // Grid cell indexes include leading non-data columns, so the start index is subtracted
            // to get a position in Columns.
            int startIndex = GridIndexResolver.ResolveToStartColumnIndex(this.dgGrid);
            switch (this.dgGrid.Columns[e.RowColumnIndex.ColumnIndex - startIndex].MappingName)
            {
                case "NadKraj_OPIS":
					// Assumes a selected row; if the lookup reports errors, nothing is opened.
					Result<XPanstwa> rNadKraj = await ((PKPrzesylkiViewModel)DataContext).SelectedItem.GetNadKraj_Object();
					if (rNadKraj.HasErrors)
						break;
					XPanstwa nadKraj = rNadKraj.Value;
					new XPanstwaView() { Owner = this as Window }.ShowDialog(nadKraj);
					break;
                case "KurierID_OPIS":
					Result<PKKurierzy> rKurierID = await ((PKPrzesylkiViewModel)DataContext).SelectedItem.GetKurierID_Object();
					if (rKurierID.HasErrors)
						break;
					PKKurierzy kurierID = rKurierID.Value;
					new PKKurierzyView() { Owner = this as Window }.ShowDialog(kurierID);
					break;
                // Source and destination countries both open XPanstwaView, but each comes from its
                // own getter.
                case "OdbKraj_OPIS":
					Result<XPanstwa> rOdbKraj = await ((PKPrzesylkiViewModel)DataContext).SelectedItem.GetOdbKraj_Object();
					if (rOdbKraj.HasErrors)
						break;
					XPanstwa odbKraj = rOdbKraj.Value;
					new XPanstwaView() { Owner = this as Window }.ShowDialog(odbKraj);
					break;
                }
        }

        public Action BtnPaczkiExecute
        {
            get
            {
                return delegate ()
                {

                    // The delegate only forwards, so the parcel logic stays in an async method.
                    this.ExecuteBtnPaczkiExecute();
                };
            }
        }

        #region Nawigacje obowiazkowe

        //button używa jako obowiązkowej nawigacji
        private async void ExecuteBtnPaczkiExecute()
        {
            var viewModel = ((PKPrzesylkiViewModel)DataContext);
            // Does nothing when no shipment is selected.
            if (viewModel.SelectedItem != null)
            {
                var ent = viewModel.SelectedItem;
                var view = new PKPaczkiView(ent.ID) { Owner = this as Window };
                view.ShowDialog();
                // Reloads after the parcels window closes so the shipment row is refreshed and
                // stays selected.
                await LoadData(ent);
            }
        }

        #endregion

        #region Nawigacje niezdefiniowane w XML

        /// <summary>
        /// These menu actions open dictionary windows modally without a filter and do not reload
        /// the grid afterwards.
        /// </summary>
        public Action MenuSlownikiPKKurierzyCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    PKKurierzyView view = new PKKurierzyView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }

        public Action MenuSlownikiPKPakunkiCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    PKPakunkiView view = new PKPakunkiView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }
        public Action MenuSlownikiXPanstwaCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    Window view = new XPanstwaView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }

        public Action MenuSlownikiXSlKthCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    Window view = new XSlKthView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }


        public Action MenuSlownikiXNagObEwCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    Window view = new XNagObEwView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }

        public Action MenuDokumentyDokTypyCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    Window view = new DokTypyView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }

        public Action MenuDokumentyDokKategorieCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    Window view = new DokKategorieView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }
        public Action MenuUstawieniaExecuteCommand_Navigate
        {
            get
            {
                return delegate ()
                {
                    PKUstawieniaGrupyView view = new PKUstawieniaGrupyView();
                    view.Owner = this as Window;
                    view.ShowDialog();
                };
            }
        }

        #endregion

		private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Double-click picks a row only in pick mode.
			if (btnOK.Visibility != Visibility.Visible) { return; }
			VisualContainer container = GridHelper.GetVisualContainer(dgGrid);
			// Maps the mouse position to a cell; the result is empty when the click lands outside
			// any cell.
			RowColumnIndex rowColIndex = container.PointToCellRowColumnIndex(e.GetPosition(container), false);
			if (rowColIndex.IsEmpty)
				return;
			int displayIndex = GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rowColIndex.ColumnIndex);
			// Rejects positions that do not map to a visible data column.
			if (displayIndex < 0 || displayIndex >= dgGrid.Columns.Count)
				return;
			//check for recordindex
			int recordIndex = GridIndexResolver.ResolveToRecordIndex(dgGrid, rowColIndex.RowIndex);
			if (recordIndex < 0)
				return;
			// When grouping is active, the index counts display elements that include group
			// captions, so only a data record, not a caption, triggers the pick.
			if ((dgGrid.View.GroupDescriptions.Count == 0 ? dgGrid.View.Records[recordIndex] : dgGrid.View.TopLevelGroup.DisplayElements[recordIndex]).IsRecords == false)
				return;
			// Goes through the OK command and respects its CanExecute instead of closing the
			// window directly.
			if (btnOK.Command.CanExecute(null))
				btnOK.Command.Execute(btnOK.CommandParameter);
		}

        #endregion

    }
}
