/*
 * Keeps a dictionary of pay systems stored in table KPSlSysPl. The controller class is built only
 * through DajUchwyt, which fetches the dictionary header, accounting periods and two helper
 * controllers in order. It then keeps a typed dataset of the rows for one dictionary symbol and
 * opens the dictionary window in full, lookup or combined mode. The entity class maps one row
 * keyed by SySlow and Kod and reads it through SQL with positional parameters. Saving runs from
 * ZapisanieDanychDoBazy, which opens a transaction, stamps time and operator and then calls
 * Modyfikuj or Dopisz. Both classes depend on their own static DostepBd, which must be set with
 * SetBaza before any database call.
 */
using System;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using System.Windows.Forms;
using System.Data;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.Refleksja;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Controller for the pay-system dictionary. Its constructor is private, so an instance comes
    /// only from DajUchwyt, which returns null instead of an object whose initialisation steps
    /// failed.
    /// </summary>
    [InitDb]
    public class CtrlKPSlSysPl : WywolaniePozycjiInfraMenu<IObslugaWOkresieWywolaniaInfraMenu>
    {
        
        /// <summary>
        /// Shared by all controller instances and separate from KPSlSysPl.baza.
        /// ZapisanieDanychDoBazy and UsuniecieZapisu dereference it directly, so SetBaza must run
        /// first.
        /// </summary>
        private static DostepBd baza;

        #region Zmienne wewnętrzne
        /// <summary>
        /// Created in InicjowanieObiektow even when an earlier step fails, and refilled in place by
        /// WczytanieDanychKPSLSYSPLDataSet.
        /// </summary>
        private KPSLSYSPLDataSet dataset;

        /// <summary>
        /// Stays null when initialisation stops before the CtrlKPTerminy step.
        /// </summary>
        private CtrlKPTerminy refCtrlKPTerminy;

        /// <summary>
        /// Stays null when initialisation stops before the CtrlXSlSkPl step.
        /// </summary>
        private CtrlXSlSkPl refCtrlXSlSkPl;

        private OkresyObrachKPCollection okresyObrachKP;

        /// <summary>
        /// Header found by SymbolSlSysPl; it is non-null only when InicjowanieObiektow got past its
        /// first step.
        /// </summary>
        private XNagObEw xkpNagObEw;

        #endregion

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public KPSLSYSPLDataSet KPSlSysPlDataSet
        {
            get
            {
                return dataset;
            }
            set
            {
                dataset = value;
            }
        }

        public CtrlKPTerminy RefCtrlKPTerminy
        {
            get
            {
                return refCtrlKPTerminy;
            }
        }

        public CtrlXSlSkPl RefCtrlXSlSkPl
        {
            get
            {
                return refCtrlXSlSkPl;
            }
        }

        public OkresyObrachKPCollection OkresyObrachKP
        {
            get
            {
                return okresyObrachKP;
            }
            set
            {
                okresyObrachKP = value;
            }
        }

        /// <summary>
        /// One symbol drives two things: the header lookup during initialisation and the SySlow
        /// filter used when the dataset is loaded.
        /// </summary>
        public virtual string SymbolSlSysPl
        {
            get
            {
                return XKPConst.SymbolSlSysPl;
            }
        }

        public XNagObEw XKPNagObEw
        {
            get
            {
                return xkpNagObEw;
            }
        }

        /// <summary>
        /// Each WywolanieSlSysPl* entry point overwrites this before showing or searching the
        /// window, so the value reflects the most recent call.
        /// </summary>
        private TrybPracySlownikaEnum trybPracySlownika = TrybPracySlownikaEnum.TrybPracySlownikaPSK_polna;
        public TrybPracySlownikaEnum TrybPracySlownika
        {
          get
          {
              return trybPracySlownika;
          }
        }

        private CtrlKPSlSysPl(Uprawnienia par_uprawnienia)
            : base(par_uprawnienia) { }
        /// <summary>
        /// A null result means a message box has already been shown by InicjowanieObiektow, so
        /// callers only need to stop.
        /// </summary>
        public static CtrlKPSlSysPl DajUchwyt(Uprawnienia par_uprawnienia)
        {
            CtrlKPSlSysPl tmp = new CtrlKPSlSysPl(par_uprawnienia);
            if (tmp.InicjowanieObiektow())
                return tmp;
            else
                return null;
        }

        /// <summary>
        /// Each step runs only while result is still true, so the first failure shows one message
        /// and skips the later fetches. For example, an unknown header symbol shows KP006 and
        /// leaves the periods and both handles null. The dataset and its expression column are
        /// created in every case.
        /// </summary>
        private bool InicjowanieObiektow()
        {
            bool result = false;

            // Pobierz nagłówek słownika systemów płacy
            string symb = this.SymbolSlSysPl;
            // This is a two-stage check. A symbol that does not exist gives KP006, while a symbol
            // that exists but whose header cannot be loaded gives KP007.
            if (XNagObEw.PoszukiwanyXNagObEwSymbol(symb))
            {
                xkpNagObEw = XNagObEw.DajXNagObEw(symb);
                if (xkpNagObEw == null)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP007(symb));
                }
                else
                    result = true;
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP006(symb));
            }
        
            // Pobranie okresów obrachunku K-P modułu KP
            if (result)
            {
                try
                {
                    // Any exception from building the period collection is turned into result
                    // false and message KP008.
                    okresyObrachKP = new OkresyObrachKPCollection(false);
                }
                catch
                {
                    result = false;
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP008);
                }
            }

            // Przygotowanie uchwytu do właściwego obiektu CtrlXSlSkPl  
            if (result)
            {
                // Uses the permissions inherited from the base class, the same ones passed to
                // DajUchwyt.
                refCtrlXSlSkPl = CtrlXSlSkPl.DajUchwyt(uprawnienia);
                if (refCtrlXSlSkPl == null)
                    result = false;

                if (result == false)
                    OknaDialogowe.AsteriskSzablon(Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP.XKP001(XKPNazwyObiektow.XSlSkPl));
            }

            // Przygotowanie uchwytu do właściwego obiektu CtrlKPTerminy  
            if (result)
            {
                try
                {
                    refCtrlKPTerminy = CtrlKPTerminy.DajUchwyt(uprawnienia);
                    // The method is called on the returned handle before the null check. A null
                    // handle therefore raises an exception, and the catch below turns it into
                    // result false, just like any other failure in this block.
                    refCtrlKPTerminy.UstawTerminyKPWyplata();
                    if (refCtrlKPTerminy == null)
                        result = false;
                }
                catch
                {
                    result = false;
                }

                if (result == false)
                    OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003("KPTerminy"));
            }

            // Modyfikacja obiektu dataset
            dataset = new KPSLSYSPLDataSet();

            // Modyfikacja obiektu dataset.KpSlSysPl - Opis Rodzaju Stawki
            RodzajStawkiSystemuPlacyLista rskp = new RodzajStawkiSystemuPlacyLista();
            // The rate-kind description column gets a computed expression from
            // RodzajStawkiSystemuPlacyLista, so the description follows the RodzajStawki value of
            // each row without being stored.
            dataset.KPSlSysPl._RodzajStawkiOpisColumn.Expression = rskp.WyrazenieColumnExpression();
            
            return result;
        }

        /// <summary>
        /// Menu entry point; it opens the full-service window with no parent window.
        /// </summary>
        [InfraExecutable("FENLANIX", "Słownik systemów płacy z pełną obsługą")]
        [InfraPerm("KP", "SLKADRY", "ORGANIZ")]
        public void WywolanieSlSysPlPelnaObsluga()
        {
            WywolanieSlSysPlPelnaObsluga(null);
        }
        /// <summary>
        /// The window handler is created and the data loaded only on the first call. Later calls
        /// reuse the same handler without reloading, and only show it or bring it forward.
        /// </summary>
        public void WywolanieSlSysPlPelnaObsluga(IWin32Window oknoRodzica)
        {
            trybPracySlownika = TrybPracySlownikaEnum.TrybPracySlownikaPSK_polna;

            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = SlSysPl.InitSlSysPl(this);

                // Wczytanie danych obiektu dataset
                this.WczytanieDanychKPSLSYSPLDataSet();
            }
            
            // A hidden window is shown through WywolanieInfraMenu with argument 0 and the given
            // parent; a visible one is only activated.
            if (ObslugaWywolaniaInfraMenu.Visible == false)
                ObslugaWywolaniaInfraMenu.WywolanieInfraMenu(0, oknoRodzica);
            else
                ObslugaWywolaniaInfraMenu.Activate();
        }
        /// <summary>
        /// Lookup mode: returns the entry chosen in the window's Szukaj for the given accounting
        /// period, optionally starting from sysPl.
        /// </summary>
        public KPSlSysPl WywolanieSlSysPlPomoc(int okresobrach, IWin32Window oknoRodzica, string sysPl = null)
        {
            trybPracySlownika = TrybPracySlownikaEnum.TrybPracySlownikaPSK_pomoc;

            // The cast is taken before the null check. When the handler has to be created, the
            // chained assignment below fills both the property and slSysPl, so Szukaj is called on
            // the new window.
            SlSysPl slSysPl = ObslugaWywolaniaInfraMenu as SlSysPl;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = slSysPl = SlSysPl.InitSlSysPl(this);

                // Wczytanie danych obiektu dataset
                this.WczytanieDanychKPSLSYSPLDataSet();
            }

            return slSysPl.Szukaj(okresobrach, oknoRodzica, sysPl);
        }
        /// <summary>
        /// Same flow as WywolanieSlSysPlPomoc; only the mode differs, lookup combined with full
        /// editing.
        /// </summary>
        public KPSlSysPl WywolanieSlSysPlPomocZPelnaObsluga(int okresobrach, IWin32Window oknoRodzica, string sysPl = null)
        {
            trybPracySlownika = TrybPracySlownikaEnum.TrybPracySlownikaPSK_polna_pomoc;

            SlSysPl slSysPl = ObslugaWywolaniaInfraMenu as SlSysPl;
            if (ObslugaWywolaniaInfraMenu == null)
            {
                ObslugaWywolaniaInfraMenu = slSysPl = SlSysPl.InitSlSysPl(this);

                // Wczytanie danych obiektu dataset
                this.WczytanieDanychKPSLSYSPLDataSet();
            }

            return slSysPl.Szukaj(okresobrach, oknoRodzica, sysPl);
        }

        /// <summary>
        /// Does nothing when dataset is null. Otherwise it clears the dataset and refills it with
        /// the rows whose SySlow equals SymbolSlSysPl. Any exception from the load is swallowed,
        /// leaving whatever the clearing and partial fill produced.
        /// </summary>
        public void WczytanieDanychKPSLSYSPLDataSet()
        {
            if (dataset == null)
                return;

            dataset.CzyszczeniePrzedWczytaniemDanych();
            try
            {
                // DajObszarSlownika fills the passed DataSet and returns that same object, so the
                // cast assigns the existing instance back.
                dataset = (KPSLSYSPLDataSet)KPSlSysPl.DajObszarSlownika(this.SymbolSlSysPl, dataset);
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Updates only the in-memory row; nothing reaches the database until
        /// ZapisanieDanychDoBazy.
        /// </summary>
        public void ZapamietanieDanychDataSet(KPSlSysPl kpsl)
        {
            dataset.KPSlSysPl.AktualizujRekord(kpsl);
        }

        /// <summary>
        /// Opens a connection and transaction, stamps the record and then upserts it. Any exception
        /// rolls back, closes the connection and returns false, with the exception itself
        /// discarded. Modyfikuj opens its own transaction only when baza.CzyOtwarta() is false, so
        /// here it runs inside this one. The in-memory dataset is not touched.
        /// </summary>
        public bool ZapisanieDanychDoBazy(KPSlSysPl kpsl)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // Aktualizacja pól
                kpsl.dataCzas = DateTime.Now;
                if(base.UprawnieniaOperatora != null)
                    kpsl.oper = base.UprawnieniaOperatora.Login;

                // The existence check on the key pair SySlow and Kod chooses between update and
                // insert.
                if (KPSlSysPl.CzyIstnieje(kpsl.sySlow, kpsl.kod))
                    kpsl.Modyfikuj();
                else
                    kpsl.Dopisz();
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

        /// <summary>
        /// The in-memory row is removed only after Usun returns true, and Usun always returns true
        /// when it does not throw. An exception rolls back the delete and returns false, and the
        /// dataset keeps the row.
        /// </summary>
        public bool UsuniecieZapisu(KPSlSysPl kpsl, Form oknowywolujace)
        {
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                if (kpsl.Usun())
                    dataset.KPSlSysPl.UsunZapisSlownika(kpsl.sySlow, kpsl.kod);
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
    }
    /// <summary>
    /// One row of table KPSlSysPl with public fields for every column; SySlow plus Kod identify it.
    /// Every static query uses the static baza, so SetBaza must be called first.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class KPSlSysPl : IKlasaDziedzinowa, IDajWszystko, INazwaPelna, INazwaSkr
    {
        /// <summary>
        /// Independent of the controller's baza; both must be set separately.
        /// </summary>
        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public string sySlow = "";
        public string kod = "";
        public string nazwaSkr = "";
        public char rodzajStawki;
        public string kodZasad = "";
        public int terminWyp;
        /// <summary>
        /// Dopisz and Modyfikuj write NULL for any date not later than XKPConst.DataMinimalna, and
        /// DataRow2KPSlSysPl reads NULL back as XKPConst.DataZerowa.
        /// </summary>
        public DateTime odDnia = Convert.ToDateTime("1-1-1753");
        public DateTime doDnia = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public KPSlSysPl(string sySlow, string kod, string nazwaSkr, char rodzajStawki, string kodZasad, int terminWyp,
      DateTime odDnia, DateTime doDnia, string oper, DateTime dataCzas)
        {
            this.sySlow = sySlow;
            this.kod = kod;
            this.nazwaSkr = nazwaSkr;
            this.rodzajStawki = rodzajStawki;
            this.kodZasad = kodZasad;
            this.terminWyp = terminWyp;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPSlSysPl() : base() { }

        /// <summary>
        /// Loads every row of the table, for all dictionaries, into table KPSlSysPl of ds. It then
        /// sets a composite primary key so rows can be found by key. The lookup of "SySlow" matches
        /// the selected "sySlow" because DataColumnCollection falls back to a case-insensitive name
        /// match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, kod, nazwaSkr, rodzajStawki, kodZasad, terminWyp, odDnia, doDnia, oper, dataCzas from KPSlSysPl", "KPSlSysPl", ds);
            ds.Tables["KPSlSysPl"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlSysPl"].Columns["SySlow"],
                                                                    ds.Tables["KPSlSysPl"].Columns["Kod"] };
            return ds;
        }

        public static KPSlSysPl DajObiekt(string sySlow,
                                string kod)
        {
            DataTable dt = baza.PolDajDT_DA(@"select sySlow, kod, nazwaSkr, rodzajStawki, kodZasad, terminWyp, odDnia, doDnia, oper, dataCzas from KPSlSysPl where SySlow=@0 AND Kod=@1",
                  sySlow, DbType.AnsiString, sySlow.Length,kod, DbType.AnsiString, kod.Length);
            KPSlSysPl kpsl = null;
            if (dt.Rows.Count > 0)
            {
                kpsl = KPSlSysPl.DataRow2KPSlSysPl(dt.Rows[0]);
            }

            return kpsl;
        }

        /// <summary>
        /// Counts matching rows in the database; it does not consult any in-memory table.
        /// </summary>
        public static bool CzyIstnieje(string sySlow,
                                string kod)
        {
            return baza.PolDajInt(@"select count(*) from KPSlSysPl where SySlow=@0 AND Kod=@1",
                            sySlow,DbType.AnsiString, sySlow.Length,kod, DbType.AnsiString, kod.Length)
                            > 0;

        }

        /// <summary>
        /// The result is always true; a failed delete surfaces only as an exception from PolBezW.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW(@"delete from KPSlSysPl where SySlow=@0 and Kod=@1 ",
                        sySlow,DbType.AnsiString, sySlow.Length,kod, DbType.AnsiString, kod.Length);

            return true;
        }

        /// <summary>
        /// Linear scan comparing both key columns as text. Returns the index of the first match, or
        /// -1 when x is null or nothing matches. For example, with rows (A,1) and (A,2) and x =
        /// (A,2), the loop stops at i = 1.
        /// </summary>
        public static int SzukajPozWDT(KPSlSysPl x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while ((i < dt.Rows.Count) &&
                ((dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()) ||
                (dt.Rows[i]["Kod"].ToString() != x.kod.ToString())))
                    i++;

                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;

        }


        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object. It
        /// returns null when no row matches or when anything throws, such as an unknown column
        /// name.
        /// </summary>
        public static KPSlSysPl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while ((i < dt.Rows.Count) &&
                (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;

                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPSlSysPl(dt.Rows[i]);
            }
            catch
            {
                return null;
            }

        }

        #region  Obsługa uprawnień - do działania funkcji Parametr

        /// <summary>
        /// Used only by Modyfikuj to build the CntrlRefleksja that reads the analytics parameter.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion

        /// <summary>
        /// Loads all columns of one dictionary into table KPSlSysPl of ds and sets the same SySlow
        /// plus Kod primary key. The controller reloads its dataset through this method.
        /// </summary>
        public static DataSet DajObszarSlownika(string syslow,DataSet ds)
        {
            baza.PolDajDS_DA("select * from KPSlSysPl where SySlow=@0", "KPSlSysPl", ds, syslow, DbType.AnsiString, syslow.Length);
            ds.Tables["KPSlSysPl"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlSysPl"].Columns["SySlow"],
                                                                    ds.Tables["KPSlSysPl"].Columns["Kod"] };
            return ds;
        }

        public bool Dopisz()
        {
            // Dates not later than XKPConst.DataMinimalna are sent as DBNull with size 1, and
            // other dates with size 4. rodzajStawki is bound as a one-character fixed string and
            // terminWyp as Int16. The method always returns true; failures come only as
            // exceptions.
            baza.PolBezW(@"insert into KPSlSysPl(SySlow, Kod, NazwaSkr, RodzajStawki, KodZasad, TerminWyp, OdDnia, DoDnia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
                            sySlow, DbType.AnsiString, sySlow.Length,
                            kod, DbType.AnsiString , kod.Length, 
                            nazwaSkr, DbType.AnsiString, nazwaSkr.Length,
                            rodzajStawki, DbType.StringFixedLength, 1,
                            kodZasad,DbType.AnsiString, kodZasad.Length,
                            terminWyp, DbType.Int16, 2,
                            odDnia <= XKPConst.DataMinimalna ? DBNull.Value : (object)odDnia, DbType.DateTime, odDnia <= XKPConst.DataMinimalna ? 1 : 4,
                            doDnia <= XKPConst.DataMinimalna ? DBNull.Value : (object)doDnia, DbType.DateTime, doDnia <= XKPConst.DataMinimalna ? 1 : 4,
                            oper, DbType.AnsiString , oper.Length,
                            dataCzas, DbType.DateTime, 4);
           
            return true;
        }

        /// <summary>
        /// Opens a connection and transaction only when none is open, and commits or rolls back
        /// only what it opened itself. Inside ZapisanieDanychDoBazy, the outer transaction decides
        /// the outcome. Exceptions are always passed on to the caller.
        /// </summary>
        public bool Modyfikuj()
        {
            bool czyOtwarcieTransakcji = false;
            try
            {
                if (baza.CzyOtwarta() == false)
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    czyOtwarcieTransakcji = true;
                }
                // The WHERE clause uses @0 and @1, so the key columns are never changed; the
                // remaining eight columns are overwritten from the fields.
                baza.PolBezW(@"update KPSlSysPl set NazwaSkr=@2, RodzajStawki=@3, KodZasad=@4, TerminWyp=@5, OdDnia=@6, DoDnia=@7, Oper=@8, DataCzas=@9 where SySlow=@0 and Kod=@1",
                    sySlow, DbType.AnsiString, sySlow.Length,
                    kod, DbType.AnsiString, kod.Length, 
                    nazwaSkr, DbType.AnsiString, nazwaSkr.Length,
                    rodzajStawki, DbType.StringFixedLength, 1,
                    kodZasad,DbType.AnsiString, kodZasad.Length,
                    terminWyp, DbType.Int16, 2, 
                    odDnia <= XKPConst.DataMinimalna ? DBNull.Value : (object)odDnia, DbType.DateTime, odDnia <= XKPConst.DataMinimalna ? 1 : 4,
                    doDnia <= XKPConst.DataMinimalna ? DBNull.Value : (object)doDnia, DbType.DateTime, doDnia <= XKPConst.DataMinimalna ? 1 : 4,
                    oper, DbType.AnsiString, oper.Length,
                    dataCzas, DbType.DateTime, 4);

                // rozszerzenie Analityki NFK o dodatkowe elementy KPSlSysPl
                IParametr p = new CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                // The NFK parameter 05AktTPK is read through reflection for the company's current
                // period. The analytics name is updated only when the parameter exists and its
                // value equals Boolean.TrueString. An exception from this step rolls back the
                // update whenever Modyfikuj opened the transaction.
                if (p != null && p.DajWartosc() == Boolean.TrueString)
                {
                    // Aktualizuj tylko jeżeli jest pozwolenie w Analityce wieloelementowej
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, this.sySlow, this.kod, this.DajNazweSkr(), this.DajNazwePelna());
                }

                if (czyOtwarcieTransakcji)
                {
                    // Closes through the static baza that opened the connection.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception ee)
            {
                // On failure, the transaction is rolled back only when this method opened it;
                // otherwise the caller's rollback handles it.
                if (czyOtwarcieTransakcji)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw ee;
            }
        }


        /// <summary>
        /// Each column is read in its own try, so a missing column or unparsable value leaves that
        /// field at its default and the rest still load. The outer catch guards only the
        /// construction.
        /// </summary>
        public static KPSlSysPl DataRow2KPSlSysPl(DataRow dr)
        {
            KPSlSysPl kpsl;
            try
            {
                kpsl = new KPSlSysPl();
                try
                {
                    kpsl.sySlow = dr["SySlow"].ToString();
                }
                catch
                {
                };
                try
                {
                    kpsl.kod = dr["Kod"].ToString();
                }
                catch
                {
                };
                try
                {
                    kpsl.nazwaSkr = dr["NazwaSkr"].ToString();
                }
                catch
                {
                };
                try
                {
                    // Takes the first character; an empty value throws and leaves rodzajStawki as
                    // '\0'.
                    kpsl.rodzajStawki = dr["RodzajStawki"].ToString()[0];
                }
                catch
                {
                };
                try
                {
                    kpsl.kodZasad = dr["KodZasad"].ToString();
                }
                catch
                {
                };
                try
                {
                    // Parsed through text, so a NULL becomes "" and fails to parse, leaving
                    // terminWyp at 0.
                    kpsl.terminWyp = int.Parse(dr["TerminWyp"].ToString());
                }
                catch
                {
                };
                try
                {
                    // NULL maps to XKPConst.DataZerowa, not to the field's 1753 default.
                    if (dr["OdDnia"] == DBNull.Value)
                        kpsl.odDnia = XKPConst.DataZerowa;
                    else
                        kpsl.odDnia = DateTime.Parse(dr["OdDnia"].ToString());
                }
                catch
                {
                };
                try
                {
                    if (dr["DoDnia"] == DBNull.Value)
                        kpsl.doDnia = XKPConst.DataZerowa;
                    else
                        kpsl.doDnia = DateTime.Parse(dr["DoDnia"].ToString());
                }
                catch
                {
                };
                try
                {
                    kpsl.oper = dr["Oper"].ToString();
                }
                catch
                {
                };
                try
                {
                    // There is no DBNull branch here. A NULL gives "" and fails to parse, so
                    // dataCzas keeps its 1753 default.
                    kpsl.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                };

            }
            catch
            {
                return null;
            }
            return kpsl;
        }

        #region Metody świadczone na rzecz komcentów

        /// <summary>
        /// Metoda zwraca elementy kodu i opisu dla danego okresu obrachunkowego oraz danego słownika.
        /// </summary>
        /// <param name="okresO">Okres obrachunkowy.</param>
        /// <param name="sySlow">Właściwy słownik.</param>
        /// <param name="ds">Element DataSet, do którego będzie załadowane rozwiązanie.</param>
        /// <returns></returns>
        public static DataSet DajOpisyElementowDlaModelu(int okresO, string sySlow, DataSet ds)
        {
            // An entry counts for the period when the period start date lies within
            // OdDnia..DoDnia, a NULL bound being open. For example, OdDnia 1 Jan and DoDnia 31 Dec include a
            // period starting 1 Mar, but not one starting the following 1 Jan.
            baza.PolDajDS_DA("SELECT KP.Kod Kod, KP.NazwaSkr Nazwa from KPSlSysPl KP, XOkresy XO "
                            + "WHERE XO.okresO = @0 AND KP.SySlow = @1 "
                            + "AND (KP.OdDnia is null OR KP.OdDnia <= XO.DataOd) AND (KP.DoDnia is null OR XO.DataOd <= KP.DoDnia)",
                            "Elementy", ds, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length);
            // Fills table Elementy of ds. An okresO with no XOkresy row yields no rows.
            return ds;
        }

        /// <summary>
        /// Metoda zwraca element kodu i opisu dla danego okresu obrachunkowego i słownika.
        /// </summary>
        /// <param name="okresO">Okres obrachunkowy.</param>
        /// <param name="sySlow">Właściwy słownik.</param>
        /// <param name="kod">Kod właściwego elementu.</param>
        /// <param name="ds">Element DataSet, do którego będzie załadowane rozwiązanie.</param>
        /// <returns></returns>
        public static DataSet DajOpisElementuDlaModelu(int okresO, string sySlow, string kod, DataSet ds)
        {
            // Same date-range rule as DajOpisyElementowDlaModelu, narrowed to one Kod. The result
            // is empty when the entry is outside the period or the period does not exist.
            baza.PolDajDS_DA("SELECT KP.Kod Kod, KP.NazwaSkr Nazwa from KPSlSysPl KP, XOkresy XO "
                            + "WHERE XO.okresO = @0 AND KP.SySlow = @1 AND KP.Kod = @2 "
                            + "AND (KP.OdDnia is null OR KP.OdDnia <= XO.DataOd) AND (KP.DoDnia is null OR XO.DataOd <= KP.DoDnia)",
                            "Elementy", ds, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, kod, DbType.AnsiString, kod.Length);
            return ds;
        }

        /// <summary>
        /// Metoda pozwalająca uzyskać symbol nagłówka obiektu pomocniczy (słownik elementów systemu płacijako wersja XNagObEw).
        /// </summary>
        /// <param name="symbolXNagObEw">Symbol nagłówka obiektu właściwego, od którego taki pomocniczy obiekt powstał.</param>
        /// <returns></returns>
        public static string CzlonPrzed(string symbolXNagObEw)
        {
            // Returns the symbol unchanged.
            return symbolXNagObEw;
        }

    #endregion

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Funkcja zapewnia możliwość identyfikacji każdego unikalnego obiektu na podstawie wyłącznie kluczy.
        /// </summary>
        private string KluczObiektu
        {
            // Returns kod alone, without sySlow.
            get
            {
                return kod;
            }
        }

        /// <summary>
        /// Funkcja pomocnicza pozwala wydzielić prefiks pochodzący z klucza całego obiektu.
        /// </summary>
        /// <param name="klucz">Klucz identyfikujący unikalny obiekt na terenie całej aplikacji.</param>
        /// <returns></returns>
        private string SySlowZKlucza(string klucz)
        {
            // The limit of three parts keeps extra separators out of the first two segments. A key
            // with no separator returns whole as the dictionary part.
            string[] czlony = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (czlony.Length >= 1)
                return czlony[0];
            else
                return "";
        }

        /// <summary>
        /// Funkcja pomocnicza pozwala wydzielić część bezpośrednio identyfikującą ten obiekt.
        /// </summary>
        /// <param name="klucz">Klucz identyfikujący unikalny obiekt na terenie całej aplikacji.</param>
        /// <returns></returns>
        private string KodZKlucza(string klucz)
        {
            // Returns "" when the key has no separator. With the limit of three parts, a key A, B,
            // C joined by separators gives Kod B, and any rest stays in the third part.
            string[] czlony = klucz.Split(XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);
            if (czlony.Length >= 2)
                return czlony[1];
            else
                return "";
        }

        /// <summary>
        /// Metoda pobierania obiektu na podstawie podanego klucza identyfikującego unikalny obiekt na terenie całej aplikacji.
        /// </summary>
        /// <param name="klucz">Klucz identyfikujący unikalny obiekt na terenie całej aplikacji.</param>
        /// <returns></returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null when no row matches the split key.
            return KPSlSysPl.DajObiekt(SySlowZKlucza(klucz), KodZKlucza(klucz));
        }

        /// <summary>
        /// Metoda sprawdza czy istnieje obiekt o podanym kluczu.
        /// </summary>
        /// <param name="klucz">Klucz identyfikujący unikalny obiekt na terenie całej aplikacji.</param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return KPSlSysPl.CzyIstnieje(SySlowZKlucza(klucz), KodZKlucza(klucz));
        }

        /// <summary>
        /// Metoda pobierania opisu obiektu na podstawie klucza identyfikującego unikalny obiekt na terenie całej aplikacji.
        /// </summary>
        /// <param name="klucz">Klucz identyfikujący unikalny obiekt na terenie całej aplikacji.</param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
        {
            // Returns nazwaSkr untrimmed, or "" when no row matches.
            KPSlSysPl zapis = KPSlSysPl.DajObiekt(SySlowZKlucza(klucz), KodZKlucza(klucz));

            string wynik = "";
            if (zapis != null)
                wynik = zapis.nazwaSkr;

            return wynik;
        }

        /// <summary>
        /// Metoda pobiera bezpośredni klucz dla tego obiektu.
        /// </summary>
        /// <returns></returns>
        public string I_DajKlucz()
        {
            return KluczObiektu;
        }

        #endregion


        #region IDajWszystko Members

        /// <summary>
        /// Same as DajWszystko but filtered by SySlow. The parameter is bound as DbType.String,
        /// while the other queries use AnsiString.
        /// </summary>
        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            baza.PolDajDS_DA("select sySlow, kod, nazwaSkr, rodzajStawki, kodZasad, terminWyp, odDnia, doDnia, oper, dataCzas from KPSlSysPl where SySlow=@0", "KPSlSysPl", ds, sySlow, DbType.String, sySlow.Length);
            ds.Tables["KPSlSysPl"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlSysPl"].Columns["SySlow"],
                                                                    ds.Tables["KPSlSysPl"].Columns["Kod"] };
            return ds;
        }

        #endregion

       

        #region pola INazwa

        /// <summary>
        /// Returns nazwaSkr exactly as stored, while DajNazweSkr trims it. Modyfikuj passes both to
        /// the analytics update.
        /// </summary>
        public string DajNazwePelna()
        {
            return nazwaSkr;
        }

        public string DajNazweSkr()
        {
            return nazwaSkr.Trim();
        }
        #endregion
    }
}
