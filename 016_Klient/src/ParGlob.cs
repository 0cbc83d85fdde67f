/*
 * Maps rows of the ParGlob table to objects and back, keyed on SyParam alone. The database access
 * object and the permissions object are static and shared, so SetBaza and SetUprawnienia must run
 * before any read or write. Writes take Oper from the current login and DataCzas from the server
 * clock. Usun runs its update and delete inside one transaction. Row-to-object conversion goes
 * through DataRow2ParGlob, which DajObiekt and SzukajPozWDTPoKolumnie both reuse.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Klient
{
    [InitDb]
    [InitUpr]
    public class ParGlob:IKlasaDziedzinowa
    {
        public string syParam;
        /// <summary>
        /// Writes send this value as DbType.Int16, so callers should keep it within -32768 to 32767
        /// even though the field is an int. Null maps to a database NULL.
        /// </summary>
        public Nullable<int> lpPrezentacji;
        public string naParam;
        public string wartoscParam;
        public string oper;
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by all instances. It stays null until SetBaza is called, for example from
        /// CntrlKlient.UstawCSKlienta.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public ParGlob(string syParam, Nullable<int> lpPrezentacji, string naParam, string wartoscParam, string oper, Nullable<DateTime> dataCzas)
        {
            this.syParam = syParam;
            this.lpPrezentacji = lpPrezentacji;
            this.naParam = naParam;
            this.wartoscParam = wartoscParam;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public ParGlob ()
	    {}

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from ParGlob", "ParGlob", ds);
            // The primary key on SyParam lets callers use Rows.Find with a single value. Setting
            // it fails if the loaded rows contain duplicate SyParam values.
            ds.Tables["ParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["ParGlob"].Columns["SyParam"] };
            return ds;
        }
        
        public static ParGlob DajObiekt(string syParam)
        {
            // A null syParam is passed as DBNull with size 1; otherwise the size is its length, so
            // "ABC" is sent with size 3. Only the first returned row is converted.
            DataTable dt = baza.PolDajDT_DA("select syParam, lpPrezentacji, naParam, wartoscParam, oper, dataCzas from ParGlob where SyParam=@0", (object)syParam ?? DBNull.Value, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
            ParGlob x = null;
            if (dt.Rows.Count > 0) x = DataRow2ParGlob(dt.Rows[0]);
            return x;
        }
        
        public static bool CzyIstnieje(string syParam)
        {
            // True when count(*) is above zero.
            return baza.PolDajInt("select count(*) from ParGlob where SyParam=@0", (object)syParam ?? DBNull.Value, DbType.AnsiString, syParam == null ? 1 : syParam.Length) > 0;
        }
        
        public bool Dopisz()
        {
            // lpPrezentacji is sent as Int16 with size 2, or as DBNull with size 1 when it is
            // null. Oper and DataCzas come from the login and the server clock, not from the
            // instance fields.
            baza.PolBezW("insert into ParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                (object)syParam ?? DBNull.Value, DbType.AnsiString, syParam == null ? 1 : syParam.Length,
                lpPrezentacji == null ? DBNull.Value : (object)lpPrezentacji, DbType.Int16, lpPrezentacji == null ? 1 : 2,
                (object)naParam ?? DBNull.Value, DbType.AnsiString, naParam == null ? 1 : naParam.Length,
                (object)wartoscParam ?? DBNull.Value, DbType.AnsiString, wartoscParam == null ? 1 : wartoscParam.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }
        
        public bool Modyfikuj()
        {
            // SyParam is both set (@0) and matched (@5) from the same field. The row is therefore
            // updated under its current key and cannot be renamed here.
            baza.PolBezW("update ParGlob set SyParam=@0, LpPrezentacji=@1, NaParam=@2, WartoscParam=@3, Oper=@4, DataCzas=GetDate() where SyParam=@5",
                (object)syParam ?? DBNull.Value, DbType.AnsiString, syParam == null ? 1 : syParam.Length,
                lpPrezentacji == null ? DBNull.Value : (object)lpPrezentacji, DbType.Int16, lpPrezentacji == null ? 1 : 2,
                (object)naParam ?? DBNull.Value, DbType.AnsiString, naParam == null ? 1 : naParam.Length,
                (object)wartoscParam ?? DBNull.Value, DbType.AnsiString, wartoscParam == null ? 1 : wartoscParam.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)syParam ?? DBNull.Value, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // This method commits or rolls back and closes the connection only when wew is true.
            // Otherwise those steps belong to whoever already holds the transaction.
            bool wew = baza.OtworzTransakcje();
            // Sets oper and dataCzas only in memory, because Modyfikuj writes upr.Login and
            // GetDate() directly.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj(); // pozostawia slad usuniecia
                baza.PolBezW("delete from ParGlob where SyParam=@0 ", (object)syParam ?? DBNull.Value, DbType.AnsiString, syParam == null ? 1 : syParam.Length);
                if (wew) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction opened here, then passes the exception on.
                if (wew) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        public static ParGlob DataRow2ParGlob(DataRow dr)
        {
            try
            {
                ParGlob x = new ParGlob();

                try { x.syParam = dr.IsNull("SyParam") ? null : dr["SyParam"].ToString(); } catch { x.syParam = null; }
                // LpPrezentacji is read as text and parsed with int.Parse. A value that does not
                // parse as an int leaves just this field null instead of failing the whole row.
                try { x.lpPrezentacji = dr.IsNull("LpPrezentacji") ? (int?)null : int.Parse(dr["LpPrezentacji"].ToString()); } catch { x.lpPrezentacji = null; }
                try { x.naParam = dr.IsNull("NaParam") ? null : dr["NaParam"].ToString(); } catch { x.naParam = null; }
                try { x.wartoscParam = dr.IsNull("WartoscParam") ? null : dr["WartoscParam"].ToString(); } catch { x.wartoscParam = null; }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { x.oper = null; }
                // The date is parsed from its text form, so the result depends on the current
                // culture. A failure leaves the field null.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { x.dataCzas = null; }

                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose SyParam text equals x.syParam, or -1 when x is
        /// null or no row matches. For rows "A", "B", "C" and key "B", the result is 1.
        /// </summary>
        public static int SzukajPozWDT(ParGlob x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString()) i++;
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Compares the named column as text: ("NaParam", "X") returns the first row whose NaParam
        /// is "X", converted to an object. An unknown column or any other exception gives null.
        /// </summary>
        public static ParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2ParGlob(dt.Rows[i]);
            }
            catch { return null; }
        }

        /// <summary>
        /// The interface members return constants (null, false or an empty string) regardless of
        /// klucz.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }
    }
}
