/*
 * Maps rows of the HBWBOperacjaSchemat table, keyed by period, account key, side and operation
 * code, to objects of this class and back. Static methods read the table into DataSets or single
 * objects through a shared static DostepBd handle, and instance methods insert, update or delete
 * the row that matches the object's four key fields. SetBaza must be called before any query, and
 * SetUprawnienia before any write, because every query uses the static handle and every write
 * takes the operator login from the static permissions object. Row-to-object conversion is
 * centralised in DataRow2HBWBOperacjaSchemat, which Find and FindInTableByColumn share.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Raporty;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class HBWBOperacjaSchemat
        : IKlasaDziedzinowa
    {

        /// <summary>
        /// The first four fields form the composite key. Find, CzyIstnieje, Update and Usun use
        /// them in their WHERE clauses, and the loaders set them as the primary key of the loaded
        /// table.
        /// </summary>
        public Int32? okresO;
        public String kontoKlucz;
        public Char? strona;
        public String kodOperacji;
        public String syKlasyfKwotyOperacji;
        public String kontoKsiegowe;
        public String schemat;
        public String trescStala;
        /// <summary>
        /// Dopisz and Update never send these two fields. The stored operator is upr.Login and the
        /// stored time is the server's GetDate(), so on a fresh object they hold only what was read
        /// from a row.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and set only through SetBaza. Every static and instance query
        /// dereferences it, so it must be assigned before any of them is called.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only its Login is used here, as the value written to the Oper column on insert, update
        /// and delete.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            HBWBOperacjaSchemat.baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            HBWBOperacjaSchemat.upr = upr1;
        }

        #region Konstruktory

        /// <summary>
        /// Copies all ten values as given, with no validation or key checks.
        /// </summary>
        public HBWBOperacjaSchemat(Int32? okresO, String kontoKlucz, Char? strona, String kodOperacji, String syKlasyfKwotyOperacji, String kontoKsiegowe, String schemat, String trescStala, String oper, DateTime? dataCzas)
        {

            this.okresO = okresO;
            this.kontoKlucz = kontoKlucz;
            this.strona = strona;
            this.kodOperacji = kodOperacji;
            this.syKlasyfKwotyOperacji = syKlasyfKwotyOperacji;
            this.kontoKsiegowe = kontoKsiegowe;
            this.schemat = schemat;
            this.trescStala = trescStala;
            this.oper = oper;
            this.dataCzas = dataCzas;

        }

        /// <summary>
        /// Used by DataRow2HBWBOperacjaSchemat, which fills the fields one by one afterwards.
        /// </summary>
        public HBWBOperacjaSchemat()
        {
        }

        #endregion Konstruktory
        #region Interface

        /// <summary>
        /// Loads the whole table into the DataSet table named HBWBOperacjaSchemat, then declares
        /// the four key columns as its primary key so Rows.Find can look rows up by key. Column
        /// lookup by name ignores case here, so "OkresO" finds the selected "okresO" column.
        /// </summary>
        public static DataSet GetAll(DataSet ds)
        {

            HBWBOperacjaSchemat.baza.PolDajDS_DA("select okresO, kontoKlucz, strona, kodOperacji, syKlasyfKwotyOperacji, kontoKsiegowe, schemat, trescStala, oper, dataCzas from HBWBOperacjaSchemat", "HBWBOperacjaSchemat", ds);

            ds.Tables["HBWBOperacjaSchemat"].PrimaryKey = new DataColumn[] { 
      ds.Tables["HBWBOperacjaSchemat"].Columns["OkresO"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["KontoKlucz"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["Strona"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["KodOperacji"]};

            return ds;

        }

        public static HBWBOperacjaSchemat Find(Int32? okresO, String kontoKlucz, Char? strona, String kodOperacji)
        {

            // Each parameter is passed as a triple of value, DbType and size. A null key is sent
            // as DBNull with size 1, okresO as Int16 with size 2, and strings with their own
            // length. For example, kontoKlucz "ABC" is sent as AnsiString with size 3.
            DataTable dt = HBWBOperacjaSchemat.baza.PolDajDT_DA("select okresO, kontoKlucz, strona, kodOperacji, syKlasyfKwotyOperacji, kontoKsiegowe, schemat, trescStala, oper, dataCzas from HBWBOperacjaSchemat where OkresO=@0 AND KontoKlucz=@1 AND Strona=@2 AND KodOperacji=@3", (okresO == null ? (object)DBNull.Value : (object)okresO), System.Data.DbType.Int16, (okresO == null ? 1 : 2), (kontoKlucz == null ? (object)DBNull.Value : (object)kontoKlucz), System.Data.DbType.AnsiString, (kontoKlucz == null ? 1 : kontoKlucz.Length), (strona == null ? (object)DBNull.Value : (object)strona), System.Data.DbType.StringFixedLength, 1, (kodOperacji == null ? (object)DBNull.Value : (object)kodOperacji), System.Data.DbType.AnsiString, (kodOperacji == null ? 1 : kodOperacji.Length));

            HBWBOperacjaSchemat x = null;

            // Only the first returned row is mapped; when nothing matches, the method returns
            // null.
            if (dt.Rows.Count > 0)
                x = DataRow2HBWBOperacjaSchemat(dt.Rows[0]);

            return x;

        }

        public static bool CzyIstnieje(Int32? okresO, String kontoKlucz, Char? strona, String kodOperacji)
        {

            // Binds its parameters exactly as Find does, but asks only for a count, so it reports
            // existence without building an object.
            return HBWBOperacjaSchemat.baza.PolDajInt("select count(*) from HBWBOperacjaSchemat where OkresO=@0 AND KontoKlucz=@1 AND Strona=@2 AND KodOperacji=@3", (okresO == null ? (object)DBNull.Value : (object)okresO), System.Data.DbType.Int16, (okresO == null ? 1 : 2), (kontoKlucz == null ? (object)DBNull.Value : (object)kontoKlucz), System.Data.DbType.AnsiString, (kontoKlucz == null ? 1 : kontoKlucz.Length), (strona == null ? (object)DBNull.Value : (object)strona), System.Data.DbType.StringFixedLength, 1, (kodOperacji == null ? (object)DBNull.Value : (object)kodOperacji), System.Data.DbType.AnsiString, (kodOperacji == null ? 1 : kodOperacji.Length)) > 0;

        }

        public bool Dopisz()
        {

            // Parameter @8 is upr.Login rather than the oper field, and DataCzas comes from the
            // database's GetDate(). The method returns true regardless of the outcome, so errors
            // can reach the caller only as exceptions from PolBezW.
            HBWBOperacjaSchemat.baza.PolBezW("insert into HBWBOperacjaSchemat(OkresO, KontoKlucz, Strona, KodOperacji, SyKlasyfKwotyOperacji, KontoKsiegowe, Schemat, TrescStala, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", (okresO == null ? (object)DBNull.Value : (object)okresO), System.Data.DbType.Int16, (okresO == null ? 1 : 2), (kontoKlucz == null ? (object)DBNull.Value : (object)kontoKlucz), System.Data.DbType.AnsiString, (kontoKlucz == null ? 1 : kontoKlucz.Length), (strona == null ? (object)DBNull.Value : (object)strona), System.Data.DbType.StringFixedLength, 1, (kodOperacji == null ? (object)DBNull.Value : (object)kodOperacji), System.Data.DbType.AnsiString, (kodOperacji == null ? 1 : kodOperacji.Length), (syKlasyfKwotyOperacji == null ? (object)DBNull.Value : (object)syKlasyfKwotyOperacji), System.Data.DbType.AnsiString, (syKlasyfKwotyOperacji == null ? 1 : syKlasyfKwotyOperacji.Length), (kontoKsiegowe == null ? (object)DBNull.Value : (object)kontoKsiegowe), System.Data.DbType.AnsiString, (kontoKsiegowe == null ? 1 : kontoKsiegowe.Length), (schemat == null ? (object)DBNull.Value : (object)schemat), System.Data.DbType.AnsiString, (schemat == null ? 1 : schemat.Length), (trescStala == null ? (object)DBNull.Value : (object)trescStala), System.Data.DbType.AnsiString, (trescStala == null ? 1 : trescStala.Length), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);

            return true;

        }

        public bool Update()
        {

            // The same four key values are bound twice, as @0–@3 in SET and @9–@12 in WHERE. The
            // key columns are therefore rewritten to themselves, and this method cannot change a
            // row's key. If no row matches, nothing changes and true is still returned.
            HBWBOperacjaSchemat.baza.PolBezW("update HBWBOperacjaSchemat set OkresO=@0, KontoKlucz=@1, Strona=@2, KodOperacji=@3, SyKlasyfKwotyOperacji=@4, KontoKsiegowe=@5, Schemat=@6, TrescStala=@7, Oper=@8, DataCzas=GetDate() where OkresO=@9 and KontoKlucz=@10 and Strona=@11 and KodOperacji=@12", (okresO == null ? (object)DBNull.Value : (object)okresO), System.Data.DbType.Int16, (okresO == null ? 1 : 2), (kontoKlucz == null ? (object)DBNull.Value : (object)kontoKlucz), System.Data.DbType.AnsiString, (kontoKlucz == null ? 1 : kontoKlucz.Length), (strona == null ? (object)DBNull.Value : (object)strona), System.Data.DbType.StringFixedLength, 1, (kodOperacji == null ? (object)DBNull.Value : (object)kodOperacji), System.Data.DbType.AnsiString, (kodOperacji == null ? 1 : kodOperacji.Length), (syKlasyfKwotyOperacji == null ? (object)DBNull.Value : (object)syKlasyfKwotyOperacji), System.Data.DbType.AnsiString, (syKlasyfKwotyOperacji == null ? 1 : syKlasyfKwotyOperacji.Length), (kontoKsiegowe == null ? (object)DBNull.Value : (object)kontoKsiegowe), System.Data.DbType.AnsiString, (kontoKsiegowe == null ? 1 : kontoKsiegowe.Length), (schemat == null ? (object)DBNull.Value : (object)schemat), System.Data.DbType.AnsiString, (schemat == null ? 1 : schemat.Length), (trescStala == null ? (object)DBNull.Value : (object)trescStala), System.Data.DbType.AnsiString, (trescStala == null ? 1 : trescStala.Length), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (okresO == null ? (object)DBNull.Value : (object)okresO), System.Data.DbType.Int16, (okresO == null ? 1 : 2), (kontoKlucz == null ? (object)DBNull.Value : (object)kontoKlucz), System.Data.DbType.AnsiString, (kontoKlucz == null ? 1 : kontoKlucz.Length), (strona == null ? (object)DBNull.Value : (object)strona), System.Data.DbType.StringFixedLength, 1, (kodOperacji == null ? (object)DBNull.Value : (object)kodOperacji), System.Data.DbType.AnsiString, (kodOperacji == null ? 1 : kodOperacji.Length));

            return true;

        }

        public bool Usun()
        {

            // Opens a connection and a transaction. Only when OtworzTransakcje returns true does
            // this method commit or roll back and close the connection itself.
            HBWBOperacjaSchemat.baza.OtworzPolaczenie();

            bool flaga = HBWBOperacjaSchemat.baza.OtworzTransakcje();

            // These assignments change only the in-memory object, because Update below still sends
            // upr.Login and GetDate() for the stored columns.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {

                // Inside the same transaction, the row is first stamped with the current login and
                // server time by Update and then deleted by key, so both statements commit or roll
                // back together.
                Update();

                HBWBOperacjaSchemat.baza.PolBezW("delete from HBWBOperacjaSchemat where OkresO=@0 and KontoKlucz=@1 and Strona=@2 and KodOperacji=@3 ", (okresO == null ? (object)DBNull.Value : (object)okresO), System.Data.DbType.Int16, (okresO == null ? 1 : 2), (kontoKlucz == null ? (object)DBNull.Value : (object)kontoKlucz), System.Data.DbType.AnsiString, (kontoKlucz == null ? 1 : kontoKlucz.Length), (strona == null ? (object)DBNull.Value : (object)strona), System.Data.DbType.StringFixedLength, 1, (kodOperacji == null ? (object)DBNull.Value : (object)kodOperacji), System.Data.DbType.AnsiString, (kodOperacji == null ? 1 : kodOperacji.Length));

                if (flaga)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

            }
            catch (Exception e)
            {

                // Rolls back only a transaction this call opened, then rethrows the exception to
                // the caller.
                if (flaga)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }

                throw e;

            }

            return true;

        }

        /// <summary>
        /// Each field is read in its own try/catch, so a missing column or an unparsable value
        /// leaves only that field at its default while the rest still load. For example, an OkresO
        /// cell of 5 becomes "5" and then 5 through Int32.Parse. A Strona cell that is an empty
        /// string throws on [0], which is caught, so strona stays null. DataCzas is round-tripped
        /// through text and parsed with the current culture.
        /// </summary>
        public static HBWBOperacjaSchemat DataRow2HBWBOperacjaSchemat(DataRow dr)
        {

            try
            {

                HBWBOperacjaSchemat x = new HBWBOperacjaSchemat();

                try { x.okresO = (!dr.IsNull("OkresO") ? (Int32?)Int32.Parse(dr["OkresO"].ToString()) : null); }
                catch { }

                try { x.kontoKlucz = (dr.IsNull("KontoKlucz") ? null : dr["KontoKlucz"].ToString()); }
                catch { }

                try { x.strona = (!dr.IsNull("Strona") ? (Char?)dr["Strona"].ToString()[0] : null); }
                catch { }

                try { x.kodOperacji = (dr.IsNull("KodOperacji") ? null : dr["KodOperacji"].ToString()); }
                catch { }

                try { x.syKlasyfKwotyOperacji = (dr.IsNull("SyKlasyfKwotyOperacji") ? null : dr["SyKlasyfKwotyOperacji"].ToString()); }
                catch { }

                try { x.kontoKsiegowe = (dr.IsNull("KontoKsiegowe") ? null : dr["KontoKsiegowe"].ToString()); }
                catch { }

                try { x.schemat = (dr.IsNull("Schemat") ? null : dr["Schemat"].ToString()); }
                catch { }

                try { x.trescStala = (dr.IsNull("TrescStala") ? null : dr["TrescStala"].ToString()); }
                catch { }

                try { x.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); }
                catch { }

                try { x.dataCzas = (!dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : null); }
                catch { }

                return x;

            }
            catch
            {

                return null;

            }

        }

        /// <summary>
        /// Scans the rows linearly and compares the string forms of the four key columns with the
        /// object's key. It returns the first matching index, or -1 when nothing matches or x is
        /// null. A null okresO or strona renders as "", which matches a DBNull cell because DBNull
        /// also renders as "".
        /// </summary>
        public static int IndexOfInTable(HBWBOperacjaSchemat x, DataTable dt)
        {

            if (x != null)
            {

                int i = 0;

                for (; i < dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && dt.Rows[i]["KontoKlucz"].ToString() == x.kontoKlucz.ToString() && dt.Rows[i]["Strona"].ToString() == x.strona.ToString() && dt.Rows[i]["KodOperacji"].ToString() == x.kodOperacji.ToString()); i++) ;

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

        /// <summary>
        /// Returns the first row whose named column, converted to text, equals wartKolumny, mapped
        /// to an object. It returns null when there is no match or on any exception, such as an
        /// unknown column name. A null wartKolumny never matches, because ToString never returns
        /// null.
        /// </summary>
        public static HBWBOperacjaSchemat FindInTableByColumn(String nazwaKolumny, String wartKolumny, DataTable dt)
        {

            try
            {

                int i = 0;

                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;

                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2HBWBOperacjaSchemat(dt.Rows[i]);
                }

            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// The interface members are fixed stubs: lookup returns null, validation returns false,
        /// and the description and key are empty strings.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return (HBWBOperacjaSchemat)null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Delegates to GetKey, which returns the same empty string for every object, so this key
        /// does not tell instances apart.
        /// </summary>
        public string I_DajKlucz() { return GetKey(); }

        public string GetKey()
        {
            return "";
        }

        #endregion Interface
        #region WDT

        /// <summary>
        /// Filters by period and account key. Unlike Find, okresO is bound here as Int32 with size
        /// 4. The size of kontoklucz is its length, so kontoklucz must not be null. The tab and
        /// CRLF pieces in the query are only whitespace to SQL.
        /// </summary>
        public static DataSet DajWszystkoDlaKonta(int okresO, String kontoklucz, DataSet ds)
        {

            string z = "SELECT"
                     + "\tOkresO, KontoKlucz, Strona, KodOperacji, SyKlasyfKwotyOperacji, KontoKsiegowe, Schemat, trescStala, Oper, DataCzas"
                     + "\r\nFROM"
                     + "\tHBWBOperacjaSchemat"
                     + "\r\nWHERE"
                     + "\tOkresO = @0"
                     + "\r\n\tAND"
                     + "\tKontoKlucz = @1";

            baza.PolDajDS_DA(z, "HBWBOperacjaSchemat", ds

                , okresO, System.Data.DbType.Int32, 4
                , kontoklucz, System.Data.DbType.AnsiString, kontoklucz.Length

                );
            ds.Tables["HBWBOperacjaSchemat"].PrimaryKey = new DataColumn[] { 
      ds.Tables["HBWBOperacjaSchemat"].Columns["OkresO"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["KontoKlucz"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["Strona"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["KodOperacji"]};

            return ds;

        }

        /// <summary>
        /// SELECT * returns every column of the table, not just the ten listed elsewhere. Setting
        /// the primary key afterwards relies on the four key columns being among them.
        /// </summary>
        public static DataSet DajWszystkoOkresO(int okresO, DataSet ds)
        {

            string z = "SELECT"
                     + "\t*"
                     + "\r\nFROM"
                     + "\tHBWBOperacjaSchemat"
                     + "\r\nWHERE"
                     + "\tOkresO = @0";

            baza.PolDajDS_DA(z, "HBWBOperacjaSchemat", ds

                , okresO, System.Data.DbType.Int32, 4

                );
            ds.Tables["HBWBOperacjaSchemat"].PrimaryKey = new DataColumn[] { 
      ds.Tables["HBWBOperacjaSchemat"].Columns["OkresO"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["KontoKlucz"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["Strona"],
      ds.Tables["HBWBOperacjaSchemat"].Columns["KodOperacji"]};

            return ds;

        }

        #endregion WDT


    }
}
