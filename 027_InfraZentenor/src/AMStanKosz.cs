/*
 * Maps rows of the AMStanKosz table, keyed by Rok, SyZak and SyStan, to objects of this class and
 * back. The static methods query through the shared DostepBd and Uprawnienia, which SetBaza and
 * SetUprawnienia must store before any query runs. Every query passes each parameter as a triple
 * of value, DbType and size, and a null value is sent as DBNull with size 1. DataRow2AMStanKosz
 * turns fetched rows into objects. Dopisz and Modyfikuj write all fields back, with Oper taken
 * from the current login and DataCzas from the server clock, and Usun runs an update and a delete
 * in one transaction.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;
namespace Infra.Zentenor
{
    /// <summary>
    /// Each instance holds one row. The fields start as 0, empty string, false and
    /// DateTime.MinValue, and DataRow2AMStanKosz keeps those defaults for any column it cannot read
    /// or parse.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class AMStanKosz : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods. It stays null until SetBaza is called, so
        /// any query made before that throws a NullReferenceException.
        /// </summary>
        static DostepBd baza = null;
        /// <summary>
        /// Supplies the Login that Dopisz, Modyfikuj and Usun write to Oper. It stays null until
        /// SetUprawnienia is called.
        /// </summary>
        static Uprawnienia upr = null;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        #region "pola wlasciwosci"
        public int? rok = 0;
        public int? syZak = 0;
        public int? syStan = 0;
        public string naStan = "";
        public string adStan = "";
        public bool? zlecenia = false;
        public string opis1 = "";
        public string opis2 = "";
        public string opis3 = "";
        public int? lpDzWyp = 0;
        public string kontoWyp = "";
        public string kontoUmorz = "";
        public string oper = "";
        #endregion
        /// <summary>
        /// Filled only when a row is read. Dopisz and Modyfikuj ignore it and write the server's
        /// GetDate() instead.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;
        #region "konstruktory"
        /// <summary>
        /// Copies all fourteen values unchanged, nulls included, without checking that the key
        /// fields are set.
        /// </summary>
        public AMStanKosz(int? rok, int? syZak, int? syStan, string naStan, string adStan, bool? zlecenia, string opis1, string opis2, string opis3, int? lpDzWyp, string kontoWyp, string kontoUmorz, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.syZak = syZak;
            this.syStan = syStan;
            this.naStan = naStan;
            this.adStan = adStan;
            this.zlecenia = zlecenia;
            this.opis1 = opis1;
            this.opis2 = opis2;
            this.opis3 = opis3;
            this.lpDzWyp = lpDzWyp;
            this.kontoWyp = kontoWyp;
            this.kontoUmorz = kontoUmorz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public AMStanKosz()
        {
        }
        #endregion 
        #region "metody"
        #region "metody statyczne"
        /// <summary>
        /// Loads every row of the table, across all years, into the table named AMStanKosz inside
        /// ds and returns the same ds.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select rok, syZak, syStan, naStan, adStan, zlecenia, opis1, opis2, opis3, lpDzWyp, kontoWyp, kontoUmorz, oper, dataCzas from AMStanKosz",
                "AMStanKosz",ds);
            // The three-column primary key lets callers find a row with Rows.Find on rok, syZak
            // and syStan. If duplicate key values are already loaded, this assignment throws.
            ds.Tables["AMStanKosz"].PrimaryKey = new DataColumn[]{     ds.Tables["AMStanKosz"].Columns["Rok"], 
            ds.Tables["AMStanKosz"].Columns["SyZak"], 
            ds.Tables["AMStanKosz"].Columns["SyStan"]};
            return ds;
        }
        public static AMStanKosz DajObiekt(int? rok, int? syZak, int? syStan)
        {
            // Each key value is sent as (value, Int32, 4), or as (DBNull, Int32, 1) when it is
            // null. Under SQL's usual null comparison "= NULL" matches no row, so a null argument
            // makes the method return null.
            DataTable dt = baza.PolDajDT_DA(@"select rok, syZak, syStan, naStan, adStan, zlecenia, opis1, opis2, opis3, lpDzWyp, kontoWyp, kontoUmorz, oper, dataCzas from AMStanKosz where Rok=@0 AND SyZak=@1 AND SyStan=@2",
            rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
            syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
            syStan == null ? System.DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4);
            AMStanKosz x = null;
            // Only the first returned row is used, and when nothing matches the method returns
            // null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2AMStanKosz(dt.Rows[0]);
            }
            return x;
        }
        public static bool CzyIstnieje(int? rok, int? syZak, int? syStan)
        {
            // Returns true when at least one row has this key. Nulls are handled as in DajObiekt,
            // so a null key part gives false.
            return (baza.PolDajInt(@"select count(*) from AMStanKosz where Rok=@0 AND SyZak=@1 AND SyStan=@2",
                rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4,
                syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4,
                syStan == null ? System.DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4) > 0);
        }
        #endregion
        /// <summary>
        /// Inserts the current field values. The thirteenth parameter is upr.Login rather than the
        /// oper field, and DataCzas is filled by GetDate() on the server.
        /// </summary>
        public bool Dopisz()
        {
            // Each string's size is its current length, so a naStan of "Hala" is sent as an
            // AnsiString of size 4. Null strings are sent as DBNull with size 1, and Zlecenia
            // always has size 1.
            baza.PolBezW(@"insert into AMStanKosz(Rok, SyZak, SyStan, NaStan, AdStan, Zlecenia, Opis1, Opis2, Opis3, LpDzWyp, KontoWyp, KontoUmorz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())", rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4, syStan == null ? System.DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4, naStan == null ? System.DBNull.Value : (object)naStan, System.Data.DbType.AnsiString, naStan == null ? 1 : naStan.Length, adStan == null ? System.DBNull.Value : (object)adStan, System.Data.DbType.AnsiString, adStan == null ? 1 : adStan.Length, zlecenia == null ? System.DBNull.Value : (object)zlecenia, System.Data.DbType.Boolean, zlecenia == null ? 1 : 1, opis1 == null ? System.DBNull.Value : (object)opis1, System.Data.DbType.AnsiString, opis1 == null ? 1 : opis1.Length, opis2 == null ? System.DBNull.Value : (object)opis2, System.Data.DbType.AnsiString, opis2 == null ? 1 : opis2.Length, opis3 == null ? System.DBNull.Value : (object)opis3, System.Data.DbType.AnsiString, opis3 == null ? 1 : opis3.Length, lpDzWyp == null ? System.DBNull.Value : (object)lpDzWyp, System.Data.DbType.Int32, lpDzWyp == null ? 1 : 4, kontoWyp == null ? System.DBNull.Value : (object)kontoWyp, System.Data.DbType.AnsiString, kontoWyp == null ? 1 : kontoWyp.Length, kontoUmorz == null ? System.DBNull.Value : (object)kontoUmorz, System.Data.DbType.AnsiString, kontoUmorz == null ? 1 : kontoUmorz.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // Returns true whenever PolBezW returns normally; no path in this method returns
            // false.
            return true;
        }
        /// <summary>
        /// Rewrites every column of the row whose key equals the current rok, syZak and syStan. The
        /// same key values fill both the SET and the WHERE, so this method cannot change a row's
        /// key.
        /// </summary>
        public bool Modyfikuj()
        {
            // Parameters @0 to @12 are the same triples as in Dopisz, and @13 to @15 repeat the
            // key for the WHERE clause, making sixteen triples in all.
            baza.PolBezW(@"update AMStanKosz set Rok=@0, SyZak=@1, SyStan=@2, NaStan=@3, AdStan=@4, Zlecenia=@5, Opis1=@6, Opis2=@7, Opis3=@8, LpDzWyp=@9, KontoWyp=@10, KontoUmorz=@11, Oper=@12, DataCzas=GetDate() where Rok=@13 and SyZak=@14 and SyStan=@15", rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4, syStan == null ? System.DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4, naStan == null ? System.DBNull.Value : (object)naStan, System.Data.DbType.AnsiString, naStan == null ? 1 : naStan.Length, adStan == null ? System.DBNull.Value : (object)adStan, System.Data.DbType.AnsiString, adStan == null ? 1 : adStan.Length, zlecenia == null ? System.DBNull.Value : (object)zlecenia, System.Data.DbType.Boolean, zlecenia == null ? 1 : 1, opis1 == null ? System.DBNull.Value : (object)opis1, System.Data.DbType.AnsiString, opis1 == null ? 1 : opis1.Length, opis2 == null ? System.DBNull.Value : (object)opis2, System.Data.DbType.AnsiString, opis2 == null ? 1 : opis2.Length, opis3 == null ? System.DBNull.Value : (object)opis3, System.Data.DbType.AnsiString, opis3 == null ? 1 : opis3.Length, lpDzWyp == null ? System.DBNull.Value : (object)lpDzWyp, System.Data.DbType.Int32, lpDzWyp == null ? 1 : 4, kontoWyp == null ? System.DBNull.Value : (object)kontoWyp, System.Data.DbType.AnsiString, kontoWyp == null ? 1 : kontoWyp.Length, kontoUmorz == null ? System.DBNull.Value : (object)kontoUmorz, System.Data.DbType.AnsiString, kontoUmorz == null ? 1 : kontoUmorz.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4, syStan == null ? System.DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4);
            return true;
        }
        /// <summary>
        /// Deletes the row with the current key inside a transaction, after Modyfikuj has first
        /// stamped Oper and DataCzas on it.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag decides whether ZamknijTransakcje is called below, on success or
            // on failure. When the flag is false, this method neither commits nor rolls back.
            bool czyTransakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first on the same connection and transaction. So when this call
                // opened the transaction, a failed delete rolls the update back with it.
                Modyfikuj();
                baza.PolBezW(@"delete from AMStanKosz where Rok=@0 and SyZak=@1 and SyStan=@2 ", rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4, syStan == null ? System.DBNull.Value : (object)syStan, System.Data.DbType.Int32, syStan == null ? 1 : 4);
                if (czyTransakcja) baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                // On failure the connection is closed as well, and the exception is thrown on to
                // the caller.
                if (czyTransakcja) baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// Builds an object from a row, reading each column through ToString and Parse inside its
        /// own try block. DBNull gives null, while a missing column or an unparsable value leaves
        /// that field at its default. For example, a Rok of "abc" keeps rok at 0 and the other
        /// fields still load.
        /// </summary>
        public static AMStanKosz DataRow2AMStanKosz(DataRow dr)
        {
            try
            {
                AMStanKosz x = new AMStanKosz();
                try { x.rok = dr.IsNull("Rok") ? null : (int?)(int.Parse(dr["Rok"].ToString())); }
                catch { };
                try { x.syZak = dr.IsNull("SyZak") ? null : (int?)(int.Parse(dr["SyZak"].ToString())); }
                catch { };
                try { x.syStan = dr.IsNull("SyStan") ? null : (int?)(int.Parse(dr["SyStan"].ToString())); }
                catch { };
                try { x.naStan = dr.IsNull("NaStan") ? null : dr["NaStan"].ToString(); }
                catch { };
                try { x.adStan = dr.IsNull("AdStan") ? null : dr["AdStan"].ToString(); }
                catch { };
                try { x.zlecenia = dr.IsNull("Zlecenia") ? null : (bool?)(bool.Parse(dr["Zlecenia"].ToString())); }
                catch { };
                try { x.opis1 = dr.IsNull("Opis1") ? null : dr["Opis1"].ToString(); }
                catch { };
                try { x.opis2 = dr.IsNull("Opis2") ? null : dr["Opis2"].ToString(); }
                catch { };
                try { x.opis3 = dr.IsNull("Opis3") ? null : dr["Opis3"].ToString(); }
                catch { };
                try { x.lpDzWyp = dr.IsNull("LpDzWyp") ? null : (int?)(int.Parse(dr["LpDzWyp"].ToString())); }
                catch { };
                try { x.kontoWyp = dr.IsNull("KontoWyp") ? null : dr["KontoWyp"].ToString(); }
                catch { };
                try { x.kontoUmorz = dr.IsNull("KontoUmorz") ? null : dr["KontoUmorz"].ToString(); }
                catch { };
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { };
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString())); }
                catch { };
                return x;
            }
            catch
            {
                // Reached only if something outside the per-field try blocks throws.
                return null;
            }
        }
        /// <summary> Szuka pozycji w wierszu dt dla klasy AMStanKosz
        /// na podstawie właściwości klucza: rok, syZak, syStan </summary>
        public static int SzukajPozWDT(AMStanKosz x, DataTable dt)
        {
            // A null x returns -1 without reading dt.
            if (x != null)
            {
                int i;
                // Compares the string forms of the three key columns row by row and stops at the
                // first match. A null key field and a DBNull cell both print as "", so nulls match
                // each other. For example, x with rok 10, syZak 1 and syStan 3 matches a row whose
                // cells print as "10", "1" and "3".
                for (i = 0; i < dt.Rows.Count && !(((string)dt.Rows[i]["Rok"].ToString() == x.rok.ToString()) && ((string)dt.Rows[i]["SyZak"].ToString() == x.syZak.ToString()) && ((string)dt.Rows[i]["SyStan"].ToString() == x.syStan.ToString()) ? true : false); i++) ;
                // i equals Rows.Count only when no row matched, and that case falls through to -1.
                if (i != dt.Rows.Count) return i;
            }
            return (-1);
        }
        /// <summary> 
        /// Szuka pozycję w wierszu dt dla klasy AMStanKosz na podstawie nazwy i wartości kolumny </summary>
        public static AMStanKosz SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int ind = 0;
                // Matches on the exact string form, so an int cell 7 matches "7" but not "07". The
                // first matching row is converted.
                for (; ind < dt.Rows.Count && ((string)dt.Rows[ind][nazwaKolumny].ToString() != wartKolumny); ind++) ;
                if (ind == dt.Rows.Count) return (null);
                else return (DataRow2AMStanKosz(dt.Rows[ind]));
            }
            catch
            {
                // Any exception, such as a column name that is not in dt, returns null, the same
                // result as no match.
                return null;
            }
        }
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed values, whatever klucz holds: null, false, an empty
        /// string and an empty string.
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

        #endregion
        /// <summary> 
        /// Sprawdza czy pozycja istnieje na podstawie rok, syZak i naStan </summary>
        public static bool CzyIstnieje(int? rok, int? syZak, string pNazwa)
        {
            // Checks a name within one year and SyZak rather than the full key. pNazwa is sent as
            // a String, not an AnsiString, with size pNazwa.Length, so a null name throws before
            // the query runs.
            return (baza.PolDajInt(@"select count(*) from AMStanKosz where Rok=@0 AND SyZak=@1 AND NaStan=@2", rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4, pNazwa, System.Data.DbType.String, pNazwa.Length) > 0);
        }
        /// <summary> 
        /// Ustala kolejny numer pozycji AMStanKosz (SyStan) </summary>
        public static int DajKolejnyNumer(int? rok, int? syZak)
        {
            // Takes the highest SyStan of the year and order and adds one, so with a highest
            // SyStan of 3 the next SyStan is 4; with no entries it is 1.
            return (baza.PolDajInt("select isnull(max(SyStan), 0) from AMStanKosz where Rok=@0 and SyZak=@1", rok == null ? System.DBNull.Value : (object)rok, System.Data.DbType.Int32, rok == null ? 1 : 4, syZak == null ? System.DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak == null ? 1 : 4) + 1);
        }
        /// <summary> 
        /// Wypełnia zbiór DataSet danymi z tabeli AMStanKosz dla danego roku </summary>
        public static DataSet DajWszystko(int rok, DataSet ds)
        {
            // Works like DajWszystko(ds) but loads a single year. rok is not nullable here, so it
            // is always sent as Int32 with size 4.
            baza.PolDajDS_DA(@"select rok, syZak, syStan, naStan, adStan, zlecenia, opis1, opis2, opis3, lpDzWyp, kontoWyp, kontoUmorz, oper, dataCzas from AMStanKosz where rok=@0",
                "AMStanKosz",ds,
                 rok, System.Data.DbType.Int32, 4);
            ds.Tables["AMStanKosz"].PrimaryKey = new DataColumn[]{     ds.Tables["AMStanKosz"].Columns["Rok"], 
            ds.Tables["AMStanKosz"].Columns["SyZak"], 
            ds.Tables["AMStanKosz"].Columns["SyStan"]};
            return ds;
        }
        public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
        {
            // Adds a computed COpis column that joins the number and the name, so syStan 4 and
            // naStan "Hala" give "4 - Hala". When NaStan is NULL, SQL Server's default
            // concatenation setting makes COpis NULL too.
            baza.PolDajDS_DA(@"select rok, syZak, syStan, CONVERT(VARCHAR, syStan)+' - '+naStan as COpis, naStan, adStan, zlecenia, opis1, opis2, opis3, lpDzWyp, kontoWyp, kontoUmorz, oper, dataCzas from AMStanKosz where rok=@0",
                "AMStanKosz",ds,
                 rok, System.Data.DbType.Int32, 4);
            ds.Tables["AMStanKosz"].PrimaryKey = new DataColumn[]{     ds.Tables["AMStanKosz"].Columns["Rok"], 
            ds.Tables["AMStanKosz"].Columns["SyZak"], 
            ds.Tables["AMStanKosz"].Columns["SyStan"]}; return ds;
        }
        #endregion
    }
}
