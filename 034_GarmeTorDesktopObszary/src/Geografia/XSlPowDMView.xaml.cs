/*
 * Dialog for adding or editing an XSlPow record: a null entity means adding, otherwise that entity
 * is modified. On Loaded the optional SyWoj filter and the entity are handed to the view model,
 * and the window then reacts to its result event. A Close result stores the view model's new
 * object, a Cancel result stores null, and both close the window. The SyWoj help command opens
 * XSlWojView as a picker and loads the picked entry through the view model.
 */
using System;
using System.ComponentModel;
using System.Windows;

using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Interfejsy;

using GarmeTor.Obszary.Geografia;

namespace GarmeTor.Desktop.Obszary.Geografia {
  /// <summary>
  /// Interaction logic for XSlPowDMView.xaml
  /// </summary>
  public partial class XSlPowDMView : Window {
    public GarmeTor.Obszary.Geografia.XSlPow DaneWprowadzoneXSlPow { get; set; }

    public XSlPowDMView(GarmeTor.Obszary.Geografia.XSlPow ent) {
      DaneWprowadzoneXSlPow = ent;
      InitializeComponent();
    }

    //Dodatkowy konstruktor dla filtrów
    private string FiltrSyWoj = string.Empty;
    /// <summary>
    /// A one-argument call such as new XSlPowDMView(null) binds to the other constructor, so
    /// FiltrSyWoj stays empty there.
    /// </summary>
    public XSlPowDMView(GarmeTor.Obszary.Geografia.XSlPow ent, string _SyWoj = "") {
      DaneWprowadzoneXSlPow = ent;
      InitializeComponent();
      FiltrSyWoj = _SyWoj;
    }

    #region Event Methods

    private void _this_Loaded(object sender, RoutedEventArgs e) {
      ((GarmeTor.Obszary.Geografia.XSlPowDMViewModel)DataContext).FiltrSyWoj = FiltrSyWoj;

      //Ustawienie modyfikowanego obiektu w View Modelu - fizycznie EditForm
      ((IDMWindow)DataContext).SetModifiedObject(DaneWprowadzoneXSlPow);
      //Ustawienie dla View Modelu przechwytywania wyników działania
      ((IDMWindow)DataContext).DMResultEvent += XSlPowDMView_DMResultEvent;
      // The title suffix shows add or edit mode, decided by whether an entity was passed in.
      if (DaneWprowadzoneXSlPow == null) {
        Title += "Dopisywanie";
      } else {
        Title += "Modyfikacja";
      }
    }

    private void _this_Closing(object sender, CancelEventArgs e) {
      if (e.Cancel) return;
      //Zwolnienie Danych
      (DataContext as IDisposable)?.Dispose();
    }

    private void XSlPowDMView_DMResultEvent(DMFormResultEventArgs e) {
      //Pokazanie komunikatu na dole okna
      e.Pokaz(this);

      //Działanie dla wyniku
      switch (e.Result) {
        // Callers read this object after ShowDialog returns.
        case WindowResultEnum.Close:
          DaneWprowadzoneXSlPow = ((IDMWindow)DataContext).GetNewObject() as GarmeTor.Obszary.Geografia.XSlPow;
          Close();
          break;
        // Any other result only shows the message and leaves the window open.
        case WindowResultEnum.Cancel:
          DaneWprowadzoneXSlPow = null;
          Close();
          break;
      }
    }
    #endregion

    #region Commands

    public Action SyWojHelp_Execute => async () => {

                XSlWojView item = new XSlWojView();
                item.Owner = this;
                // The picker opens modally with the combo's current item as the record to select.
                item.Szukaj(cmbSyWoj.SelectedItem as GarmeTor.Obszary.Geografia.XSlWoj);
                string Errors = "";
                if (Errors == "") {
                   var Selected = item.DaneWprowadzoneXSlWoj;
                   if( Selected != null) {  
                  //Pobranie właściwości referencji
                    cmbSyWoj.SelectedValue = null;
                    // The combo value is cleared first, then the view model loads the entry for
                    // the picked SyWoj key.
                    await ((XSlPowDMViewModel)DataContext).LoadSyWojXSlWoj(Selected.SyWoj);
                } else {
                    InfraToastNotifier.Informacja("Nie wybrano pozycji");
                  }
                } else {
                  InfraToastNotifier.Blad(Errors);                  
                }
      };
   #endregion
  }
}
