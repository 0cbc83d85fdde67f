/*
 * Runs the dictionary of record-object headers: it opens the header browser, the single- or
 * multi-select picker and the add/modify dialog, and passes this controller into each form. The
 * kreator entry points first check a permission and stop with the standard refusal message.
 * Otherwise they fix a category and title. The chosen category, category array and list
 * construction are kept on the instance, and DajDane and DajDaneWyborSySlow read them when they
 * load data, so the entry method must set them before loading. DajDane turns each loaded header
 * row into a block of 18 label/value rows in the details table.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Formy;
using System.Data;
using Infra.Misc;
using Infra.GarmeTor.Slowniki.XNagObEw;

namespace Infra.GarmeTor
{
    /// <summary>
    /// One instance keeps kategoria, kategorie, konstrukcjaWykazu and frmMain across calls, so an
    /// overload that does not set one of them inherits whatever an earlier call on the same
    /// instance left there.
    /// </summary>
    [InfraExecutable("Infra", "Obsługa słownika nagłówków obiektów ewidencyjnych")]
    [DbVersion(1, 11)]
    public class CntrlXNagObEw
    {
        /// <summary>
        /// DajDane compares these codes with the first character of a header's Kategoria; only 'K'
        /// adds the last-symbol and item-count rows.
        /// </summary>
        public const char KategoriaKontrahentow = 'K';
        public const char KategoriaListOsobowych = 'O';
        public const char KategoriaSegmentowStruktury = 'S';

        /// <summary>
        /// Replaced by every show and search call; DajDane reads its dataset from whichever form
        /// was created last.
        /// </summary>
        private FrmXNagObEw frmMain;
        private Uprawnienia upr;
        /// <summary>
        /// Only the three-argument category overload and the print entry set this, and nothing here
        /// resets it; it is passed on only when a single category is loaded for selection.
        /// </summary>
        private char konstrukcjaWykazu;
        /// <summary>
        /// Set to true only by the print entry point and never cleared in this class.
        /// </summary>
        public bool tylkoWydruk;
        #region CntrlXNagObEw Constructors

        public CntrlXNagObEw(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXNagObEw DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXNagObEw(upr);
        }

        #endregion


        #region Kreator segmentu struktury organizacyjnej
        [InfraExecutable("Infra", "Kreator segmentów struktury organizacyjnej")]
        [InfraPerm("XX", "XSLOWSO", "KREATOR")]
        public void XSOSEGMKreator()
        {
            // Checked before any form is created; on refusal the standard message is shown and
            // nothing else happens.
            if (!upr.CzyUprawniony("XX", "XSLOWSO", "KREATOR"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            PokazSlownik(KategoriaSegmentowStruktury, "Kreator segmentów struktury organizacyjnej", null);
        }
        #endregion

        #region Kreator list osobowych
        [InfraExecutable("Infra", "Kreator list osobowych")]
        [InfraPerm("XX", "XKOP", "KREATOR")]
        public void XKOPKreator()
        {
            if (!upr.CzyUprawniony("XX", "XKOP", "KREATOR"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            PokazSlownik(KategoriaListOsobowych, "Kreator list osobowych", null);
        }
        #endregion

        [InfraExecutable("Infra", "Pokaż słownik nagłówków obiektów ewidencyjnych")]
        public void PokazSlownik()
        {
            // Does not set kategoria, so a fresh instance loads with '\0' and a reused one keeps
            // the category of its previous call.
            frmMain = new FrmXNagObEw(upr, this);
            DajDane();
            frmMain.ShowDialog();
        }

        /// <summary>
        /// Defaults to '\0'; Dodaj treats zero as "no category chosen".
        /// </summary>
        char kategoria;
        char[] kategorie;

        public void PokazSlownikWydrukKonstrukcjaWykazu()
        {
            this.PokazSlownikWydrukKonstrukcjaWykazu(null);
        }
        public void PokazSlownikWydrukKonstrukcjaWykazu(IWin32Window oknoRodzica)
        {
            // Does not clear kategorie, so if an earlier multi-category selection set that array,
            // it still takes precedence when the picker loads data.
            this.kategoria = KategoriaSegmentowStruktury;
            this.konstrukcjaWykazu = 'D';
            this.tylkoWydruk = true;
            // The picker is opened with multiselect false and its returned selection is discarded
            // here.
            FrmXNagObEwWyborSySlow wyborSySlow = new FrmXNagObEwWyborSySlow(this, upr, false);
            wyborSySlow.ShowDialog(oknoRodzica);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            frmMain = new FrmXNagObEw(upr, this);
            DajDane();
            if (modal)
                frmMain.ShowDialog(oknoRodzica);
            else
                frmMain.Show(oknoRodzica);
        }

        public void PokazSlownik(char kategoria, IWin32Window oknoRodzica)
        {
            this.frmMain = new FrmXNagObEw(this.upr, this);
            this.kategoria = kategoria;
            this.DajDane();
            this.frmMain.ShowDialog(oknoRodzica);
        }

        public void PokazSlownik(char kategoria, char konstrukcjaWykazu, IWin32Window oknoRodzica)
        {
            this.frmMain = new FrmXNagObEw(this.upr, this);
            this.kategoria = kategoria;
            this.konstrukcjaWykazu = konstrukcjaWykazu;
            this.DajDane();
            this.frmMain.ShowDialog(oknoRodzica);
        }

        public void PokazSlownik(char kategoria, string tytulOkna, IWin32Window oknoRodzica)
        {
            this.frmMain = new FrmXNagObEw(this.upr, this);
            this.kategoria = kategoria;
            // The title is set before loading so it is in place when the dialog appears.
            this.frmMain.UstawTytulOkna(tytulOkna);
            this.DajDane();
            this.frmMain.ShowDialog(oknoRodzica);
        }

        public string[] WybierzSySlow(bool multiselect, char kategoria, IWin32Window oknoRodzica)
        {
            this.kategoria = kategoria;
            // Clearing the array is what makes the single category apply; a non-null array would
            // win.
            this.kategorie = null;
            FrmXNagObEwWyborSySlow wyborSySlow = new FrmXNagObEwWyborSySlow(this, upr, multiselect);
            return wyborSySlow.ShowDialog(oknoRodzica);
        }

        public string[] WybierzSySlow(bool multiselect, char[] kategorie, IWin32Window oknoRodzica)
        {
            // Once set, this array takes precedence over kategoria in DajDaneWyborSySlow until the
            // single-category selection overload resets it to null.
            this.kategorie = kategorie;
            FrmXNagObEwWyborSySlow wyborSySlow = new FrmXNagObEwWyborSySlow(this, upr, multiselect);
            return wyborSySlow.ShowDialog(oknoRodzica);
        }
        #region DajDaneWyborSySlow(DSWyborSySlow ds)
        internal void DajDaneWyborSySlow(DSWyborSySlow ds)
        {
            // Cleared first so that reloading the picker does not append duplicate rows.
            ds.XNagObEw.Clear();
            if (kategorie == null)
                DictionaryHeader.DajWszystkoSingleTableKategoria(ds, kategoria, konstrukcjaWykazu);
            else
                DictionaryHeader.DajWszystkoSingleTableKategoria(ds, kategorie);
        }
        #endregion

        internal void DajDane()
        {
            // Requires frmMain to be built already; every caller in this class creates the form
            // just before calling this.
            DSXNagObEw ds = frmMain.DajDataSource();
            // All four tables are emptied so that repeated loads start from nothing.
            ds.XNagObEw.Rows.Clear();
            ds.XNagObEwDetails.Rows.Clear();
            ds.XNagObEwExpand.Rows.Clear();
            ds.XNagObEwMain.Rows.Clear();

            DictionaryHeader.DajWszystko(ds, kategoria);
            #region Wypełnianie tabeli Details
            // Pre-creates 18 rows per row of XNagObEwExpand, each tagged with the SySlow of the
            // XNagObEw row at the same position, e.g. two rows give 36 rows, indexes 0–17 for the
            // first and 18–35 for the second. Any exception in this pass is caught and ignored,
            // and filling continues below.
            try
            {
            int nrKol = -1;
            for (int i = 0; i < ds.XNagObEwExpand.Rows.Count * 18; i++)
            {
                // nrKol advances at i = 0, 18, 36, ..., so every group of 18 rows shares one
                // header row.
                if (i % 18 == 0)
                    nrKol++;
                ds.XNagObEwDetails.Rows.Add(new object[] { ds.XNagObEw.Rows[nrKol]["SySlow"].ToString(), "", "" });
            }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            string wartosc = "";
            string column = "";
            int nrWiersza = 0;
            int nrWierszaMax = 0;
            bool czyPrzypisano = false;
            // nrWierszaMax counts the header rows already handled; 18 * nrWierszaMax is the first
            // row of the current header's block.
            foreach (Infra.GarmeTor.Slowniki.XNagObEw.DSXNagObEw.XNagObEwRow ds1 in ds.XNagObEw.Rows)
            {
                foreach (System.Data.DataColumn dc1 in ds.XNagObEw.Columns)
                {
                    // Reset for each column so that a column not listed in the switch writes
                    // nothing.
                    czyPrzypisano = false;
                    #region switch
                    // Fixed offsets inside a block: 1–8 symbol settings, 13–14 creation operator
                    // and date, 16–17 update operator and date. For example, TypSymb of the second
                    // header goes to row 1 + 18 * 1 = 19.
                    switch (dc1.ColumnName)
                    {
                        case ("TypSymb"):
                            nrWiersza = 1 + 18 * nrWierszaMax;
                            // Any value other than "A", including an empty one, is shown as
                            // "Numeryk".
                            wartosc = ds1[dc1].ToString() == "A" ? "Alfanumeryk" : "Numeryk";
                            column = "Typ symbolu";
                            czyPrzypisano = true;
                            break;
                        case ("DlSymbInst"):
                            nrWiersza = 2 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString();
                            column = "Rozmiar maksymalny";
                            czyPrzypisano = true;
                            break;
                        case ("DlSymbUzyt"):
                            nrWiersza = 3 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString();
                            column = "Rozmiar użytkownika";
                            czyPrzypisano = true;
                            break;
                        case ("Obraz"):
                            nrWiersza = 4 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString();
                            column = "Format symbolu";
                            czyPrzypisano = true;
                            break;
                        case ("ZakresOd"):
                            nrWiersza = 5 + 18 * nrWierszaMax;
                            // An empty stored value is shown as "Nie zdefiniowany"; ZakresDo below
                            // does the same.
                            wartosc = ds1[dc1].ToString() == "" ? "Nie zdefiniowany" : ds1[dc1].ToString();
                            column = "Zakres od";
                            czyPrzypisano = true;
                            break;
                        case ("ZakresDo"):
                            nrWiersza = 6 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString() == "" ? "Nie zdefiniowany" : ds1[dc1].ToString();
                            column = "Zakres do";
                            czyPrzypisano = true;
                            break;
                        case ("NrAuto"):
                            nrWiersza = 7 + 18 * nrWierszaMax;
                            // Only the first character is compared, after converting it to upper
                            // case, so any value starting with 't' or 'T' counts as automatic.
                            wartosc = (ds1[dc1].ToString().ToUpper())[0] == 'T' ? "Automatyczna" : "Przez użytkownika";
                            column = "Numeracja";
                            czyPrzypisano = true;
                            break;
                        case ("Tabela"):
                            nrWiersza = 8 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString();
                            column = "Tabela";
                            czyPrzypisano = true;
                            break;
                        case ("Oper"):
                            nrWiersza = 13 + 18 * nrWierszaMax;
                            // The stored login is replaced by the description that upr gives for
                            // it; OperA is handled the same way.
                            wartosc = upr.DajOpisUzytkownika(ds1[dc1].ToString());
                            column = "Operator";
                            czyPrzypisano = true;
                            break;
                        case ("DataCzas"):
                            nrWiersza = 14 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString();
                            column = "Data";
                            czyPrzypisano = true;
                            break;
                        case ("OperA"):
                            nrWiersza = 16 + 18 * nrWierszaMax;
                            wartosc = upr.DajOpisUzytkownika(ds1[dc1].ToString());
                            column = "Operator";
                            czyPrzypisano = true;
                            break;
                        case ("DataCzasA"):
                            nrWiersza = 17 + 18 * nrWierszaMax;
                            wartosc = ds1[dc1].ToString();
                            column = "Data";
                            czyPrzypisano = true;
                            break;
                    }
                    #endregion
                    if (czyPrzypisano)
                    {
                        ds.XNagObEwDetails.Rows[nrWiersza]["SySlow"] = ds1.SySlow;
                        ds.XNagObEwDetails.Rows[nrWiersza]["Kolumna"] = column;
                        ds.XNagObEwDetails.Rows[nrWiersza]["Wartosc"] = wartosc;
                    }
                }
                // Offset 0 is the "Cechy" section label and gets no value.
                ds.XNagObEwDetails.Rows[18 * nrWierszaMax]["SySlow"] = ds1.SySlow;
                ds.XNagObEwDetails.Rows[18 * nrWierszaMax]["Kolumna"] = "Cechy";

                // For other categories offsets 9 and 10 keep only their placeholder SySlow and
                // empty strings.
                if (ds1.Kategoria.Substring(0, 1) == CntrlXNagObEw.KategoriaKontrahentow.ToString())
                {

                    ds.XNagObEwDetails.Rows[9 + 18 * nrWierszaMax]["SySlow"] = ds1.SySlow;
                    ds.XNagObEwDetails.Rows[9 + 18 * nrWierszaMax]["Kolumna"] = "Ostatni symbol";
                    // Each header of the 'K' category triggers two separate lookups through
                    // Counterparty, one for the last symbol and one for the item count.
                    ds.XNagObEwDetails.Rows[9 + 18 * nrWierszaMax]["Wartosc"] = Counterparty.DajOstatniSymbolDlaSySlow(ds1.SySlow);

                    ds.XNagObEwDetails.Rows[10 + 18 * nrWierszaMax]["SySlow"] = ds1.SySlow;
                    ds.XNagObEwDetails.Rows[10 + 18 * nrWierszaMax]["Wartosc"] = Counterparty.DajIloscPozycjiDlaSySlow(ds1.SySlow);
                    ds.XNagObEwDetails.Rows[10 + 18 * nrWierszaMax]["Kolumna"] = "Ilość pozycji";
                }
                // Offsets 11, 12 and 15 hold a blank separator and the "Założenie" and
                // "Aktualizacja" section labels, with no value.
                ds.XNagObEwDetails.Rows[11 + 18 * nrWierszaMax]["SySlow"] = ds1.SySlow;
                ds.XNagObEwDetails.Rows[11 + 18 * nrWierszaMax]["Kolumna"] = "";
                ds.XNagObEwDetails.Rows[12 + 18 * nrWierszaMax]["SySlow"] = ds1.SySlow;
                ds.XNagObEwDetails.Rows[12 + 18 * nrWierszaMax]["Kolumna"] = "Założenie";
                ds.XNagObEwDetails.Rows[15 + 18 * nrWierszaMax]["SySlow"] = ds1.SySlow;
                ds.XNagObEwDetails.Rows[15 + 18 * nrWierszaMax]["Kolumna"] = "Aktualizacja";
                nrWierszaMax++;
            }
            #endregion

        }

        internal bool CzyEdycjaDozwolona(string tabela, string sySlow)
        {
            // Because && binds tighter than ?:, this is true only when tabela is "XSlKth" and the
            // item count is zero; for any other table the count is not queried at all.
            return tabela == "XSlKth" && (Counterparty.DajIloscPozycjiDlaSySlow(sySlow) == 0) ? true : false;
        }

        #region Dodaj
        public DictionaryHeader Dodaj(IWin32Window oknoRodzica)
        {
            return Dodaj("", oknoRodzica);
        }

        public DictionaryHeader Dodaj(string modul, IWin32Window oknoRodzica)
        {
            FrmXNagObEwDM frmDodaj = new FrmXNagObEwDM(this);
            // Zero means no call on this instance has set a category, so the dialog opens without
            // a fixed category.
            if (this.kategoria == 0)
            {
                return frmDodaj.UstawDodawanie(modul, upr.Login, oknoRodzica);
            }
            else
                return frmDodaj.UstawDodawanie(modul, upr.Login, this.kategoria, oknoRodzica);
        }
        #endregion

        #region Modyfikuj
        public DictionaryHeader Modyfikuj(DictionaryHeader xNag, IWin32Window oknoRodzica)
        {
            
            FrmXNagObEwDM frmModyfikuj = new FrmXNagObEwDM(this);
            // The current login is handed to the dialog together with the header being edited.
            return frmModyfikuj.UstawModyfikacje(xNag, upr.Login, oknoRodzica);
        }
        #endregion

        #region DajXNagObEw
        public DictionaryHeader DajXNagObEw(string sySlow)
        {
            return DictionaryHeader.DajXNagObEw(sySlow);
        }
        #endregion

        #region Szukaj

        public DictionaryHeader Szukaj(IWin32Window oknoRodzica)
        {
            return this.Szukaj("", oknoRodzica);
        }

        public DictionaryHeader Szukaj(char kategoria, IWin32Window oknoRodzica)
        {
            // The category stays on the instance after the search and also affects later Dodaj and
            // parameterless show calls.
            this.kategoria = kategoria;
            return this.Szukaj("", oknoRodzica);
        }

        public DictionaryHeader Szukaj(char kategoria, string sySlow, IWin32Window oknoRodzica)
        {
            this.kategoria = kategoria;
            return Szukaj(sySlow, oknoRodzica);
        }

        public DictionaryHeader Szukaj(string sySlow, IWin32Window oknoRodzica)
        {

            // Each search builds a new form and loads it before the form's own search runs with
            // the given sySlow.
            frmMain = new FrmXNagObEw(upr, this);
            this.DajDane();
            return frmMain.Szukaj(sySlow, oknoRodzica);
        }
        #endregion
    }
}
