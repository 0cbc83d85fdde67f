/*
 * Add/edit dialog for one XSlGmin record. The caller passes an entity, which is null for a new
 * record, and an optional LpPow filter. On load the window hands both to its XSlGminDMViewModel
 * and subscribes to the view model's DMResultEvent. That event decides what the caller reads back:
 * OK stores the view model's new object in DaneWprowadzoneXSlGmin, Anuluj clears it, and both then
 * close the window, which disposes the view model. A lookup action opens XSlPowView in search mode
 * to pick LpPow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Infra.Events;
using Infra.Interfejsy;
using Infra.Enums;
using Infra.Dane;
using Infra.Automaty;
using Infra.ModelView;
using GarmeTor.Obszary.Geografia;

#region additional using
#endregion

namespace GarmeTor.Desktop.Obszary.Geografia
{
  #region class - XSlGminDMView
  /// <summary>
  /// Logika interakcji dla klasy XSlGminDMView.xaml
  /// </summary>
  public partial class XSlGminDMView : Window
  {
    public XSlGmin DaneWprowadzoneXSlGmin { get; set; }

    public XSlGminDMView(XSlGmin ent)
    {
      DaneWprowadzoneXSlGmin = ent;
      InitializeComponent();
    }

    short FiltrLpPow = 0;
    /// <summary>
    /// A one-argument call binds to the first constructor, so FiltrLpPow stays 0 unless a value is
    /// passed explicitly.
    /// </summary>
    public XSlGminDMView(XSlGmin ent, short _LpPow = 0)
    {
      DaneWprowadzoneXSlGmin = ent;
      InitializeComponent();
      FiltrLpPow = _LpPow;
    }


    private void _this_Loaded(object sender, RoutedEventArgs e)
    {
      ((XSlGminDMViewModel)DataContext).FiltrLpPow = FiltrLpPow;
      ((IDMWindow)DataContext).SetModifiedObject(DaneWprowadzoneXSlGmin);
      ((IDMWindow)DataContext).DMResultEvent += XSlGminDMView_DMResultEvent;
      // A null entity means a new record, so the title gets the add suffix; otherwise it gets the
      // edit suffix.
      if (DaneWprowadzoneXSlGmin == null)
        Title = Title + "Dopisywanie";
      else
        Title = Title + "Modyfikacja";
    }

    private void _this_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Disposal is skipped when an earlier handler has already cancelled closing, so a window
      // that stays open keeps a live view model.
      if (e.Cancel)
        return;
      IDisposable ssx = DataContext as IDisposable;
      if (ssx != null) ssx.Dispose();
    }

    private void XSlGminDMView_DMResultEvent(DMFormResultEventArgs e)
    {
      Komunikaty.PokazKomunikat(e, this);
      switch (e.Result)
      {
        case WindowResultEnum.OK:
          // The new object is read before Close, because closing disposes the view model it comes
          // from.
          DaneWprowadzoneXSlGmin = ((IDMWindow)DataContext).GetNewObject() as XSlGmin;
          Close();
          break;
        case WindowResultEnum.Anuluj:
          DaneWprowadzoneXSlGmin = null;
          Close();
          break;
      }
    }

    #region LpPow

    public Action LpPowHelp_Execute => async () =>
    {
      XSlPowView vm = new XSlPowView();
      vm.Owner = this;
      vm.Szukaj(cmbLpPow.SelectedItem as XSlPow);

      string message = "";
      if (message == "")
      {
        var res = vm.DaneWprowadzoneXSlPow;
        if (res is not null)
        {
          cmbLpPow.SelectedValue = null;
          await ((XSlGminDMViewModel)DataContext).LoadLpPowXSlPow(((XSlPow)res).LpPow);
        }
        else
          InfraToastNotifier.Informacja("Nie wybrano pozycji");
      }
      else
        InfraToastNotifier.Blad(message);
    };

    #endregion
  }
  #endregion

}
