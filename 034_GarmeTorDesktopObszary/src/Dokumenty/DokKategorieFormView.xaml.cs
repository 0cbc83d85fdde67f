/*
 * Shows the document category list as a modal window that either browses categories or, when
 * opened through Szukaj, lets the user pick one and read it back through
 * DaneWprowadzoneDokKategorie. An optional type ID given to the constructor is copied into
 * DokKategorieViewModel on load and passed on to the add and edit forms. The window never edits
 * rows itself. After each DokKategorieDMView form closes it reloads the list through the view
 * model, selecting the returned category.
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
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokKategorieView.xaml
    /// </summary>
    public partial class DokKategorieView : Window
    {
        #region  Konstruktor, Load, Close
        /// <summary>
        /// Type filter held until Window_Loaded copies it into the view model; null means no
        /// filter, and the parameterless constructor leaves it null.
        /// </summary>
        private int? FiltrTypID = null;

        public DokKategorieView()
        {
            InitializeComponent();
        }

        public DokKategorieView(int? _TypID = null)
        {
            InitializeComponent();
            FiltrTypID = _TypID;
        }

        /// <summary>
        /// Po zaladowaniu widoku przekazuje do DokKategorieViewModel filtr typu dokumentu,
        /// podpina obsluge komunikatow i laduje dane, zaznaczajac wskazana kategorie.
        /// Zgodnie ze schematem MVVM widok nie ingeruje w dane (zawartość siatki).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((DokKategorieViewModel)this.DataContext).FiltrTypID = this.FiltrTypID;
            ((IKomunikatyWindow)DataContext).DMResultEvent += DokKategorieView_DMResultEvent;

            // _DokKategorie is set only by Szukaj or ShowDialog(ent) before the window is shown,
            // so a plain ShowDialog() loads with nothing preselected.
            await LoadData(_DokKategorie);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Another Closing handler may have cancelled the close; the view model is disposed
            // only when the window really closes, so a cancelled close leaves it usable.
            if (e.Cancel == true)
                return;
            if (this.DataContext is IDisposable)
                ((IDisposable)this.DataContext).Dispose();
        }
        #endregion 

        #region Callbacki wywolywane z metod wywolywanych z warstwy Logiki Biznesowej
        private async Task LoadData(object zaznaczPozycje)
        {
            await ((ILoadData)this.DataContext).LoadData(zaznaczPozycje);
        }

        private void DokKategorieView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);
        }

        #endregion
        #region Metody przypisane do ikonek
        public System.Action BtnAdd_Execute => async delegate
        {
            var model = (DokKategorieViewModel)this.DataContext;
            DokKategorie e = null;
            DokKategorieDMView _win;
            // e stays null, so the form gets no existing category; the type filter goes along only
            // when this list was opened with one.
            if (model.FiltrTypID != null)
                _win = new DokKategorieDMView(e, model.FiltrTypID);
            else
                _win = new DokKategorieDMView(e);
            _win.Owner = this;
            _win.ShowDialog();
            // When the form returns no category, e stays null and the reload selects no particular
            // row.
            if (_win.DaneWprowadzoneDokKategorie != null)
                e = _win.DaneWprowadzoneDokKategorie;
            // Awaits the reload without blocking the UI thread; the list is refreshed even after a
            // cancel.
            await LoadData(e);
        };

        public System.Action BtnEdit_Execute => async delegate
        {
            var model = (DokKategorieViewModel)this.DataContext;
            // Starts from the grid's current selection, so if the form returns no category the
            // reload reselects the row that was being edited.
            var e = model.SelectedItem;
            DokKategorieDMView _win;
            if (model.FiltrTypID != null)
                _win = new DokKategorieDMView(e, model.FiltrTypID);
            else
                _win = new DokKategorieDMView(e);
            _win.Owner = this;
            _win.ShowDialog();
            if (_win.DaneWprowadzoneDokKategorie != null)
                e = _win.DaneWprowadzoneDokKategorie;
            await LoadData(e);
        };

        public Action BtnOK_Execute => delegate
        {
            DialogResult = true;
            this.Close();
        };

        #endregion

        #region Pobranie danych lub wyniku wywolania okienka		
        /// <summary>
        /// Udostepnia kategorie zaznaczona w siatce, jesli okno zostalo zatwierdzone.
        /// Wywolac np.:
        /// 
        /// var okno = new DokKategorieView();	
        /// okno.Szukaj(ent);
        /// if(okno.DaneWprowadzoneDokKategorie == null)
        ///		//nie wybrano kategorii
        /// else	
        ///		DokKategorie ent = okno.DaneWprowadzoneDokKategorie;//pobranie wybranej kategorii
        /// </summary>		
        public DokKategorie DaneWprowadzoneDokKategorie
        {
            get
            {
                // DialogResult becomes true only through BtnOK_Execute, so closing any other way
                // gives null, as does OK with no row selected.
                if (this.DialogResult == true)
                {
                    return dgGrid.SelectedItem as DokKategorie;
                }
                return null;
            }
        }

        private DokKategorie _DokKategorie;

        /// <summary>
        /// Otwiera okno w trybie wyboru kategorii (akcja Select).
        /// </summary>
        /// <param name="ent">Kategoria zaznaczana po zaladowaniu danych</param>
        public bool? Szukaj(DokKategorie ent)
        {
            // Showing OK and making it the default button turns the list into a picker: Enter
            // confirms, and the double-click handler acts only while OK is visible.
            this.btnOK.Visibility = System.Windows.Visibility.Visible;
            this.btnOK.IsDefault = true;

            this._DokKategorie = ent;
            return this.ShowDialog();
        }

        public bool? ShowDialog(DokKategorie ent)
        {
            this._DokKategorie = ent;
            return base.ShowDialog();
        }
        #endregion

        private async void Grid_Navigate(object sender, CurrentCellRequestNavigateEventArgs e)
        {
            int firstScrollColumnIndex = GridIndexResolver.ResolveToStartColumnIndex(dgGrid);

            // Event column indexes count leading non-data columns; subtracting the start index
            // maps them onto dgGrid.Columns, e.g. a start of 1 turns cell column 3 into
            // Columns[2]. Only the type description column opens the related type.
            if (dgGrid.Columns[e.RowColumnIndex.ColumnIndex - firstScrollColumnIndex].MappingName == "TypID_OPIS")
            {
                Infra.KlasyBazowe.Result<DokTypy> res = await ((DokKategorieViewModel)this.DataContext).SelectedItem.GetTypID_Object();
                // If fetching the category's type fails, nothing opens; otherwise the type list is
                // shown modally with that type preselected.
                if (!res.HasErrors)
                {
                    var ent = res.Value;
                    var win = new DokTypyView() { Owner = this };
                    win.ShowDialog(ent);
                }
            }
        }

        public Action MenuViewDokTypyCommand_Navigate => delegate
        {
            var win = new DokTypyView() { Owner = this };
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
                // Ignores clicks on headers, empty space or columns outside the grid, since these
                // give no record to confirm.
                int col = GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rci.ColumnIndex);
                if (col < 0 || col >= dgGrid.Columns.Count)
                    return;
                int row = GridIndexResolver.ResolveToRecordIndex(dgGrid, rci.RowIndex);
                if (row < 0)
                    return;
                // With grouping, the record index counts displayed elements of the top-level
                // group, which include group captions; IsRecords then keeps only data rows.
                var rowData = dgGrid.View.GroupDescriptions.Count == 0 ? dgGrid.View.Records[row] : dgGrid.View.TopLevelGroup.DisplayElements[row];
                if (!rowData.IsRecords)
                    return;
                // The double-click then acts like pressing OK, going through the button's command
                // and its CanExecute check.
                if (btnOK.Command.CanExecute(null))
                    btnOK.Command.Execute(btnOK.CommandParameter);
            }
        }
        #endregion
    }
}
