/*
 * Reads and writes rows of the CRMParGlob table, a store of global parameters keyed by SyParam
 * with a text value in WartoscParam. All methods share the static DostepBd and Uprawnienia, so
 * SetBaza and SetUprawnienia must run before any query or write. The static readers look a key up
 * and convert its text to string, bool, decimal or int, falling back to "", false or 0 when no row
 * matches or conversion fails. Instance methods insert, update or delete the row of the current
 * syParam, stamping Oper with the logged-in login. DataRow2CRMParGlob turns query rows into
 * objects for every reader and the DataTable search helpers.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;
using System.Data;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMParGlob : IKlasaDziedzinowa
    {
        public string syParam; // PK not null varchar(20)
        public Nullable<int> lpPrezentacji; // NULL int
        public string naParam; // NULL varchar(30)
        public string wartoscParam; // NULL varchar(255)
        public string oper; // NOT NULL varchar(20)
        public Nullable<System.DateTime> dataCzas; // NULL datetime

        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza, and each query
        /// dereferences it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies the Login written to Oper by Dopisz, Modyfikuj and Usun; set through
        /// SetUprawnienia.
        /// </summary>
        private static Uprawnienia upr;

        public static string DajWartoscString(string syParam)
        {
            // Arguments go as value, DbType, size groups: a null key is sent as DBNull with size
            // 1, otherwise the size is the string length, e.g. "ABC" gives 3.
            DataTable dt = baza.PolDajDT_DA( "select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from CRMParGlob where SyParam=@0"
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
            // Only the first row is used. A missing key yields "", while an existing row whose
            // WartoscParam is NULL yields null.
            if (dt.Rows.Count > 0)
                return DataRow2CRMParGlob(dt.Rows[0]).wartoscParam;
            else
                return "";
        }

        public static bool DajWartoscBool(string syParam)
        {
            DataTable dt = baza.PolDajDT_DA( "select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from CRMParGlob where SyParam=@0"
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
            if (dt.Rows.Count > 0)
                try
                {
                    // bool.Parse accepts "true" or "false" in any letter case with surrounding
                    // whitespace; "1", "tak" or a null value throw and end in false, the same as a
                    // stored "False".
                    bool b = bool.Parse(DataRow2CRMParGlob(dt.Rows[0]).wartoscParam);
                    return b;
                }
                catch { };
            return false;
        }

        public static decimal DajWartoscDecimal(string syParam)
        {
            DataTable dt = baza.PolDajDT_DA( "select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from CRMParGlob where SyParam=@0"
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
            if (dt.Rows.Count > 0)
                try
                {
                    // decimal.Parse follows the current thread culture, so whether "1,5" or "1.5"
                    // parses depends on it; a failure returns 0, indistinguishable from a stored
                    // 0.
                    return decimal.Parse(DataRow2CRMParGlob(dt.Rows[0]).wartoscParam);
                }
                catch { };
            return 0;
        }

        public static int DajWartoscInt(string syParam)
        {
            DataTable dt = baza.PolDajDT_DA( "select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from CRMParGlob where SyParam=@0"
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
            if (dt.Rows.Count > 0)
                try
                {
                    // Text such as "12.0" or a number beyond the Int32 range throws and returns 0.
                    return int.Parse(DataRow2CRMParGlob(dt.Rows[0]).wartoscParam);
                }
                catch { };
            return 0;
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


        public CRMParGlob(string syParam, Nullable<int> lpPrezentacji, string naParam, string wartoscParam, string oper, Nullable<DateTime> dataCzas)
        {
            this.syParam = syParam;
            this.lpPrezentacji = lpPrezentacji;
            this.naParam = naParam;
            this.wartoscParam = wartoscParam;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CRMParGlob()
        {
        }

        /// <summary>
        /// Fills a "CRMParGlob" table in the caller's DataSet ordered by LpPrezentacji and returns
        /// that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select LpPrezentacji, SyParam, naParam, wartoscParam, oper, dataCzas from CRMParGlob order by LpPrezentacji", "CRMParGlob", ds);
            // Making SyParam the key lets callers use Rows.Find; setting it throws if the loaded
            // rows hold duplicate SyParam values.
            ds.Tables["CRMParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["CRMParGlob"].Columns["SyParam"] };
            return ds;
        }

        /// <summary>
        /// Returns null when no row matches, so callers must check; CzyIstnieje answers the same
        /// question with a count and no row load.
        /// </summary>
        public static CRMParGlob DajObiekt(string syParam)
        {
            DataTable dt = baza.PolDajDT_DA( "select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from CRMParGlob where SyParam=@0"
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);

            CRMParGlob obj = null;
            if (dt.Rows.Count > 0)
                obj = DataRow2CRMParGlob(dt.Rows[0]);
            return obj;
        }

        public static bool CzyIstnieje(string syParam)
        {
            return baza.PolDajInt( "select count(*) from CRMParGlob where SyParam=@0"
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length) > 0;
        }

        public Boolean Dopisz()
        {
            // Oper is taken from upr.Login and DataCzas from the server's GetDate(), so the oper
            // and dataCzas fields are not written; LpPrezentacji goes as Int16 with size 2.
            baza.PolBezW( "insert into CRMParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) values (@0, @1, @2, @3" +
                               ", @4, GetDate())", syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length, lpPrezentacji == null ? (object)DBNull.Value : lpPrezentacji, DbType.Int16, lpPrezentacji == null ? 1 : 2
                                              , naParam == null ? (object)DBNull.Value : naParam, DbType.AnsiString, naParam == null ? 1 : naParam.Length, wartoscParam == null ? (object)DBNull.Value : wartoscParam, DbType.AnsiString, wartoscParam == null ? 1 : wartoscParam.Length, upr.Login, DbType.AnsiString, upr.Login.Length);


            return true;
        }

        public Boolean Modyfikuj()
        {
            // The row is found by @5, the current syParam, and SyParam is rewritten with that same
            // value, so the key cannot be changed here; Oper and DataCzas are restamped as in
            // Dopisz.
            baza.PolBezW( "update CRMParGlob set SyParam=@0, LpPrezentacji=@1, NaParam=@2, WartoscParam=@3, Oper=@4, DataCzas=GetDate() where " +
                               "SyParam=@5", syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length, lpPrezentacji == null ? (object)DBNull.Value : lpPrezentacji, DbType.Int16, lpPrezentacji == null ? 1 : 2
                                             , naParam == null ? (object)DBNull.Value : naParam, DbType.AnsiString, naParam == null ? 1 : naParam.Length, wartoscParam == null ? (object)DBNull.Value : wartoscParam, DbType.AnsiString, wartoscParam == null ? 1 : wartoscParam.Length, upr.Login, DbType.AnsiString, upr.Login.Length
                                             , syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);


            return true;
        }

        /// <summary>
        /// Restamps the row through Modyfikuj and then deletes it, so the deleting user's login
        /// lands on the row just before removal, with both statements in one transaction.
        /// </summary>
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // Only when this returns true does the method commit or roll back and close the
            // connection; otherwise both are left as they were.
            bool czyJestTransakcja = baza.OtworzTransakcje();

            // These assignments change only the in-memory object; the database stamp comes from
            // Modyfikuj.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW( "delete from CRMParGlob where SyParam=@0 ", syParam == null ? (object)DBNull.Value : syParam, DbType.AnsiString, syParam == null ? 1 : syParam.Length);

                if (czyJestTransakcja) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                if (czyJestTransakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or bad value leaves only that
        /// field at its default. Lookups by name ignore letter case, which is why "SyParam" finds
        /// the queried "syParam".
        /// </summary>
        public static CRMParGlob DataRow2CRMParGlob(DataRow dr)
        {
            try
            {
                CRMParGlob crmParGlob = new CRMParGlob();
                try { crmParGlob.syParam = dr.IsNull("SyParam") ? null : dr["SyParam"].ToString(); }
                catch { }
                // The value goes through ToString and int.Parse, so any integer column type
                // converts.
                try { crmParGlob.lpPrezentacji = dr.IsNull("LpPrezentacji") ? (Nullable<int>)null : int.Parse(dr["LpPrezentacji"].ToString()); }
                catch { }
                try { crmParGlob.naParam = dr.IsNull("NaParam") ? null : dr["NaParam"].ToString(); }
                catch { }
                try { crmParGlob.wartoscParam = dr.IsNull("WartoscParam") ? null : dr["WartoscParam"].ToString(); }
                catch { }
                try { crmParGlob.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DateTime.Parse reads the ToString text in the current culture, the same culture
                // that produced it.
                try { crmParGlob.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return crmParGlob;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan comparing SyParam text ordinally and case-sensitively; returns the first
        /// matching row index, or -1 when x is null or nothing matches.
        /// </summary>
        public static int SzukajPozWDT(CRMParGlob x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString())
                    i++;

                if (i != dt.Rows.Count)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose given column text equals wartKolumny, converted to an
        /// object; an unknown column name or no match gives null.
        /// </summary>
        public static CRMParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;

                if (i != dt.Rows.Count)
                    return DataRow2CRMParGlob(dt.Rows[i]);
            }
            catch { return null; }

            return null;
        }

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed results and take no part in the lookups
        /// above.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }
    }
}
