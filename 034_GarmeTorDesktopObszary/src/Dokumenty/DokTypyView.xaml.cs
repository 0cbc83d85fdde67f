/*
 * Shows the document type list as a modal window that either browses types or, when opened through
 * Szukaj, picks one that the caller reads from DaneWprowadzoneDokTypy after OK. The add and edit
 * handlers open DokTypyDMView, take the type it returns and reload the list through the view model
 * so that type is selected. A type passed to Szukaj or ShowDialog(ent) is kept in _DokTypy until
 * Window_Loaded uses it as the initial selection.
 */
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Interfejsy;
using Syncfusion.Data.Extensions;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.Helpers;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokTypyView.xaml
    /// </summary>
    public partial class DokTypyView : Window
    {
        #region  Konstruktor, Load, Close
        public DokTypyView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Po zaladowaniu widoku podpina obsluge komunikatow i laduje dane,
        /// zaznaczajac wskazany typ dokumentu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((IKomunikatyWindow)DataContext).DMResultEvent += DokTypyView_DMResultEvent;
            // _DokTypy is null unless Szukaj or ShowDialog(ent) ran first, in which case the
            // loaded list starts on that type.
            await LoadData(_DokTypy);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Skips disposal when another handler cancelled the close, so the view model is freed
            // only when the window really goes away.
            if (e.Cancel == true)
                return;
            if (this.DataContext is IDisposable)
                ((IDisposable)this.DataContext).Dispose();
        }
        #endregion

        #region Callbacki wywolywane z metod wywolywanych z warstwy Logiki Biznesowej
        private async System.Threading.Tasks.Task LoadData(object zaznaczPozycje)
        {
            await ((ILoadData)this.DataContext).LoadData(zaznaczPozycje);
        }

        private void DokTypyView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);
        }

        #endregion
        #region Metody przypisane do ikonek

        public System.Action BtnAdd_Execute => async delegate
        {
            var model = (DokTypyViewModel)this.DataContext;
            // A null type makes DokTypyDMView open in adding mode; it returns null on No, Cancel
            // or a plain close, and then nothing is preselected.
            DokTypy e = null;
            var _win = new DokTypyDMView(e);
            _win.Owner = this;
            _win.ShowDialog();
            if (_win.DaneWprowadzoneDokTypy != null)
                e = _win.DaneWprowadzoneDokTypy;
            // Reloads the list without blocking the UI thread, then selects the new type if there
            // is one.
            await LoadData(e);
        };

        public System.Action BtnEdit_Execute => async delegate
        {
            var model = (DokTypyViewModel)this.DataContext;
            // If the form returns null, e keeps the edited row, so the reload selects it again; a
            // plain close returns the original object, with the same effect.
            var e = model.SelectedItem;
            var _win = new DokTypyDMView(e);
            _win.Owner = this;
            _win.ShowDialog();
            if (_win.DaneWprowadzoneDokTypy != null)
                e = _win.DaneWprowadzoneDokTypy;
            await LoadData(e);
        };

        public Action BtnOK_Execute => delegate
        {
            // Only this sets DialogResult to true, the condition DaneWprowadzoneDokTypy checks
            // before returning the grid selection.
            DialogResult = true;
            this.Close();
        };

        #endregion

        #region Pobranie danych lub wyniku wywolania okienka		
        /// <summary>
        /// Udostepnia typ dokumentu zaznaczony w siatce, jesli okno zostalo zatwierdzone.
        /// Wywolac np.:
        /// 
        /// var okno = new DokTypyView();	
        /// okno.Szukaj(ent);
        /// if(okno.DaneWprowadzoneDokTypy == null)
        ///		//nie wybrano typu
        /// else	
        ///		DokTypy ent = okno.DaneWprowadzoneDokTypy;//pobranie wybranego typu
        /// </summary>		
        public DokTypy DaneWprowadzoneDokTypy
        {
            get
            {
                if (this.DialogResult == true)
                {
                    return dgGrid.SelectedItem as DokTypy;
                }
                return null;
            }
        }

        private DokTypy _DokTypy;

        /// <summary>
        /// Otwiera okno w trybie wyboru typu dokumentu (akcja Select).
        /// </summary>
        /// <param name="ent">Typ zaznaczany po zaladowaniu danych</param>
        public bool? Szukaj(DokTypy ent)
        {
            // A visible OK marks picker mode: it also enables the double-click handler, and
            // IsDefault lets Enter confirm.
            this.btnOK.Visibility = System.Windows.Visibility.Visible;
            this.btnOK.IsDefault = true;

            this._DokTypy = ent;
            return this.ShowDialog();
        }

        public bool? ShowDialog(DokTypy ent)
        {
            this._DokTypy = ent;
            return base.ShowDialog();
        }
        #endregion

        public Action MenuViewDokKategorieCommand_Navigate => delegate
        {
            // Opens the category list through its parameterless constructor, so there is no type
            // filter and no preselected category, and nothing is read back.
            var win = new DokKategorieView() { Owner = this };
            win.ShowDialog();
        };

        #region MouseDown->Enter
        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (btnOK.Visibility == Visibility.Visible)
            {
                var cont = GridHelper.GetVisualContainer(dgGrid);
                var rci = cont.PointToCellRowColumnIndex(e.GetPosition(cont));
                if (rci.IsEmpty)
                    return;
                // Leaves header rows, empty space and columns beyond Columns.Count without action.
                int col = GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rci.ColumnIndex);
                if (col < 0 || col >= dgGrid.Columns.Count)
                    return;
                int row = GridIndexResolver.ResolveToRecordIndex(dgGrid, rci.RowIndex);
                if (row < 0)
                    return;
                // When grouped, the index counts displayed group elements, including captions, so
                // only entries with IsRecords confirm.
                var rowData = dgGrid.View.GroupDescriptions.Count == 0 ? dgGrid.View.Records[row] : dgGrid.View.TopLevelGroup.DisplayElements[row];
                if (!rowData.IsRecords)
                    return;
                // Runs OK's command after its CanExecute check, the same path as clicking OK.
                if (btnOK.Command.CanExecute(null))
                    btnOK.Command.Execute(btnOK.CommandParameter);
            }
        }
        #endregion
    }
}
