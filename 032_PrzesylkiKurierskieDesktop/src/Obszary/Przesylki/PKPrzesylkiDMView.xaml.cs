/*
 * Lets the user add or modify one PKPrzesylki record, reaching the view model only through casts
 * of DataContext. The constructor keeps the passed record. The Loaded handler hands that record
 * and the optional courier filter to the view model, subscribes to its result event and starts
 * PKPrzesylkiDMViewGrupaNadawcaAFF. A Success or Cancel result stores the outcome in
 * DaneWprowadzonePKPrzesylki and closes the window, and closing disposes the view model. The help
 * actions open lookup windows and pass the chosen key or record back to the view model.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.KlasyBazowe;
using Infra.Odczyty;
using PrzesylkiKurierskie.Desktop.Obszary.Kurierzy;
using PrzesylkiKurierskie.Obszary.Kurierzy;
using PrzesylkiKurierskie.Obszary.Przesylki;
using GarmeTor.Desktop.Obszary.Geografia;
using GarmeTor.Desktop.Obszary.Kontrahenci;
using GarmeTor.Obszary.Geografia;
using GarmeTor.Obszary.Kontrahenci;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki
{
    public partial class PKPrzesylkiDMView : Window
    {
        /// <summary>
        /// Held until Loaded, where it is copied to the view model; null means no courier filter.
        /// </summary>
        private int? FiltrKurierID;

        /// <summary>
        /// Holds the input record while the window is open. After closing it holds the view model's
        /// new object on Success, null on Cancel, and otherwise the input unchanged.
        /// </summary>
        public PKPrzesylki DaneWprowadzonePKPrzesylki { get; set; }

        public PKPrzesylkiDMView(PKPrzesylki ent)
        {
            DaneWprowadzonePKPrzesylki = ent;
            InitializeComponent();
        }

        /// <summary>
        /// A call with only the record binds to the first constructor, because it needs no default
        /// argument; this one is picked when a courier ID or an explicit null is passed.
        /// </summary>
        public PKPrzesylkiDMView(PKPrzesylki ent, int? _KurierID=null)
        {
            DaneWprowadzonePKPrzesylki = ent;
            InitializeComponent();
            this.FiltrKurierID = _KurierID;
        }

        /// <summary>
        /// Both casts assume DataContext is a PKPrzesylkiDMViewModel that also implements
        /// IDMWindow; any other type throws InvalidCastException here.
        /// </summary>
        private void _this_Loaded(object sender, RoutedEventArgs e)
        {
            ((PKPrzesylkiDMViewModel)DataContext).FiltrKurierID = FiltrKurierID;
            ((Infra.Interfejsy.IDMWindow) DataContext).SetModifiedObject(DaneWprowadzonePKPrzesylki);
            ((Infra.Interfejsy.IDMWindow)DataContext).DMResultEvent += PKPrzesylkiDMView_DMResultEvent;

            // A null record means a new entry: the title gets "Dopisywanie" and
            // PKPrzesylkiDMViewGrupaNadawcaAFF starts with true; an existing record gets
            // "Modyfikacja" and false.
            if (DaneWprowadzonePKPrzesylki == null)
            {
                Title += "Dopisywanie";
                PKPrzesylkiDMViewGrupaNadawcaAFF.Start(this, true);
            }
            else
            {
                Title += "Modyfikacja";
                PKPrzesylkiDMViewGrupaNadawcaAFF.Start(this, false);
            }

        }

        private void _this_Closing(object sender, CancelEventArgs e)
        {
            // If closing was already cancelled the window stays open, so its view model must not
            // be disposed.
            if (e.Cancel) return;
            if ((DataContext) is IDisposable disposableDataContext)
                disposableDataContext.Dispose();

        }

        /// <summary>
        /// The message is shown for every result, but only Success and Cancel close the window; any
        /// other result leaves it open and the record unchanged.
        /// </summary>
        private void PKPrzesylkiDMView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);

            switch (e.Result)
            {
                case WindowResultEnum.Success:
                    // The as cast yields null if the view model returns something that is not a
                    // PKPrzesylki.
                    DaneWprowadzonePKPrzesylki = ((Infra.Interfejsy.IDMWindow)DataContext).GetNewObject() as PKPrzesylki;
                    Close();
                    break;
                case WindowResultEnum.Cancel:
                    DaneWprowadzonePKPrzesylki = null;
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Opens the courier list with the current combo item preselected, then reads the chosen
        /// courier from it; if none was chosen, only an info toast is shown.
        /// </summary>
        public Action KurierIDHelp_Execute => async () =>
        {
            var wnd = new PKKurierzyView {Owner = this};
            wnd.Szukaj(cmbKurierID.SelectedItem as PKKurierzy);
            var result = "";
            if (result == "")
            {
                var dane = wnd.DaneWprowadzonePKKurierzy;
                if (dane != null)
                {
                    cmbKurierID.SelectedValue = null;
                    await ((PKPrzesylkiDMViewModel) DataContext).LoadKurierIDPKKurierzy(dane.ID);
                } else InfraToastNotifier.Informacja("Nie wybrano pozycji");
            } else InfraToastNotifier.Blad(result);
        };

        /// <summary>
        /// Same flow as the courier help, for cmbNadKraj, passing the chosen country's SyKraj to
        /// the view model.
        /// </summary>
        public Action NadKrajHelp_Execute => async () =>
        {
            var wnd = new XPanstwaView();
            wnd.Owner = this;
            wnd.Szukaj(cmbNadKraj.SelectedItem as XPanstwa);
            var result = "";
            if (result == "")
            {
                var dane = wnd.DaneWprowadzoneXPanstwa;
                if (dane != null)
                {
                    cmbNadKraj.SelectedValue = null;
                    await ((PKPrzesylkiDMViewModel)DataContext).LoadNadKrajXPanstwa(dane.SyKraj);
                }
                else InfraToastNotifier.Informacja("Nie wybrano pozycji");
            }
            else InfraToastNotifier.Blad(result);
        };

        /// <summary>
        /// Same flow as the courier help, for cmbOdbKraj, passing the chosen country's SyKraj to
        /// the view model.
        /// </summary>
        public Action OdbKrajHelp_Execute => async () =>
        {
            var wnd = new XPanstwaView();
            wnd.Owner = this;
            wnd.Szukaj(cmbOdbKraj.SelectedItem as XPanstwa);
            var result = "";
            if (result == "")
            {
                var dane = wnd.DaneWprowadzoneXPanstwa;
                if (dane != null)
                {
                    cmbOdbKraj.SelectedValue = null;
                    await ((PKPrzesylkiDMViewModel)DataContext).LoadOdbKrajXPanstwa(dane.SyKraj);
                }
                else InfraToastNotifier.Informacja("Nie wybrano pozycji");
            }
            else InfraToastNotifier.Blad(result);
        };

        public Action BtnNadPobierzGrupaExecute => () =>
        {
        };

        /// <summary>
        /// The current customer is preselected only when both OdbSySlow and OdbSyKth are set and
        /// the lookup reports no errors; otherwise the search opens with null.
        /// </summary>
        private void ExecuteBtnOdbPobierzGrupaExecute()
        {
            var dm = (PKPrzesylkiDMViewModel)DataContext;
            var wnd = new XSlKthView() {Owner = this};
            XSlKth odbiorca = null; 
            if (dm.OdbSySlow != null && dm.OdbSyKth != null)
            {
                // znajdujemy odbiorcę
                var findedCustomer = XSlKth.DajObiekt(dm.OdbSySlow, dm.OdbSyKth, null).Result;
                if (!findedCustomer.HasErrors)
                {
                    odbiorca = findedCustomer.Value;
                }
            }

            wnd.Szukaj(odbiorca);
            odbiorca = wnd.DaneWprowadzoneXSlKth;
            // Closing the list without a choice leaves the view model's fields untouched.
            if (odbiorca != null)
            {
                dm.WypelnijOdbiorce(odbiorca);
            }
        }

        public Action BtnOdbPobierzGrupaExecute => () =>
        {
            ExecuteBtnOdbPobierzGrupaExecute();
        };
        
 
    }
}
