/*
 * Lists XSlPow records in a grid window that works either as a plain browser or, when opened
 * through Szukaj, as a picker whose chosen row is read back through DaneWprowadzoneXSlPow. An
 * optional SyWoj filter from the constructor is set on the view model on Loaded, before the first
 * LoadData call. The same filter is passed to XSlPowDMView when adding or editing. Each add or
 * edit dialog is followed by a reload that selects the returned record. Closing disposes the view
 * model unless the close was cancelled.
 */
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;

using GarmeTor.Obszary.Geografia;
using GarmeTor.Desktop.Obszary.Geografia;

namespace GarmeTor.Desktop.Obszary.Geografia {
    /// <summary>
    /// Interaction logic for XSlPowView.xaml
    /// </summary>
    public partial class XSlPowView : Window {
        #region Fields and Properties

        /// <summary>
        /// Prywatna zmienna przechowujacy filtr
        /// </summary>
        private string FiltrSyWoj = string.Empty;

     /// <summary>
     /// Record to select after the first load, set by Szukaj or ShowDialog(ent) right before
     /// showing; null otherwise.
     /// </summary>
     private GarmeTor.Obszary.Geografia.XSlPow _XSlPow;
     #endregion

        #region Constructors and Destructors

        public XSlPowView() { InitializeComponent(); }


        //Konstruktory z filtrami
        public XSlPowView(string _SyWoj = "") {
            InitializeComponent();
            FiltrSyWoj = _SyWoj;
         }

     #endregion

        #region Event Methods
        /// <summary>
        /// The filter goes into the view model before the subscription and the first LoadData, so
        /// that load already uses it.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e) {
            //Ustawienie właściwości za tylko do odczytu
            ((GarmeTor.Obszary.Geografia.XSlPowViewModel)DataContext).FiltrSyWoj = FiltrSyWoj;

            //Ustawienie dla View Modelu przechwytywania wyników działania
            ((IKomunikatyWindow)DataContext).DMResultEvent += XSlPowView_DMResultEvent;
              await LoadData(_XSlPow);

        }
        

        private void Window_Closing(object sender, CancelEventArgs e) {
            // A close cancelled by an earlier handler keeps the window open, so the view model is
            // not disposed then.
            if (e.Cancel) return;
          //Zwolnienie Danych
          (DataContext as IDisposable)?.Dispose();
        }

        private async Task LoadData(object zaznaczPozycje) {
            await ((ILoadData)DataContext).LoadData(zaznaczPozycje);
        }

        private void XSlPowView_DMResultEvent(DMFormResultEventArgs e) { e.Pokaz(this); }

        #endregion

        #region Commands
        public Action BtnAdd_Execute => async () => {
          var kVM = DataContext as XSlPowViewModel;
          XSlPow zwrocone = null;
          XSlPowDMView xSlPowDMView = null;
          // An empty SyWoj means no filter, so the plain constructor is used.
          if ((kVM.FiltrSyWoj != string.Empty)) {
            // A null record opens the dialog in add mode.
            xSlPowDMView = new XSlPowDMView(null, kVM.FiltrSyWoj);
          } else {
            xSlPowDMView = new XSlPowDMView(null);
          }

          xSlPowDMView.Owner = this;
          xSlPowDMView.ShowDialog();
          // Null after a cancelled dialog, in which case LoadData receives null and selects no
          // particular row.
          if (xSlPowDMView.DaneWprowadzoneXSlPow != null) zwrocone = xSlPowDMView.DaneWprowadzoneXSlPow;

          ////Wczytanie odświeżonej zawartości tabeli
          await LoadData(zwrocone);
        };

        public Action BtnEdit_Execute => async () => {
          var kVM = DataContext as XSlPowViewModel;
          // The grid's current selection becomes the record being edited.
          var zaznaczonyXSlPow = kVM.SelectedItem;
          XSlPow zwrocone = null;
          XSlPowDMView xSlPowDMView = null;
          if ((kVM.FiltrSyWoj != string.Empty)) {
            xSlPowDMView = new XSlPowDMView(zaznaczonyXSlPow, kVM.FiltrSyWoj);
          } else {
            xSlPowDMView = new XSlPowDMView(zaznaczonyXSlPow);
          }

          xSlPowDMView.Owner = this;
          xSlPowDMView.ShowDialog();
          if (xSlPowDMView.DaneWprowadzoneXSlPow != null) zwrocone = xSlPowDMView.DaneWprowadzoneXSlPow;

          ////Wczytanie odświeżonej zawartości tabeli
          await LoadData(zwrocone);
        };

        /// <summary>
        /// DialogResult true lets DaneWprowadzoneXSlPow return the selected row once the window has
        /// closed.
        /// </summary>
        public Action BtnOK_Execute => () => {
            DialogResult = true;
            Close();
        };
        #endregion

        #region Public Methods

        /// <summary>
        /// Null unless closed through BtnOK_Execute; otherwise it is the grid row selected when
        /// read.
        /// </summary>
        public GarmeTor.Obszary.Geografia.XSlPow DaneWprowadzoneXSlPow 
         => DialogResult == true ? dgGrid.SelectedItem as GarmeTor.Obszary.Geografia.XSlPow : null;

        /// <summary>
        /// Tryb szukania
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        public new bool? Szukaj(GarmeTor.Obszary.Geografia.XSlPow ent) {
            // A visible btnOK marks search mode, which the double-click handler checks.
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            _XSlPow = ent;
            return base.ShowDialog();
        }
        #endregion

        #region Dialogs
        public new bool? ShowDialog(GarmeTor.Obszary.Geografia.XSlPow ent) {
          _XSlPow = ent;
          return base.ShowDialog();
        }
        #endregion

        #region NavigateTo
        private async void Grid_Navigate(object sender, Syncfusion.UI.Xaml.Grid.CurrentCellRequestNavigateEventArgs e) {
            int offset = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToStartColumnIndex(dgGrid);
            // Subtracting the start column index maps the cell's column index onto Columns; with
            // an offset of 1, cell column 2 maps to Columns[1].
            switch (dgGrid.Columns[e.RowColumnIndex.ColumnIndex - offset].MappingName) {  
               case "SyWoj_OPIS":
                  // The related XSlWoj list opens only when fetching the object for the selected
                  // row reports no errors.
                  var SyWoj = await ((GarmeTor.Obszary.Geografia.XSlPowViewModel)DataContext).SelectedItem.GetSyWoj_Object();
                  if (!SyWoj.HasErrors) {
                     var Item = new XSlWojView { Owner = this };
                     Item.ShowDialog(SyWoj.Value);
                  }
                  break;
           }
        }
        #endregion

        #region Grid
        /// <summary>
        /// Double-clicking a data row acts like OK in search mode only; hits outside cells, outside
        /// the column range or on non-record rows are ignored.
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
