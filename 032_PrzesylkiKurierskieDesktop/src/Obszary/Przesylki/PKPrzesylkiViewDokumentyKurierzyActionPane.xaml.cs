/*
 * Action pane that reloads its data each time it becomes visible again. On every visibility change
 * to visible, except the first change, it starts PKPrzesylkiKurierDokumentyActionPaneAFF on the
 * hosting window. It then asks the shipment view model to reload the courier call protocol
 * collection.
 */
#pragma warning disable 1591                 // usuwa ostrzeżenie o braku dokumentacji XML publicznie widzialnych typów i składowych
#pragma warning disable CS1573, 
#pragma warning disable CS1591                // ostrzeżenie o braku komentarza do elementu XML
using System.Windows;
using Infra;
using Infra.Interfejsy;
using GarmeTor;
using Infra.Enums;
using PrzesylkiKurierskie.Obszary.Przesylki;
using System.Windows.Controls;
using Infra.Automaty;
using Infra.Controls;
using Syncfusion.UI.Xaml.Grid;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki // <summary>Przestrzeń nazw formularzy WPF związanych z encjami w przestrzeni nazw PrzesylkiKurierskie.Obszary.Przesylki</summary>
{

  // <summary>Interfejs użytkownika do obsługi przesyłki kurierskiej</summary>
  public partial class PKPrzesylkiViewDokumentyKurierzyActionPane : InfraActionPane
  {
    /// <summary>
    /// Skips only the very first IsVisibleChanged event, whether it is a show or a hide, because it
    /// is cleared unconditionally afterwards.
    /// </summary>
    bool firstload = true;

    public PKPrzesylkiViewDokumentyKurierzyActionPane()
    {
      InitializeComponent();
      IsVisibleChanged+=ActionPane_IsVisibleChanged;
    }

    void ActionPane_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // For example, the first show does nothing; a later hide and then show reloads the data.
      // Assumes the DataContext is a PKPrzesylkiViewModel.
      if (IsVisible&&!firstload)
      {
        PKPrzesylkiViewModel dm = (PKPrzesylkiViewModel)this.DataContext;
        PKPrzesylkiKurierDokumentyActionPaneAFF.Start(Window.GetWindow(this), true);
        dm.LoadWezwijKurieraProtokolCollection();
      }
      firstload = false;
    }
  }
}

#pragma warning restore 1591 
