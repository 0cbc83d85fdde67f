/*
 * Maps rows of the AMSlDost table, keyed by Rok and Dostawca, to objects and back. Static readers
 * fill DataSets or build objects from rows, while Dopisz, Modyfikuj and Usun write the object's
 * fields back with parameterized SQL. All database work goes through the static baza field, and
 * user stamps come from the static upr field, so SetBaza and SetUprawnienia must be called before
 * any member touches the database. Query parameters are passed in groups of three: the value or
 * DBNull.Value, its DbType, and a size that is 4 for integers, the string length for text and 1
 * for nulls.
 */
using System;
using System.Linq;
using Infra.Standardy;

using System.Data;

namespace Infra.Zentenor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class AMSlDost : IKlasaDziedzinowa
    {
        public System.Nullable<int> rok=0;       //           Tabele_NAM.AMSlDost.Rok
        public System.Nullable<int> dostawca=0;       //           Tabele_NAM.AMSlDost.Dostawca
        public string naDostaw=""; //           Tabele_NAM.AMSlDost.NaDostaw
        public string kodPoczt=""; //           Tabele_NAM.AMSlDost.KodPoczt
        public string miasto=""; //           Tabele_NAM.AMSlDost.Miasto
        public string ulica=""; //           Tabele_NAM.AMSlDost.Ulica
        public string poczta=""; //           Tabele_NAM.AMSlDost.Poczta
        public string regon1=""; //           Tabele_NAM.AMSlDost.Regon1
        public string oper=""; //           Tabele_NAM.AMSlDost.Oper
        public System.Nullable<System.DateTime> dataCzas = DateTime.MinValue;       //           Tabele_NAM.AMSlDost.DataCzas


        /// <summary>
        /// Copies every argument as given, nulls included, so the field initializers (0, empty
        /// strings, DateTime.MinValue) only survive when the parameterless constructor is used.
        /// </summary>
        public AMSlDost(System.Nullable< int> rok, System.Nullable<int> dostawca, string naDostaw, string kodPoczt, string miasto, string ulica, string poczta, string regon1, string oper, System.Nullable<System.DateTime> dataCzas)
        {
            this.rok = rok;
            this.dostawca = dostawca;
            this.naDostaw = naDostaw;
            this.kodPoczt = kodPoczt;
            this.miasto = miasto;
            this.ulica = ulica;
            this.poczta = poczta;
            this.regon1 = regon1;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public AMSlDost()
        {
        }
        // --------------- przydatne metody statyczne ---------------------

        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // Loads every year. The primary key set next lets callers use Rows.Find with (rok,
            // dostawca). The lookups by "Rok" and "Dostawca" work although the select uses
            // lower-case names, because DataTable matches column names case-insensitively.
            baza.PolDajDS_DA("select rok, dostawca, naDostaw, kodPoczt, miasto, ulica, poczta, regon1, oper, dataCzas from AMSlDost", "AMSlDost", ds);
            ds.Tables["AMSlDost"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMSlDost"].Columns["Rok"], ds.Tables["AMSlDost"].Columns["Dostawca"] };
            return ds;
        }

        public static AMSlDost DajObiekt(System.Nullable<int> rok, System.Nullable<int> dostawca)
        {
            // A null rok or dostawca is sent as DBNull.Value, and "Rok=NULL" matches no row under
            // default ANSI null comparison, so a null key part yields null from this method.
            System.Data.DataTable dt = baza.PolDajDT_DA("select rok, dostawca, naDostaw, kodPoczt, miasto, ulica, poczta, regon1, oper, dataCzas from AMSlDost where Rok=@0 AND Dostawca=@1", rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, dostawca == null ? DBNull.Value : (object)dostawca, DbType.Int32, dostawca == null ? 1 : 4);
            AMSlDost as1 = null;
            // Only the first row is mapped; with no rows the method returns null.
            if (dt.Rows.Count > 0)
            {
                as1 = AMSlDost.DataRow2AMSlDost(dt.Rows[0]);
            }
            return as1;
        }

        // sprawdź na podstawie klucza czy obiekt istnieje w bazie
        public static bool CzyIstnieje(System.Nullable<int> rok, System.Nullable<int> dostawca)
        {
            // Returns true when at least one row has the given key; null key parts behave as in
            // DajObiekt and give false.
            return			baza.PolDajInt("select count(*) from AMSlDost where Rok=@0 AND Dostawca=@1", rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, dostawca == null ? DBNull.Value : (object)dostawca, DbType.Int32, dostawca == null ? 1 : 4) > 0;
        }

        // --------------- cykl zycia obiektu- dopisz, modyfikuj, usun ---------

        public bool Dopisz()
        {
    // DataCzas comes from the server's GetDate() and Oper from upr.Login, so the object's dataCzas
    // and oper fields are not written here. The method returns true whenever PolBezW does not
    // throw.
    baza.PolBezW("insert into AMSlDost(Rok, Dostawca, NaDostaw, KodPoczt, Miasto, Ulica, Poczta, Regon1, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())" ,
rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, dostawca == null ? DBNull.Value : (object)dostawca, DbType.Int32, dostawca == null ? 1 : 4, naDostaw==null?DBNull.Value:(object)naDostaw, DbType.AnsiString, naDostaw==null?1:naDostaw.Length, kodPoczt==null?DBNull.Value:(object)kodPoczt, DbType.AnsiString, kodPoczt==null?1:kodPoczt.Length, miasto==null?DBNull.Value:(object)miasto, DbType.AnsiString, miasto==null?1:miasto.Length, ulica==null?DBNull.Value:(object)ulica, DbType.AnsiString, ulica==null?1:ulica.Length, poczta==null?DBNull.Value:(object)poczta, DbType.AnsiString, poczta==null?1:poczta.Length, regon1==null?DBNull.Value:(object)regon1, DbType.AnsiString, regon1==null?1:regon1.Length, upr.Login, DbType.AnsiString, upr.Login.Length		) ;
            return true;
        }

        public bool Modyfikuj()
        {
  // The where clause reuses the object's current rok and dostawca, so the row updated is the one
  // matching the object's key now, and setting Rok and Dostawca to the same values leaves the key
  // unchanged. Like Dopisz, it stamps Oper with upr.Login and DataCzas with the server time.
  baza.PolBezW("update AMSlDost set Rok=@0, Dostawca=@1, NaDostaw=@2, KodPoczt=@3, Miasto=@4, Ulica=@5, Poczta=@6, Regon1=@7, Oper=@8, DataCzas=GetDate() where Rok=@9 and Dostawca=@10" ,
rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, dostawca == null ? DBNull.Value : (object)dostawca, DbType.Int32, dostawca == null ? 1 : 4, naDostaw==null?DBNull.Value:(object)naDostaw, DbType.AnsiString, naDostaw==null?1:naDostaw.Length, kodPoczt==null?DBNull.Value:(object)kodPoczt, DbType.AnsiString, kodPoczt==null?1:kodPoczt.Length, miasto==null?DBNull.Value:(object)miasto, DbType.AnsiString, miasto==null?1:miasto.Length, ulica==null?DBNull.Value:(object)ulica, DbType.AnsiString, ulica==null?1:ulica.Length, poczta==null?DBNull.Value:(object)poczta, DbType.AnsiString, poczta==null?1:poczta.Length, regon1==null?DBNull.Value:(object)regon1, DbType.AnsiString, regon1==null?1:regon1.Length, upr.Login, DbType.AnsiString, upr.Login.Length, rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, dostawca == null ? DBNull.Value : (object)dostawca, DbType.Int32, dostawca == null ? 1 : 4		) ;
            return true;
        }

        public bool Usun()
        {
            // The connection and transaction are opened before the update and delete. The result
            // of OtworzTransakcje decides whether this method itself commits or rolls back and
            // closes, or leaves that to whoever holds the transaction.
            baza.OtworzPolaczenie();
            bool czytrans = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update runs first, so the last write before the delete records the deleting
                // user's login and the server time.
                this.Modyfikuj();
                baza.PolBezW("delete from AMSlDost where Rok=@0 and Dostawca=@1 ", rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, dostawca == null ? DBNull.Value : (object)dostawca, DbType.Int32, dostawca == null ? 1 : 4	);
            // Commit and close happen only when OtworzTransakcje returned true; otherwise the open
            // transaction and connection are left to the caller.
            if (czytrans)
            {
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            }
            catch (Exception e)
            {
                // On any failure in the update or delete, the transaction is rolled back under the
                // same condition and the exception is rethrown.
                if (czytrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        // --------------- konwersje z DataRow, DataTable do obiektu ---------------
        // konwersja DataRow na AMSlDost
        public static AMSlDost DataRow2AMSlDost(System.Data.DataRow dr)
        {
            // Each field is read in its own try with an empty catch. A missing column or a value
            // that fails to parse leaves that field at its initializer value (0, "",
            // DateTime.MinValue) instead of failing the whole row. Database nulls become null.
            try
            {
                AMSlDost dm = new AMSlDost();
                // Integers go through text: a Rok of 2024 becomes "2024" and then 2024 again.
                try {dm.rok =  dr.IsNull("Rok") ? (System.Nullable<int>)null :  int.Parse(dr["Rok"].ToString());} catch {}
				try {dm.dostawca =  dr.IsNull("Dostawca") ? (System.Nullable<int>)null :  int.Parse(dr["Dostawca"].ToString());} catch {}
				try {dm.naDostaw = dr.IsNull("NaDostaw") ? (string)null : dr["NaDostaw"].ToString();} catch {}
				try {dm.kodPoczt = dr.IsNull("KodPoczt") ? (string)null : dr["KodPoczt"].ToString();} catch {}
				try {dm.miasto = dr.IsNull("Miasto") ? (string)null : dr["Miasto"].ToString();} catch {}
				try {dm.ulica = dr.IsNull("Ulica") ? (string)null : dr["Ulica"].ToString();} catch {}
				try {dm.poczta = dr.IsNull("Poczta") ? (string)null : dr["Poczta"].ToString();} catch {}
				try {dm.regon1 = dr.IsNull("Regon1") ? (string)null : dr["Regon1"].ToString();} catch {}
				try {dm.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();} catch {}
				// The date also round-trips through text, formatted and parsed with the current
				// culture.
				try {dm.dataCzas = dr.IsNull("DataCzas")?null:(System.Nullable<System.DateTime>)DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				
                return dm;
            }
            catch (Exception)
            {
                // The outer catch returns null; per-field failures above are swallowed before they
                // reach it.
                return null;
            }
        }

        // szukaj pozycji w zbiorze danych AMSlDost
        public static int SzukajPozWDT(AMSlDost x, System.Data.DataTable dt)
        {
            // A null object returns -1 without scanning.
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing both key parts as strings. With x.rok 2023 and dostawca 15
                // it stops at the first row whose Rok reads "2023" and Dostawca "15". A null key
                // part gives "" and so matches a DBNull column, whose ToString is also "".
                while (i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Dostawca"].ToString() != x.dostawca.ToString()))
                {
                    i++;
                }
                // i equals Rows.Count only when the scan ran off the end, reported as -1; an empty
                // table gives -1 the same way.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        // szukaj pozycji w zbiorze danych AMSlDost po nazwie i wartości kolumny zakładając, że jest tam tylko 1 taka wartość. Jak nie ma nic takiego to zwraca null.
        public static AMSlDost SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                // The first row whose column text equals wartKolumny wins; later matches are
                // ignored.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return AMSlDost.DataRow2AMSlDost(dt.Rows[i]);
            }
            catch
            {
                // An unknown column name or a null table throws inside the try and ends here as
                // null, the same result as no match.
                return null;
            }
        }

        // ---------- Metody implementujące interfejs IKlasaDziedzinowa --------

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

        public static System.Data.DataSet DajWszystko(int rok, System.Data.DataSet ds)
        {
 // Same as the parameterless overload but limited to one year; rok is a plain int, so it is never
 // sent as DBNull.
 baza.PolDajDS_DA("select rok, dostawca, naDostaw, kodPoczt, miasto, ulica, poczta, regon1, oper, dataCzas from AMSlDost where rok=@0", "AMSlDost", ds, rok, DbType.Int32, 4);
            ds.Tables["AMSlDost"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMSlDost"].Columns["Rok"], ds.Tables["AMSlDost"].Columns["Dostawca"]};
            return ds;
        }

        public static System.Data.DataSet DajWszystkoCOpis(int rok, System.Data.DataSet ds)
        {
 // COpis joins the supplier number and name: dostawca 15 with naDostaw "Abc" gives "15 - Abc". A
 // NULL naDostaw makes COpis NULL under SQL Server's default null concatenation.
 baza.PolDajDS_DA("select rok, dostawca, CONVERT(VARCHAR, dostawca)+' - '+naDostaw as COpis, naDostaw, kodPoczt, miasto, ulica, poczta, regon1, oper, dataCzas from AMSlDost where rok=@0", "AMSlDost", ds, rok, DbType.Int32, 4);
            ds.Tables["AMSlDost"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["AMSlDost"].Columns["Rok"], ds.Tables["AMSlDost"].Columns["Dostawca"]};
            return ds;
        }
        /// <summary>
        /// Shared by every instance and static method; a database call made before SetBaza fails
        /// with a null reference.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Supplies the login stamped into Oper; Dopisz, Modyfikuj and Usun need it set first.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;
        public static void SetBaza(Infra.Bazy.DostepBd baza1)      { baza = baza1; }
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }


    }

}
