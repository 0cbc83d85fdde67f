/*
 * Shows the list of countries in a grid window that runs either as a plain browser or, through
 * Szukaj, as a picker with an OK button. Add and Edit open XPanstwaDMView modally and then reload
 * the list through the view model's ILoadData, passing the entity that should be selected
 * afterwards. The entity given to Szukaj or ShowDialog is kept in _XPanstwa until Window_Loaded
 * uses it for the first load. The picked row is read back through DaneWprowadzoneXPanstwa, which
 * depends on the DialogResult set by the OK action.
 */
using System.Threading.Tasks;
using System;
using System.Windows;
using GarmeTor;
using GarmeTor.Desktop.Obszary.Waluty;
using GarmeTor.Obszary.Waluty;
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
using Infra.Komunikaty;
using Infra.Enums;
using System.Windows.Threading;

namespace GarmeTor.Desktop.Obszary.Geografia
{
    /// <summary>
    /// Interaction logic for XPanstwaView.xaml
    /// </summary>
    public partial class XPanstwaView : System.Windows.Window
    {
        /// <summary>
        /// Set by the constructor and copied to the view model on load; Add and Edit read the flag
        /// back from the view model, not from this field.
        /// </summary>
        private bool FiltrAktywne;
        /// <summary>
        /// Row to select on the first load; Szukaj or ShowDialog sets it before base.ShowDialog
        /// raises Loaded, and it stays null when the window is shown any other way.
        /// </summary>
        private GarmeTor.Obszary.Geografia.XPanstwa _XPanstwa;

        public Action BtnAdd_Execute
        {
            get
            {
                return new Action(async () =>
                   {
                       GarmeTor.Obszary.Geografia.XPanstwaViewModel ctx = (GarmeTor.Obszary.Geografia.XPanstwaViewModel)this.DataContext;
                       // Starts as null so the dialog opens in adding mode; if nothing is saved,
                       // the reload gets null as the row to select.
                       GarmeTor.Obszary.Geografia.XPanstwa ent = null;
                       GarmeTor.Desktop.Obszary.Geografia.XPanstwaDMView dmForm = null;
                       // The flag is passed only when it is on; otherwise the one-argument
                       // constructor leaves the dialog's flag false, which gives the same result.
                       if (ctx.FiltrAktywne)
                       {
                           dmForm = new GarmeTor.Desktop.Obszary.Geografia.XPanstwaDMView(ent, ctx.FiltrAktywne);
                       }
                       else
                       {
                           dmForm = new GarmeTor.Desktop.Obszary.Geografia.XPanstwaDMView(ent);
                       }
                       dmForm.Owner = this;
                       // ShowDialog blocks until the edit dialog closes, so its result property is
                       // final when it is read below.
                       dmForm.ShowDialog();

                       if (dmForm.DaneWprowadzoneXPanstwa != null)
                       {
                           ent = dmForm.DaneWprowadzoneXPanstwa;
                       }
                       // The reload is awaited without blocking the UI thread.
                       await this.LoadData(ent);
                   });
            }
        }

        public Action BtnEdit_Execute
        {
            get
            {
                return new Action(async () =>
                   {
                       GarmeTor.Obszary.Geografia.XPanstwaViewModel ctx = (GarmeTor.Obszary.Geografia.XPanstwaViewModel)this.DataContext;
                       // The selected country is edited; if the dialog is cancelled, ent keeps
                       // this value, so the reload selects the same row again.
                       GarmeTor.Obszary.Geografia.XPanstwa ent = ctx.SelectedItem;
                       GarmeTor.Desktop.Obszary.Geografia.XPanstwaDMView dmForm = null;
                       if (ctx.FiltrAktywne)
                       {
                           dmForm = new GarmeTor.Desktop.Obszary.Geografia.XPanstwaDMView(ent, ctx.FiltrAktywne);
                       }
                       else
                       {
                           dmForm = new GarmeTor.Desktop.Obszary.Geografia.XPanstwaDMView(ent);
                       }
                       dmForm.Owner = this;
                       dmForm.ShowDialog();

                       if (dmForm.DaneWprowadzoneXPanstwa != null)
                       {
                           ent = dmForm.DaneWprowadzoneXPanstwa;
                       }
                       await this.LoadData(ent);
                   });
            }
        }

        public Action BtnOK_Execute
        {
            get
            {
                // Setting DialogResult to true is what makes DaneWprowadzoneXPanstwa return the
                // selected row instead of null.
                return new Action(() =>
                   {
                       this.DialogResult = true;
                       this.Close();
                   });
            }
        }

        public XPanstwaView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A call such as XPanstwaView(true) lands here; a call with no argument uses the
        /// parameterless constructor and leaves the filter off.
        /// </summary>
        public XPanstwaView(bool _Aktywne = false)
        {
            InitializeComponent();
            this.FiltrAktywne = _Aktywne;
        }

        /// <summary>
        /// The filter is copied to the view model before the first load, and the result event is
        /// hooked so that its messages are shown over this window.
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((GarmeTor.Obszary.Geografia.XPanstwaViewModel)this.DataContext).FiltrAktywne = this.FiltrAktywne;
            ((IKomunikatyWindow)this.DataContext).DMResultEvent += XPanstwaView_DMResultEvent;

            await this.LoadData(_XPanstwa);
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
        /// All loading goes through the view model's ILoadData; the argument names the row to
        /// select after the reload, or null for none.
        /// </summary>
        private async Task LoadData(object zaznaczPozycje)
        {
            await ((ILoadData)this.DataContext).LoadData(zaznaczPozycje);
        }

        private void XPanstwaView_DMResultEvent(DMFormResultEventArgs e)
        {
            Infra.Automaty.Komunikaty.PokazKomunikat(e, this);
        }

        public GarmeTor.Obszary.Geografia.XPanstwa DaneWprowadzoneXPanstwa
        {
            get
            {
                // Returns null unless the window was closed through the OK action; closing it any
                // other way leaves DialogResult not true.
                if (this.DialogResult == true)
                {
                    return this.dgGrid.SelectedItem as GarmeTor.Obszary.Geografia.XPanstwa;
                }

                return null;
            }
        }

        /// <summary>
        /// Turns the window into a picker: the visible OK button becomes the default button, so
        /// Enter confirms, and its visibility also enables the double-click shortcut below.
        /// </summary>
        public Nullable<bool> Szukaj(GarmeTor.Obszary.Geografia.XPanstwa ent)
        {
            this.btnOK.Visibility = Visibility.Visible;
            this.btnOK.IsDefault = true;
            _XPanstwa = ent;
            return base.ShowDialog();
        }

        /// <summary>
        /// Browsing mode: the OK button keeps its XAML visibility, and only the row to select on
        /// load is set.
        /// </summary>
        public Nullable<bool> ShowDialog(GarmeTor.Obszary.Geografia.XPanstwa ent)
        {
            this._XPanstwa = ent;
            return base.ShowDialog();
        }

        private async void Grid_Navigate(object sender, CurrentCellRequestNavigateEventArgs e)
        {
            // The cell's column index counts leading non-data columns, so the start index is
            // subtracted; with a start index of 1, cell column 3 maps to Columns[2].
            var columnIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToStartColumnIndex(dgGrid);
            var columnName = dgGrid.Columns[e.RowColumnIndex.ColumnIndex - columnIndex].MappingName;

            switch (columnName)
            {
                case "SyWaluty_OPIS":
                    // Fetches the related currency of the selected row and opens the currency list
                    // on it, but only when the fetch reports no errors.
                    var xWykazWalut = await ((GarmeTor.Obszary.Geografia.XPanstwaViewModel)this.DataContext).SelectedItem.GetSyWaluty_Object();

                    if (!xWykazWalut.HasErrors)
                    {
                        new GarmeTor.Desktop.Obszary.Waluty.XWykazWalutView() { Owner = this }.ShowDialog((GarmeTor.Obszary.Waluty.XWykazWalut)xWykazWalut.Value);
                    }
                    break;
            }
        }

        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click selection only works in picker mode, which is recognised by the visible
            // OK button.
            if (this.btnOK.Visibility == Visibility.Visible)
            {
                var visualContainer = GridHelper.GetVisualContainer(dgGrid);
                RowColumnIndex rowColumnIndex = visualContainer.PointToCellRowColumnIndex(e.GetPosition(visualContainer));

                // Clicks outside any cell, beyond the column range, on header rows (negative
                // record index) or on group captions and summaries (not IsRecords) are ignored.
                if (rowColumnIndex.IsEmpty) return;

                var grdColIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rowColumnIndex.ColumnIndex);
                if (grdColIndex < 0 || grdColIndex >= dgGrid.Columns.Count) return;

                int recordIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToRecordIndex(dgGrid, rowColumnIndex.RowIndex);

                if (recordIndex < 0) return;

                // With grouping on, the record index counts the display elements of the top-level
                // group, so the element is taken from there instead of from the flat Records list.
                var status = dgGrid.View.GroupDescriptions.Count == 0 ? dgGrid.View.Records[recordIndex] :
                dgGrid.View.TopLevelGroup.DisplayElements[recordIndex];

                if (!status.IsRecords) return;

                // Runs the OK button's bound command only if it can execute, so a double-click
                // behaves exactly like pressing OK.
                if (this.btnOK.Command.CanExecute(null))
                    this.btnOK.Command.Execute(this.btnOK.CommandParameter);
            }
        }
    }
}
