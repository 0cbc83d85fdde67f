using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Controller for the symbol structure definitions of the EMKAIM and XSZlec tables; one
    /// definition per table and period.
    /// </summary>
    [InfraExecutable("Infra", "Definicja struktur symobli")]
    [DbVersion(1, 43)]
    public class CntrlXStruSymb
    {
        #region Rozdzielinik tablic
        /// <summary>
        /// Definicja upewnia się, że tablice są tutaj zdefiniowane tylko raz.
        /// Nie powinny być wykorzystywane inaczej niż poprzez poniższe pola.
        /// </summary>
        public static readonly String[] NazwyTabel = { EMKAIMNazwa, XSZlecNazwa };
        #endregion Rozdzielinik tablic

        #region Definicja stałych związanych z nazwami tablic
        public const int MaxDlugoscSymboluKAIM = 30;
        public const int MaxDlugoscSymboluZLEC = 20;
        public const int DomyslnaDlugoscSymbolu = 20;
        
         /// <summary>
        /// Kod tablicy
        /// </summary>
        public const String TablicaEMKAIM = "EMKAIM";

        /// <summary>
        /// definiuje nazwę tabeli
        /// </summary>
        private const String EMKAIMNazwa = "Kartoteka indeksów asortymentowych";

        /// <summary>
        /// Kod kolumny
        /// </summary>
        private const String KolumnaEMKAIM = "SyMat";


        /// <summary>
        /// Definiuje nazwę kolumny, którą będzie wykorzystywała reguła skojarzona z tablicą EMKAIM.
        /// </summary>
        private const String EMKAIMKolumnaNazwa = "Symbol asortymentu";

        /// <summary>
        /// Kod tablicy
        /// </summary>
        public const String TablicaXSZlec = "XSZlec";

        /// <summary>
        /// definiuje nazwę tabeli
        /// </summary>
        private const String XSZlecNazwa = "Słownik zleceń-obiektów ewidencyjnych";

        /// <summary>
        /// Kod kolumny
        /// </summary>
        private const String KolumnaXSZlec = "SyZlec";

        /// <summary>
        /// Definiuje nazwę kolumny, którą będzie wykorzystywała reguła skojarzona z tablicą XSZlec.
        /// </summary>
        private const String XSZlecKolumnaNazwa = "Symbol zlecenia-obiektu ewidencyjnego";

        #endregion Definicja stałych związanych z nazwami tablic

        #region konstruktor
        Uprawnienia upr;
        public CntrlXStruSymb(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXStruSymb DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXStruSymb(upr);
        }
        #endregion konstruktor

        [InfraExecutable("Infra", "Definicja struktur symobli")]
        [InfraPerm("XX", "STRU", "SYMB")]
        public void PokazSlownik()
        {
            if (upr.CzyUprawniony("XX", "STRU", "SYMB"))
            {
                using (FrmXStruSymb slo = new FrmXStruSymb(this.upr, this, CntrlXOkresy.okresFirmy))
                    slo.ShowDialog();

            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();

        }

        /// <summary>
        /// Maps a table code to its fixed column and loads that period's structure; the result can
        /// be null when none is defined. Any other code throws.
        /// </summary>
        public XStruSymb DajStruktureSymbolu(String tablica, int okresO)
        {
            XStruSymb w;
            if (tablica == TablicaEMKAIM)
                w = XStruSymb.DajObiekt(okresO, TablicaEMKAIM, KolumnaEMKAIM);
            else if (tablica == TablicaXSZlec)
                w = XStruSymb.DajObiekt(okresO, TablicaXSZlec, KolumnaXSZlec);
            else
                throw new ArgumentException("Nieznana tablica dla struktury, dopuszczalne tablice to EMKAIM, XSZlec");
            return w;
        }

        /// <summary>
        /// Clears both tables before loading, so repeated calls do not leave rows from an earlier
        /// period.
        /// </summary>
        internal DSXStruSymbMod GetData(DSXStruSymbMod ds, int okresO)
        {
            ds.XStruSymb.Clear();
            ds.XStruSymbCzl.Clear();
            XStruSymb.DajWszystkoDlaOkresu(ds, okresO);
            XStruSymbCzl.DajWszystkoDlaOkresuSortNrCzl(ds, okresO);

            return ds;
        }


        /// <summary>
        /// Fills the data set with only the given structure and its segments, sorted by segment
        /// number.
        /// </summary>
        internal DSXStruSymbMod GetDataMetryczka(DSXStruSymbMod ds, XStruSymb ent)
        {
            ds.XStruSymb.Clear();
            ds.XStruSymbCzl.Clear();
            DSXStruSymbMod.XStruSymbRow w = ds.XStruSymb.NewXStruSymbRow();
            w.OkresO = (short)ent.okresO.Value;
            w.Tablica = ent.tablica;
            w.Kolumna = ent.kolumna;
            w.NaKolumny = ent.naKolumny;
            w.DlugKol = (short)ent.dlugKol.Value;
            w.IloCzl = (short)ent.iloCzl.Value;
            w.OpisDef = ent.opisDef;
            w.Oper = ent.oper;
            w.DataCzas = ent.dataCzas.Value;
            ds.XStruSymb.AddXStruSymbRow(w);
            XStruSymbCzl.DajWszystkoDlaSymboluSortNrCzl(ds, ent.okresO.Value, ent.tablica, ent.kolumna);

            return ds;
        }

        #region Metody wykorzystywane tylko przez ten cntrl
        /// <summary>
        /// Metoda zwraca nazwy tablic, które są jeszcze nie wykorzystane w systemie
        /// </summary>
        /// <returns>nazwy tablic, tablica może być pusta</returns>
        internal  String[] DajDopuszczalneTablice()
        {
            List<String> m = new List<string>(2);
            int okresO = CntrlXOkresy.okresFirmy.okresO;
            XStruSymb st = XStruSymb.DajObiekt(okresO, CntrlXStruSymb.TablicaEMKAIM, CntrlXStruSymb.KolumnaEMKAIM);
            if (st == null)
            {
                m.Add(CntrlXStruSymb.EMKAIMNazwa);
            }
            st = XStruSymb.DajObiekt(okresO, CntrlXStruSymb.TablicaXSZlec, CntrlXStruSymb.KolumnaXSZlec);
            if (st == null)
            {
                m.Add(CntrlXStruSymb.XSZlecNazwa);
            }
            return m.ToArray();
        }

        /// <summary>
        /// Adding is allowed while at least one of the two tables still lacks a structure in the
        /// current period.
        /// </summary>
        internal bool  CzyDopisywanieSymboluMozliwe()
        {
            int okresO = CntrlXOkresy.okresFirmy.okresO;
            XStruSymb st1 = XStruSymb.DajObiekt(okresO, CntrlXStruSymb.TablicaEMKAIM, CntrlXStruSymb.KolumnaEMKAIM);
            XStruSymb st2 = XStruSymb.DajObiekt(okresO, CntrlXStruSymb.TablicaXSZlec, CntrlXStruSymb.KolumnaXSZlec);
            if (st1 != null && st2 != null)
                return false;
            else return true;
        }

        /// <summary>
        /// Takes the display name of the column, not its code, and returns its length limit: 30 for
        /// the product index, 20 for jobs.
        /// </summary>
        internal int DajMaxDlugoscSymbolu(string nazwaKolumny)
        {
            if (nazwaKolumny == EMKAIMKolumnaNazwa)
                return MaxDlugoscSymboluKAIM;
            else if (nazwaKolumny == XSZlecKolumnaNazwa)
                return MaxDlugoscSymboluZLEC;
            else throw new ArgumentException("Nieznana nazwa kolumny.");
        }

        /// <summary>
        /// Each segment needs at least one character and all but the last need a separator, so n
        /// segments need 2n-1 characters. For length 20 this gives 10, for 21 it gives 11.
        /// </summary>
        internal int WyliczMaxIloscCzlonow(int dlugKol)
        {
            int maxIloscCzlonow = dlugKol - (dlugKol / 2);
            return maxIloscCzlonow;
        }

        /// <summary>
        /// Room left for a new segment after the existing ones, keeping one character for each
        /// segment not yet defined and one separator between each pair. Example: length 20, 4
        /// segments, existing lengths 5 and 3: newIlosc = 3-2 = 1, so 20-1-3-8 = 8.
        /// </summary>
        internal int WyliczMaxDlugoscCzlonu(int dlugKol, int iloscCzlonow, DSXStruSymbCzl czlony)
        {
            int dlugosc = 0;
            int newIlosc = iloscCzlonow - 1;
            int domnozenie;

            foreach (DSXStruSymbCzl.XStruSymbCzlRow wiersz in czlony.XStruSymbCzl.Rows)
            {
                dlugosc += wiersz.DlCzl;
                newIlosc--;
            }

            domnozenie = iloscCzlonow - 1;

            int maxDlCzlonu = dlugKol - newIlosc - domnozenie - dlugosc;
            return maxDlCzlonu;
        }

        /// <summary>
        /// Metoda wyznacza kod kolumny na podstawie kodu tablicy
        /// </summary>
        /// <param name="kodTablicy">kod tablicy, dla której chcemy uzyskać kod kolumny</param>
        /// <returns>kod kolumny</returns>
        internal String DajKodKolumny(string kodTablicy)
        {
            switch (kodTablicy)
            {
                case TablicaEMKAIM:
                    return KolumnaEMKAIM;
                case TablicaXSZlec:
                    return KolumnaXSZlec;
                default:
                    throw new ArgumentException("Nieznana nazwa tablicy");
            }
        }

        /// <summary>
        /// Metoda wyznacza nazwę kolumny na podstawie nazwy tabeli.
        /// </summary>
        /// <param name="nazwaTabeli">nazwa tabeli, dla której chcemy ustalić nazwę kolumny</param>
        /// <returns>nazwa kolumny lub pusty string, gdy nie znaleziono</returns>
        internal String DajNazweKolumny(String nazwaTabeli)
        {
            // Returns an empty string for an unknown name, where the other lookups throw.
            if (nazwaTabeli == EMKAIMNazwa)
                return EMKAIMKolumnaNazwa;
            else if (nazwaTabeli == XSZlecNazwa)
                return XSZlecKolumnaNazwa;
            return "";
        }

        /// <summary>
        /// Metoda wyznacza kod tabeli na podstawie nazwy tablicy
        /// </summary>
        /// <param name="nazwaTablicy">nazwa tablicy, dla której chcemy uzyskać kod tabeli</param>
        /// <returns>kod tabeli</returns>
        internal String DajKodTabeli(String nazwaTablicy)
        {
            switch (nazwaTablicy)
            {
                case EMKAIMNazwa:
                    return TablicaEMKAIM;
                case XSZlecNazwa:
                    return TablicaXSZlec;
                default:
                    throw new ArgumentException("Nieznana nazwa tablicy");
            }
        }

        /// <summary>
        /// Metoda wyznacza nazwę tabeli na podstawie kodu tabeli
        /// </summary>
        /// <param name="kodTabeli">kod tabeli, dla której chcemy uzyskać nazwę tabeli</param>
        /// <returns>nazwa tabeli</returns>
        internal String DajNazweTabeli(String kodTabeli)
        {
            switch (kodTabeli)
            {
                case TablicaEMKAIM:
                    return EMKAIMNazwa;
                case TablicaXSZlec:
                    return XSZlecNazwa;
                default:
                    throw new ArgumentException("Nieznana nazwa tablicy");
            }
        }

        /// <summary>
        /// Metoda sprawdza, czy zostały poprawnie wprowadzone dane. Suma długości członów powinna być
        /// równa całkowitej długości symbolu. Liczba wprowadzonych członów powinna być na tyle, ile 
        /// się zadeklarowało.
        /// </summary>
        /// <param name="dlugKol">całkowita długość symbolu</param>
        /// <param name="iloCzl">liczba zadeklarowanych członów</param>
        /// <param name="ds">zbiór z wprowadzonymi danymi</param>
        /// <returns>True, jeżeli udało się sprawdzić poprawność wypełniania prawidłowo wykonane.</returns>
        internal bool CzyDanePoprawne(int dlugKol, int iloCzl, DSXStruSymbCzl ds)
        {
            int sumDlCzl = 0;
            int ileCzl = 0;
            foreach (DSXStruSymbCzl.XStruSymbCzlRow wiersz in ds.XStruSymbCzl.Rows)
            {
                sumDlCzl += wiersz.DlCzl;
                ileCzl++;
            }
            // n segments are joined by n-1 separators, e.g. lengths 5, 3 and 10 with two
            // separators give 20. With no rows this adds -1, so an empty set never matches a
            // positive length.
            sumDlCzl += ileCzl - 1; //trzeba doliczyć znaki separujące człony, uzyskane z sumy wartości pól DlCzl
            // Both the total length and the number of rows must match the declaration.
            if (sumDlCzl == dlugKol && ileCzl == iloCzl)
                return true;
            else return false;
        }

        /// <summary>
        /// True when the product index already holds rows in the period.
        /// </summary>
        internal bool CzyKAIMMaWiersze(int okresO)
        {
            Infra.GarmeTor.Refleksja.CntrlRefleksja refKAIM = new Refleksja.CntrlRefleksja(upr);
            int ileKAIM = refKAIM.MELVONIAIloscWierszyWKAIM(okresO);
            if (ileKAIM > 0)
                return true;
            else return false;
        }

        internal bool CzyXSZlecMaWiersze(int okresO)
        {
            Infra.GarmeTor.CntrlXSZlec cntrlZlec = new CntrlXSZlec(upr);
            int ileZlecow = cntrlZlec.DajIloscWierszy(okresO);
            if (ileZlecow > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// Metoda wypełnia zbiór członami dla podanej struktury
        /// </summary>
        /// <param name="ent">struktura, dla której chcemy wyszukać człony</param>
        /// <param name="ds">zbiór DSXstruSymbCzl do wypełnienia</param>
        internal void DajCzlonyDlaSymbolu(XStruSymb ent, DSXStruSymbCzl ds)
        {
            ds.XStruSymbCzl.Clear();
            CntrlXStruSymbCzl cntrlCzl = new CntrlXStruSymbCzl(upr);
            cntrlCzl.DajCzlonyDlaSymbolu(ent, ds);
        }

        /// <summary>
        /// The table arrives as its display name and is turned into a code and column here. The row
        /// is added only when the segment dialog returns a segment; a cancel leaves the set
        /// unchanged.
        /// </summary>
        internal void DodajCzlon(int maxDlCzlonu, int domyslnaDlugosc, String nazwaTablicy, int nrCzlo, DSXStruSymbCzl ds,
            IWin32Window oknoRodzica)
        {

            CntrlXStruSymbCzl cntrlCzlony = new CntrlXStruSymbCzl(upr);
            String kodTabeli = DajKodTabeli(nazwaTablicy); //tablica podana jest w formie nazwy
            String kodKolumny = DajKodKolumny(kodTabeli);  //teablice przeliczamy na kod tablicy i kod kolumny
            XStruSymbCzl czlon = cntrlCzlony.Dodaj(maxDlCzlonu, domyslnaDlugosc, kodTabeli, kodKolumny, nrCzlo, oknoRodzica);
            if (czlon != null)
            {
                DSXStruSymbCzl.XStruSymbCzlRow cRow = ds.XStruSymbCzl.NewXStruSymbCzlRow();
                cRow.OkresO = (short)czlon.okresO.Value;
                cRow.Tablica = czlon.tablica;
                cRow.Kolumna = czlon.kolumna;
                cRow.NrCzl = (short)czlon.nrCzl.Value;
                cRow.DlCzl = (short)czlon.dlCzl.Value;
                cRow.Funkcja = czlon.funkcja;
                cRow.TablicaCzl = czlon.tablicaCzl;
                cRow.KolumnaCzl = czlon.kolumnaCzl;
                cRow.OdZnaku = (short)czlon.odZnaku.Value;
                // The separator and mask are copied as single characters turned into strings.
                cRow.ZnakRozdz = czlon.znakRozdz.Value.ToString();
                cRow.ObrazCzl = czlon.obrazCzl.Value.ToString();
                cRow.DefKontr = czlon.defKontr.Value;
                cRow.Oper = czlon.oper;
                cRow.DataCzas = czlon.dataCzas.Value;
                ds.XStruSymbCzl.Rows.Add(cRow);
            }
        }

        /// <summary>
        /// The row is overwritten only when the dialog returns a segment; on cancel the null result
        /// is returned and the row keeps its old values.
        /// </summary>
        internal XStruSymbCzl ModyfikujCzlon(DSXStruSymbCzl.XStruSymbCzlRow cRow, XStruSymbCzl czlon, int maxDlCzlonu,
            IWin32Window oknoRodzica)
        {
            CntrlXStruSymbCzl cntrlCzlony = new CntrlXStruSymbCzl(upr);
            czlon = cntrlCzlony.Modyfikuj(czlon, maxDlCzlonu, oknoRodzica);
            if (czlon != null)
            {
                cRow.OkresO = (short)czlon.okresO.Value;
                cRow.Tablica = czlon.tablica;
                cRow.Kolumna = czlon.kolumna;
                cRow.NrCzl = (short)czlon.nrCzl.Value;
                cRow.DlCzl = (short)czlon.dlCzl.Value;
                cRow.Funkcja = czlon.funkcja;
                cRow.TablicaCzl = czlon.tablicaCzl;
                cRow.KolumnaCzl = czlon.kolumnaCzl;
                cRow.OdZnaku = (short)czlon.odZnaku.Value;
                cRow.ZnakRozdz = czlon.znakRozdz.Value.ToString();
                cRow.ObrazCzl = czlon.obrazCzl.Value.ToString();
                cRow.DefKontr = czlon.defKontr.Value;
                cRow.Oper = czlon.oper;
                cRow.DataCzas = czlon.dataCzas.Value;
            }
            return czlon;
        }


        /// <summary>
        /// Metoda wykonuje dodanie struktury symbolu oraz poszczególnych jej członów do bazy.
        /// </summary>
        /// <param name="ent">struktura, którą chcemy dopisać</param>
        /// <param name="ds">zbiór, w którym znajdują się wszystkie człony.</param>
        internal void  DodajInt(XStruSymb ent, DSXStruSymbCzl ds)
        {
            // The structure and all its segments are written in one transaction, so a failure in
            // either rolls back both.
            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            db.OtworzTransakcje();

            try
            {
                ent.Dopisz();
                CntrlXStruSymbCzl czlony = new CntrlXStruSymbCzl(upr);
                czlony.DodajZbior(ds);
                db.ZamknijTransakcje(true);
                db.ZamknijPolaczenie();
            }
            catch (Exception e)
            {
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                throw e;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za zapisanie do bazy zmian wprowadzonych do struktury.
        /// </summary>
        /// <param name="ent">struktura, której zmiany chcemy zapisać</param>
        internal void ModyfikujInt(XStruSymb ent)
        {
            ent.Modyfikuj();
        }
        #endregion Metody wykorzystywane tylko przez ten cntrl

        #region Metody dostępu i obsługi z zewnątrz

        #region Metody inicjujące przejście do pojedynczego obiektu

        /// <summary>
        /// Metoda odpowiedzialna za wywołanie okna DodajModyfikuj, które umoiliwi dodanie nowej struktury symbolu.
        /// </summary>
        /// <param name="oknoRodzica">okno, z którego wywoływane jest okno DodajModyfikuj</param>
        /// <returns>wprowadzony do bazy obiekt lub null, gdy userr z okna DodajModyfikuj zdecydował się na 
        /// niedodawanie nowej struktury</returns>
        internal XStruSymb Dodaj(IWin32Window oknoRodzica)
        {
            FrmXStruSymbDM frm = new FrmXStruSymbDM(this.upr, this);

            return frm.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Metoda odpowiedzialna za wywołanie okna DodajModyfikuj, które umożliwi dokonanie poprawek 
        /// dla nowo wprowadzanej lub już istniejącej struktury symbolu.
        /// </summary>
        /// <param name="oknoRodzica">okno, z którego wywoływane jest okno DodajModyfikuj</param>
        /// <returns>wprowadzony do bazy obiekt lub null, gdy userr z okna DodajModyfikuj zdecydował się na 
        /// niewprowadzanie zmian.</returns>
        internal XStruSymb Modyfikuj(XStruSymb ent, IWin32Window oknoRodzica)
        {
            FrmXStruSymbDM frm = new FrmXStruSymbDM(this.upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Metoda odpowiedzialna za wykonanie usunięcia struktury symbolu
        /// </summary>
        internal void Usun(XStruSymb ent)
        {
            // Segments are deleted before the structure itself, in one transaction, so that on
            // failure neither is removed.
            DostepBd db = upr.DajDostepBd();
            db.OtworzPolaczenie();
            db.OtworzTransakcje();
            try
            {
                CntrlXStruSymbCzl cntrlCzl = new CntrlXStruSymbCzl(upr);
                cntrlCzl.UsunCzlonySymbolu(ent.okresO.Value, ent.tablica, ent.kolumna);
                ent.Usun();
                db.ZamknijTransakcje(true);
                db.ZamknijPolaczenie();
            }
            catch (Exception e)
            {
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                throw e;
            }
        }
        #endregion Metody inicjujące przejście do pojedynczego obiektu

        #region Metody inicjujące przejście do całego zbioru obiektów

        internal void Metryczka(XStruSymb ent, IWin32Window oknoRodzica)
        {
            using (FrmXStruSymbMetryczka frm = new FrmXStruSymbMetryczka(this, this.upr, ent, CntrlXOkresy.okresFirmy))
                frm.ShowDialog(oknoRodzica);
        }

        #endregion Metody inicjujące przejście do całego zbioru obiektów

        #endregion Metody dostępu i obsługi z zewnątrz
    }
}
