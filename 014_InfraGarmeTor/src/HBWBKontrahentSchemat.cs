/*
 * Maps rows of the HBWBKontrahentSchemat table to objects and back, through a data-access object
 * and a permissions object held in static fields. Both must be set through SetBaza and
 * SetUprawnienia before any query or write, because every method reads them without a null check.
 * Rows are identified by six key columns (OkresO, KontoKlucz, Strona, SySlow, SyKth, KodOperacji);
 * the remaining columns hold the account, the scheme and who changed the row and when. Reads
 * either fill a named table in a caller's DataSet and set that six-column primary key on it, or
 * convert one DataRow into an object through DataRow2HBWBKontrahentSchemat. Writes stamp Oper with
 * the current login and DataCzas with the server clock.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
    public class HBWBKontrahentSchemat : Infra.Standardy.IKlasaDziedzinowa {
        /// Definicja bazy

        public Nullable<Int32> okresO;
        public String kontoKlucz;
        public Nullable<Char> strona;
        public String sySlow;
        /// <summary>
        /// Holds the SyKth column; the constructor's syKth argument and every read and write map to
        /// this field.
        /// </summary>
        public String CounterpartyCode;
        public String kodOperacji;
        public String kontoKsiegowe;
        public String schemat;
        /// <summary>
        /// Written from upr.Login by Dopisz, Update and Usun rather than from this field's own
        /// value.
        /// </summary>
        public String oper;
        /// <summary>
        /// Filled only when reading; inserts and updates set the DataCzas column with the server's
        /// GetDate(), not from this field.
        /// </summary>
        public Nullable<System.DateTime> dataCzas;

        /// Inicjalizacja bazy

        private static DostepBd baza = null;
        private static Uprawnienia upr = null;

        /// <summary>
        /// Shared by all instances and static methods, so setting it once switches the database for
        /// every later call.
        /// </summary>
        public static void SetBaza(DostepBd baza1) {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1) {
            upr = upr1;
        }
        /// Konstruktory i metody

        public HBWBKontrahentSchemat(Nullable<Int32> okresO, String kontoKlucz, Nullable<Char> strona, String sySlow, String syKth, String kodOperacji, String kontoKsiegowe, String schemat, String oper, Nullable<DateTime> dataCzas) {
            this.okresO = okresO;
            this.kontoKlucz = kontoKlucz;
            this.strona = strona;
            this.sySlow = sySlow;
            this.CounterpartyCode = syKth;
            this.kodOperacji = kodOperacji;
            this.kontoKsiegowe = kontoKsiegowe;
            this.schemat = schemat;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public HBWBKontrahentSchemat() {
        }
        /// <summary>
        /// Appends the results to the caller's DataSet under the table name HBWBKontrahentSchemat
        /// and returns the same DataSet. The primary key is set by column name with different
        /// casing from the select list, which works because DataColumnCollection lookup falls back
        /// to a case-insensitive match; it then allows Rows.Find with the six key values.
        /// </summary>
        public static DataSet GetAll(DataSet ds) {
            baza.PolDajDS_DA("select okresO, kontoKlucz, strona, sySlow, syKth, kodOperacji, kontoKsiegowe, schemat, oper, dataCzas from HBWBKontrahentSchemat", "HBWBKontrahentSchemat", ds);
            ds.Tables["HBWBKontrahentSchemat"].PrimaryKey = new DataColumn[] { ds.Tables["HBWBKontrahentSchemat"].Columns["OkresO"], ds.Tables["HBWBKontrahentSchemat"].Columns["KontoKlucz"], ds.Tables["HBWBKontrahentSchemat"].Columns["Strona"], ds.Tables["HBWBKontrahentSchemat"].Columns["SySlow"], ds.Tables["HBWBKontrahentSchemat"].Columns["SyKth"], ds.Tables["HBWBKontrahentSchemat"].Columns["KodOperacji"] };
            return ds;
        }
        public static HBWBKontrahentSchemat GetOne(Nullable<Int32> okresO, String kontoKlucz, Nullable<Char> strona, String sySlow, String syKth, String kodOperacji) {
            DostepBd bd = baza;
            String sqlst = "select okresO, kontoKlucz, strona, sySlow, syKth, kodOperacji, kontoKsiegowe, schemat, oper, dataCzas from HBWBKontrahentSchemat where OkresO=@0 AND KontoKlucz=@1 AND Strona=@2 AND SySlow=@3 AND SyKth=@4 AND KodOperacji=@5";
            // Each parameter goes as value, DbType and size, in the order of @0..@5; a null
            // becomes DBNull.Value with size 1, and a string uses its length, so kontoKlucz
            // "201-01" is sent with size 6.
            DataTable dt = bd.PolDajDT_DA(sqlst, okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, kontoKlucz == null ? DBNull.Value : (Object)kontoKlucz, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, strona == null ? DBNull.Value : (Object)strona, DbType.StringFixedLength, strona == null ? 1 : 1, sySlow == null ? DBNull.Value : (Object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? DBNull.Value : (Object)syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodOperacji == null ? DBNull.Value : (Object)kodOperacji, DbType.AnsiString, kodOperacji == null ? 1 : kodOperacji.Length);
            HBWBKontrahentSchemat wynik = null;
            // Only the first matching row is converted; with no match the method returns null.
            if (dt.Rows.Count > 0) wynik = DataRow2HBWBKontrahentSchemat(dt.Rows[0]);
            return wynik;
        }
        /// <summary>
        /// Runs the same six-key filter as GetOne but only counts rows, so it avoids converting a
        /// row when only presence matters.
        /// </summary>
        public static bool CzyIstnieje(Nullable<Int32> okresO, String kontoKlucz, Nullable<Char> strona, String sySlow, String syKth, String kodOperacji) {
        	DostepBd bd = baza;
        	String sqlst = "select count(*) from HBWBKontrahentSchemat where OkresO=@0 AND KontoKlucz=@1 AND Strona=@2 AND SySlow=@3 AND SyKth=@4 AND KodOperacji=@5";
        	return bd.PolDajInt(sqlst, okresO == null ? DBNull.Value : (Object)okresO, DbType.Int16, okresO == null ? 1 : 2, kontoKlucz == null ? DBNull.Value : (Object)kontoKlucz, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, strona == null ? DBNull.Value : (Object)strona, DbType.StringFixedLength, strona == null ? 1 : 1, sySlow == null ? DBNull.Value : (Object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKth == null ? DBNull.Value : (Object)syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length, kodOperacji == null ? DBNull.Value : (Object)kodOperacji, DbType.AnsiString, kodOperacji == null ? 1 : kodOperacji.Length) > 0;
        }
        public bool Dopisz() {
            DostepBd bd = baza;
            String sqlst = "insert into HBWBKontrahentSchemat(OkresO, KontoKlucz, Strona, SySlow, SyKth, KodOperacji, KontoKsiegowe, Schemat, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())";
            bd.PolBezW(sqlst, okresO == null ? DBNull.Value : (Object) okresO, DbType.Int16, okresO == null ? 1 : 2, kontoKlucz == null ? DBNull.Value : (Object) kontoKlucz, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, strona == null ? DBNull.Value : (Object) strona, DbType.StringFixedLength, strona == null ? 1 : 1, sySlow == null ? DBNull.Value : (Object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, CounterpartyCode == null ? DBNull.Value : (Object) CounterpartyCode, DbType.AnsiString, CounterpartyCode == null ? 1 : CounterpartyCode.Length, kodOperacji == null ? DBNull.Value : (Object) kodOperacji, DbType.AnsiString, kodOperacji == null ? 1 : kodOperacji.Length, kontoKsiegowe == null ? DBNull.Value : (Object) kontoKsiegowe, DbType.AnsiString, kontoKsiegowe == null ? 1 : kontoKsiegowe.Length, schemat == null ? DBNull.Value : (Object) schemat, DbType.AnsiString, schemat == null ? 1 : schemat.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }
        public bool Update() {
            DostepBd bd = baza;
            String sqlst = "update HBWBKontrahentSchemat set OkresO=@0, KontoKlucz=@1, Strona=@2, SySlow=@3, SyKth=@4, KodOperacji=@5, KontoKsiegowe=@6, Schemat=@7, Oper=@8, DataCzas=GetDate() " +
            "where OkresO=@9 and KontoKlucz=@10 and Strona=@11 and SySlow=@12 and SyKth=@13 and KodOperacji=@14";
            bd.PolBezW(sqlst, okresO == null ? DBNull.Value : (Object) okresO, DbType.Int16, okresO == null ? 1 : 2, kontoKlucz == null ? DBNull.Value : (Object) kontoKlucz, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, strona == null ? DBNull.Value : (Object) strona, DbType.StringFixedLength, strona == null ? 1 : 1, sySlow == null ? DBNull.Value : (Object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, CounterpartyCode == null ? DBNull.Value : (Object) CounterpartyCode, DbType.AnsiString, CounterpartyCode == null ? 1 : CounterpartyCode.Length, kodOperacji == null ? DBNull.Value : (Object) kodOperacji, DbType.AnsiString, kodOperacji == null ? 1 : kodOperacji.Length, kontoKsiegowe == null ? DBNull.Value : (Object) kontoKsiegowe, DbType.AnsiString, kontoKsiegowe == null ? 1 : kontoKsiegowe.Length, schemat == null ? DBNull.Value : (Object) schemat, DbType.AnsiString, schemat == null ? 1 : schemat.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (Object) okresO, DbType.Int16, okresO == null ? 1 : 2, kontoKlucz == null ? DBNull.Value : (Object) kontoKlucz, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, strona == null ? DBNull.Value : (Object) strona, DbType.StringFixedLength, strona == null ? 1 : 1, sySlow == null ? DBNull.Value : (Object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, CounterpartyCode == null ? DBNull.Value : (Object) CounterpartyCode, DbType.AnsiString, CounterpartyCode == null ? 1 : CounterpartyCode.Length, kodOperacji == null ? DBNull.Value : (Object) kodOperacji, DbType.AnsiString, kodOperacji == null ? 1 : kodOperacji.Length);
            return true;
        }
        public bool Usun() {
            // The connection and transaction are opened here so that the update and the delete
            // below run together; b records what OtworzTransakcje returned.
            baza.OtworzPolaczenie();
            Boolean b = baza.OtworzTransakcje();
            // Set before Update so that the update runs with the current login; dataCzas is only
            // changed in memory, since Update uses GetDate().
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                // The row is updated first, stamping Oper and DataCzas, and is then deleted in the
                // same transaction.
                Update();
                DostepBd bd = baza;
                String sqlst = "delete from HBWBKontrahentSchemat where OkresO=@0 and KontoKlucz=@1 and Strona=@2 and SySlow=@3 and SyKth=@4 and KodOperacji=@5 ";
                bd.PolBezW(sqlst, okresO == null ? DBNull.Value : (Object) okresO, DbType.Int16, okresO == null ? 1 : 2, kontoKlucz == null ? DBNull.Value : (Object) kontoKlucz, DbType.AnsiString, kontoKlucz == null ? 1 : kontoKlucz.Length, strona == null ? DBNull.Value : (Object) strona, DbType.StringFixedLength, strona == null ? 1 : 1, sySlow == null ? DBNull.Value : (Object) sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, CounterpartyCode == null ? DBNull.Value : (Object) CounterpartyCode, DbType.AnsiString, CounterpartyCode == null ? 1 : CounterpartyCode.Length, kodOperacji == null ? DBNull.Value : (Object) kodOperacji, DbType.AnsiString, kodOperacji == null ? 1 : kodOperacji.Length);
                // Commit and close happen only when b is true; when it is false neither happens in
                // this method.
                if (b) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e) {
                // On any failure the transaction is rolled back (when b is true) and the exception
                // is passed on, so the caller sees the error instead of a false result.
                if (b) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw (e);
            }
            return true;
        }
        /// Funkcje dodatkowe i statyczne

        public static HBWBKontrahentSchemat DataRow2HBWBKontrahentSchemat(DataRow dr) {
            // Each column is read inside its own try, so a column that is missing or cannot be
            // parsed leaves that field null while the others are still filled.
            try {
                HBWBKontrahentSchemat wynik = new HBWBKontrahentSchemat();
                // The value goes through its string form and Int32.Parse, so a cell of any numeric
                // type such as Int16 converts.
                try {wynik.okresO = dr.IsNull("OkresO") ? (Nullable<Int32>)null : Int32.Parse(dr["OkresO"].ToString());} catch {}
                try {wynik.kontoKlucz = dr.IsNull("KontoKlucz") ? null : dr["KontoKlucz"].ToString();} catch {}
                // Only the first character of Strona is kept: "W" becomes 'W'. An empty string
                // throws inside the try and leaves strona null.
                try {wynik.strona = dr.IsNull("Strona") ? (Nullable<Char>)null : dr["Strona"].ToString()[0];} catch {}
                try {wynik.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();} catch {}
                try {wynik.CounterpartyCode = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString();} catch {}
                try {wynik.kodOperacji = dr.IsNull("KodOperacji") ? null : dr["KodOperacji"].ToString();} catch {}
                try {wynik.kontoKsiegowe = dr.IsNull("KontoKsiegowe") ? null : dr["KontoKsiegowe"].ToString();} catch {}
                try {wynik.schemat = dr.IsNull("Schemat") ? null : dr["Schemat"].ToString();} catch {}
                try {wynik.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch {}
                // The date is read by round-tripping through ToString and DateTime.Parse, so the
                // result depends on the current culture agreeing for both steps.
                try {wynik.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
                return wynik;
            }
            catch {}
            return null;
        }
        /// <summary>
        /// Returns the index of the first row whose six key columns equal x's keys as strings, or
        /// -1 when x is null or nothing matches. Null values on both sides become "", since
        /// Nullable ToString and DBNull ToString both give an empty string, so a null okresO
        /// matches a DBNull OkresO cell. The string keys of x must be non-null, because ToString is
        /// called on them.
        /// </summary>
        public static int FindPositionInTable(HBWBKontrahentSchemat x, DataTable dt) {
            if (x == null) return -1;
            int i;
            // The loop body is empty; all the work is in the condition, which stops at the first
            // row where all six comparisons are equal.
            for (i=0; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["KontoKlucz"].ToString() != x.kontoKlucz.ToString() || dt.Rows[i]["Strona"].ToString() != x.strona.ToString() || dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["SyKth"].ToString() != x.CounterpartyCode.ToString() || dt.Rows[i]["KodOperacji"].ToString() != x.kodOperacji.ToString()); i++) ;
            return (i == dt.Rows.Count ? -1 : i);
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, converted to
        /// an object; null when nothing matches or on any exception, for example an unknown column
        /// name.
        /// </summary>
        public static HBWBKontrahentSchemat FindPositionByColumn(String nazwaKolumny, String wartKolumny, DataTable dt) {
            try
            {int i;
            for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
            return (i == dt.Rows.Count ? null : DataRow2HBWBKontrahentSchemat(dt.Rows[i]));
            }
            catch { return null; }
        }

        #region Easy<>Data
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public Boolean I_SprawdzPoprawnosc(String klucz) { return false; }
        public String I_PobierzOpis(String klucz) { return ""; }
        public string I_DajKlucz() { return GetKey(); }
        public String GetKey() { return ""; }
        #endregion

        /// <summary>
        /// Loads every row for one period and one account key into the caller's DataSet, with an
        /// added column XSlKthXKopNazwaSkr holding a short name for the counterparty.
        /// </summary>
        public static DataSet DajWszystkoDlaKonta(int okresO, String kontoklucz, DataSet ds)
        {
            string sqlst;

            // The short name is taken from XSlKth when the dictionary's XNagObEw category is 'K',
            // otherwise from XKOP when the category is 'O' or SySlow is 'XKP'. Example: for SySlow
            // 'XKP' with no XNagObEw row, Kategoria is NULL, so XSlKth does not join and XKOP does
            // join through the OR, and COALESCE returns its NazwaSkr. If neither joins, the column
            // is NULL.
            sqlst =
@"SELECT    ks.okresO, ks.kontoKlucz, ks.strona, ks.sySlow, ks.syKth, ks.kodOperacji, ks.kontoKsiegowe, ks.schemat, ks.oper, ks.dataCzas, COALESCE(kth.NaSkrKth, xkop.NazwaSkr) XSlKthXKopNazwaSkr
FROM    HBWBKontrahentSchemat ks
LEFT OUTER JOIN XNagObEw nagObEw
	ON	nagObEw.SySlow = ks.SySlow
LEFT OUTER JOIN	XSlKth kth
	ON	kth.SySlow = ks.SySlow
	AND	kth.SyKth = ks.SyKth
	AND	nagObEw.Kategoria = 'K'
LEFT OUTER JOIN	XKOP xkop
	ON	xkop.SySlow = ks.SySlow
	AND	xkop.NrEwid = ks.SyKth
	AND	(nagObEw.Kategoria = 'O'
		OR ks.SySlow = 'XKP')
WHERE   ks.OkresO = @0
    AND ks.KontoKlucz = @1";

            // Unlike GetOne, okresO is sent as Int32 with size 4; kontoklucz must be non-null here
            // because its Length is read.
            baza.PolDajDS_DA
							(sqlst, "HBWBKontrahentSchemat", ds
								, okresO
								, System.Data.DbType.Int32, 4
								, kontoklucz
								, System.Data.DbType.AnsiString, kontoklucz.Length
							);

            // Sets the same six-column key as GetAll, so rows loaded by either method can be found
            // by Rows.Find with the same key values.
            ds.Tables["HBWBKontrahentSchemat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["HBWBKontrahentSchemat"].Columns["OkresO"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["KontoKlucz"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["Strona"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["SySlow"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["SyKth"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["KodOperacji"] 
            };
            return ds;
        }


        /// <summary>
        /// Loads all rows of one period with SELECT *, so the columns follow the table's own
        /// definition and no short-name column is added.
        /// </summary>
        public static DataSet DajWszystkoOkresO(int okresO, DataSet ds)
        {
            string sqlst;

            sqlst =
@"SELECT    *
FROM    HBWBKontrahentSchemat ks
WHERE   ks.OkresO = @0";

            baza.PolDajDS_DA
							(sqlst, "HBWBKontrahentSchemat", ds
								, okresO
								, System.Data.DbType.Int32, 4
							);

            // The key columns are looked up by name in whatever SELECT * returned; each of the six
            // must be present in the table for this key to be set.
            ds.Tables["HBWBKontrahentSchemat"].PrimaryKey = new DataColumn[] { 
                ds.Tables["HBWBKontrahentSchemat"].Columns["OkresO"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["KontoKlucz"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["Strona"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["SySlow"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["SyKth"] 
                , ds.Tables["HBWBKontrahentSchemat"].Columns["KodOperacji"] 
            };
            return ds;
        }
    }
 }
