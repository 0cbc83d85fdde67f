/*
 * Logic layer for dictionary headers (KPSlowniki) and their entries (KPSlRozne). Reads and lookups
 * go to static methods of the Dziedzinowa types. Interactive adds and changes go through
 * CntrlFrmKPSlRozne and CntrlFrmKPSlRozneDM, which are handed this instance. DopiszObiektKPSlRozne
 * and ModyfikujObiektKPSlRozne open a transaction on upr.DajDostepBd() and clear the existing
 * default entry when the written entry is marked default. They end the transaction and close the
 * connection only when OtworzTransakcje returned true, so ReorganizujSlownik can run many of them
 * inside its own transaction. New entry codes come from NadajKodKPSlRozne and new header symbols
 * from NadajSymbSlowKPSlowniki. Deletion is refused while CzyMoznaUsunacKPSlRozne reports the code
 * as still in use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Bazy;

using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.KP.Slowniki.KPSlRozne.Widok;

namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    public class CntrlKPSlRozne : ICntrlKPSlRozne
    {
        private Uprawnienia upr;

        public CntrlKPSlRozne(Uprawnienia upr)
        {
            this.upr = upr;
        }

        #region IUzywamKPSlowniki Members

        public Dziedzinowa.KPSlRozne Wyszukaj(string symbSlow, string kod, IWin32Window oknoRodzica)
        {

            // The form controller gets this instance, so its lookups and writes come back through
            // the same methods.
            CntrlFrmKPSlRozne cntrl = new CntrlFrmKPSlRozne(upr, this);

            return cntrl.PokazSlownikZWyborem(symbSlow, kod, oknoRodzica);
        }

        public void DajKPSlownikiDoWyboru(DSKPSlowniki dskpSlowniki)
        {
            // Cleared before filling, so repeated calls replace the rows instead of adding to
            // them.
            dskpSlowniki.KPSlowniki.Clear();

            Dziedzinowa.KPSlowniki.DajWszystkoBezZS(dskpSlowniki);

        }

        public void DajKPSlRozne(string symbSlow, DSKPSlRozne dskpSlRozne)
        {
            dskpSlRozne.KPSlRozne.Clear();

            Dziedzinowa.KPSlRozne.DajWszystkoSymbSlow(symbSlow, dskpSlRozne);
        }

        public void DajKPSlownikiMaska(DSKPSlowniki ds, string maska)
        {
            ds.KPSlowniki.Clear();

            Dziedzinowa.KPSlowniki.DajWszystkoDlaMaski(ds, maska);
        }

        /// <summary>
        /// Fills the KPSlRozne table of a DSKPSlowniki set; the overload below does the same for a
        /// DSKPSlRozne set.
        /// </summary>
        public void DajKPSlRozneMaska(DSKPSlowniki ds, string maska)
        {
            ds.KPSlRozne.Clear();

            Dziedzinowa.KPSlRozne.DajWszystkoSymbSlowMaska(maska, ds);
        }

        public void DajKPSlRozneMaska(DSKPSlRozne ds, string maska)
        {
            ds.KPSlRozne.Clear();

            Dziedzinowa.KPSlRozne.DajWszystkoSymbSlowMaska(maska, ds);
        }


        public Dziedzinowa.KPSlRozne DopiszKPSlRozneSzybkoLubWidok(string symbSlow, string nazwa, IWin32Window oknoRodzica)
        {

            Dziedzinowa.KPSlowniki kpSlow = Dziedzinowa.KPSlowniki.DajObiekt(symbSlow);

            if (kpSlow == null)
            {
                throw new ArgumentException("Nieznany słownik: " + symbSlow);
            }

            // Only KodUzytkownika dictionaries go to the form. Every other type takes the quick
            // path, which throws unless the type is NumerAutomatyczny.
            if (kpSlow.typKoduDostepu == TypKoduDostepuEnum.KodUzytkownika.DajKod())
            {
                return DopiszKPSlRozneWidok(symbSlow, nazwa, oknoRodzica);
            }

            return DopiszKPSlRozneSzybko(symbSlow, nazwa);

        }

        public Dziedzinowa.KPSlRozne DopiszKPSlRozneWidok(string symbSlow, string nazwa, IWin32Window oknoRodzica)
        {

            Dziedzinowa.KPSlowniki kpSlow = Dziedzinowa.KPSlowniki.DajObiekt(symbSlow);

            if (kpSlow == null)
            {
                throw new ArgumentException("Nieznany słownik: " + symbSlow);
            }

            CntrlFrmKPSlRozneDM cntrl = new CntrlFrmKPSlRozneDM(upr, this);

            // A null result means nothing is written and null is returned.
            Dziedzinowa.KPSlRozne wiersz = cntrl.PokazDopisz(kpSlow, nazwa, oknoRodzica);

            if (wiersz != null)
            {
                if (kpSlow.typKoduDostepu == TypKoduDostepuEnum.NumerAutomatyczny.DajKod())
                {
                    // For autonumbered dictionaries the code is assigned here, after the form
                    // returns, and replaces whatever code the row held.
                    string kod = NadajKodKPSlRozne();

                    wiersz.kod = kod;
                }

                DopiszObiektKPSlRozne(wiersz);
            }

            return wiersz;

        }

        public Dziedzinowa.KPSlRozne DopiszKPSlRozneSzybko(string symbSlow, string nazwa)
        {
            Dziedzinowa.KPSlRozne w = null;

            // The quick path has no form, so it is allowed only where the code can be generated.
            if (Dziedzinowa.KPSlowniki.DajObiekt(symbSlow).typKoduDostepu.Value != TypKoduDostepuEnum.NumerAutomatyczny.DajKod())
            {
                throw new ArgumentException("Nie mozna dopisac w trybie szybkim wiersza do slownika dla ktorego kod nie jest nadawany automatycznie");
            }


            // Trimmed before the check, so a name of only spaces is rejected, and " Angielski " is
            // stored and looked up as "Angielski".
            nazwa = nazwa.Trim();
            if (string.IsNullOrEmpty(nazwa))
            {
                throw new ArgumentNullException("Nazwa nie moze miec wartosci: null, pustego stringu, ciagu bialych znakow.");
            }

            // An existing entry with the same name in this dictionary is returned as it is, so
            // repeated quick adds of one name create no duplicates.
            string kod = Dziedzinowa.KPSlRozne.DajKodDlaNazwy(symbSlow, nazwa);

            if (kod != null)
            {
                //slownik oparty o tabele o trybie wpisywania AUTONUM - jezeli istnieje dana pozycja, zwrocona bedzie pozycja z bazy
                w = Dziedzinowa.KPSlRozne.DajObiekt(symbSlow, kod);
            }
            else
            {
                kod = NadajKodKPSlRozne();

                // The other three text fields are empty and domyslny is false, so
                // DopiszObiektKPSlRozne clears no existing default for it. The row is stamped with
                // the current login and time.
                w = new Dziedzinowa.KPSlRozne(symbSlow, kod, nazwa,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    false,
                    upr.Login,
                    System.DateTime.Now);

                DopiszObiektKPSlRozne(w);
            }

            return w;

        }


        public Dziedzinowa.KPSlRozne ModyfikujKPSlRozneWidok(string symbSlow, Dziedzinowa.KPSlRozne modyfikowany, IWin32Window oknoRodzica)
        {

            Dziedzinowa.KPSlowniki kpSlow = Dziedzinowa.KPSlowniki.DajObiekt(symbSlow);

            if (kpSlow == null)
            {
                throw new ArgumentException("Nieznany słownik: " + symbSlow);
            }

            CntrlFrmKPSlRozneDM cntrl = new CntrlFrmKPSlRozneDM(upr, this);

            Dziedzinowa.KPSlRozne zmodyfikowany =
                cntrl.PokazModyfikuj(kpSlow, modyfikowany, oknoRodzica);

            if (zmodyfikowany != null)
            {   //nastapila modyfikacja
                // Written only when the form returned a row.
                ModyfikujObiektKPSlRozne(zmodyfikowany);
            }

            return zmodyfikowany;

        }


        public bool DopiszObiektKPSlRozne(Dziedzinowa.KPSlRozne ent)
        {
            DostepBd dd = upr.DajDostepBd();

            dd.OtworzPolaczenie();
            // The return value says whether this call opened the transaction; only then does the
            // finally block end it.
            bool noweTransAutomat = dd.OtworzTransakcje();

            bool wynik = false;
            bool udana = false;
            try
            {
                if (ent.domyslny.Value == true) //jezeli wiersz jest domyslny
                {
                    // Clearing runs inside the same transaction as the insert, so both commit or
                    // both roll back.
                    Dziedzinowa.KPSlRozne.WyczyscDomyslnePozycje(ent.symbSlow);
                }

                wynik = ent.Dopisz();

                // Reached only when Dopisz did not throw. On an exception udana stays false and
                // the transaction is closed with false.
                udana = true;

            }
            finally
            {
                if (noweTransAutomat)
                {
                    dd.ZamknijTransakcje(udana);
                    dd.ZamknijPolaczenie();
                }
            }

            return wynik;
        }

        public bool ModyfikujObiektKPSlRozne(Infra.KP.Dziedzinowa.KPSlRozne ent)
        {
            DostepBd dd = upr.DajDostepBd();

            dd.OtworzPolaczenie();
            bool noweTransAutomat = dd.OtworzTransakcje();

            bool wynik = false;
            bool udana = false;
            try
            {
                if (ent.domyslny.Value == true) //jezeli wiersz jest domyslny
                {
                    Dziedzinowa.KPSlRozne domyslnaPozycja = Dziedzinowa.KPSlRozne.DajObiektDomyslny(ent.symbSlow);
                    // Defaults are cleared only when a different code currently holds the default,
                    // so re-saving the present default clears nothing.
                    if (domyslnaPozycja != null && domyslnaPozycja.kod != ent.kod)
                    {
                        Dziedzinowa.KPSlRozne.WyczyscDomyslnePozycje(ent.symbSlow);
                    }
                }

                wynik = ent.Modyfikuj();

                udana = true;

            }
            finally
            {
                if (noweTransAutomat)
                {
                    dd.ZamknijTransakcje(udana);
                    dd.ZamknijPolaczenie();
                }
            }

            return wynik;
        }

        public bool UsunObiektKPSlRozne(Dziedzinowa.KPSlRozne kpSlRozne)
        {
            // A code still in use raises InvalidOperationException instead of returning false.
            // Inside ReorganizujSlownik this makes the whole transaction close unsuccessfully.
            if (!CzyMoznaUsunacKPSlRozne(kpSlRozne.symbSlow, kpSlRozne.kod))
            {
                throw new System.InvalidOperationException("Nie można usunąć pozycji, gdyż występuje ona w ewidencji osobowej.");
            }

            return kpSlRozne.Usun();
        }

        public bool CzyIstniejeKodKPSlRozne(string symbSlow, string kod)
        {
            return Dziedzinowa.KPSlRozne.CzyIstnieje(symbSlow, kod);
        }

        public string DajKodDlaNazwyKPSlRozne(string symbSlow, string nazwa)
        {
            return Dziedzinowa.KPSlRozne.DajKodDlaNazwy(symbSlow, nazwa);
        }

        public string DajKodDlaNazwyIMaskiKPSlRozne(string maskaSymbSlow, string nazwa)
        {
            return Dziedzinowa.KPSlRozne.DajKodDlaNazwyIMaski(maskaSymbSlow, nazwa);
        }

        public bool CzyMoznaUsunacKPSlRozne(string symbSlow, string kod)
        {
            bool wynik = false;

            // Each known symbol checks the tables that reference its codes. Profession and
            // education codes are checked in two places and must be free in both. Symbols not
            // listed here are always deletable.
            if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowNarodowosc)
            {
                wynik = !GarmeTor.XKP.KPKOP.CzyIstniejeKodNarodowosci(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodZawodu)
            {
                wynik = !GarmeTor.XKP.KPKOP.CzyIstniejeKodZawodu(kod) && !Dziedzinowa.KPKOPWykszt.CzyIstniejeKodZawodu(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodWykszt)
            {
                wynik = !GarmeTor.XKP.KPKOP.CzyIstniejeKodWykszt(kod) && !Dziedzinowa.KPKOPWykszt.CzyIstniejeKodWykszt(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowJezyki)
            {
                wynik = !Dziedzinowa.KPKOPJezyki.CzyIstniejeStopienZnajomosci(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodKursu)
            {
                wynik = !Dziedzinowa.KPKOPKursy.CzyIstniejeKodKursu(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodSpecjalizacji)
            {
                wynik = !Dziedzinowa.KPKOPKursy.CzyIstniejeKodSpecjalizacji(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodNagrody)
            {
                wynik = !Dziedzinowa.KPKOPNagrody.CzyIstniejeKodNagrody(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodKary)
            {
                wynik = !Dziedzinowa.KPKOPKary.CzyIstniejeKodKary(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodBadania)
            {
                wynik = !Dziedzinowa.KPKOPBadania.CzyIstniejeKodBadania(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodSchorzenia)
            {
                wynik = !Dziedzinowa.KPKOPInwal.CzyIstniejeKodSchorzenia(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowStopNiepelnospr)
            {
                wynik = !Dziedzinowa.KPKOPInwal.CzyIstniejeStopNiepelnospr(kod);
            }
            else if (symbSlow == GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP)
            {
                wynik = !Dziedzinowa.KPKOPKursBHP.CzyIstniejeKodKursuBHP(kod);
            }
            else 
            {
                wynik = true;
            }

            return wynik;
        }


        public Dziedzinowa.KPSlowniki DopiszKPSlownikiUzytkownika(string nazwa)
        {
            // The new header gets the next free symbol and the NumerAutomatyczny code type. It is
            // written without the transaction wrapper used for entries.
            Dziedzinowa.KPSlowniki slowDoDopisania = new Dziedzinowa.KPSlowniki(NadajSymbSlowKPSlowniki(), nazwa,
                false,
                false,
                TypKoduDostepuEnum.NumerAutomatyczny.DajKod(),
                upr.Login,
                System.DateTime.Now);

            slowDoDopisania.Dopisz();

            return slowDoDopisania;
        }

        public void ReorganizujSlownik(string symbSlow, List<Dziedzinowa.KPSlRozne> pozycjeDodane, List<Dziedzinowa.KPSlRozne> pozycjePrzeniesione)
        {
            DostepBd dd = upr.DajDostepBd();

            dd.OtworzPolaczenie();
            bool noweTransAutomat = dd.OtworzTransakcje();

            bool udana = false;
            try
            {
                foreach (Dziedzinowa.KPSlRozne w in pozycjeDodane)
                {
                    // Operator and time are refreshed before the row is reinserted.
                    w.oper = upr.Login;
                    w.dataCzas = System.DateTime.Now;

                    // Deleted while w.symbSlow still holds its current symbol, then reinserted
                    // under the target dictionary.
                    UsunObiektKPSlRozne(w);

                    w.symbSlow = symbSlow;

                    DopiszObiektKPSlRozne(w);
                }

                foreach (Dziedzinowa.KPSlRozne w in pozycjePrzeniesione)
                {
                    // Here the symbol is switched to the target before the delete and restored
                    // before the insert. The row under the target dictionary is removed and
                    // written back under its old symbol.
                    string starySymbSlow = w.symbSlow;

                    w.symbSlow = symbSlow;
                    w.oper = upr.Login;
                    w.dataCzas = System.DateTime.Now;

                    UsunObiektKPSlRozne(w);

                    w.symbSlow = starySymbSlow;

                    DopiszObiektKPSlRozne(w);
                }

                udana = true;

            }
            finally
            {
                if (noweTransAutomat)
                {
                    dd.ZamknijTransakcje(udana);
                    dd.ZamknijPolaczenie();
                }
            }
        }

        public Infra.KP.Dziedzinowa.KPSlowniki DajObiektKPSlowniki(string symbSlow)
        {
            return Dziedzinowa.KPSlowniki.DajObiekt(symbSlow);
        }


        public bool ZmienNazweSlownika(string symbSlow, string nowaNazwa)
        {
            Infra.KP.Dziedzinowa.KPSlowniki s = DajObiektKPSlowniki(symbSlow);

            s.nazwa = nowaNazwa;

            return s.Modyfikuj();


        }

        #endregion

        #region "Prywatne"

        private string NadajKodKPSlRozne()
        {
            // DajOstatniKodAutonumer takes no dictionary symbol. A last value of 41 gives "42",
            // and no value gives "1".
            int? autoNumerIdent = Dziedzinowa.KPSlRozne.DajOstatniKodAutonumer();
            int wynikAutoNumerIdent = 1;

            if (autoNumerIdent != null)
            {
                wynikAutoNumerIdent = autoNumerIdent.Value + 1;
            }

            return wynikAutoNumerIdent.ToString();

        }


        private string NadajSymbSlowKPSlowniki()
        {
            // Starts at 500 when no symbol matches "5%". For example "512" gives "513", while
            // "599" becomes 600 and throws OverflowException. A non-numeric highest symbol throws
            // ApplicationException.
            int kolejnySymbol = 500;

            string najwyzszySymbol = Dziedzinowa.KPSlowniki.DajOstatniSymbolSlownikaMaska("5%");
            if (najwyzszySymbol != null)
            {
                if (Int32.TryParse(najwyzszySymbol, out kolejnySymbol))
                {
                    kolejnySymbol++;
                }
                else
                {
                    throw new ApplicationException("Błąd w bazie nagłówków słowników. Nie można utworzyć nowego słownika.");
                }

                if (kolejnySymbol > 599)
                {
                    throw new OverflowException("Nie można utworzyć słownika o numerze większym niż 599. Liczba słowników jest przepełniona.");
                }
            }

            return kolejnySymbol.ToString();

        }
        #endregion

        #region ICntrlKPSlRozne Members


        public string DajKodDomyslny(string symbSlow)
        {
            Dziedzinowa.KPSlRozne d = Dziedzinowa.KPSlRozne.DajObiektDomyslny(symbSlow);
            // A dictionary without a default entry yields an empty string rather than null.
            if (d != null)
            {
                return d.kod;
            }
            else
            {
                return "";
            }
        }
        #endregion
    }
}
