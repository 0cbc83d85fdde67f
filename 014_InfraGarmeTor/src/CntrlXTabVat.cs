/*
 * Controls a VAT rate dictionary. Each entry point checks the "XX/SLOW/TABVAT" permission and
 * records which view of rates to use: all rates, sales rates or purchase rates, with their flags.
 * It then opens a form and hands it this instance. GetData reads those fields to fill the dataset,
 * so a view mode must be set before data is loaded. Adding and editing go through a separate edit
 * form, and ZapiszKolejnosc writes the display order in one transaction.
 */
using System;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Wydruki;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Each instance holds one view mode at a time. Calling any Pokaz or Szukaj method overwrites
    /// the mode used by every later GetData call on the same instance.
    /// </summary>
    [Infra.Formy.InfraExecutable("Infra", "Tabela VAT")]
    public class CntrlXTabVat
    {
        public CntrlXTabVat(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a new controller on each call, so separate handles share no view state.
        /// </summary>
        public static CntrlXTabVat DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXTabVat(upr);
        }

        [Infra.Formy.InfraExecutable("Infra", "Tabela VAT")]
        [Infra.Formy.InfraPerm("XX", "SLOW", "TABVAT")]
        public void PokazSlownik()
        {
            // Opens the unfiltered view as a modal dialog with no explicit owner.
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            // The check runs before filtr is reset. A denied call therefore leaves the mode from
            // the previous view in place.
            if (!upr.CzyUprawniony("XX", "SLOW", "TABVAT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            filtr = false;

            FrmXTabVat ff = new FrmXTabVat(this.upr, this);
            // ShowDialog blocks until the form closes. Show returns at once and leaves the open
            // form tied to this instance, whose view fields a later call can still change.
            if (modal)
                ff.ShowDialog(oknoRodzica);
            else
                ff.Show(oknoRodzica);
        }
        
        /// <summary>
        /// filtr is set to false by PokazSlownik and Szukaj, so the unfiltered views show every
        /// rate even after a filtered view was shown on the same instance.
        /// </summary>
        bool filtr = false;
        /// <summary>
        /// Picks the sales loader when true and the purchase loader when false. It is ignored while
        /// filtr is false.
        /// </summary>
        bool sprzedaz = false;
        private Uprawnienia upr;
        /// <summary>
        /// Shared by the sales and purchase filters; each filtered call overwrites it.
        /// </summary>
        private bool blokada;
        private bool pozAktywnaSprzedaz;
        private bool pozAktywnaZakup;

        public void PokazSlownikSprzedaz(bool pozAktywnaSprzedaz, bool blokada, IWin32Window oknoRodzica)
        {
            PokazSlownikSprzedaz(pozAktywnaSprzedaz, blokada, true, oknoRodzica);
        }
        public void PokazSlownikSprzedaz(bool pozAktywnaSprzedaz, bool blokada, bool modal, IWin32Window oknoRodzica)
        {
            // Unlike SzukajSprzedaz, the mode flags are set before the permission check. A denied
            // call still switches this instance to the sales filter.
            filtr = true;
            sprzedaz = true;
            if (!upr.CzyUprawniony("XX", "SLOW", "TABVAT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // pozAktywnaZakup is left untouched and keeps the value from any earlier purchase
            // call.
            this.pozAktywnaSprzedaz = pozAktywnaSprzedaz;
            this.blokada = blokada;

            FrmXTabVat ff = new FrmXTabVat(this.upr, this);
            if (modal)
                ff.ShowDialog(oknoRodzica);
            else
                ff.Show(oknoRodzica);
        }

        public void PokazSlownikZakup(bool pozAktywnaZakup, bool blokada, IWin32Window oknoRodzica)
        {
            PokazSlownikZakup(pozAktywnaZakup, blokada, true, oknoRodzica);
        }
        public void PokazSlownikZakup(bool pozAktywnaZakup, bool blokada, bool modal, IWin32Window oknoRodzica)
        {
            filtr = true;
            sprzedaz = false;
            if (!upr.CzyUprawniony("XX", "SLOW", "TABVAT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            this.pozAktywnaZakup = pozAktywnaZakup;
            this.blokada = blokada;

            FrmXTabVat ff = new FrmXTabVat(this.upr, this);
            if (modal)
                ff.ShowDialog(oknoRodzica);
            else
                ff.Show(oknoRodzica);
        }

        public XTabVat Szukaj(IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "TABVAT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            filtr = false;

            FrmXTabVat ff = new FrmXTabVat(this.upr, this);
            // Returns what the form's Szukaj yields; a denied permission returns null without
            // opening the form.
            return ff.Szukaj(oknoRodzica);
        }

        public XTabVat SzukajSprzedaz(bool pozAktywnaSprzedaz, bool blokada, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "TABVAT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            filtr = true;
            sprzedaz = true;
            this.pozAktywnaSprzedaz = pozAktywnaSprzedaz;
            this.blokada = blokada;

            FrmXTabVat ff = new FrmXTabVat(this.upr, this);
            return ff.Szukaj(oknoRodzica);
        }

        public XTabVat SzukajZakup(bool pozAktywnaZakup, bool blokada, IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "TABVAT"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return null;
            }
            filtr = true;
            sprzedaz = false;
            this.pozAktywnaZakup = pozAktywnaZakup;
            this.blokada = blokada;

            FrmXTabVat ff = new FrmXTabVat(this.upr, this);
            return ff.Szukaj(oknoRodzica);
        }

        internal XTabVat Dodaj(IWin32Window oknoRodzica)
        {
            FrmXTabVatDM ff = new FrmXTabVatDM(this.upr, this);
            return ff.Dodaj(oknoRodzica);
        }

        internal XTabVat Modyfikuj(XTabVat ent, IWin32Window oknoRodzica)
        {
            FrmXTabVatDM ff = new FrmXTabVatDM(this.upr, this);
            return ff.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// These three methods pass straight to the entity and make no permission check of their
        /// own.
        /// </summary>
        internal void DodajInt(XTabVat ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(XTabVat ent)
        {
            ent.Modyfikuj();
        }
        internal void Usun(XTabVat ent)
        {
            ent.Usun();
        }

        /// <summary>
        /// The table is cleared first, so repeated calls replace the rows rather than append to
        /// them. For example, after SzukajZakup(true, false, w), filtr is true and sprzedaz is
        /// false, so the purchase loader runs with pozAktywnaZakup true and blokada false.
        /// </summary>
        internal DSXTabVat GetData(DSXTabVat ds)
        {
            ds.XTabVat.Clear();
            if (!filtr)
            {
                XTabVat.DajWszystkoFrmXTabVatOkresO(ds);
            }
            else if (sprzedaz)
            {
                XTabVat.DajWszystkoFrmXTabVatOkresOPozAktywnaSprzedazBlokada(ds, pozAktywnaSprzedaz, blokada);
            }
            else
            {
                XTabVat.DajWszystkoFrmXTabVatOkresOPozAktywnaZakupBlokada(ds, pozAktywnaZakup, blokada);
            }
            return ds;
        }

        internal void UstalKolejnosc(IWin32Window oknoRodzica)
        {
            FrmXTabVatKolejnosc ff = new FrmXTabVatKolejnosc(this.upr, this);
                ff.ShowDialog(oknoRodzica);
        }

        internal void ZapiszKolejnosc(DSXTabVat ds)
        {
            // The connection must be open before the transaction starts, and both are closed on
            // success and on failure alike.
            DostepBd dostepBd = upr.DajDostepBd();
            dostepBd.OtworzPolaczenie();

            // rozpoczecie transakcji
            dostepBd.OtworzTransakcje();
            try
            {
                XTabVat ent = null;
                foreach (DSXTabVat.XTabVatRow rekord in ds.XTabVat.Rows)
                {
                    // Each row is looked up by the current company period and its PozVat. Rows
                    // whose LpPrezentacji already matches the stored value are skipped, so
                    // unchanged rates keep their timestamp and operator.
                    ent = XTabVat.DajObiekt(CntrlXOkresy.okresFirmy.okresO, rekord.PozVat);
                    if (ent.lpPrezentacji != rekord.LpPrezentacji)
                    {
                        ent.lpPrezentacji = rekord.LpPrezentacji;
                        ent.dataCzas = DateTime.Now;
                        ent.oper = upr.Login;
                        ent.Modyfikuj();
                    }
                }

                // zatwierdzenie transakcji
                dostepBd.ZamknijTransakcje(true);
                dostepBd.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                // On any exception every change made so far is rolled back and the connection
                // closed. The exception is then rethrown to the caller.
                dostepBd.ZamknijTransakcje(false);
                dostepBd.ZamknijPolaczenie();
                throw ex;
            }
        }
    }
}
