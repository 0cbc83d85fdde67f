/*
 * Maps rows of the CZParGlob table, keyed by the string syParam, to objects and back. Every query
 * goes through the static baza field, and writes also use upr.Login, so SetBaza and SetUprawnienia
 * must be called first. Reads either fill a DataSet with LoadAll or fetch one row with FindByKey,
 * which turns it into an object through DataRow2CZParGlob. IndexOfRow and FindByColumn search an
 * already loaded DataTable in memory. Insert and update set Oper from the login and DataCzas from
 * the server clock, and Usun runs Update and then the delete inside one transaction.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Parametry ogolne
    /// </summary>

    // atrybuty klasy dziedzinowej
    [InitDb()]
    [InitUpr()]
    public class CZParGlob: IKlasaDziedzinowa
    {
        // pola publiczne tylko pol tabeli CZParGlob
        public string syParam;
        public int? lpPrezentacji;
        public string naParam;
        public string wartoscParam;
        public string oper;
        public DateTime? dataCzas;
        // atrybuty
        private static DostepBd baza;
        /// <summary>
        /// Supplies the Login that inserts and updates write into Oper, so SetUprawnienia must run
        /// before Dopisz, Update or Usun.
        /// </summary>
        private static Uprawnienia upr;
        
        // init bazy
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        // init uprawnien
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        // konstruktor z wszystkich pol bez operacji bazodanowych
        public CZParGlob(string syParam, int? lpPrezentacji, string naParam, 
            string wartoscParam, string oper, DateTime? dataCzas)
        {
            this.syParam = syParam;
            this.lpPrezentacji = lpPrezentacji;
            this.naParam = naParam;
            this.wartoscParam = wartoscParam;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // konstruktor bez parametrow
        public CZParGlob() { }
        // pobiera wszystko z bazy do datasetu
        public static DataSet LoadAll(DataSet ds)
        {
            // prosto
            baza.PolDajDS_DA("select syParam, lpPrezentacji, " +
                "naParam, wartoscParam, oper, dataCzas from CZParGlob", "CZParGlob", ds);
            // Makes SyParam the key of the loaded table, so rows in the DataSet can be looked up
            // by key.
            ds.Tables["CZParGlob"].PrimaryKey = new DataColumn[] { ds.Tables["CZParGlob"].Columns["SyParam"] };
            return ds;
        }
        // pobiera obiekt na klucz z bazy danych
        public static CZParGlob FindByKey(string syParam)
        {
            // prosto
            DataTable dt = baza.PolDajDT_DA("select syParam, lpPrezentacji, " +
                "naParam, wartoscParam, oper, dataCzas from CZParGlob where SyParam=@0", syParam==null? DBNull.Value: (object)syParam, DbType.AnsiString,syParam==null?1: syParam.Length);
            // Each parameter is passed as a value, a DbType and a size, and a null key is sent as
            // DBNull with size 1. Only the first returned row is used, and no row gives null.
            if (dt.Rows.Count > 0)
            {
                return DataRow2CZParGlob(dt.Rows[0]);
            }
            else
                return null;
        }
        // sprawdza czy istnieje obiekt o zadanym kluczu bazie danych
        public static bool CzyIstnieje(string syParam)
        {
            //prosto
            return baza.PolDajInt("select count(*) from CZParGlob where SyParam=@0", syParam==null? DBNull.Value: (object)syParam, DbType.AnsiString,syParam==null?1: syParam.Length) > 0;
        }

        // dopisuje obiekt do bazy danych
        public bool Dopisz()
        {
            //prosto
            baza.PolBezW("insert into CZParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper, DataCzas) " +
                "values (@0, @1, @2, @3, @4, GetDate())", syParam==null? DBNull.Value: (object)syParam, DbType.AnsiString,syParam==null?1: syParam.Length, 
                lpPrezentacji.HasValue ? (object)lpPrezentacji : DBNull.Value, DbType.Int16, lpPrezentacji==null ? 1: 2, 
                naParam==null? DBNull.Value: (object)naParam, DbType.AnsiString,naParam==null?1: naParam.Length, 
                wartoscParam==null? DBNull.Value: (object)wartoscParam, DbType.AnsiString,wartoscParam==null?1: wartoscParam.Length, 
                upr.Login,DbType.AnsiString,upr.Login.Length);
            // The insert takes Oper from upr.Login and DataCzas from the server's GetDate(), not
            // from the oper and dataCzas fields, and sends LpPrezentacji as Int16 with size 2. The
            // returned value is always true.
            return true;
        }
        // modyfikuje obiekt w bazie danych
        public bool Update()
        {
            //prosto
            baza.PolBezW("update CZParGlob set SyParam=@0, LpPrezentacji=@1, NaParam=@2, " +
                "WartoscParam=@3, Oper=@4, DataCzas=GetDate() where SyParam=@5", syParam==null? DBNull.Value: (object)syParam, DbType.AnsiString,syParam==null?1: syParam.Length, 
                lpPrezentacji.HasValue ? (object)lpPrezentacji : DBNull.Value, DbType.Int16, lpPrezentacji==null ? 1: 2, 
                naParam==null? DBNull.Value: (object)naParam, DbType.AnsiString,naParam==null?1: naParam.Length, 
                wartoscParam==null? DBNull.Value: (object)wartoscParam, DbType.AnsiString,wartoscParam==null?1: wartoscParam.Length, 
                upr.Login,DbType.AnsiString,upr.Login.Length, syParam==null? DBNull.Value: (object)syParam, DbType.AnsiString,syParam==null?1: syParam.Length);
           // The row is matched by the current syParam (@5), and SyParam is written back with that
           // same value. So this refreshes the row with that key and cannot move it to another
           // key.
           return true;
        }
        // usuwa obiekt w bazie danych
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Only when t is true does this method later close the transaction and the connection;
            // otherwise it leaves both open for the caller.
            bool t = baza.OtworzTransakcje();
            // operacja modyfikacji aby sychronizowane kolejki wiedzialy o operacji
            oper = upr.Login;
            dataCzas = DateTime.Now;
            
            try
            {
                // The update runs before the delete inside the same transaction. If either fails
                // and t is true, the transaction is closed with false before the exception is
                // rethrown.
                this.Update();

                baza.PolBezW("delete from CZParGlob where SyParam=@0 ", syParam==null? DBNull.Value: (object)syParam, DbType.AnsiString,syParam==null?1: syParam.Length);

                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (t)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }

        /// <summary>
        /// Builds an object from a row by column name. Each field is read in its own try, so a
        /// missing column or an unparsable value leaves only that field at null. For example,
        /// LpPrezentacji "30" parses to 30, and DBNull gives null.
        /// </summary>
        public static CZParGlob DataRow2CZParGlob(DataRow dr)
        {
            try
            {
                CZParGlob x = new CZParGlob();
                try { x.syParam = dr.IsNull("SyParam") ? null : dr["SyParam"].ToString(); }
                catch { }
                try { x.lpPrezentacji = dr.IsNull("LpPrezentacji") ? (int?)null : int.Parse(dr["LpPrezentacji"].ToString()); }
                catch { }
                try { x.naParam = dr.IsNull("NaParam") ? null : dr["NaParam"].ToString(); }
                catch { }
                try { x.wartoscParam = dr.IsNull("WartoscParam") ? null : dr["WartoscParam"].ToString(); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                
                return x;
            }
            catch { return null; }
        }
        // wyszukuje obiekt w datatable, sprawdzajac si pomoca kolumny SyParam
        public static int IndexOfRow(CZParGlob x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan that compares the string form of each SyParam cell with x.syParam.
                // It returns the first matching index, or -1 when nothing matches or x is null.
                while (i < dt.Rows.Count && dt.Rows[i]["SyParam"].ToString() != x.syParam.ToString())
                {
                    i++;
                }
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
        // wyszukuje obiekt w datatable, sprawdzajac s z kolumna na ktora sie zdecydujemy
        // i zwraca obiekt
        public static CZParGlob FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares the string form of the named column with wartKolumny and converts the
                // first matching row. No match, or any exception such as an unknown column name,
                // gives null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i == dt.Rows.Count)
                    return null;
                else
                    return CZParGlob.DataRow2CZParGlob(dt.Rows[i]);
            }
            catch { return null; }
        }

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz){

            return null;
        }
        public bool I_SprawdzPoprawnosc(string klucz) {

            return false;
        }
        public string I_PobierzOpis(string klucz) {

            return "";
        }
        public string I_DajKlucz() {
            return "";
        }

    }
}
