/*
 * Dialog for adding or editing an XSlWoj record, where a null entity means adding. On Loaded the
 * entity is handed to the view model and the window subscribes to its result event. A Close result
 * takes the view model's new object and a Cancel result leaves null, both closing the window so
 * the caller can read DaneWprowadzoneXSlWoj.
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
  /// Interaction logic for XSlWojDMView.xaml
  /// </summary>
  public partial class XSlWojDMView : Window {
    public GarmeTor.Obszary.Geografia.XSlWoj DaneWprowadzoneXSlWoj { get; set; }

    public XSlWojDMView(GarmeTor.Obszary.Geografia.XSlWoj ent) {
      DaneWprowadzoneXSlWoj = ent;
      InitializeComponent();
    }
    #region Event Methods

    private void _this_Loaded(object sender, RoutedEventArgs e) {
      //Ustawienie modyfikowanego obiektu w View Modelu - fizycznie EditForm
      ((IDMWindow)DataContext).SetModifiedObject(DaneWprowadzoneXSlWoj);
      //Ustawienie dla View Modelu przechwytywania wyników działania
      ((IDMWindow)DataContext).DMResultEvent += XSlWojDMView_DMResultEvent;
      // The title suffix marks add or edit mode from whether an entity was passed in.
      if (DaneWprowadzoneXSlWoj == null) {
        Title += "Dopisywanie";
      } else {
        Title += "Modyfikacja";
      }
    }

    private void _this_Closing(object sender, CancelEventArgs e) {
      // When the close was cancelled earlier the window stays open, so the view model is kept.
      if (e.Cancel) return;
      //Zwolnienie Danych
      (DataContext as IDisposable)?.Dispose();
    }

    private void XSlWojDMView_DMResultEvent(DMFormResultEventArgs e) {
      //Pokazanie komunikatu na dole okna
      e.Pokaz(this);

      //Działanie dla wyniku
      switch (e.Result) {
        case WindowResultEnum.Close:
          DaneWprowadzoneXSlWoj = ((IDMWindow)DataContext).GetNewObject() as GarmeTor.Obszary.Geografia.XSlWoj;
          Close();
          break;
        // Any other result only shows the message; the window stays open.
        case WindowResultEnum.Cancel:
          DaneWprowadzoneXSlWoj = null;
          Close();
          break;
      }
    }
    #endregion

  }
}
