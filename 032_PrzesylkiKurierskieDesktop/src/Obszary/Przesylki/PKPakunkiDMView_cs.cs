/*
 * Add/edit dialog for a single PKPakunki (package group), where a null entity means adding. On
 * Loaded the entity is handed to the view model and the dialog subscribes to its result event. On
 * OK the property takes the view model's new object; on Cancel it becomes null; both close the
 * window. The caller reads DaneWprowadzonePKPakunki after ShowDialog, and closing disposes the
 * view model.
 */
#pragma warning disable 1591                 // usuwa ostrzeżenie o braku dokumentacji XML publicznie widzialnych typów i składowych
#pragma warning disable CS1573, 
#pragma warning disable CS1591                // ostrzeżenie o braku komentarza do elementu XML

using System;
using System.Windows;
using System.Windows.Controls;
using Infra;
using Infra.Interfejsy;
using GarmeTor;
using Infra.Enums;
using Infra.Events;
using Infra.Automaty;
using Infra.Controls;
using Syncfusion.UI.Xaml.Grid;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki // <summary>Przestrzeń nazw formularzy WPF związanych z encjami w przestrzeni nazw PrzesylkiKurierskie.Obszary.Przesylki</summary>
{
  /// <summary>Formularz dodawania i modyfikacji encji typu PKPakunki</summary>
  public partial class PKPakunkiDMView : Window
  {
    public PrzesylkiKurierskie.Obszary.Przesylki.PKPakunki DaneWprowadzonePKPakunki { get; set; }

    public PKPakunkiDMView(PrzesylkiKurierskie.Obszary.Przesylki.PKPakunki ent)
    {
      DaneWprowadzonePKPakunki = ent;
      InitializeComponent();
    }

    /// <summary>
    /// Assumes the DataContext implements IDMWindow. The mode word is appended to the title set in
    /// XAML.
    /// </summary>
    private void _this_Loaded(object sender, RoutedEventArgs e)
    {
        (DataContext as IDMWindow).SetModifiedObject(DaneWprowadzonePKPakunki);
        (DataContext as IDMWindow).DMResultEvent += PKPakunkiDMView_DMResultEvent;
        if (DaneWprowadzonePKPakunki == null)
        {
            this.Title += "Dopisywanie";
        }
        else this.Title += "Modyfikacja";
   }

    private void PKPakunkiDMView_DMResultEvent(DMFormResultEventArgs e)
    {
      Komunikaty.PokazKomunikat(e, this);
      // Results other than OK and Cancel only show the message and keep the dialog open.
      switch (e.Result)
      {
        case WindowResultEnum.OK:
          // A wrong type from GetNewObject becomes null through "as", which the caller would read
          // as a cancel.
          DaneWprowadzonePKPakunki = (DataContext as IDMWindow).GetNewObject() as PrzesylkiKurierskie.Obszary.Przesylki.PKPakunki;
          this.Close();
          break;
        case WindowResultEnum.Cancel:
          DaneWprowadzonePKPakunki = null;
          this.Close();
          break;
      }
    }

    /// <summary>
    /// Metoda wykonywana przy zamykaniu okna, zwalnia model widoku
    /// </summary>
    private void _this_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // When another handler cancelled the close, the view model stays alive for the still-open
      // window.
      if (e.Cancel) return;
      if (this.DataContext is IDisposable) (this.DataContext as IDisposable).Dispose();
    }

  }


}

#pragma warning restore 1591 
