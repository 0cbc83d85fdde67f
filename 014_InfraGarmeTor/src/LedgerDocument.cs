/*
 * Maps rows of the XSDok table, keyed by period, document symbol and module symbol, to
 * LedgerDocument objects and back, using a shared static DostepBd connection and a static
 * Uprawnienia holder. SetBaza and SetUprawnienia must run before any other member, because every
 * query goes through baza and every write stamps upr.Login. Reads return single objects via
 * DataRow2XSDok or fill DataSets with a three-column primary key. Writes send each value as a
 * (value, DbType, size) triple, replacing null with DBNull. The IKlasaDziedzinowa methods resolve
 * newline-separated keys against the current company period.
 */
using System;
using System.Text;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Static configuration shared by every instance and every static method; LedgerDocument itself
    /// keeps no connection.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class LedgerDocument : IKlasaDziedzinowa
    {
        /// <summary>
        /// Nullable fields mirror nullable columns of XSDok; okresO, DocumentSymbol and
        /// symbolModulu together form the row key used by every lookup, update and delete.
        /// </summary>
        public Int32? okresO;
        public string DocumentSymbol;
        public string symbolModulu;
        public string NumberingGroupSymbol;
        public string syOperacji;
        public string DocumentName;
        /// <summary>
        /// Single-character codes; the listing queries read '+' and '-' here, and a space counts as
        /// unset.
        /// </summary>
        public Char? przychFun;
        public Char? ExpenseFunction;
        public bool? IsSpecial;
        public string auto;
        public string partSyDok;
        public bool? zlec;
        public string opis;
        public bool? IsActive;
        public string status;
        /// <summary>
        /// Operator login and timestamp; the insert and update statements overwrite them in the
        /// database with upr.Login and the server's GetDate(), whatever these fields hold.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        //--------------------------------------------------------------------------
        private static DostepBd baza = null;
        /// <summary>
        /// Must be called before any data access, otherwise every method dereferences a null baza.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        private static Uprawnienia upr;
        /// <summary>
        /// Supplies the login written to Oper on insert, update and delete; upr.Login must be
        /// non-null because its Length is read as the parameter size.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        //--------------------------------------------------------------------------

        public LedgerDocument(Int32? okresO, string syDok, string symbolModulu, string syGrNr, string syOperacji,
                     string naDok, Char? przychFun, Char? rozchFun, bool? specj, string auto, string partSyDok,
                     bool? zlec, string opis, bool? aktywny, string status, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.DocumentSymbol = syDok;
            this.symbolModulu = symbolModulu;
            this.NumberingGroupSymbol = syGrNr;
            this.syOperacji = syOperacji;
            this.DocumentName = naDok;
            this.przychFun = przychFun;
            this.ExpenseFunction = rozchFun;
            this.IsSpecial = specj;
            this.auto = auto;
            this.partSyDok = partSyDok;
            this.zlec = zlec;
            this.opis = opis;
            this.IsActive = aktywny;
            this.status = status;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // konstruktor domyślny
        public LedgerDocument()
        {
        }

        /// <summary>
        /// Loads the whole table into ds under the table name "XSDok" and sets the composite
        /// primary key so callers can use Rows.Find on (OkresO, SyDok, SymbolModulu).
        /// </summary>
        public static DataSet LoadAll(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syDok, symbolModulu, syGrNr, syOperacji, naDok, przychFun, rozchFun, specj, auto, partSyDok, zlec, opis, aktywny, status, oper, dataCzas from XSDok",
                             "XSDok", ds);
            // The select uses lowercase names such as okresO while the key uses OkresO;
            // DataColumnCollection's indexer falls back to a case-insensitive match, so both refer
            // to the same column.
            ds.Tables["XSDok"].PrimaryKey = new DataColumn[] { ds.Tables["XSDok"].Columns["OkresO"], ds.Tables["XSDok"].Columns["SyDok"], ds.Tables["XSDok"].Columns["SymbolModulu"] };
            return ds;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when no row matches.
        /// </summary>
        public static LedgerDocument GetByKey(Int32? okresO, string syDok, string symbolModulu)
        {
            DostepBd d = baza;
            // Each parameter is a triple: value (DBNull when null), DbType, and size; the period
            // goes as Int16 with size 2, strings use their own length, and null values use size 1.
            System.Data.DataTable zapytanie = d.PolDajDT_DA("select okresO, syDok, symbolModulu, syGrNr, syOperacji, naDok, przychFun, rozchFun, specj, auto, partSyDok, zlec, opis, aktywny, status, oper, dataCzas from XSDok where OkresO=@0 AND SyDok=@1 AND SymbolModulu=@2",
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 syDok != null ? (object)syDok : System.DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length);
            LedgerDocument x = null;
            if (zapytanie.Rows.Count > 0)
            {
                x = DataRow2XSDok(zapytanie.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Counts matching rows instead of loading them; any count above zero means the key exists.
        /// </summary>
        public static bool CzyIstnieje(Int32? okresO, string syDok, string symbolModulu)
        {
            DostepBd d = baza;
            int i = d.PolDajInt("select count(*) from XSDok where OkresO=@0 AND SyDok=@1 AND SymbolModulu=@2",
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 syDok != null ? (object)syDok : System.DBNull.Value, DbType.AnsiString, syDok == null ? 1 : syDok.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length);
            return i > 0;
        }

        /// <summary>
        /// Inserts this object as a new row; returns true whenever PolBezW returns without
        /// throwing.
        /// </summary>
        public bool Dopisz()
        {
            DostepBd b = baza;
            // Sixteen parameters for seventeen columns: Oper takes upr.Login as @15 and DataCzas
            // takes the server time directly, so this.oper and this.dataCzas are not written.
            b.PolBezW("insert into XSDok(OkresO, SyDok, SymbolModulu, SyGrNr, SyOperacji, NaDok, PrzychFun, RozchFun, Specj, Auto, PartSyDok, Zlec, Opis, Aktywny, Status, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())",
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 DocumentSymbol != null ? (object)DocumentSymbol : System.DBNull.Value, DbType.AnsiString, DocumentSymbol == null ? 1 : DocumentSymbol.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
                 NumberingGroupSymbol != null ? (object)NumberingGroupSymbol : System.DBNull.Value, DbType.AnsiString, NumberingGroupSymbol == null ? 1 : NumberingGroupSymbol.Length,
                 syOperacji != null ? (object)syOperacji : System.DBNull.Value, DbType.AnsiString, syOperacji == null ? 1 : syOperacji.Length,
                 DocumentName != null ? (object)DocumentName : System.DBNull.Value, DbType.AnsiString, DocumentName == null ? 1 : DocumentName.Length,
                 przychFun.HasValue ? (object)przychFun : System.DBNull.Value, DbType.StringFixedLength, przychFun.HasValue ? 1 : 1,
                 ExpenseFunction.HasValue ? (object)ExpenseFunction : System.DBNull.Value, DbType.StringFixedLength, ExpenseFunction.HasValue ? 1 : 1,
                 IsSpecial.HasValue ? (object)IsSpecial : System.DBNull.Value, DbType.Boolean, IsSpecial.HasValue ? 1 : 1,
                 auto != null ? (object)auto : System.DBNull.Value, DbType.AnsiString, auto == null ? 1 : auto.Length,
                 partSyDok != null ? (object)partSyDok : System.DBNull.Value, DbType.AnsiString, partSyDok == null ? 1 : partSyDok.Length,
                 zlec.HasValue ? (object)zlec : System.DBNull.Value, DbType.Boolean, zlec.HasValue ? 1 : 1,
                 opis != null ? (object)opis : System.DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                 IsActive.HasValue ? (object)IsActive : System.DBNull.Value, DbType.Boolean, IsActive.HasValue ? 1 : 1,
                 status != null ? (object)status : System.DBNull.Value, DbType.AnsiString, status == null ? 1 : status.Length,
                 upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row matched by the object's current key; returns true
        /// whenever PolBezW returns without throwing.
        /// </summary>
        public bool Update()
        {
            DostepBd d = baza;
            // The SET and WHERE key parameters come from the same fields, so the key columns are
            // written back unchanged; changing a key field on the object makes the update target
            // the row with the new key.
            d.PolBezW("update XSDok set OkresO=@0, SyDok=@1, SymbolModulu=@2, SyGrNr=@3, SyOperacji=@4, NaDok=@5, PrzychFun=@6, RozchFun=@7, Specj=@8, Auto=@9, PartSyDok=@10, Zlec=@11, Opis=@12, Aktywny=@13, Status=@14, Oper=@15, DataCzas=GetDate() where OkresO=@16 and SyDok=@17 and SymbolModulu=@18",
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 DocumentSymbol != null ? (object)DocumentSymbol : System.DBNull.Value, DbType.AnsiString, DocumentSymbol == null ? 1 : DocumentSymbol.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length,
                 NumberingGroupSymbol != null ? (object)NumberingGroupSymbol : System.DBNull.Value, DbType.AnsiString, NumberingGroupSymbol == null ? 1 : NumberingGroupSymbol.Length,
                 syOperacji != null ? (object)syOperacji : System.DBNull.Value, DbType.AnsiString, syOperacji == null ? 1 : syOperacji.Length,
                 DocumentName != null ? (object)DocumentName : System.DBNull.Value, DbType.AnsiString, DocumentName == null ? 1 : DocumentName.Length,
                 przychFun.HasValue ? (object)przychFun : System.DBNull.Value, DbType.StringFixedLength, przychFun.HasValue ? 1 : 1,
                 ExpenseFunction.HasValue ? (object)ExpenseFunction : System.DBNull.Value, DbType.StringFixedLength, ExpenseFunction.HasValue ? 1 : 1,
                 IsSpecial.HasValue ? (object)IsSpecial : System.DBNull.Value, DbType.Boolean, IsSpecial.HasValue ? 1 : 1,
                 auto != null ? (object)auto : System.DBNull.Value, DbType.AnsiString, auto == null ? 1 : auto.Length,
                 partSyDok != null ? (object)partSyDok : System.DBNull.Value, DbType.AnsiString, partSyDok == null ? 1 : partSyDok.Length,
                 zlec.HasValue ? (object)zlec : System.DBNull.Value, DbType.Boolean, zlec.HasValue ? 1 : 1,
                 opis != null ? (object)opis : System.DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                 IsActive.HasValue ? (object)IsActive : System.DBNull.Value, DbType.Boolean, IsActive.HasValue ? 1 : 1,
                 status != null ? (object)status : System.DBNull.Value, DbType.AnsiString, status == null ? 1 : status.Length,
                 upr.Login, DbType.AnsiString, upr.Login.Length,
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 DocumentSymbol != null ? (object)DocumentSymbol : System.DBNull.Value, DbType.AnsiString, DocumentSymbol == null ? 1 : DocumentSymbol.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length);
            return true;
        }

        /// <summary>
        /// Deletes this row inside a transaction after first running Update, so the row is stamped
        /// with the current login and server time just before removal.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag decides ownership: only when this call reports an open transaction
            // does it commit or roll back and close, leaving an enclosing caller's transaction to
            // that caller.
            bool otwartaTransakcja = baza.OtworzTransakcje();
            // Updates the in-memory object only; the stored row gets upr.Login and GetDate()
            // through Update.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                Update();
                DostepBd d = baza;
                d.PolBezW("delete from XSDok where OkresO=@0 and SyDok=@1 and SymbolModulu=@2 ",
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 DocumentSymbol != null ? (object)DocumentSymbol : System.DBNull.Value, DbType.AnsiString, DocumentSymbol == null ? 1 : DocumentSymbol.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length);
                if (otwartaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (otwartaTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row field by field; each field has its own try so a missing
        /// column or unparsable value leaves only that field null.
        /// </summary>
        public static LedgerDocument DataRow2XSDok(DataRow dr)
        {
            try
            {
                LedgerDocument x = new LedgerDocument();
                // A DBNull value turns into an empty string, Int32.Parse("") throws, and okresO
                // stays null; string fields instead receive "" rather than null.
                try { x.okresO = Int32.Parse(dr["OkresO"].ToString()); } catch { }
                try { x.DocumentSymbol = dr["SyDok"].ToString(); } catch { }
                try { x.symbolModulu = dr["SymbolModulu"].ToString(); } catch { }
                try { x.NumberingGroupSymbol = dr["SyGrNr"].ToString(); } catch { }
                try { x.syOperacji = dr["SyOperacji"].ToString(); } catch { }
                try { x.DocumentName = dr["NaDok"].ToString(); } catch { }
                // Takes the first character of the text; an empty or DBNull value throws on index
                // 0 and leaves the field null.
                try { x.przychFun = dr["PrzychFun"].ToString()[0]; } catch { }
                try { x.ExpenseFunction = dr["RozchFun"].ToString()[0]; } catch { }
                // Boolean.Parse accepts the "True"/"False" text that a boolean column gives from
                // ToString; DBNull gives "" and leaves the field null.
                try { x.IsSpecial = Boolean.Parse(dr["Specj"].ToString()); } catch { }
                try { x.auto = dr["Auto"].ToString(); } catch { }
                try { x.partSyDok = dr["PartSyDok"].ToString(); } catch { }
                try { x.zlec = Boolean.Parse(dr["Zlec"].ToString()); } catch { }
                try { x.opis = dr["Opis"].ToString(); } catch { }
                try { x.IsActive = Boolean.Parse(dr["Aktywny"].ToString()); } catch { }
                try { x.status = dr["Status"].ToString(); } catch { }
                try { x.oper = dr["Oper"].ToString(); } catch { }
                // Parsed with the current culture's date format, which is the same format
                // DataRow's ToString produced.
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                 
                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search for the row with the same key as x, comparing text forms; returns its
        /// index, or -1 for a null x or no match.
        /// </summary>
        public static int FindIndexInTable(LedgerDocument x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // A null okresO gives "" from ToString, as does DBNull, so a null key part matches
                // a null cell; e.g. okresO 5, "FV", null module matches a row with 5, "FV" and a
                // NULL SymbolModulu.
                while (i < dt.Rows.Count &&
                       ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() ||
                        (dt.Rows[i]["SyDok"].ToString() != (x.DocumentSymbol ?? "") ||
                        dt.Rows[i]["SymbolModulu"].ToString() != (x.symbolModulu ?? "")))))
                    i++;
                if (i == dt.Rows.Count)
                    return -1;
                return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, as an object, or null when
        /// no row matches; an unknown column name throws inside the try and also yields null.
        /// </summary>
        public static LedgerDocument FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count &&
                    (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XSDok(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        //------------- implementacja IKlasaDziedzinowa ----------------------

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string[] s = klucz.Split('\n');
            if (s.Length == 2)
            {
                string sds_syDok = s[0];
                string sds_symbolModulu = s[1];
                return LedgerDocument.GetByKey(CntrlXOkresy.okresFirmy.okresO, sds_syDok, sds_symbolModulu);
            }
            return null;
        }

        /// <summary>
        /// Same key format as I_PobierzObiekt; true only when a row exists in the current company
        /// period.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] s = klucz.Split('\n');
            if (s.Length == 2)
            {
                string sds_syDok = s[0];
                string sds_symbolModulu = s[1];
                return LedgerDocument.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, sds_syDok, sds_symbolModulu);
            }
            return false;
        }

        /// <summary>
        /// Returns the document name for the key, or "" when the key is malformed or no row
        /// matches.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            string[] s = klucz.Split('\n');
            if (s.Length == 2)
            {
                string sds_syDok = s[0];
                string sds_symbolModulu = s[1];
                LedgerDocument x = LedgerDocument.GetByKey(CntrlXOkresy.okresFirmy.okresO, sds_syDok, sds_symbolModulu);
                string zwrot = "";
                if (x != null)
                {
                    zwrot = x.DocumentName;
                }
                return zwrot;
            }
            return "";
        }

        public string I_DajKlucz() { return GetKey(); }
        /// <summary>
        /// Returns only the document symbol, without the module symbol or period that the I_ lookup
        /// methods need.
        /// </summary>
        public string GetKey()
        {
            return this.DocumentSymbol;
        }

        /// <summary>
        /// Tells whether any document in the period uses the numbering group; syGrNr must be
        /// non-null because its Length is read.
        /// </summary>
        public static bool CzyGrupaNumeracjiWystepuje(Int32 okresO, string syGrNr)
        {
            int t = baza.PolDajInt("select count(*) from XSDok where okresO=@0 and syGrNr=@1", okresO, DbType.Int16, 2, syGrNr, DbType.AnsiString, syGrNr.Length);
            return t > 0;
        }

        /// <summary>
        /// Fills ds with all documents of one period, plus two computed columns and the operation
        /// name, keyed like LoadAll.
        /// </summary>
        public static DataSet DajWszystkoOpisOkresO(System.Data.DataSet ds, Int32 okresO)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select D.okresO, D.syDok, D.symbolModulu, D.syGrNr, D.syOperacji, D.naDok, D.przychFun, D.rozchFun, D.specj, D.auto, D.partSyDok, D.zlec, D.opis, D.aktywny, D.status, D.oper, D.dataCzas, ");
            // Znak picks the first set sign: e.g. przychFun ' ' and rozchFun '-' give '-'; with
            // both blank, specj 0 gives '?', otherwise 'S'; a NULL sign fails the <> test and
            // falls through.
            sb.Append("CASE");
            sb.Append(" WHEN D.przychFun <> ' ' THEN D.przychFun");
            sb.Append(" WHEN D.rozchFun <> ' ' THEN D.rozchFun");
            sb.Append(" WHEN D.specj = 0 THEN '?'");
            sb.Append(" ELSE 'S'");
            sb.Append(" END as Znak, ");
            // Dzialanie turns the same precedence into a text label: the income sign is checked
            // before the expense sign, then specj = 1, and anything else gets the error label.
            sb.Append("CASE");
            sb.Append(" WHEN D.przychFun = '+' THEN 'Zwiększa przychody'");
            sb.Append(" WHEN D.przychFun = '-' THEN 'Zmniejsza przychody'");
            sb.Append(" WHEN D.rozchFun = '+' THEN 'Zwiększa rozchody'");
            sb.Append(" WHEN D.rozchFun = '-' THEN 'Zmniejsza rozchody'");
            sb.Append(" WHEN D.specj = 1 THEN 'Operacja specjalna'");
            sb.Append(" ELSE 'Błędna definicja działania'");
            sb.Append(" END as Dzialanie, ");
            sb.Append("P.NaOperacji ");
            // The left join keeps documents without a matching XParDok row in the same period;
            // their NaOperacji is NULL.
            sb.Append("FROM XSDok D LEFT OUTER JOIN XParDok P ON D.syOperacji = P.syOperacji AND D.okresO = P.okresO ");
            sb.Append("WHERE D.okresO=@0");
            baza.PolDajDS_DA(sb.ToString(), "XSDok", ds, okresO, System.Data.DbType.Int16, 2);
            ds.Tables["XSDok"].PrimaryKey = new DataColumn[] { ds.Tables["XSDok"].Columns["OkresO"], ds.Tables["XSDok"].Columns["SyDok"], ds.Tables["XSDok"].Columns["SymbolModulu"] };
            return ds;
        }

        /// <summary>
        /// Same projection as DajWszystkoOpisOkresO, limited to active documents of one module;
        /// symbolModulu must be non-null because its Length is read.
        /// </summary>
        public static DataSet DajAktywneModulOpisOkresO(System.Data.DataSet ds, Int32 okresO, string symbolModulu)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select D.okresO, D.syDok, D.symbolModulu, D.syGrNr, D.syOperacji, D.naDok, D.przychFun, D.rozchFun, D.specj, D.auto, D.partSyDok, D.zlec, D.opis, D.aktywny, D.status, D.oper, D.dataCzas, ");
            sb.Append("CASE");
            sb.Append(" WHEN D.przychFun <> ' ' THEN D.przychFun");
            sb.Append(" WHEN D.rozchFun <> ' ' THEN D.rozchFun");
            sb.Append(" WHEN D.specj = 0 THEN '?'");
            sb.Append(" ELSE 'S'");
            sb.Append(" END as Znak, ");
            sb.Append("CASE");
            sb.Append(" WHEN D.przychFun = '+' THEN 'Zwiększa przychody'");
            sb.Append(" WHEN D.przychFun = '-' THEN 'Zmniejsza przychody'");
            sb.Append(" WHEN D.rozchFun = '+' THEN 'Zwiększa rozchody'");
            sb.Append(" WHEN D.rozchFun = '-' THEN 'Zmniejsza rozchody'");
            sb.Append(" WHEN D.specj = 1 THEN 'Operacja specjalna'");
            sb.Append(" ELSE 'Błędna definicja działania'");
            sb.Append(" END as Dzialanie, ");
            sb.Append("P.NaOperacji ");
            sb.Append("from XSDok D LEFT OUTER JOIN XParDok P ON D.syOperacji = P.syOperacji AND D.okresO = P.okresO ");
            sb.Append("where D.okresO=@0 AND D.symbolModulu=@1 AND D.aktywny=1");
            baza.PolDajDS_DA(sb.ToString(), "XSDok", ds, okresO, System.Data.DbType.Int16, 2, symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length);
            ds.Tables["XSDok"].PrimaryKey = new DataColumn[] { ds.Tables["XSDok"].Columns["OkresO"], ds.Tables["XSDok"].Columns["SyDok"], ds.Tables["XSDok"].Columns["SymbolModulu"] };
            return ds;
        }

        /// <summary>
        /// Checks whether any document in the period and module names partSyDok as its partner
        /// symbol, passing nulls as DBNull as the other key lookups do.
        /// </summary>
        public static bool CzyIstniejeJakoPartnerski(Int32? okresO, string partSyDok, string symbolModulu)
        {
            DostepBd d = baza;
            int i = d.PolDajInt("select count(*) from XSDok where OkresO=@0 AND partSyDok=@1 AND SymbolModulu=@2",
                okresO.HasValue ? (object)okresO : System.DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                 partSyDok != null ? (object)partSyDok : System.DBNull.Value, DbType.AnsiString, partSyDok == null ? 1 : partSyDok.Length,
                 symbolModulu != null ? (object)symbolModulu : System.DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length);
            return i > 0;
        }
    }
}
