/*
 * Controls the working-time record window for the selected person. UstawWarunkiPoczatkowe stores
 * the group-action conditions and builds the contract-proposal conditions, so it must run before
 * the window is used; OtwarcieOknaDoEdycji creates or reuses the form held in widok. On each load,
 * and on each month change the form reports, the controller fetches a proposed contract for that
 * person and month and puts it on the form. After a data refresh it computes indicators from the
 * form's table. The flag blokadaZdarzeniaZmMies is shared between the load and the month-change
 * handler.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using XI = Infra.GarmeTor;
using Wsp = Infra.KP.Wspolne.Logika;
using WspM = Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP;
using Infra.Bazadanych.Wyjatki;
using Infra.Typy;
using Dz = Infra.KP.Dziedzinowa;
using XM = Infra.KP.Kadry.KPEKP.Model;
using Logika = Infra.KP.Kadry.KPEKP.Logika;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Kontroler formatki ewidencji czasu pracy
    /// </summary>
    public class CntrlFrmKPCzPEwid : CtrlOknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Identifier returned by IDElementKolekcji; OPISMENUElementKolekcji returns the caption
        /// below.
        /// </summary>
        public const string idElementKolekcji = "KPEKP_CZPEWID";
        public const string opismenuElementKolekcji = "Ewidencja czasu pracy";

        Uprawnienia upr;
        FrmKPCzPEwid widok;

        /// <summary>
        /// Set only by UstawWarunkiPoczatkowe; InicjalizujWidok and DajPropozycjeUmowy read it, so
        /// calling them before that method throws NullReferenceException.
        /// </summary>
        XM.WarunkiAkcjiGrupowej warunki;
        WspM.WarunkiPropozycjiUmowy warunkiPropozycjiUmowy;

        /// <summary>
        /// czy zmiana miesiąca zewnętrzna ?
        /// </summary>
        bool blokadaZdarzeniaZmMies;

        /// <summary>
        /// Po odświeżeniu danych próbuje wybrać ten dzień
        /// </summary>
        DateTime? ostatnioWybranyDzien;

        #region CtrlOkno XKOP

        public CntrlFrmKPCzPEwid(ICtrlKontekstowaXKOP kontekst, Uprawnienia upr)
            : base(kontekst)
        {
            this.upr = upr;
        }

        #endregion

        #region METODY WŁASNE

        /// <summary>
        /// Ustawia warunki początkowe mogące pochodzić z przekazania parametrów z akcji grupowej. Należy przed otwarciem okna.
        /// </summary>
        /// <param name="warunki">warunki Akcji Grupowej</param>
        public void UstawWarunkiPoczatkowe(XM.WarunkiAkcjiGrupowej warunki)
        {
            this.warunki = warunki;
            // The period is created empty here and filled for the starting month by the next call;
            // DajPropozycjeUmowy later overwrites it for whatever month the form shows.
            warunkiPropozycjiUmowy = new WspM.WarunkiPropozycjiUmowy
            {
                TypUmowyOPrace = warunki.GrupaUmow,
                PrzedzialCzasu = new PrzedzialCzasu(),
            };
            UstawPrzedzialCzasuPropozycjiUmowy(warunki.RokMiesiac);
        }

        /// <summary>
        /// Requires widok to be set by OtwarcieOknaDoEdycji and warunki by UstawWarunkiPoczatkowe.
        /// The contract choice is limited to the company period, not to the single starting month.
        /// </summary>
        public void InicjalizujWidok()
        {
            // AutoodswiezanieDanych stays false while the month, period and contract type are
            // assigned, and is set to true again after them.
            widok.AutoodswiezanieDanych = false;
            widok.WybranyRokMiesiac = warunki.RokMiesiac;
            var okresFirmy = XI.CntrlXOkresy.okresFirmy;
            widok.OkresWyboruUmow = new PrzedzialCzasu(okresFirmy.dataOd, okresFirmy.dataDo);
            widok.TypUmowyOPRaceWyboruUmow = warunki.GrupaUmow;
            widok.AutoodswiezanieDanych = true;
        }

        public override bool WczytanieDanychWybranejOsobyDataSet()
        {
            // najpierw blokada po to aby od razy nie generować propozycji umów
            blokadaZdarzeniaZmMies = true;
            try
            {
            // pobranie ostatnio wybranego dnia
            var wiersz = widok.WybranyWierszEwidencji;
            // When no row is selected the field keeps its earlier value, so a day remembered from
            // a previous load can still be selected again below.
            if (wiersz != null) ostatnioWybranyDzien = wiersz.DataDD;
            // reszta
            widok.AutoodswiezanieDanych = false;
            widok.UstawOsobe();
            widok.WybranyRokMiesiac = warunki.RokMiesiac;
            // The month is set while the flag is raised, so ZmianaRokMiesiac fetches no proposal.
            // This single call fetches it for the month just set.
            WidokUstawUmowe(DajPropozycjeUmowy());
            widok.AutoodswiezanieDanych = true;
            // Refreshed explicitly once after the switch is back on, so the new person and
            // contract are loaded together.
            widok.OdswiezDane();
            // wymuszenie wybrania wiersza z daty
            if (ostatnioWybranyDzien.HasValue)
                widok.WybierzWierszZDnia(ostatnioWybranyDzien.Value);
            }
            finally
            {
                // Cleared after the row is selected again, and also when an exception is thrown above.
                blokadaZdarzeniaZmMies = false;
            }
            // Always true: errors in the steps above propagate after the flag is cleared, rather
            // than turning into false.
            return true;
        }

        #endregion

        #region INTERFEJS WIDOK

        public void ZmianaRokMiesiac()
        {
            // During WczytanieDanychWybranejOsobyDataSet the load fetches the proposal itself, so
            // the handler does nothing.
            if (!blokadaZdarzeniaZmMies)
                WidokUstawUmowe(DajPropozycjeUmowy());
        }

        public void OdswiezonoDane()
        {
            Logika.ICntrlHarmonogramy cntrl = Testy.IoC.DajObiekt<Logika.ICntrlHarmonogramy>();
            XM.WskaznikiHarmonogramu wskazniki = null;
            // Indicators need both a contract and a month; otherwise null is passed on to
            // UstawWskazniki.
            if (widok.WybranaUmowa != null
                && widok.WybranyRokMiesiac.HasValue)
                wskazniki = cntrl.DajWskaznikiDlaKartyCzasuPracy(
                    widok.DataTable, widok.WybranaUmowa, widok.WybranyRokMiesiac.Value);
            widok.UstawWskazniki(wskazniki);
        }
        #endregion

        private void UstawPrzedzialCzasuPropozycjiUmowy(RokMiesiac rokMiesiac)
        {
            warunkiPropozycjiUmowy.PrzedzialCzasu = new PrzedzialCzasu(rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca);
        }

        private WspM.KrotkieDaneUmowy DajPropozycjeUmowy()
        {
            // With no month on the form, the starting month from the group-action conditions is
            // used instead.
            UstawPrzedzialCzasuPropozycjiUmowy(widok.WybranyRokMiesiac.GetValueOrDefault(warunki.RokMiesiac));
            warunkiPropozycjiUmowy.NrEwid = widok.WybranaOsoba.NrEwid;
            Wsp.CntrlKPWspolne cntrl = new Wsp.CntrlKPWspolne(upr);
            return cntrl.DajPropozycjeUmowy(warunkiPropozycjiUmowy);
        }

        private bool WidokUstawUmowe(WspM.KrotkieDaneUmowy daneUmowy)
        {
            // Returns false without touching the form when the proposal equals the contract
            // already chosen; a null proposal always clears the choice and returns true.
            if (daneUmowy != null && daneUmowy.Equals(widok.WybranaUmowa))
                return false;
            widok.WybranaUmowa = daneUmowy;
            if (daneUmowy == null)
            {
                int nrEwid = widok.WybranaOsoba.NrEwid;
                Logika.ICntrlHarmonogramy cntrl = new Logika.CntrlHarmonogramy(upr);
                // The message depends on whether the person has any contract at all: if so, none
                // matched the criteria; if not, a plain "no contracts" message is shown.
                if (Dz.KPKUPiC.CzyJestUmowa(nrEwid))
                    widok.UstawKomunikatBrakUmowKryteria();
                else
                    widok.UstawKomunikatBrakUmow();
            }
            return true;
        }


        #region METODY ABSTRACT


        public override string IDElementKolekcji
        {
            get { return idElementKolekcji; } 
        }

        public override string OPISMENUElementKolekcji
        {
            get { return opismenuElementKolekcji; }
        }

        public override void OtwarcieOknaDoEdycji(Form oknowywolania)
        {
            // Po przejściu do historii widok zostaje zlikwidowany dlatego aby ponownie otworzyć okno nalezy stworzyc jego nowa instancjie
            if (widok == null || widok.Disposing || !widok.CanFocus)
            {
                widok = new FrmKPCzPEwid(this, upr);                
            }
            widok.OtworzOknoDoEdycji(oknowywolania); 
        }
       
        #endregion
    }
}
