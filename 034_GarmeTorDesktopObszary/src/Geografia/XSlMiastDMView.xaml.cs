/*
 * Add/edit dialog for one XSlMiast record, built like the XSlGmin dialog. The entity (null for a
 * new record) and the optional SyKraj and LpGmina filters go to XSlMiastDMViewModel on load. The
 * view model's DMResultEvent then decides the result: OK stores its new object, Anuluj clears it,
 * and the window closes, which disposes the view model. Two lookup actions open XSlGminView or
 * XPanstwaView through Szukaj and, when a row is picked, have the view model load the matching
 * key.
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
  #region class - XSlMiastDMView
  /// <summary>
  /// Logika interakcji dla klasy XSlMiastDMView.xaml
  /// </summary>
  public partial class XSlMiastDMView : Window
  {
    public XSlMiast DaneWprowadzoneXSlMiast { get; set; }

    public XSlMiastDMView(XSlMiast ent)
    {
      DaneWprowadzoneXSlMiast = ent;
      InitializeComponent();
    }

    string FiltrSyKraj = string.Empty;
    short? FiltrLpGmina;
    /// <summary>
    /// With no filters given, FiltrSyKraj stays empty and FiltrLpGmina stays null. A one-argument
    /// call binds to the first constructor and gives the same result.
    /// </summary>
    public XSlMiastDMView(XSlMiast ent, string _SyKraj = "", short? _LpGmina = null)
    {
      DaneWprowadzoneXSlMiast = ent;
      InitializeComponent();
      FiltrSyKraj = _SyKraj;
      FiltrLpGmina = _LpGmina;
    }


    private void _this_Loaded(object sender, RoutedEventArgs e)
    {
      ((XSlMiastDMViewModel)DataContext).FiltrSyKraj = FiltrSyKraj;
      ((XSlMiastDMViewModel)DataContext).FiltrLpGmina = FiltrLpGmina;
      ((IDMWindow)DataContext).SetModifiedObject(DaneWprowadzoneXSlMiast);
      ((IDMWindow)DataContext).DMResultEvent += XSlMiastDMView_DMResultEvent;
      if (DaneWprowadzoneXSlMiast == null)
        Title = Title + "Dopisywanie";
      else
        Title = Title + "Modyfikacja";
    }

    private void _this_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Disposal is skipped if closing was already cancelled, so the view model outlives a close
      // attempt that did not happen.
      if (e.Cancel)
        return;
      IDisposable ssx = DataContext as IDisposable;
      if (ssx != null) ssx.Dispose();
    }

    private void XSlMiastDMView_DMResultEvent(DMFormResultEventArgs e)
    {
      Komunikaty.PokazKomunikat(e, this);
      switch (e.Result)
      {
        case WindowResultEnum.OK:
          // The new object is read before Close, because closing disposes the view model that
          // supplies it.
          DaneWprowadzoneXSlMiast = ((IDMWindow)DataContext).GetNewObject() as XSlMiast;
          Close();
          break;
        case WindowResultEnum.Anuluj:
          DaneWprowadzoneXSlMiast = null;
          Close();
          break;
      }
    }

    #region LpGmina

    public Action LpGminaHelp_Execute => async () =>
    {
      XSlGminView vm = new XSlGminView();
      vm.Owner = this;
      vm.Szukaj(cmbLpGmina.SelectedItem as XSlGmin);

      string message = "";
      if (message == "")
      {
        // This is non-null only when the picker was confirmed by OK or a double-click, since
        // XSlGminView returns its selection only when DialogResult is true.
        var res = vm.DaneWprowadzoneXSlGmin;
        if (res is not null)
        {
          cmbLpGmina.SelectedValue = null;
          await ((XSlMiastDMViewModel)DataContext).LoadLpGminaXSlGmin(((XSlGmin)res).LpGmina);
        }
        else
          InfraToastNotifier.Informacja("Nie wybrano pozycji");
      }
      else
        InfraToastNotifier.Blad(message);
    };

    #endregion

    #region SyKraj

    public Action SyKrajHelp_Execute => async () =>
    {
      XPanstwaView vm = new XPanstwaView();
      vm.Owner = this;
      vm.Szukaj(cmbSyKraj.SelectedItem as XPanstwa);

      string message = "";
      if (message == "")
      {
        var res = vm.DaneWprowadzoneXPanstwa;
        if (res is not null)
        {
          cmbSyKraj.SelectedValue = null;
          await ((XSlMiastDMViewModel)DataContext).LoadSyKrajXPanstwa(((XPanstwa)res).SyKraj);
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
