/*
 * Lists XSlMiast records in a grid window that works either as a plain browser or, when opened
 * through Szukaj, as a picker whose chosen row is read back through DaneWprowadzoneXSlMiast.
 * Optional SyKraj and LpGmina filters given to the constructor are pushed into the view model on
 * Loaded, before the first LoadData call. They are also forwarded to XSlMiastDMView when adding or
 * editing. After each add or edit dialog the grid is reloaded with the returned record as the item
 * to select. Closing disposes the view model unless the close was cancelled.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;

using GarmeTor.Obszary.Geografia;
using GarmeTor.Desktop.Obszary.Geografia;

namespace GarmeTor.Desktop.Obszary.Geografia {
    /// <summary>
    /// Interaction logic for XSlMiastView.xaml
    /// </summary>
    public partial class XSlMiastView : Window {
        #region Fields and Properties

        /// <summary>
        /// Prywatna zmienna przechowujacy filtr
        /// </summary>
        private string FiltrSyKraj = string.Empty;

        /// <summary>
        /// Prywatna zmienna przechowujacy filtr
        /// </summary>
        private short? FiltrLpGmina = null;

     /// <summary>
     /// Record to select after the first load; Szukaj or ShowDialog(ent) set it just before the
     /// window is shown, and it stays null when the window is opened any other way.
     /// </summary>
     private GarmeTor.Obszary.Geografia.XSlMiast _XSlMiast;
     #endregion

        #region Constructors and Destructors

        public XSlMiastView() { InitializeComponent(); }


        //Konstruktory z filtrami
        public XSlMiastView(string _SyKraj = "", short? _LpGmina = null) {
            InitializeComponent();
            FiltrSyKraj = _SyKraj;
            FiltrLpGmina = _LpGmina;
         }

     #endregion

        #region Event Methods
        /// <summary>
        /// Filters are copied into the view model before the subscription and LoadData, so the very
        /// first load already sees them.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e) {
            //Ustawienie właściwości za tylko do odczytu
            ((GarmeTor.Obszary.Geografia.XSlMiastViewModel)DataContext).FiltrSyKraj = FiltrSyKraj;
            ((GarmeTor.Obszary.Geografia.XSlMiastViewModel)DataContext).FiltrLpGmina = FiltrLpGmina;

            //Ustawienie dla View Modelu przechwytywania wyników działania
            ((IKomunikatyWindow)DataContext).DMResultEvent += XSlMiastView_DMResultEvent;
              await LoadData(_XSlMiast);

        }
        

        private void Window_Closing(object sender, CancelEventArgs e) {
            // When an earlier handler has cancelled the close, the window stays open, so its view
            // model must not be disposed yet.
            if (e.Cancel) return;
          //Zwolnienie Danych
          (DataContext as IDisposable)?.Dispose();
        }

        /// <summary>
        /// zaznaczPozycje is the record the view model should select after loading, or null for
        /// none.
        /// </summary>
        private async Task LoadData(object zaznaczPozycje) {
            await ((ILoadData)DataContext).LoadData(zaznaczPozycje);
        }

        private void XSlMiastView_DMResultEvent(DMFormResultEventArgs e) { e.Pokaz(this); }

        #endregion

        #region Commands
        public Action BtnAdd_Execute => async () => {
          var kVM = DataContext as XSlMiastViewModel;
          XSlMiast zwrocone = null;
          XSlMiastDMView xSlMiastDMView = null;
          // Filters are forwarded only when one is set; an empty SyKraj together with a null
          // LpGmina means no filter.
          if ((kVM.FiltrSyKraj != string.Empty) || (kVM.FiltrLpGmina != null)) {
            // A null record puts the dialog into add mode.
            xSlMiastDMView = new XSlMiastDMView(null, kVM.FiltrSyKraj, kVM.FiltrLpGmina);
          } else {
            xSlMiastDMView = new XSlMiastDMView(null);
          }

          xSlMiastDMView.Owner = this;
          xSlMiastDMView.ShowDialog();
          // The property is null when the dialog was cancelled, so LoadData then receives null and
          // selects no particular row.
          if (xSlMiastDMView.DaneWprowadzoneXSlMiast != null) zwrocone = xSlMiastDMView.DaneWprowadzoneXSlMiast;

          ////Wczytanie odświeżonej zawartości tabeli
          await LoadData(zwrocone);
        };

        public Action BtnEdit_Execute => async () => {
          var kVM = DataContext as XSlMiastViewModel;
          // The grid's current selection is the record the dialog edits.
          var zaznaczonyXSlMiast = kVM.SelectedItem;
          XSlMiast zwrocone = null;
          XSlMiastDMView xSlMiastDMView = null;
          if ((kVM.FiltrSyKraj != string.Empty) || (kVM.FiltrLpGmina != null)) {
            xSlMiastDMView = new XSlMiastDMView(zaznaczonyXSlMiast, kVM.FiltrSyKraj, kVM.FiltrLpGmina);
          } else {
            xSlMiastDMView = new XSlMiastDMView(zaznaczonyXSlMiast);
          }

          xSlMiastDMView.Owner = this;
          xSlMiastDMView.ShowDialog();
          if (xSlMiastDMView.DaneWprowadzoneXSlMiast != null) zwrocone = xSlMiastDMView.DaneWprowadzoneXSlMiast;

          ////Wczytanie odświeżonej zawartości tabeli
          await LoadData(zwrocone);
        };

        /// <summary>
        /// Setting DialogResult to true is what makes DaneWprowadzoneXSlMiast return the selected
        /// row after the window closes.
        /// </summary>
        public Action BtnOK_Execute => () => {
            DialogResult = true;
            Close();
        };
        #endregion

        #region Public Methods

        /// <summary>
        /// Null unless the window was closed through BtnOK_Execute; otherwise it is the grid row
        /// selected at the moment of reading.
        /// </summary>
        public GarmeTor.Obszary.Geografia.XSlMiast DaneWprowadzoneXSlMiast 
         => DialogResult == true ? dgGrid.SelectedItem as GarmeTor.Obszary.Geografia.XSlMiast : null;

        /// <summary>
        /// Tryb szukania
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        public new bool? Szukaj(GarmeTor.Obszary.Geografia.XSlMiast ent) {
            // A visible btnOK is what marks search mode; the double-click handler returns early
            // without it.
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            _XSlMiast = ent;
            return base.ShowDialog();
        }
        #endregion

        #region Dialogs
        public new bool? ShowDialog(GarmeTor.Obszary.Geografia.XSlMiast ent) {
          _XSlMiast = ent;
          return base.ShowDialog();
        }
        #endregion

        #region NavigateTo
        private async void Grid_Navigate(object sender, Syncfusion.UI.Xaml.Grid.CurrentCellRequestNavigateEventArgs e) {
            int offset = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToStartColumnIndex(dgGrid);
            // The start column index is subtracted to turn the grid cell's column index into an
            // index in Columns; for example, with an offset of 1, cell column 3 maps to
            // Columns[2].
            switch (dgGrid.Columns[e.RowColumnIndex.ColumnIndex - offset].MappingName) {  
               case "SyKraj_OPIS":
                  // Fetches the related object for the selected row and opens its list with it
                  // only when the fetch reports no errors.
                  var SyKraj = await ((GarmeTor.Obszary.Geografia.XSlMiastViewModel)DataContext).SelectedItem.GetSyKraj_Object();
                  if (!SyKraj.HasErrors) {
                     var Item = new XPanstwaView { Owner = this };
                     Item.ShowDialog(SyKraj.Value);
                  }
                  break;
               case "LpGmina_OPIS":
                  var LpGmina = await ((GarmeTor.Obszary.Geografia.XSlMiastViewModel)DataContext).SelectedItem.GetLpGmina_Object();
                  if (!LpGmina.HasErrors) {
                     var Item = new XSlGminView { Owner = this };
                     Item.ShowDialog(LpGmina.Value);
                  }
                  break;
           }
        }
        #endregion

        #region Grid
        /// <summary>
        /// A double-click on a data row acts like pressing OK, but only in search mode; clicks
        /// outside cells, outside the column range or on non-record rows are ignored.
        /// </summary>
        private void dgGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            if (btnOK.Visibility != Visibility.Visible) return;
            // Dostęp do aktualnego widoku siatki
            var view = Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetVisualContainer(this.dgGrid);
            if (view == null) return;

            // Pokazanie dostępnych indeksów w widoku aktualnej siatki danych
            var hitInfo = view.PointToCellRowColumnIndex(e.GetPosition(view));
            if (hitInfo.IsEmpty) return;

            // Dostęp do aktualnej kolumny widocznej w zakresie COlumnIndex
            var dataColumn = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToGridVisibleColumnIndex(this.dgGrid, hitInfo.ColumnIndex);
            if (dataColumn < 0 || dataColumn >= this.dgGrid.Columns.Count) return;

            // Pobież rekord
            var item = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToRecordIndex(this.dgGrid, hitInfo.RowIndex);
            if (item < 0) return;

            //Sprawdzenie dla którego elementu wykonać polecenie
            var element = this.dgGrid.View.GroupDescriptions.Count == 0 ? this.dgGrid.View.Records[item] : this.dgGrid.View.TopLevelGroup.DisplayElements[item];
            if (!element.IsRecords) return;

            //Wykonanie Polecenia ustawionego dla btnOK
            if (btnOK.Command.CanExecute(null)) btnOK.Command.Execute(btnOK.CommandParameter);
        }


        #endregion
    }
}
