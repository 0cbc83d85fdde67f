/*
 * Maps rows of the XParDok table to DocumentParameter objects and back, and drives the window and
 * storage for XParGlob parameter groups. DocumentParameter keeps its database and permission
 * contexts in static fields, so SetBaza must run before any query and SetUprawnienia before any
 * write. Every query selects the same sixteen columns and turns them into objects through
 * DataRow2XParDok, and the three writes stamp the operator from upr.Login. CntrlXParGlob checks
 * the user's rights, opens FrmXParGlob, fills DSXParGlob for one group or for all of them, and
 * saves the edited rows. When a row names a file, Zapis stores the file through CntrlXPliki before
 * it writes the row.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Konwersja;
using Infra.Formy;

namespace Infra.GarmeTor
{
   // ******************* DocumentParameter *******************
    /// <summary>
    /// Reprezentant (obiekt dziedzinowy) dla stolika XParDok<br/>
    /// Wyszukiwanie po kluczach: GetObject(<i>parametry:</i>{okresO+syOperacji})<br/>
    /// </summary>
    [InitUpr]
    [InitDb]
    public class DocumentParameter: IKlasaDziedzinowa
    {
        /// <summary>
        /// Half of the key, together with syOperacji; the I_ methods fill it from
        /// CntrlXOkresy.okresFirmy.okresO.
        /// </summary>
        public Int32? okresO;
        /// <summary>
        /// The other half of the key, and the only value GetKey returns.
        /// </summary>
        public String syOperacji;
        /// <summary>
        /// Sort order used by DajWszystkoDlaMELVONIAOkresO.
        /// </summary>
        public Int32? lpPrezentacji;
        public String naOperacji;
        /// <summary>
        /// Holds column Przych; the flags after it hold Rozch, Specj, EM, WY, BH and AM, in that
        /// order.
        /// </summary>
        public Boolean? przych;
        public Boolean? IsExpense;
        public Boolean? IsSpecial;
        public Boolean? IsMelvonia;
        public Boolean? IsListed;
        public Boolean? IsAccounted;
        public Boolean? IsAmortized;
        public String opis;
        /// <summary>
        /// Holds column Aktywny; DajWszystkoDlaMELVONIAOkresO returns only rows where it is 1.
        /// </summary>
        public Boolean? IsActive;
        public String status;
        /// <summary>
        /// Filled only when read from the database or set by Usun; Dopisz and Update write
        /// upr.Login to the Oper column, not this field.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and static method; each data method dereferences it, so it must
        /// be set through SetBaza first.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column in Dopisz, Update and Usun; set through
        /// SetUprawnienia.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Ustawia kontekst Bazy
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Ustawia kontekst Uprawnienia
        /// </summary>
        /// <param name="upr1"></param>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// konstruktor ogólny
        /// </summary>
        public DocumentParameter(Int32? okresO, String syOperacji, Int32? lpPrezentacji, String naOperacji, Boolean? przych, Boolean? rozch, Boolean? specj, Boolean? eM, Boolean? wY, Boolean? bH, Boolean? aM, String opis, Boolean? aktywny, String status, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.syOperacji = syOperacji;
            this.lpPrezentacji = lpPrezentacji;
            this.naOperacji = naOperacji;
            this.przych = przych;
            // The parameter names rozch, specj, eM, wY, bH and aM follow the table columns, while
            // the fields carry different names.
            this.IsExpense = rozch;
            this.IsSpecial = specj;
            this.IsMelvonia = eM;
            this.IsListed = wY;
            this.IsAccounted = bH;
            this.IsAmortized = aM;
            this.opis = opis;
            this.IsActive = aktywny;
            this.status = status;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// konstruktor domyślny
        /// </summary>
        public DocumentParameter()
        {
        }

        /// <summary>
        /// Daje wszystki rekordy z bazy danych
        /// </summary>
        /// <returns>DataSet</returns>
        public static DataSet GetAll(DataSet ds)
        {
            // Loads every period into the table named XParDok inside ds, so the caller chooses
            // which DataSet receives the rows.
            baza.PolDajDS_DA
                (" select okresO, syOperacji, lpPrezentacji, naOperacji, przych, rozch, specj, eM, wY, bH, aM, opis, " +
                 " aktywny, status, oper, dataCzas " +
                 " from XParDok ", "XParDok", ds);
            // The two-column key lets DataTable.Rows.Find look up a row by period and symbol; the
            // names are spelled with capitals, and DataColumnCollection falls back to a
            // case-insensitive match against the lowercase select list.
            ds.Tables["XParDok"].PrimaryKey = new DataColumn[] { ds.Tables["XParDok"].Columns["OkresO"], ds.Tables["XParDok"].Columns["SyOperacji"] };
            return ds;
        }

        /// <summary>
        /// Daje rekord określony poprzez klucze
        /// </summary>
        /// <returns>DocumentParameter</returns>
        public static DocumentParameter GetObject(Int32? okresO, String syOperacji)
        {
            // Arguments after the SQL come in triples of value, DbType and size: a null key goes
            // as DBNull with size 1, and a symbol such as "ABC" goes with size 3, its length.
            DataTable dt = baza.PolDajDT_DA
                (" select okresO, syOperacji, lpPrezentacji, naOperacji, przych, rozch, specj, eM, wY, bH, aM, opis, " +
                 " aktywny, status, oper, dataCzas " +
                 " from XParDok where OkresO=@0 AND SyOperacji=@1 ", okresO ?? (Object)DBNull.Value, DbType.Int16, (!okresO.HasValue)?1:2, syOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (syOperacji == null)?1:syOperacji.Length);
            DocumentParameter x = null;
            // Only the first row is used; with no match the method returns null, not an empty
            // object.
            if (dt.Rows.Count > 0) x = DataRow2XParDok(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Sprawdza czy rekord określony poprzez klucze istnieje
        /// </summary>
        /// <returns>bool</returns>
        public static Boolean CzyIstnieje(Int32? okresO, String syOperacji)
        {
            // The row exists when count(*) is above zero; the parameters are passed the same way
            // as in GetObject.
            return baza.PolDajInt
            (" select count(*) " +
             " from XParDok where OkresO=@0 AND SyOperacji=@1 ", okresO ?? (Object)DBNull.Value, DbType.Int16, (!okresO.HasValue)?1:2, syOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (syOperacji == null)?1:syOperacji.Length) > 0;
        }

        /// <summary>
        /// Dopisuje aktualny rekord do bazy danych
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Dopisz()
        {
            // Fifteen parameters @0 to @14 are passed, and DataCzas is set by the server's
            // GetDate(), so the dataCzas field is never written here.
            baza.PolBezW
            (" insert into XParDok(OkresO, SyOperacji, LpPrezentacji, NaOperacji, Przych, Rozch, Specj, EM, WY, BH, AM, " +
             "            Opis, Aktywny, Status, Oper, DataCzas) " +
             " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate()) ",
             okresO ?? (Object)DBNull.Value, DbType.Int16, (!okresO.HasValue)?1:2, syOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (syOperacji == null)?1:syOperacji.Length, 
             lpPrezentacji ?? (Object)DBNull.Value, DbType.Int16, (!lpPrezentacji.HasValue)?1:2, naOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (naOperacji == null)?1:naOperacji.Length, 
             przych ?? (Object)DBNull.Value, DbType.Boolean, (!przych.HasValue)?1:1, IsExpense ?? (Object)DBNull.Value, DbType.Boolean, (!IsExpense.HasValue)?1:1, 
             IsSpecial ?? (Object)DBNull.Value, DbType.Boolean, (!IsSpecial.HasValue)?1:1, IsMelvonia ?? (Object)DBNull.Value, DbType.Boolean, (!IsMelvonia.HasValue)?1:1, 
             IsListed ?? (Object)DBNull.Value, DbType.Boolean, (!IsListed.HasValue)?1:1, IsAccounted ?? (Object)DBNull.Value, DbType.Boolean, (!IsAccounted.HasValue)?1:1, 
             IsAmortized ?? (Object)DBNull.Value, DbType.Boolean, (!IsAmortized.HasValue)?1:1, opis ?? (Object)DBNull.Value, DbType.AnsiString, (opis == null)?1:opis.Length, 
             IsActive ?? (Object)DBNull.Value, DbType.Boolean, (!IsActive.HasValue)?1:1, status ?? (Object)DBNull.Value, DbType.AnsiString, (status == null)?1:status.Length, 
             upr.Login, DbType.AnsiString, upr.Login.Length
            );
            // Reached only when PolBezW returns without throwing, so any failure arrives as an
            // exception rather than as false.
            return true;
        }

        /// <summary>
        /// Modyfikuje rekord w bazie danych
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Update()
        {
            // The where clause is built from the same okresO and syOperacji fields as the set
            // clause, so it touches the row whose key equals the object's present key.
            baza.PolBezW
            (" update XParDok set OkresO=@0, SyOperacji=@1, LpPrezentacji=@2, NaOperacji=@3, Przych=@4, Rozch=@5, " +
             " Specj=@6, EM=@7, WY=@8, BH=@9, AM=@10, Opis=@11, Aktywny=@12, Status=@13, Oper=@14, DataCzas=GetDate() where " +
             " OkresO=@15 and SyOperacji=@16 ", 
             okresO ?? (Object)DBNull.Value, DbType.Int16, (!okresO.HasValue)?1:2, syOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (syOperacji == null)?1:syOperacji.Length, 
             lpPrezentacji ?? (Object)DBNull.Value, DbType.Int16, (!lpPrezentacji.HasValue)?1:2, naOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (naOperacji == null)?1:naOperacji.Length, 
             przych ?? (Object)DBNull.Value, DbType.Boolean, (!przych.HasValue)?1:1, IsExpense ?? (Object)DBNull.Value, DbType.Boolean, (!IsExpense.HasValue)?1:1, 
             IsSpecial ?? (Object)DBNull.Value, DbType.Boolean, (!IsSpecial.HasValue)?1:1, IsMelvonia ?? (Object)DBNull.Value, DbType.Boolean, (!IsMelvonia.HasValue)?1:1, 
             IsListed ?? (Object)DBNull.Value, DbType.Boolean, (!IsListed.HasValue)?1:1, IsAccounted ?? (Object)DBNull.Value, DbType.Boolean, (!IsAccounted.HasValue)?1:1, 
             IsAmortized ?? (Object)DBNull.Value, DbType.Boolean, (!IsAmortized.HasValue)?1:1, opis ?? (Object)DBNull.Value, DbType.AnsiString, (opis == null)?1:opis.Length, 
             IsActive ?? (Object)DBNull.Value, DbType.Boolean, (!IsActive.HasValue)?1:1, status ?? (Object)DBNull.Value, DbType.AnsiString, (status == null)?1:status.Length, 
             upr.Login, DbType.AnsiString, upr.Login.Length, 
             okresO ?? (Object)DBNull.Value, DbType.Int16, (!okresO.HasValue)?1:2, syOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (syOperacji == null)?1:syOperacji.Length
            );
            // Like Dopisz, the result is always true; errors come out of PolBezW as exceptions.
            return true;
        }

        /// <summary>
        /// Usuwa rekord w bazie danych
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // czytr decides whether this method commits or rolls back and closes the connection;
            // when it is false, both the transaction and the connection stay as they were for
            // whoever holds them.
            bool czytr = baza.OtworzTransakcje();
            // Stamps the in-memory object with the current login and local time; the database row
            // gets the login and the server time from Update.
            oper = upr.Login ;
            dataCzas = System.DateTime.Now;
            try
            {
                // Update runs first inside the same transaction, so the row carries the deleting
                // user's login and the time just before it is removed; a rollback undoes both
                // steps together.
                Update();
                baza.PolBezW
                (" delete from XParDok where OkresO=@0 and SyOperacji=@1 ", 
                 okresO ?? (Object)DBNull.Value, DbType.Int16, (!okresO.HasValue)?1:2, syOperacji ?? (Object)DBNull.Value, DbType.AnsiString, (syOperacji == null)?1:syOperacji.Length
                );
                if (czytr)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czytr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing keeps the original exception for the caller after the transaction has
                // been rolled back.
                throw;
            }
            return true;
        }

       /// <summary>
        /// Daje obiekt DocumentParameter z DataRow
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>DocumentParameter</returns>
        public static DocumentParameter DataRow2XParDok(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so one bad value leaves only that field null
                // while the rest are still filled.
                DocumentParameter x = new DocumentParameter();
                // A DBNull value turns into "" through ToString, which Int32.Parse rejects, so a
                // NULL period becomes a null field; a string column holding NULL instead becomes
                // "".
                try {x.okresO = Int32.Parse(dr["OkresO"].ToString());} catch {}
                try {x.syOperacji = dr["SyOperacji"].ToString();} catch {}
                try {x.lpPrezentacji = Int32.Parse(dr["LpPrezentacji"].ToString());} catch {}
                try {x.naOperacji = dr["NaOperacji"].ToString();} catch {}
                // Boolean.Parse accepts the "True" or "False" text that a bit column gives through
                // ToString; anything else leaves the flag null.
                try {x.przych = Boolean.Parse(dr["Przych"].ToString());} catch {}
                try {x.IsExpense = Boolean.Parse(dr["Rozch"].ToString());} catch {}
                try {x.IsSpecial = Boolean.Parse(dr["Specj"].ToString());} catch {}
                try {x.IsMelvonia = Boolean.Parse(dr["EM"].ToString());} catch {}
                try {x.IsListed = Boolean.Parse(dr["WY"].ToString());} catch {}
                try {x.IsAccounted = Boolean.Parse(dr["BH"].ToString());} catch {}
                try {x.IsAmortized = Boolean.Parse(dr["AM"].ToString());} catch {}
                try {x.opis = dr["Opis"].ToString();} catch {}
                try {x.IsActive = Boolean.Parse(dr["Aktywny"].ToString());} catch {}
                try {x.status = dr["Status"].ToString();} catch {}
                try {x.oper = dr["Oper"].ToString();} catch {}
                // Parses with the current culture's date format, since the value went through
                // ToString first.
                try {x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());} catch {}
                return x;
            }
            catch
            {
                // Returned only when something outside the column reads throws, for example when
                // dr itself is null.
                return null;
            }
        }

        /// <summary>
        /// Szuka indeksu obiektu w DataTable
        /// </summary>
        /// <param name="x">DocumentParameter</param>
        /// <param name="dt">DataTable</param>
        /// <returns>Indeks obiektu - jeżeli nie znajdzie zwraca -1</returns>
        public static Int32 FindPositionInTable(DocumentParameter x, DataTable dt)
        {
            // A null object is reported as not found rather than raising an error.
            if (x == null) return -1;
            int i = 0;
            // Linear scan over string forms: a period of 5 matches a row whose OkresO prints as
            // "5", and a null period matches a NULL cell because both print as "".
            while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || 
               dt.Rows[i]["SyOperacji"].ToString() != x.syOperacji.ToString())) i++;
            // i stops at the first match, so with duplicate keys the lowest index is returned.
            if (i != dt.Rows.Count) return i;
            return -1;
        }

        /// <summary>
        /// Szuka obiektu w DataTable
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny</param>
        /// <param name="wartKolumny">Wartość kolumny</param>
        /// <param name="dt">DataTable</param>
        /// <returns>DocumentParameter</returns>
        public static DocumentParameter FindByColumn(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            // An unknown column name or a null table throws inside the try and ends as null.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                // Only the first matching row is converted.
                return DataRow2XParDok(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Daje rekord określony poprzez klucze (fasada dla IKlasyDziedzinowej, pobiera rok dla którego jest przełączony
        /// serwer bazy danych, umożliwia zastąpienie wyszukiwarki IWYBINST)
        /// </summary>
        /// <returns>IKlasaDziedzinowa</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            // The period always comes from CntrlXOkresy.okresFirmy.okresO, so callers pass the
            // symbol alone.
            return GetObject(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        /// <summary>
        /// Sprawdza czy dany klucz istnieje (fasada dla IKlasyDziedzinowej, pobiera rok dla którego jest przełączony
        /// serwer bazy danych, umożliwia zastąpienie wyszukiwarki IWYBINST)
        /// </summary>
        /// <returns>bool</returns>
        public bool I_SprawdzPoprawnosc(String klucz)
        {
            // Same period source as I_PobierzObiekt, so a symbol counts as valid only for the
            // current period.
            return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
        }

        /// <summary>
        /// Pobiera opis dla klucza (fasada dla IKlasyDziedzinowej, potrzebne dla wyszukiwarki IWYBINST)
        /// </summary>
        /// <param name="klucz">Klucz prymarny</param>
        /// <returns>Opis</returns>
        public String I_PobierzOpis(String klucz)
        {
            // GetObject yields null for a missing key, so this should be called only with a key
            // known to exist.
            return GetObject(CntrlXOkresy.okresFirmy.okresO, klucz).naOperacji;
        }

        /// <summary>
        /// Pobiera klucz obiektu
        /// </summary>
        /// <returns>Kod</returns>
        public string I_DajKlucz() { return GetKey(); }
        /// <summary>
        /// The key holds only the symbol; the period is supplied separately by the I_ methods.
        /// </summary>
        public String GetKey()
        {
            return syOperacji;
        }

        /// <summary>
        /// Pobiera wszystkie rekordy z tabeli w bazie danych dla okresu @okresO
        /// </summary>
        /// <returns>Dataset</returns>
        public static DataSet DajWszystkoOkresO(Int32 okresO, DataSet ds)
        {
             // Here the period goes as Int32 with size 4, while the other queries send it as Int16
             // with size 2.
             baza.PolDajDS_DA
                (" select okresO, syOperacji, lpPrezentacji, naOperacji, przych, rozch, specj, eM, wY, bH, aM, opis, " +
                 " aktywny, status, oper, dataCzas " +
                 " from XParDok Where OkresO=@0", "XParDok", ds, okresO, DbType.Int32, 4);
            ds.Tables["XParDok"].PrimaryKey = new DataColumn[] { ds.Tables["XParDok"].Columns["OkresO"], ds.Tables["XParDok"].Columns["SyOperacji"] };
            return ds;
        }

        /// <summary>
        /// Returns only rows of the given period whose eM and aktywny are both 1, in lpPrezentacji
        /// order.
        /// </summary>
        public static DataSet DajWszystkoDlaMELVONIAOkresO(DataSet ds, int okresO)
        {
             baza.PolDajDS_DA
                (" select okresO, syOperacji, lpPrezentacji, naOperacji, przych, rozch, specj, eM, wY, bH, aM, opis, " +
                 " aktywny, status, oper, dataCzas " +
                 " from XParDok where okresO=@0 and eM=1 and aktywny=1 order by lpPrezentacji", "XParDok", ds,
                 okresO, DbType.Int16, 2);
            // Same two-column key as in GetAll, so Rows.Find works on the filtered table as well.
            ds.Tables["XParDok"].PrimaryKey = new DataColumn[] { ds.Tables["XParDok"].Columns["OkresO"], ds.Tables["XParDok"].Columns["SyOperacji"] };
            return ds;
        }

    }
  // ******************* CntrlXParGlob *******************
    [DbVersion(1, 18)]
    [InfraExecutable("Infra", "Parametry aplikacji INFRA")]
    public class CntrlXParGlob
    {
      /// <summary>
      /// permissions - przekazane uprawnienia
      /// </summary>
      protected Uprawnienia permissions;
      /// <summary>upr - uprawnienia, pod tą nazwą w kontrolerach parametrów modułów (KP)</summary>
      protected Uprawnienia upr;
      /// <summary>
      /// An empty group means all groups: GetData then loads every parameter instead of one group.
      /// </summary>
      protected string syGrupy = "";

      /// <summary>
      /// Konstruktor
      /// </summary>
      public CntrlXParGlob(Uprawnienia upr, string syGrupy)
      {
        // Only permissions is assigned; the protected upr field stays null unless a subclass sets
        // it.
        this.permissions = upr;
        this.syGrupy = syGrupy;
      }

      /// <summary>
      /// Pokazuje okno edycji
      /// </summary>
      [InfraExecutable("Infra", "Parametry aplikacji INFRA")]
      [InfraPerm("XX", "PAR", "WYKAZ")]
      public virtual void PokazSlownik()
      {
        // Opens the window modally with no parent and with the permission check on.
        PokazSlownik(true, null);
      }

        /// <summary>
        /// Prezentacja parametrów VAT.
        /// </summary>
        [InfraExecutable("Infra", "Parametry VAT")]
        [InfraPerm("XX", "PAR", "WYKAZ")]
        public void PokazSlownik500VAT()
        {
            // A new controller limited to group "500VAT" opens the window on only those
            // parameters.
            CntrlXParGlob cntrl = new CntrlXParGlob(permissions, "500VAT");
            cntrl.PokazSlownik();
        }

        /// <summary>
        /// Prezentacja parametrów infradok.
        /// </summary>
        [InfraExecutable("Infra", "Parametry InfraDok")]
        public void PokazSlownik600IDK()
        {
            CntrlXParGlob cntrl = new CntrlXParGlob(permissions, "600IDK");
            // Passes ignorePerm as true, so this group's window opens without the XX/PAR/WYKAZ
            // check.
            cntrl.PokazSlownik(true, null, true);
        }

      /// <summary>
      /// Pokazuje okno edycji
      /// </summary>
      public virtual void PokazSlownik(bool modal, IWin32Window oknoRodzica, bool ignorePerm = false)
      {
        // Both conditions must hold to refuse: the user lacks the right and ignorePerm is false.
        if ((!permissions.CzyUprawniony("XX", "PAR", "WYKAZ"))&&(!ignorePerm))
        {
          OknaDialogowe.BrakUprawnieniaDoFunkcji();
          return;
        }
        // Builds the diagnostic parameter with period -1 in group "000Diag"; it is inserted each
        // time the window opens.
        XParGlob xpg = new XParGlob(-1, "000Diag", 'L', "Diagnostyczne okna dialogowe", "000Diag", "Diagnostyka", "false", "", "", true,
          "Instalacja", DateTime.Now);
        // Any exception from the insert is ignored, so a failed insert does not stop the window
        // from opening.
        try { xpg.Dopisz(); } catch { }
        // The form receives this controller, so the group chosen in the constructor decides what
        // it loads and saves.
        FrmXParGlob frm = new FrmXParGlob(permissions, this);
        // ShowDialog blocks until the window closes; Show returns at once and leaves the window
        // open.
        if (modal) frm.ShowDialog(oknoRodzica); else frm.Show(oknoRodzica);

      }

      /// <summary>
      /// A handle built here has an empty group, so it works on parameters of every group.
      /// </summary>
      public static CntrlXParGlob GetHandle(Uprawnienia upr) { return new CntrlXParGlob(upr, ""); }

      /// <summary>Uchwyt, po który sięga Infra.exe (MethodInvoker) przed wywołaniem funkcji menu.</summary>
      public static CntrlXParGlob DajUchwyt(Uprawnienia upr) { return GetHandle(upr); }

      public virtual void GetData(DSXParGlob ds)
      {
          // Clearing first stops repeated calls from stacking the same rows in the table.
          ds.XParGlob.Clear();
          if (syGrupy == "")
            XParGlob.DajWszystko(ds);
          else
            XParGlob.DajWszystkoSyGrupy(ds, syGrupy);
      }

      [InfraExecutable("Infra", "Instaluj parametry testowe")]
      public void Install()
      {
        // Adds the VAT display-format parameter for the current firm period in group "500VAT",
        // with "C" as its starting value.
        XParGlob xpg = new XParGlob(CntrlXOkresy.okresFirmy.okresO, "50Jak%Vat", 'C', "Format wyświetlania stawki VAT", "500VAT", "VAT", "C",
                                    "Wybór formatu wyświetlania i drukowania stawki VAT\r\n" +
                                    "C - jako wartość całkowita\r\n" +
                                    "D - jako wartość dziesiętna z jednym znakiem po przecinku",
                                    "", true, "Instalacja", DateTime.Now);
        // Each insert has its own try, so a failure on the first still lets the second run.
        try { xpg.Dopisz(); } catch { }
        // Adds a connection-string parameter for group "600IDK" in the same period.
        xpg = new XParGlob(CntrlXOkresy.okresFirmy.okresO, "10ConStr", 'C', "Baza danych systemu InfraDok", "600IDK", "InfraDOK",
                            "Provider=SQLOLEDB.1;Password=<password>;Persist Security Info=True;User ID=sa;Initial Catalog=INFRADOK;Data Source=dbserver.example",
                           "Łańcuch połączeniowy dla systemu InfraDOK do bazy danych", "", true, "Instalacja", DateTime.Now);
        try { xpg.Dopisz(); } catch { }

      }

      public virtual void Zapis(DSXParGlob ds)
      {
          // Rows are saved one at a time in table order; an error stops the loop, while rows saved
          // earlier stay saved.
          foreach (DSXParGlob.XParGlobRow wr in ds.XParGlob.Rows)
          {
              try
              {
                  int id;
                  // A file is uploaded only for type "O" when TekstParam is not a number and names
                  // an existing file; after a save it holds a file id, so a later save does not
                  // upload it again.
                  if ((wr.Typ == "O") && (!int.TryParse(wr.TekstParam, out id)) && System.IO.File.Exists(wr.TekstParam))
                  {
                      // Any earlier file whose id is kept in TabelaListaWartosci is deleted after
                      // the new file is added. TabelaListaWartosci is then cleared.
                      CntrlXPliki cntrlX = new CntrlXPliki(permissions);
                      // Dodaj nowy plik
                      XPliki plik = cntrlX.DodajPlik(wr.TekstParam, wr.NaParam);
                      // Usuń stary plik
                      if (!wr.IsTabelaListaWartosciNull() && int.TryParse(wr.TabelaListaWartosci, out id))
                          cntrlX.UsunPlik(id);
                      // Replaces the path with the new file's id, e.g. "17", which is the value
                      // the row then stores.
                      wr.TekstParam = plik.idPliku.Value.ToString();
                      // Emptying this keeps the old id from being deleted again on the next save.
                      wr.TabelaListaWartosci = "";
                  }

                  // A false result from Modyfikuj is turned into an exception so it reaches the
                  // same error path as a thrown one.
                  if (!XParGlob.DataRow2XParGlob(wr).Modyfikuj())
                      throw new Exception();
              }
              catch
              {
                  OknaDialogowe.ErrorSzablon("Zapisywanie nie powiodło się.", "Błąd!");
                  // Returning here leaves every later row unsaved and shows one error dialog for
                  // the whole save.
                  return;
              }
          }
      }
    }
}
