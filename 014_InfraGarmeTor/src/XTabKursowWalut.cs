/*
 * Reads and writes rows of the XTabKursowWalut table, whose key is period, bank code, currency
 * symbol and start date, either as XTabKursowWalut objects or as DataTables filled into a caller's
 * DataSet. Every method goes through the static database handle and permissions object, so SetBaza
 * and SetUprawnienia must run before any other call. Query methods pass their parameters to the
 * handle as value, DbType, size triples, with nulls sent as DBNull.Value of size 1. Dopisz,
 * Modyfikuj and Usun write the current object and stamp audit columns from the login and server
 * time. DataRow2XTabKursowWalut turns a fetched row back into an object.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    [DbVersion(1, 37)]
    [InitDb]
    [InitUpr]
    public class XTabKursowWalut : IKlasaDziedzinowa
    {
        /// <summary>
        /// Period; with tKursuBank, syWaluty and dataObOd it forms the four-part key that every
        /// WHERE clause and every PrimaryKey in this class uses.
        /// </summary>
        public Int32? okresO;
        public String tKursuBank;
        public String syWaluty;
        /// <summary>
        /// Start of the validity range; dataObDo is its end, and a null end is treated as
        /// open-ended by DajObiektZawierajacyDate.
        /// </summary>
        public DateTime? dataObOd;
        public DateTime? dataObDo;
        public String nrTabeli;
        public Decimal? kursKupno;
        public Decimal? kursSprzedaz;
        public Decimal? kursSredni;
        public Char? rodzajAkt;
        /// <summary>
        /// Audit fields. Dopisz ignores all four and writes the login and GetDate() instead;
        /// Modyfikuj sends operZaloz and dataCzasZaloz as they are but replaces Oper with the login
        /// and DataCzas with server time.
        /// </summary>
        public String operZaloz;
        public DateTime? dataCzasZaloz;
        public String oper;
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by every instance and static method; a null here makes every database call throw
        /// NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Supplies Login for the audit columns in Dopisz, Modyfikuj and Usun.
        /// </summary>
        static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Plain field copy with no checks; the audit values given here are not used by Dopisz.
        /// </summary>
        public XTabKursowWalut(Int32? okresO, String tKursuBank, String syWaluty, DateTime? dataObOd, DateTime? dataObDo, String nrTabeli, Decimal? kursKupno, Decimal? kursSprzedaz, Decimal? kursSredni, Char? rodzajAkt, String operZaloz, DateTime? dataCzasZaloz, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.tKursuBank = tKursuBank;
            this.syWaluty = syWaluty;
            this.dataObOd = dataObOd;
            this.dataObDo = dataObDo;
            this.nrTabeli = nrTabeli;
            this.kursKupno = kursKupno;
            this.kursSprzedaz = kursSprzedaz;
            this.kursSredni = kursSredni;
            this.rodzajAkt = rodzajAkt;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2XTabKursowWalut fills it column by column.
        /// </summary>
        public XTabKursowWalut() { ;  }

        ///////////////////////////////////////////////////////////////////////

        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table, across all periods, into the table named XTabKursowWalut in
            // ds.
            baza.PolDajDS_DA("select okresO, tKursuBank, syWaluty, dataObOd, dataObDo, nrTabeli, kursKupno, kursSprzedaz, kursSredni, rodzajAkt, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKursowWalut", "XTabKursowWalut", ds);
            // The column lookup falls back to a case-insensitive match, so "OkresO" finds the
            // selected okresO column. Setting the key lets callers use Rows.Find with the four key
            // values, and it throws if the loaded rows repeat a key.
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        ///////////////////////////////////////////////////////////////////////

        public static XTabKursowWalut DajObiekt(Int32? okresO, String tKursuBank, String syWaluty, DateTime? dataObOd)
        {
            // Null key parts go to the query as DBNull, and under standard SQL "= NULL" matches
            // nothing, so any null key part gives a null result.
            DataTable dt = baza.PolDajDT_DA("select okresO, tKursuBank, syWaluty, dataObOd, dataObDo, nrTabeli, kursKupno, kursSprzedaz, kursSredni, rodzajAkt, operZaloz, dataCzasZaloz, oper, dataCzas from XTabKursowWalut where OkresO=@0 AND TKursuBank=@1 AND SyWaluty=@2 AND DataObOd=@3", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4));
            XTabKursowWalut x = null;
            // At most one row is expected because of the four-part key; only the first row is
            // used.
            if (dt.Rows.Count > 0)
                x = DataRow2XTabKursowWalut(dt.Rows[0]);

            return x;
        }

        public static Boolean CzyIstnieje(Int32? okresO, String tKursuBank, String syWaluty, DateTime? dataObOd)
        {
            // Same key parameters as DajObiekt, but only the row count travels back.
            Int32 ile = baza.PolDajInt("select count(*) from XTabKursowWalut where OkresO=@0 AND TKursuBank=@1 AND SyWaluty=@2 AND DataObOd=@3", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4));
            return (ile > 0);
        }

        public Boolean Dopisz()
        {
            // The three rates are wrapped in DbParameterPacket with fixed arguments; RodzajAkt is
            // always sent with size 1.
            baza.PolBezW("insert into XTabKursowWalut(OkresO, TKursuBank, SyWaluty, DataObOd, DataObDo, NrTabeli, KursKupno, KursSprzedaz, KursSredni, RodzajAkt, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate(), @11, GetDate())", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4), (object)dataObDo ?? DBNull.Value, DbType.DateTime, (dataObDo == null ? 1 : 4), (object)nrTabeli ?? DBNull.Value, DbType.AnsiString, (nrTabeli == null ? 1 : nrTabeli.Length), new DbParameterPacket((object)kursKupno ?? DBNull.Value, 6, 4), DbType.Decimal, 5, new DbParameterPacket((object)kursSprzedaz ?? DBNull.Value, 6, 4), DbType.Decimal, 5, new DbParameterPacket((object)kursSredni ?? DBNull.Value, 6, 4), DbType.Decimal, 5, (object)rodzajAkt ?? DBNull.Value, DbType.StringFixedLength, (rodzajAkt == null ? 1 : 1), upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// The SET list writes the key columns with the same values the WHERE clause uses. A row's
        /// key therefore cannot be changed here: editing a key field on the object makes the update
        /// target a different row, or none.
        /// </summary>
        public Boolean Modyfikuj()
        {
            // Parameter order: @0–@9 data fields, @10–@11 creation audit values from the object,
            // @12 the login for Oper, @13–@16 the key again for the WHERE clause.
            baza.PolBezW("update XTabKursowWalut set OkresO=@0, TKursuBank=@1, SyWaluty=@2, DataObOd=@3, DataObDo=@4, NrTabeli=@5, KursKupno=@6, KursSprzedaz=@7, KursSredni=@8, RodzajAkt=@9, OperZaloz=@10, DataCzasZaloz=@11, Oper=@12, DataCzas=GetDate() where OkresO=@13 and TKursuBank=@14 and SyWaluty=@15 and DataObOd=@16", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4), (object)dataObDo ?? DBNull.Value, DbType.DateTime, (dataObDo == null ? 1 : 4), (object)nrTabeli ?? DBNull.Value, DbType.AnsiString, (nrTabeli == null ? 1 : nrTabeli.Length), new DbParameterPacket((object)kursKupno ?? DBNull.Value, 6, 4), DbType.Decimal, 5, new DbParameterPacket((object)kursSprzedaz ?? DBNull.Value, 6, 4), DbType.Decimal, 5, new DbParameterPacket((object)kursSredni ?? DBNull.Value, 6, 4), DbType.Decimal, 5, (object)rodzajAkt ?? DBNull.Value, DbType.StringFixedLength, (rodzajAkt == null ? 1 : 1), (object)operZaloz ?? DBNull.Value, DbType.AnsiString, (operZaloz == null ? 1 : operZaloz.Length), (object)dataCzasZaloz ?? DBNull.Value, DbType.DateTime, (dataCzasZaloz == null ? 1 : 4), upr.Login, DbType.AnsiString, upr.Login.Length, (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4));
            return true;
        }

        /// <summary>
        /// Deletes the row in a transaction. It is first rewritten through Modyfikuj so that Oper
        /// and DataCzas carry the deleting login and time just before the delete.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // Commit, rollback and closing happen only when this returned true.
            Boolean otw = baza.OtworzTransakcje();

            // Modyfikuj sends upr.Login and GetDate() regardless; these lines only keep the object
            // consistent with what was written.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Runs inside the same transaction as the delete, so a failed delete rolls back
                // this update too.
                Modyfikuj();
                baza.PolBezW("delete from XTabKursowWalut where OkresO=@0 and TKursuBank=@1 and SyWaluty=@2 and DataObOd=@3 ", (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4));
                if (otw)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception ex)
            {
                // After rollback the original exception is rethrown, so callers see the failure
                // rather than a false return.
                if (otw)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }


        /// <summary>
        /// Each column is read through ToString() and parsed on its own, so one bad or DBNull value
        /// leaves only that field null. Example: a DBNull DataObDo turns into "", DateTime.Parse
        /// throws, the catch swallows it and dataObDo stays null. String columns holding DBNull
        /// become "" rather than null.
        /// </summary>
        public static XTabKursowWalut DataRow2XTabKursowWalut(DataRow dr)
        {
            try
            {
                XTabKursowWalut x = new XTabKursowWalut();
                // Parsing the text form uses the current culture, so values round-trip only when
                // formatting and parsing run under the same culture.
                try { x.okresO = Int32.Parse(dr["OkresO"].ToString()); }
                catch { ;}
                try { x.tKursuBank = dr["TKursuBank"].ToString(); }
                catch { ;}
                try { x.syWaluty = dr["SyWaluty"].ToString(); }
                catch { ;}
                try { x.dataObOd = DateTime.Parse(dr["DataObOd"].ToString()); }
                catch { ;}
                try { x.dataObDo = DateTime.Parse(dr["DataObDo"].ToString()); }
                catch { ;}
                try { x.nrTabeli = dr["NrTabeli"].ToString(); }
                catch { ;}
                try { x.kursKupno = Decimal.Parse(dr["KursKupno"].ToString()); }
                catch { ;}
                try { x.kursSprzedaz = Decimal.Parse(dr["KursSprzedaz"].ToString()); }
                catch { ;}
                try { x.kursSredni = Decimal.Parse(dr["KursSredni"].ToString()); }
                catch { ;}
                // Takes the first character; an empty value throws IndexOutOfRangeException and
                // leaves rodzajAkt null.
                try { x.rodzajAkt = dr["RodzajAkt"].ToString()[0]; }
                catch { ;}
                try { x.operZaloz = dr["OperZaloz"].ToString(); }
                catch { ;}
                try { x.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); }
                catch { ;}
                try { x.oper = dr["Oper"].ToString(); }
                catch { ;}
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { ;}
                return x;
            }
            catch { return null; ;}
        }

        ///////////////////////////////////////////////////////////////////////

        public static Int32 SzukajPozWDT(XTabKursowWalut x, DataTable dt)
        {
            // Linear scan that returns the index of the first row whose four key columns match x
            // as strings, or -1.
            if (x == null) return -1;
            int i;
            // A null nullable prints as "" and DBNull prints as "", so a null key part on x
            // matches a DBNull cell. Dates are compared by their culture-formatted text.
            for (i = 0;
                    i < dt.Rows.Count
               && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString()
                || dt.Rows[i]["TKursuBank"].ToString() != Convert.ToString(x.tKursuBank)
                || dt.Rows[i]["SyWaluty"].ToString() != Convert.ToString(x.syWaluty)
                || dt.Rows[i]["DataObOd"].ToString() != x.dataObOd.ToString())
               ; i++) ;
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }

        /// <summary>
        /// Returns the first row whose named column prints exactly as wartKolumny. An unknown
        /// column name or a null table throws inside the try and gives null, just like no match.
        /// </summary>
        public static XTabKursowWalut SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count
                       && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny
                    ; i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return (DataRow2XTabKursowWalut(dt.Rows[i]));
            }
            catch{ return null; }
        }

        ////////////////////////////////////////////////////////////////////////
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }

        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        public String I_DajKlucz()
        {
            return "";
        }

        ////////////////////////////////////////////////////////////////////////

        public static Int32 CzySaKursy(string tKursuBank)
        {
            // Returns the count rather than a bool and always uses the company's current period
            // from CntrlXOkresy. A null bank code throws at tKursuBank.Length.
            return baza.PolDajInt("select count (*) from XTabKursowWalut where OkresO=@0 and TKursuBank=@1"
                , CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, tKursuBank, DbType.String, tKursuBank.Length);
        }

        /// <summary>
        /// Finds the entry whose range contains the given date, despite the parameter name. An open
        /// end is replaced by a far-future date. With one range from day 1 to day 31 and another
        /// open one from day 15, a date on day 20 matches both, and ORDER BY DataObOd DESC picks
        /// the day-15 row.
        /// </summary>
        public static XTabKursowWalut DajObiektZawierajacyDate(Int32? okresO, String tKursuBank, String syWaluty, DateTime? dataObOd)
        {
            // With a null date BETWEEN yields unknown, so no row matches and the method returns
            // null.
            String sql = "select TOP(1) * from XTabKursowWalut \r\nWHERE   OkresO = @0 \r\n    AND TKursuBank = @1 \r\n    AND SyWaluty = @2\r\n    AND @3 BETWEEN DataObOd AND COALESCE(DataObDo, CONVERT(DATETIME, '99991231', 112))\r\nORDER BY DataObOd DESC";

            DataTable dt = baza.PolDajDT_DA(sql, (object)okresO ?? DBNull.Value, DbType.Int16, (okresO == null ? 1 : 2), (object)tKursuBank ?? DBNull.Value, DbType.AnsiString, (tKursuBank == null ? 1 : tKursuBank.Length), (object)syWaluty ?? DBNull.Value, DbType.AnsiString, (syWaluty == null ? 1 : syWaluty.Length), (object)dataObOd ?? DBNull.Value, DbType.DateTime, (dataObOd == null ? 1 : 4));
            XTabKursowWalut x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XTabKursowWalut(dt.Rows[0]);

            return x;
        }

        /// <summary>
        /// Joins the currency list to add NaWaluty and JePrzelicz and keeps only currencies with
        /// Aktywny=1, so rates of inactive currencies never appear. Restricted to the current
        /// period.
        /// </summary>
        public static DataSet DajWszystkoFrmXTabKursowWalut(DataSet ds)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nw.NaWaluty,\r\nw.JePrzelicz, \r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XWykazWalut w WHERE k.SyWaluty=w.SyWaluty AND k.OkresO=@0 AND w.Aktywny=1"
                    , "XTabKursowWalut", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2);
            // Same key setup as DajWszystko; the extra joined columns are not part of it.
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        /// <summary>
        /// Same as the overload above, narrowed to one bank code; a null code throws at its Length.
        /// </summary>
        public static DataSet DajWszystkoFrmXTabKursowWalut(DataSet ds, string tKursuBank)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nw.NaWaluty,\r\nw.JePrzelicz, \r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XWykazWalut w WHERE k.SyWaluty=w.SyWaluty AND k.OkresO=@0 AND w.Aktywny=1 AND k.TKursuBank=@1"
, "XTabKursowWalut", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, tKursuBank, DbType.String, tKursuBank.Length);
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        /// <summary>
        /// Narrowed further to one currency of that bank.
        /// </summary>
        public static DataSet DajWszystkoFrmXTabKursowWalut(DataSet ds, string tKursuBank, string syWaluty)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nw.NaWaluty,\r\nw.JePrzelicz, \r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XWykazWalut w WHERE k.SyWaluty=w.SyWaluty AND k.OkresO=@0 AND w.Aktywny=1 AND k.TKursuBank=@1 AND k.SyWaluty=@2"
, "XTabKursowWalut", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, tKursuBank, DbType.String, tKursuBank.Length, syWaluty, DbType.String, syWaluty.Length);
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        /// <summary>
        /// Keeps entries starting on or after dataObOd, not only those equal to it.
        /// </summary>
        public static DataSet DajWszystkoFrmXTabKursowWalut(DataSet ds, string tKursuBank, string syWaluty, DateTime dataObOd)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nw.NaWaluty,\r\nw.JePrzelicz, \r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XWykazWalut w WHERE k.SyWaluty=w.SyWaluty AND k.OkresO=@0 AND w.Aktywny=1 AND k.TKursuBank=@1 AND k.SyWaluty=@2 AND k.DataObOd>=@3"
, "XTabKursowWalut", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, tKursuBank, DbType.String, tKursuBank.Length, syWaluty, DbType.String, syWaluty.Length,dataObOd, DbType.DateTime, 4);
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        /// <summary>
        /// Unlike the overload above, DataObOd must equal dataOd exactly, giving the one table of
        /// that bank published for that start date.
        /// </summary>
        public static DataSet DajWszystkoFrmXTabKursowWalutDM(DataSet ds, DateTime dataOd, String tKursuBank)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nw.NaWaluty,\r\nw.JePrzelicz, \r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XWykazWalut w WHERE k.SyWaluty=w.SyWaluty AND k.OkresO=@0 AND w.Aktywny=1 AND k.TKursuBank=@1 AND k.DataObOd=@2"
, "XTabKursowWalut", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, tKursuBank, DbType.String, tKursuBank.Length, dataOd, DbType.DateTime, 4);
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        /// <summary>
        /// Lists each distinct validity range of one bank in the current period into a table named
        /// "Daty", newest start first, and returns what PolDajDS_DA returns.
        /// </summary>
        public static DataSet DajDatyNotowan(String bank, DataSet ds)
        {
            return baza.PolDajDS_DA("select distinct DataObOd, DataObDo from XTabKursowWalut where OkresO=@0 and TKursuBank=@1 ORDER BY DataObOd desc",
                "Daty", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, bank, DbType.String, bank.Length);
        }

        /// <summary>
        /// Same list limited to ranges starting on or after dataObOd.
        /// </summary>
        public static DataSet DajDatyNotowan(String bank, DateTime dataObOd, DataSet ds)
        {
            return baza.PolDajDS_DA("select distinct DataObOd, DataObDo from XTabKursowWalut where OkresO=@0 and TKursuBank=@1 AND DataObOd>=@2 ORDER BY DataObOd desc",
                "Daty", ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, bank, DbType.String, bank.Length, dataObOd, DbType.DateTime, 4); ;
        }

        /// <summary>
        /// Half-open range on the start date: with dataOd on day 1 and dataDo on day 8, entries
        /// starting on days 1 to 7 are returned, newest first. There is no join, so inactive
        /// currencies are included.
        /// </summary>
        public static DataSet DajWszystkoFrmXTabKursowWalutArchiwum(DataSet ds, DateTime dataOd, DateTime dataDo, String syWaluty, string tKursuBank)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k WHERE k.OkresO=@0 AND k.TKursuBank=@1 AND k.DataObOd>=@2 and k.DataObOd<@3 and k.SyWaluty=@4 order by dataobod desc"
, "XTabKursowWalut", ds
, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2
, tKursuBank, DbType.String, tKursuBank.Length
, dataOd, DbType.DateTime, 4
, dataDo, DbType.DateTime, 4
, syWaluty, DbType.String, syWaluty.Length);
            ds.Tables["XTabKursowWalut"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XTabKursowWalut"].Columns["OkresO"] 
             , ds.Tables["XTabKursowWalut"].Columns["TKursuBank"] 
             , ds.Tables["XTabKursowWalut"].Columns["SyWaluty"] 
             , ds.Tables["XTabKursowWalut"].Columns["DataObOd"] 
            };

            return ds;
        }

        /// <summary>
        /// Takes the period as an argument instead of the current one, and keeps only entries whose
        /// bank has the given RodzTab in XTabKursowBanki for the same period. No primary key is set
        /// on the result table.
        /// </summary>
        public static DataSet DajWszystkoSyWalutyRodzTabTKursuBank(DataSet ds, string syWaluty, char rodzTab, Int32 okres)
        {
            // rodzTab is sent as a string parameter of size 1.
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XTabKursowBanki w WHERE k.OkresO=w.OkresO AND k.TKursuBank=w.TKursuBank AND k.OkresO=@0 AND k.SyWaluty=@1 AND w.RodzTab=@2"
, "XTabKursowWalut", ds, okres, DbType.Int16, 2, syWaluty, DbType.String, syWaluty.Length, rodzTab, DbType.String, 1);

            return ds;
        }

        /// <summary>
        /// Same as the overload above, narrowed to one bank code.
        /// </summary>
        public static DataSet DajWszystkoSyWalutyRodzTabTKursuBank(DataSet ds, string syWaluty, char rodzTab, Int32 okres, String tKursuBank)
        {
            baza.PolDajDS_DA("select \r\nk.okresO, \r\nk.tKursuBank, \r\nk.syWaluty,\r\nk.dataObOd, \r\nk.dataObDo, \r\nk.nrTabeli, \r\nk.kursKupno, \r\nk.kursSprzedaz, \r\nk.kursSredni, \r\nk.rodzajAkt, \r\nk.operZaloz, \r\nk.dataCzasZaloz, \r\nk.oper, \r\nk.dataCzas \r\nfrom XTabKursowWalut k, XTabKursowBanki w WHERE k.OkresO=w.OkresO AND k.TKursuBank=w.TKursuBank AND k.OkresO=@0 AND k.SyWaluty=@1 AND w.RodzTab=@2 AND k.TKursuBank=@3"
, "XTabKursowWalut", ds, okres, DbType.Int16, 2, syWaluty, DbType.String, syWaluty.Length, rodzTab, DbType.String, 1, tKursuBank, DbType.String, tKursuBank.Length);

            return ds;
        }
    }
}
