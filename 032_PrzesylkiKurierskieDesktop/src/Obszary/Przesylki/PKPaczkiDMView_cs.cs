/*
 * Add/edit dialog for a single PKPaczki (parcel), optionally tied to a PrzesylkaID filter. A null
 * entity means adding; the entity and filter are handed to the view model on Loaded. The view
 * model's result event decides what the caller sees: on OK the property takes the view model's new
 * object, on Cancel it becomes null, and both close the window. The caller reads
 * DaneWprowadzonePKPaczki after ShowDialog returns. Closing disposes the view model. Two actions
 * open picker windows: one for a shipment and one for a package group.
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
using PrzesylkiKurierskie.Obszary.Przesylki;
using Syncfusion.UI.Xaml.Grid;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki // <summary>Przestrzeń nazw formularzy WPF związanych z encjami w przestrzeni nazw PrzesylkiKurierskie.Obszary.Przesylki</summary>
{
  /// <summary>Formularz dodawania i modyfikacji encji typu PKPaczki</summary>
  public partial class PKPaczkiDMView : Window
  {

    /// <summary>
    /// Shipment ID filter, 0 when not given; it is copied into the view model only in the Loaded
    /// handler.
    /// </summary>
    private int FiltrPrzesylkaID;
    public PrzesylkiKurierskie.Obszary.Przesylki.PKPaczki DaneWprowadzonePKPaczki { get; set; }

    public PKPaczkiDMView(PrzesylkiKurierskie.Obszary.Przesylki.PKPaczki ent)
    {
      // Null here means adding. The value stays until the result handler replaces it.
      DaneWprowadzonePKPaczki = ent;
      InitializeComponent();
    }

    /// <summary>
    /// With the default 0 this behaves like the one-argument constructor, because the filter field
    /// would be 0 anyway.
    /// </summary>
    public PKPaczkiDMView(PrzesylkiKurierskie.Obszary.Przesylki.PKPaczki ent, int _PrzesylkaID = 0)
    {
      DaneWprowadzonePKPaczki = ent;
      InitializeComponent();
      FiltrPrzesylkaID = _PrzesylkaID;
    }


    /// <summary>
    /// The casts assume DataContext is a PKPaczkiDMViewModel that also implements IDMWindow;
    /// anything else fails with a NullReferenceException. The filter is set before
    /// SetModifiedObject, so the view model knows it while taking the entity.
    /// </summary>
    private void _this_Loaded(object sender, RoutedEventArgs e)
    {
        (DataContext as PKPaczkiDMViewModel).FiltrPrzesylkaID = FiltrPrzesylkaID;
        (DataContext as IDMWindow).SetModifiedObject(DaneWprowadzonePKPaczki);
        (DataContext as IDMWindow).DMResultEvent += PKPaczkiDMView_DMResultEvent;
        // The mode word is appended to the title already set in XAML, so the base title should end
        // with a separator.
        if (DaneWprowadzonePKPaczki == null)
        {
            this.Title += "Dopisywanie";
        }
        else this.Title += "Modyfikacja";
   }

    private void PKPaczkiDMView_DMResultEvent(DMFormResultEventArgs e)
    {
      Komunikaty.PokazKomunikat(e, this);
      // Result values other than OK and Cancel only show the message and leave the dialog open.
      switch (e.Result)
      {
        case WindowResultEnum.OK:
          // The "as" cast yields null if the view model returns another type, and the caller would
          // then treat the result like a cancel.
          DaneWprowadzonePKPaczki = (DataContext as IDMWindow).GetNewObject() as PrzesylkiKurierskie.Obszary.Przesylki.PKPaczki;
          this.Close();
          break;
        case WindowResultEnum.Cancel:
          DaneWprowadzonePKPaczki = null;
          this.Close();
          break;
      }
    }

    private void _this_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // If an earlier handler cancelled the close, the view model is not disposed, so the
      // still-open window keeps working.
      if (e.Cancel) return;
      if (this.DataContext is IDisposable) (this.DataContext as IDisposable).Dispose();
    }

    public Action PrzesylkaIDHelp_Execute
    {
            get
            {
                // Opens the shipment list modally in search mode, preselecting the combo's current
                // item. If a shipment is confirmed, the combo is cleared and the view model loads
                // that shipment by ID. Otherwise a toast says nothing was selected.
                return async () =>
                {
                    PKPrzesylkiView dlg = new PKPrzesylkiView() { Owner = this };
                    dlg.Szukaj(cmbPrzesylkaID.SelectedItem as PrzesylkiKurierskie.Obszary.Przesylki.PKPrzesylki);
                      string error = "";
                    if (error == "")
                    {
                        var rfwks = dlg.DaneWprowadzonePKPrzesylki;
                        if (rfwks != null)
                        {
                            cmbPrzesylkaID.SelectedValue = null;
                            await (DataContext as PKPaczkiDMViewModel).LoadPrzesylkaIDPKPrzesylki(rfwks.ID);
                        }
                        else
                        {
                        InfraToastNotifier.Informacja("Nie wybrano pozycji");
                        }

                    }
                    else
                    {
                       InfraToastNotifier.Blad(error);
                    }
                };
            }
    }      

    /// <summary>
    /// Opens the package list modally in search mode with nothing preselected. Only a confirmed
    /// package is passed to WypelnijPakunek, so cancelling leaves the form unchanged.
    /// </summary>
    void ExecuteBtnPobierzPakunekGrupaExecute()
    {
            PKPaczkiDMViewModel dm = (PKPaczkiDMViewModel)this.DataContext;
            PKPakunkiView grp = new PKPakunkiView() { Owner = this };
            PKPakunki pak = null;
            grp.Szukaj(pak);
            pak = grp.DaneWprowadzonePKPakunki;
            if (pak!=null)
            {
                dm.WypelnijPakunek(pak);
            }
    }


    /// <summary>
    /// Wraps the method as an Action so that it can be bound to a command.
    /// </summary>
    public Action BtnPobierzPakunekGrupaExecute
    {
      get
      {
        return (() => ExecuteBtnPobierzPakunekGrupaExecute());
      }
    }


  }


}

#pragma warning restore 1591 
