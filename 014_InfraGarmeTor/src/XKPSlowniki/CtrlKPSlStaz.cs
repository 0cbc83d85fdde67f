/*
 * Drives the seniority-type dictionary. It builds one typed KPSLSTAZDataSet, fills it from the
 * database and opens the SlKPStazNaglowki window in one of three modes, which the window can read
 * back through TrybPracySlownika. Instances come only from DajUchwyt, which sets up computed
 * columns before any data is loaded. Saving, deleting and the component-key list use the static
 * baza that SetBaza must have set; each runs in its own transaction, which is rolled back and
 * reported as false on an exception. The Tabele region forwards to KPStazTWymiary static methods,
 * and the add and change methods group their row writes in an ITransakcjaBD scope.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Const;
using Infra.Formy;
using Infra.Raporty;
using Infra.Standardy;
using Infra.Sys;
using Infra.Typy;
using Infra.Zestawienia;
using Infra.GarmeTor.Wspolne;
using Infra.Testy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Ogolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
	/// <summary>
	/// Slownik rodzaju stażu.W specyfikacji jest "Przeniesienie - STAŻ cd.", które w systemie istnieje jako wbudowany składnik definicji składowej wynagrodzenia zasadniczego
	/// </summary>
	[InitDb]
	public class CtrlKPSlStaz : WywolaniePozycjiInfraMenu<IObslugaWywolaniaInfraMenu>
    {
        /// <summary>
        /// Metoda służy do ustawiania parametrów bazodanowych tego obiektu
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(DostepBd baza1)
        {
            // Static, so one connection object is shared by every instance; ZapisanieDanychDoBazy,
            // the key-list save and UsuniecieZapisu all call it, so SetBaza has to run before
            // them.
            baza = baza1;
        }
        /// <summary>
        /// Baza danych do komunikacji (metoda SetBaza())
        /// </summary>
        static DostepBd baza;

        public KPSLSTAZDataSet RefKPSLSTAZDataSet { get { return dataset; } set { dataset = value; } }
        /// <summary>
        /// Created once in InicjowanieObiektow and refilled in place by WczytanieDanychDataSet, so
        /// the window and FindWgKodSkl see the same tables; the public setter lets a caller replace
        /// it.
        /// </summary>
        KPSLSTAZDataSet dataset;
        /// <summary>
        /// True only after a read that threw nothing; each Wywolanie method reads the data while it
        /// is false, so a failed read is retried on the next call.
        /// </summary>
        bool daneWczytane;

        /// <summary>
        /// Tryb pracy słownika (od tego trybu zalezy, czy mozna zmieniac czy nie)
        /// </summary>
        public TrybPracySlownikaEnum TrybPracySlownika { get { return trybPracySlownika; } }
        /// <summary>
        /// Overwritten by each Wywolanie method before the window is used, so it reflects the most
        /// recent call.
        /// </summary>
        TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;

        /// <summary>
        /// Konstruktor prywatny
        /// </summary>
        /// <param name="par_uprawnienia"></param>
        private CtrlKPSlStaz(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia)
        {
        }
        /// <summary>
        /// Uchwyt na obiekt rodzaje stażu
        /// </summary>
        /// <param name="par_uprawnienia"></param>
        /// <returns></returns>
        public static CtrlKPSlStaz DajUchwyt(Uprawnienia par_uprawnienia)
        {
            // A null result is tied to InicjowanieObiektow returning false; an exception while the
            // expressions are set goes to the caller.
            CtrlKPSlStaz cs = new CtrlKPSlStaz(par_uprawnienia);
            if (cs.InicjowanieObiektow())
                return cs;
            return null;
        }
        private bool InicjowanieObiektow()
        {
            dataset = new KPSLSTAZDataSet();
            bool ozn = true;

            // DataTable computes the description column from an expression that
            // JednostkaWymiaruStazuList builds around the SyJeWymiaru column name, so it follows
            // that column with no code to keep it current.
            dataset.KPStazNaglowki._WymiarOpisColumn.Expression = new JednostkaWymiaruStazuList().WyrazenieColumnExpression(dataset.KPStazNaglowki.SyJeWymiaruColumn.ColumnName);

            // Builds a key column from the table number left-padded to five digits, followed by
            // the change date as text. For NrTablicySt 7, '00000'+'7' is '000007', and SUBSTRING
            // from position 1+1=2 for 5 characters gives '00007'; for 12345, '0000012345' from
            // position 6 gives '12345'.
            dataset.KPStazTWymiaryDataZmiany._kluczNrTablicyDataZmianyColumn.Expression =
                "Substring('00000'+Convert(NrTablicySt, 'System.String'),1+len(Convert(NrTablicySt, 'System.String'))," 
                + 5 + ")+Convert(DataZmiany, 'System.String')";

            return ozn;
        }

        /// <summary>
        /// Metoda wywołuje okno słownika rodzaji stażu, w trybie pełna obsługa danych
        /// </summary>
        [InfraExecutable("FENLANIX", "Słownik rodzajów stażu z pełną obsługą")]
        [InfraPerm("KP", "SLOWNIKI", "STAZ")]
        public void WywolanieSlownikPelnaObsluga()
        {
            // Set before the window is created or shown, so the window opens in this mode.
            trybPracySlownika = TrybPracySlownikaEnum.PelnaObsluga;
            // The window is created once per handle and its data are read again only while no
            // read has succeeded; later calls only bring the window forward or show it again.
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlKPStazNaglowki.InitSlownik(this);
            }
            if (!daneWczytane)
                WczytanieDanychDataSet();
            // A visible window is only brought to the front; a hidden one is shown again through
            // WywolanieInfraMenu.
            if (ObslugaWywolaniaInfraMenu.Visible)
                ObslugaWywolaniaInfraMenu.Activate();
            else
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(null);

        }

        public KPStazNaglowki WywolanieSlownikPomoc(int okres_obrachunkowy, IWin32Window oknoRodzica, int? rodzStazu)
        {
            // The result is whatever Szukaj returns from the window, with rodzStazu passed on to
            // it.
            trybPracySlownika = TrybPracySlownikaEnum.Pomoc;
            // Taken before the null check, so after the first call sl comes from the existing
            // window and the data are read again only while no read has succeeded.
            SlKPStazNaglowki sl = ObslugaWywolaniaInfraMenu as SlKPStazNaglowki;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = sl = SlKPStazNaglowki.InitSlownik(this);
            }
            if (!daneWczytane)
                WczytanieDanychDataSet();
            return sl.Szukaj(oknoRodzica, rodzStazu);
        }

		/// <summary>
		/// Tylko wywołanie okna słownika z zasadami obsługi (zastąpienie)
		/// </summary>
        public KPStazNaglowki WywolanieSlownikPomocZPelnaObsluga(IWin32Window oknoRodzica, int? rodzStazu = null)
		{
			// Same flow as WywolanieSlownikPomoc, differing only in the mode stored for the
			// window.
			trybPracySlownika = TrybPracySlownikaEnum.PelnaObslugaBezWyboru;
			SlKPStazNaglowki sl = ObslugaWywolaniaInfraMenu as SlKPStazNaglowki;
			if (ObslugaWywolaniaInfraMenu == null)
			{
				ObslugaWywolaniaInfraMenu = sl = SlKPStazNaglowki.InitSlownik(this);
			}
			if (!daneWczytane)
				WczytanieDanychDataSet();
			return sl.Szukaj(oknoRodzica,rodzStazu);
		}
		/// <summary>
		/// Metoda składuje dane słownika w obiekcie DataSet
		/// </summary>
		public bool WczytanieDanychDataSet()
        {
            // Returns false without changing daneWczytane when no dataset exists.
            if (dataset == null)
                return false;
            // The target is cleared first, so the merges below fill it from scratch instead of
            // adding to old rows.
            dataset.CzyszczeniePrzedWczytaniemDanych();
            KPSLSTAZDataSet.KPStazNaglowkiDataTable kpStazNaglowki = new KPSLSTAZDataSet.KPStazNaglowkiDataTable();
            KPSLSTAZDataSet.KPStazTWymiaryDataTable kpStazTWymiary = new KPSLSTAZDataSet.KPStazTWymiaryDataTable();
			KPSLSTAZDataSet.KPStazTWymiaryDataZmianyDataTable kpStazTWymiaryDataZmiany = new KPSLSTAZDataSet.KPStazTWymiaryDataZmianyDataTable();

            // Fresh typed tables go into a scratch DataSet so DajWszystko can fill them by table
            // name without touching dataset until both reads have finished.
            DataSet dsw = new DataSet();
            dsw.Tables.Add(kpStazNaglowki);
            dsw.Tables.Add(kpStazTWymiary);
			dsw.Tables.Add(kpStazTWymiaryDataZmiany);
            bool ozn = false;
            try
            {
                KPStazNaglowki.DajWszystko(dsw, "KPStazNaglowki");
                KPStazTWymiary.DajWszystko(dsw);
                dataset.KPStazNaglowki.Merge(kpStazNaglowki, true);
				// The date-change table is derived from the dimension rows just read, before those
				// rows are merged; it has no query of its own.
				dataset.KPStazTWymiaryDataZmiany.LoadUnique_DataZmiany(kpStazTWymiary);
                dataset.KPStazTWymiary.Merge(kpStazTWymiary, true);
            }
            catch { ozn = true; }
            daneWczytane = !ozn;
            return !ozn;
        }
        /// <summary>
        /// Metoda umozliwia odzwierciedlenie w calym systemie wprowadzonych informacji na temat rodzaju stazu
        /// </summary>
        /// <param name="kpsl"></param>
        public void ZapamietanieDanychDataSet(KPStazNaglowki kpsl)
        {
            // Updates only the in-memory row, so the change shows wherever this dataset is used;
            // nothing is written to the database.
            dataset.KPStazNaglowki.AktualizujRekord(kpsl);
        }
        /// <summary>
        /// Metoda umożliwia wprowadzenie stazu do systemu
        /// </summary>
        /// <param name="kpsl"></param>
        /// <returns></returns>
        public bool ZapisanieDanychDoBazy(KPStazNaglowki kpsl)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The record is stamped with the current time, and with the operator's login when
                // one is known, before it is written.
                kpsl.dataCzas = DateTime.Now;
                if (UprawnieniaOperatora != null)
                    kpsl.oper = UprawnieniaOperatora.Login;
                // Whether the type already exists in the database chooses update or insert. For
                // example, saving rodzStazu 4 runs Modyfikuj if a row with 4 exists and Dopisz
                // otherwise.
                if (KPStazNaglowki.CzyIstnieje(kpsl.rodzStazu))
                {
                    kpsl.Modyfikuj();
                }
                else
                {

                    kpsl.Dopisz();

                }
            }
            catch (Exception)
            {
                // Rolling back before closing means a failed insert or update leaves no partial
                // change; the dataset is not touched here or on success.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }
        /// <summary>
        /// Replaces the whole set of seniority types linked to one component code with the rows of
        /// the provider's target table, in one transaction; failuremessage carries the reason when
        /// false is returned.
        /// </summary>
        public bool ZapisanieDanychDoBazy_KPStazKluczOdlicz(string kodskl, IManageListDataProvider dataprovider,ref string failuremessage)
        {
            int symbol = 0;
            failuremessage = "";
            if (dataprovider.ListContentTargetTable.Columns.Contains(dataprovider.TargetTableSymbolColumnName))
            {
                // The symbol column is located once by its ordinal; without that column the method
                // stops before opening a connection.
                symbol = dataprovider.ListContentTargetTable.Columns[dataprovider.TargetTableSymbolColumnName].Ordinal;
            }
            else
            { failuremessage = KomunikatyGARMETOR.XKP.XKP024("LISTA WYBRANYCH RODZAJÓW STAŻU"); return false; }
            // One object is reused for every row: the code, time and operator stay fixed and only
            // rodzStazu changes, so all inserted rows share one timestamp.
            KPStazKluczOdlicz kpskld = new KPStazKluczOdlicz();
            kpskld.kodSkl = kodskl;
            kpskld.dataCzas = DateTime.Now;
            if (UprawnieniaOperatora != null)
                kpskld.oper = UprawnieniaOperatora.Login;
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                //usuwanie wszystkich
                KPStazKluczOdlicz.UsunStaze_KodSkl(kodskl);
                //dopisanie wszystkich
                foreach (DataRow dr in dataprovider.ListContentTargetTable.Rows)
                {
                    // Example: symbols 1, 2 and 5 give, after the delete, three inserts (1,
                    // kodskl), (2, kodskl) and (5, kodskl); an empty table only deletes and
                    // commits, leaving the code with no types.
                    try
                    {
                        // A value that cannot convert to int sets a specific message and throws,
                        // so the outer handler rolls back everything, the delete included.
                        kpskld.rodzStazu = Convert.ToInt32(dr[symbol]);
                    }
                    catch { failuremessage = KomunikatyGARMETOR.XKP.XKP008("SYMBOL RODZAJU STAŻU") + " "; throw new Exception(); }
                    kpskld.Dopisz();

                }
            }
            catch (Exception)
            {
                // The generic save message is added only when no more specific message was set
                // earlier.
                if (failuremessage.Length < 1)
                    failuremessage += KomunikatyGARMETOR.XKP.XKP020("OPISY KLUCZY ZALICZENIA ZA POMOCĄ WYBRANEGO SKŁADNIKA");
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;


        }
        /// <summary>
        /// Metoda usuwa dany wpis w systemie
        /// </summary>
        public bool UsuniecieZapisu(KPStazNaglowki kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // The row leaves the dataset only when the database delete reports success, which
                // keeps memory in step with the table.
                if (kpsl.Usun())
                {
                    dataset.KPStazNaglowki.UsunZapisSlownika(kpsl.rodzStazu);
                }
            }
            catch (Exception)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                return false;
            }
            baza.ZamknijTransakcje(true);
            baza.ZamknijPolaczenie();
            return true;
        }
        public KPStazNaglowki FindWgKodSkl(string kodskl)
        {
            DataRow[] drArr = RefKPSLSTAZDataSet.FindKPStazNaglowki_wg_KodSkl(kodskl);
            // When several headers carry the code only the first match is used; no match gives
            // null.
            if (drArr.Length < 1) return null;
            return KPStazNaglowki.DataRow2KPStazNaglowki(drArr[0]);
        }
        #region Tabele
        //Po zmianie sposobu składowania (tabele wymiarów) przekazywanie numerów tabel jest zbędne. Argumenty funkcji pozostawiono z powyższego względu
        /// <summary>
        /// Zwraca numery i nazwy tabel stażu o podanym rodzaju
        /// </summary>
        public Typy.KodOpis[] DajTabeleDlaStazu(int rodzStazu)
        {
            return KPStazTWymiary.DajTabeleDlaStazu(rodzStazu);            
        }

        /// <summary>
        /// Wczytuje wymiary tabeli stażu do podanego zbioru danych
        /// </summary>
        public void DajWymiaryDlaStazuTabeli(int rodzStazu, int nrTabeli, DSKPStazWymiary dsWymiary)
        {
            KPStazTWymiary.DajWymiaryDlaStazuTabeli(rodzStazu, nrTabeli, dsWymiary);
        }

        public void DajWymiaryDlaStazuTabeliDatyZmiany(int rodzStazu, int nrTabeli, DateTime dataZmiany, DSKPStazWymiary dsWymiary)
        {
            KPStazTWymiary.DajWymiaryDlaStazuTabeliDatyZmiany(rodzStazu, nrTabeli, dataZmiany, dsWymiary);
        }

        /// <summary>
        /// Zwraca następny wolny numer tabeli
        /// </summary>
        public int DajNastepnyNumerTabeli(int rodzStazu)
        {
            return KPStazTWymiary.DajNastepnyNumerTabeli(rodzStazu);
        }

        /// <summary>
        /// Zwraca daty zmian tabeli o podanym rodzaju stażu i numerze tabeli, null - tabele nie istnieje
        /// </summary>
        public DateTime[] DajDatyZmianyDlaStazuTabeli(int rodzStazu, int nrTabeli)
        {
            return KPStazTWymiary.DajDatyZmianyDlaStazuTabeli(rodzStazu, nrTabeli);
        }

        public bool CzyIstniejeNazwaTabeli(int rodzajStazu, string nazwaTabeli, int? tabelaDoPominiecia)
        {
            return KPStazTWymiary.CzyIstniejeNazwaTabeli(rodzajStazu, nazwaTabeli, tabelaDoPominiecia);
        }

        public void ZmienNazweTablicyWymiaruStazu(int rodzajStazu, int numerTabeli, string nowaNazwa)
        {
            KPStazTWymiary.ZmienNazwe(nowaNazwa, uprawnienia.Login, rodzajStazu, numerTabeli);
        }

        public void DopiszTabeleWymiarowStazu(int rodzajStazu, Typy.KodOpis numerNazwaTabeli, DateTime dataZmiany, DSKPStazWymiary dSKPStazWymiary)
        {
            // Kod is parsed before anything is written, so a non-numeric or out-of-range number
            // throws before a transaction is opened.
            short numerTabeli = Int16.Parse(numerNazwaTabeli.Kod);
            using (ITransakcjaBD transakcja = ServiceLocator.DajObiekt<ITransakcjaBD>())
            {
                foreach (DSKPStazWymiary.KPStazTWymiaryRow kPStazTWymiaryRow in dSKPStazWymiary.KPStazTWymiary)
                {
                    // Each row's key fields are overwritten with the given type, number, name and
                    // date, so the input rows need carry only the dimension values.
                    KPStazTWymiary kPStazTWymiary = KPStazTWymiary.DataRow2KPStazTWymiary(kPStazTWymiaryRow);

                    kPStazTWymiary.rodzStazu = rodzajStazu;
                    kPStazTWymiary.nrTablicySt = numerTabeli;
                    kPStazTWymiary.nazwaTablicySt = numerNazwaTabeli.Opis;
                    kPStazTWymiary.dataZmiany = dataZmiany;
                    kPStazTWymiary.oper = uprawnienia.Login;
                    kPStazTWymiary.dataCzas = System.DateTime.Now;

                    kPStazTWymiary.Dopisz();
                }
                // Commit is requested only after every row was inserted; an exception in the loop
                // leaves it unrequested when the scope is disposed.
                transakcja.ZatwierdzPrzyDispose();
            }
        }

        public void ZmienTabeleWymiarowStazu(int rodzajStazu, Typy.KodOpis numerNazwaTabeli, DateTime dataZmiany, DSKPStazWymiary dSKPStazWymiary)
        {
            // Parsing comes first, so a bad Kod fails before the existing rows are deleted.
            short numerTabeli = Int16.Parse(numerNazwaTabeli.Kod);
            using (ITransakcjaBD transakcja = ServiceLocator.DajObiekt<ITransakcjaBD>())
            {
                // Deleting and then inserting for the same type, number and date replaces that
                // date's rows; both run inside this scope, and DopiszTabeleWymiarowStazu opens its
                // own scope within it.
                UsunTabeleWymiarowStazu(rodzajStazu, numerTabeli, dataZmiany);
                DopiszTabeleWymiarowStazu(rodzajStazu, numerNazwaTabeli, dataZmiany, dSKPStazWymiary);
                transakcja.ZatwierdzPrzyDispose();
            }
        }

        public void UsunTabeleWymiarowStazu(int rodzajStazu, int numerTabeli, DateTime dataZmiany)
        {
            KPStazTWymiary.UsunTabeleWymiarowStazu(rodzajStazu, numerTabeli, dataZmiany);
        }


        #endregion
    }
}
