/*
 * List window for PKPaczki, optionally limited to one shipment, that can also act as a picker. On
 * Loaded it passes the filter to the view model, subscribes to its messages and loads data,
 * selecting _PKPaczki. Szukaj or ShowDialog(ent) must set that field before the window opens. Add
 * and Edit open PKPaczkiDMView modally and then reload the list, selecting the saved parcel. In
 * picker mode, started by Szukaj, the OK button is visible. OK, or a double-click on a record,
 * sets DialogResult to true, and DaneWprowadzonePKPaczki then returns the grid's selected row.
 */
#pragma warning disable 1591                 // usuwa ostrzeżenie o braku dokumentacji XML publicznie widzialnych typów i składowych
#pragma warning disable CS1573, 
#pragma warning disable CS1591                // ostrzeżenie o braku komentarza do elementu XML

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infra;
using Infra.Interfejsy;
using GarmeTor;
using Infra.Enums;
using Infra.Events;
using Infra.Automaty;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.Helpers;
using Infra.Controls;
using PrzesylkiKurierskie.Obszary.Przesylki;
using System.Threading.Tasks;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki // <summary>Przestrzeń nazw formularzy WPF związanych z encjami w przestrzeni nazw PrzesylkiKurierskie.Obszary.Przesylki</summary>
{
    /// <summary>Formularz prezentacji encji typu PKPaczki</summary>
    public partial class PKPaczkiView : Window
  {
    /// <summary>
    /// Leaves FiltrPrzesylkaID at 0, so the list is not filtered by shipment.
    /// </summary>
    public PKPaczkiView()
    {
      InitializeComponent();
    }

    private int FiltrPrzesylkaID;
    public PKPaczkiView(int _PrzesylkaID = 0)
    {
      InitializeComponent();
      FiltrPrzesylkaID = _PrzesylkaID;
    }

    /// <summary>
    /// The casts assume the DataContext is a PKPaczkiViewModel that also implements
    /// IKomunikatyWindow and ILoadData.
    /// </summary>
    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
      (DataContext as PKPaczkiViewModel).FiltrPrzesylkaID = FiltrPrzesylkaID;
      (DataContext as IKomunikatyWindow).DMResultEvent += PKPaczkiView_DMResultEvent;
      await LoadData(_PKPaczki); // ładowanie danych/formularz/loadData
    }

    private void PKPaczkiView_DMResultEvent(DMFormResultEventArgs e)
    {
      Komunikaty.PokazKomunikat(e, this);
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (e.Cancel) return;
      if (this.DataContext is IDisposable) (this.DataContext as IDisposable).Dispose();
    }

    /// <summary>
    /// The argument is the item to select after loading; null loads the list without a
    /// preselection.
    /// </summary>
    private async Task LoadData(object zaznaczPozycje)
    {
      await (DataContext as ILoadData).LoadData(zaznaczPozycje);
    }


    //===============================================================================
    // Action-y dla komend

    public System.Action BtnAdd_Execute
    {
      get
      {
        return (async () =>
        {
          PKPaczkiViewModel dm = (PKPaczkiViewModel)this.DataContext;
          PKPaczki ent = null;
          PKPaczkiDMView dlg = null;
          // The filter is passed only when it is non-zero; with 0 both constructors give the same
          // result.
          if (dm.FiltrPrzesylkaID != 0)
          {
            dlg = new PKPaczkiDMView(ent, dm.FiltrPrzesylkaID);
          }
          else
          { 
            dlg = new PKPaczkiDMView(ent); 
          }
          dlg.Owner = this;
          dlg.ShowDialog();
          if (dlg.DaneWprowadzonePKPaczki != null)
          {
            ent = dlg.DaneWprowadzonePKPaczki;
            }
          // After the dialog the list is reloaded and the saved parcel selected; on cancel ent
          // stays null. Loading is awaited without blocking the UI thread.
          await LoadData(ent);
        }
        );
      }
    }

    public System.Action BtnEdit_Execute
    {
      get
      {
        return (async () =>
        {
          PKPaczkiViewModel dm = (PKPaczkiViewModel)this.DataContext;
          // Edit works on the current selection. If nothing is selected, ent is null and the
          // dialog opens in adding mode. On cancel the list reloads and reselects the previously
          // selected parcel.
          PKPaczki ent = dm.SelectedItem;
          PKPaczkiDMView dlg = null;
            if (dm.FiltrPrzesylkaID != 0)
            {
                dlg = new PKPaczkiDMView(ent, dm.FiltrPrzesylkaID);
            }
            else
            {
                dlg = new PKPaczkiDMView(ent);
            }
            dlg.Owner = this;
          dlg.ShowDialog();
          if (dlg.DaneWprowadzonePKPaczki != null)
          {
            ent = dlg.DaneWprowadzonePKPaczki;
          }
          await LoadData(ent);
        }
        );
      }
    }

    //===============================================================================
    // Action-y dla button-ów
    public System.Action BtnOK_Execute
    {
      get
      {
        return (() =>
        {
          // DialogResult true is the only state in which DaneWprowadzonePKPaczki returns a row.
          this.DialogResult = true;
          this.Close();
        }
        );
      }
    }

    public PKPaczki DaneWprowadzonePKPaczki
    {
      get
      {
        // Closing without OK (Escape, the close box, or a plain ShowDialog) makes DialogResult
        // false or null, so the result is null.
        if (DialogResult == true)
          return dgGrid.SelectedItem as PKPaczki;
        else
          return null;
      }
    }

    private PKPaczki _PKPaczki;
    /// <summary>
    /// Shows the OK button and makes it the default button, so Enter confirms. The entity is stored
    /// for preselection, and the window is shown modally.
    /// </summary>
    public bool? Szukaj(PKPaczki ent)
    {
      btnOK.Visibility = Visibility.Visible;
      btnOK.IsDefault = true;
      this._PKPaczki = ent;
      return base.ShowDialog();
    }

    /// <summary>
    /// Opens without the OK button, so a double-click does not confirm a row.
    /// </summary>
    public bool? ShowDialog(PKPaczki ent)
    {
      this._PKPaczki = ent;
      return base.ShowDialog();
    }

    private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Double-click confirms only in picker mode.
      if (btnOK.Visibility == Visibility.Visible)
      {
        VisualContainer visualContainer = GridHelper.GetVisualContainer((SfDataGrid)this.dgGrid);
        Syncfusion.UI.Xaml.ScrollAxis.RowColumnIndex rci = visualContainer.PointToCellRowColumnIndex(e.GetPosition(visualContainer), false);
        // Clicks outside any cell, such as empty grid space, produce an empty index and are
        // ignored.
        if (rci.IsEmpty)
            return;

        int columnIndex = ((SfDataGrid)this.dgGrid).ResolveToGridVisibleColumnIndex(rci.ColumnIndex);
        if (columnIndex < 0 || columnIndex >= (this.dgGrid).Columns.Count)
            return;
        // Header rows resolve to a negative record index and are ignored.
        int rowIndex = ((SfDataGrid)this.dgGrid).ResolveToRecordIndex(rci.RowIndex);
        if (rowIndex < 0)                return;

        // When the grid is grouped, the row index points into the group display list rather than
        // the flat records. Group header rows there have IsRecords false, so double-clicking a
        // group caption does nothing.
        var grupa = this.dgGrid.View.GroupDescriptions.Count == 0 ? this.dgGrid.View.Records[rowIndex] : this.dgGrid.View.TopLevelGroup.DisplayElements[rowIndex];
        if (grupa.IsRecords == false)
          return;

        if (btnOK.Command.CanExecute(null))
          btnOK.Command.Execute(btnOK.CommandParameter);
      }
    }


  }
}

#pragma warning restore 1591 
