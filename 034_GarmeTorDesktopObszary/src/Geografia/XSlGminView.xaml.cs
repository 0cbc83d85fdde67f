/*
 * Grid window listing XSlGmin records that serves both as a browser and, through Szukaj, as a
 * picker. On load it passes FiltrLpPow to XSlGminViewModel, subscribes to its message event and
 * loads data, preselecting the entity given to Szukaj or ShowDialog(XSlGmin). Add and edit open
 * XSlGminDMView modally and then reload, selecting the record that dialog returned. In picker mode
 * the OK button is shown, and OK or a double-click on a data row sets DialogResult to true. That
 * is the only case where DaneWprowadzoneXSlGmin returns the grid's selected row.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Infra.Interfejsy;
using Infra.Events;
using Infra.Automaty;
using Syncfusion.UI.Xaml.Grid;
using Infra.ModelView;
using Infra.Dane;
using GarmeTor.Obszary.Geografia;
using Infra.KlasyBazowe;

#region additional using
#endregion

namespace GarmeTor.Desktop.Obszary.Geografia
{
  #region class - XSlGminView
  /// <summary>
  /// Interaction logic for XSlGminView.xaml
  /// </summary>
  public partial class XSlGminView : Window
  {
    short FiltrLpPow = 0;
    /// <summary>
    /// Item to preselect on the first load. Szukaj or ShowDialog(XSlGmin) sets it before the window
    /// is shown; otherwise it is null.
    /// </summary>
    private XSlGmin _XSlGmin { get; set; }

    public XSlGminView()
    {
      InitializeComponent();
    }

    public XSlGminView(short _LpPow = 0)
    {
      InitializeComponent();
      FiltrLpPow = _LpPow;

    }

    #region Loaded/Closing

    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
      ((XSlGminViewModel)this.DataContext).FiltrLpPow = FiltrLpPow;

      ((IKomunikatyWindow)DataContext).DMResultEvent += XSlGminView_DMResultEvent;

      await LoadData(_XSlGmin);
    }

    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Disposal is skipped when another handler has already cancelled closing, so the view model
      // stays usable while the window remains open.
      if (e.Cancel)
        return;
      IDisposable ssx = DataContext as IDisposable;
      if (ssx != null) ssx.Dispose();
    }

    #endregion

    #region LoadData

    private async System.Threading.Tasks.Task LoadData(object zaznaczPozycje = null)
    {
      await ((ILoadData)DataContext).LoadData(zaznaczPozycje);
    }

    #endregion

    #region Komunikaty DMResult

    private void XSlGminView_DMResultEvent(DMFormResultEventArgs e)
    {
      Komunikaty.PokazKomunikat(e, this);
    }

    #endregion

    #region BtnAdd / BtnEdit

    public Action BtnAdd_Execute => async () =>
    {
      XSlGminViewModel rowObj = (XSlGminViewModel)this.DataContext;
      XSlGmin newEntity = null;
      XSlGminDMView dm = null;
      // Zero is treated as "no LpPow filter to pass on". newEntity is null here, so the dialog
      // opens in add mode.
      if (rowObj.FiltrLpPow != 0)
        dm = new XSlGminDMView(newEntity, rowObj.FiltrLpPow);
      else
        dm = new XSlGminDMView(newEntity);
      dm.Owner = this;
      dm.ShowDialog();
      if (dm.DaneWprowadzoneXSlGmin != null)
        newEntity = dm.DaneWprowadzoneXSlGmin;
      // The reload is awaited, so the grid is refreshed once it finishes without blocking the UI
      // thread.
      await LoadData(newEntity);
    };

    public Action BtnEdit_Execute => async () =>
    {
      XSlGminViewModel rowObj = (XSlGminViewModel)this.DataContext;
      XSlGmin EditEntity = rowObj.SelectedItem;
      XSlGminDMView dm = null;
      if (rowObj.FiltrLpPow != 0)
        dm = new XSlGminDMView(EditEntity, rowObj.FiltrLpPow);
      else
        dm = new XSlGminDMView(EditEntity);
      dm.Owner = this;
      dm.ShowDialog();
      // When the dialog returns null after Anuluj, EditEntity stays the originally selected item,
      // so the reload reselects it.
      if (dm.DaneWprowadzoneXSlGmin != null)
        EditEntity = dm.DaneWprowadzoneXSlGmin;
      await LoadData(EditEntity);
    };

    #endregion

    #region BtnOK

    public Action BtnOK_Execute => () =>
    {
      // Setting DialogResult to true is what makes DaneWprowadzoneXSlGmin return the grid
      // selection instead of null.
      this.DialogResult = true;
      this.Close();
    };

    #endregion

    #region Szukaj

    public XSlGmin DaneWprowadzoneXSlGmin
    {
      get
      {
        if (DialogResult == true)
          return dgGrid.SelectedItem as XSlGmin;
        else
          return null;
      }
    }

    public bool? Szukaj(XSlGmin ent)
    {
      // A visible btnOK also enables row picking by double-click in dgGrid_MouseDoubleClick.
      btnOK.Visibility = Visibility.Visible;
      btnOK.IsDefault = true;
      _XSlGmin = ent;
      return this.ShowDialog();
    }

    public bool? ShowDialog(XSlGmin ent)
    {
      _XSlGmin = ent;
      return this.ShowDialog();
    }
    #endregion

    #region Grid_Navigate

    private async void Grid_Navigate(object sender, CurrentCellRequestNavigateEventArgs e)
    {
      int inx = GridIndexResolver.ResolveToStartColumnIndex(dgGrid);

      // The resolver gives the offset of the first data column, so subtracting it from the event's
      // column index yields an index into dgGrid.Columns. For example, with an offset of 1, cell
      // column 3 maps to Columns[2].
      if (dgGrid.Columns[e.RowColumnIndex.ColumnIndex - inx].MappingName == "LpPow_OPIS")
      {
        var result = await ((XSlGminViewModel)DataContext).SelectedItem.GetLpPow_Object();
        // The related XSlPow is shown only when it loaded without errors; otherwise the navigation
        // does nothing.
        if (!result.HasErrors)
        {
          XSlPow ent = result.Value;
          XSlPowView dm = new XSlPowView();
          dm.Owner = this;
          dm.ShowDialog(ent);
        }
      }
    }

    #endregion

    #region InfraDataGrid_MouseDoubleClick
    private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      if (btnOK.Visibility == Visibility.Visible)
      {
        Syncfusion.UI.Xaml.ScrollAxis.RowColumnIndex rowColumnIndex = Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetVisualContainer(dgGrid).PointToCellRowColumnIndex(e.GetPosition(Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetVisualContainer(dgGrid)));
        if (rowColumnIndex.IsEmpty)
          return;

        int ColumnIndex = GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rowColumnIndex.ColumnIndex);
        if ((ColumnIndex < 0) || (ColumnIndex >= dgGrid.Columns.Count))
          return;

        int inx = GridIndexResolver.ResolveToRecordIndex(dgGrid, rowColumnIndex.RowIndex);
        if (inx < 0)
          return;
        // With grouping active, the resolved index points into the top-level group's displayed
        // elements, which can include non-record entries. The IsRecords check rejects those.
        var kkk = dgGrid.View.GroupDescriptions.Count == 0 ? dgGrid.View.Records[inx] : dgGrid.View.TopLevelGroup.DisplayElements[inx];
        if (kkk.IsRecords == false)
          return;
        // Going through btnOK's command applies its CanExecute check and OK handler, exactly as a
        // button click would.
        if (btnOK.Command.CanExecute(null))
          btnOK.Command.Execute(btnOK.CommandParameter);
      }
    }

    #endregion
  }
  #endregion

}
