/*
 * Reads and writes rows of the XGrKthNag table, keyed by the pair SyGrKth and SyGrKth2, through a
 * DostepBd held in a static field. Lookups return either filled DataSets with a composite primary
 * key or single CustomerGroupHeader objects mapped from a DataRow. Inserts, updates and deletes
 * always stamp the Oper column from the static Uprawnienia login and DataCzas from the server's
 * GetDate(). SetBaza and SetUprawnienia must run before any database method, because every such
 * method dereferences those static fields. Both delete methods stamp the rows first and then
 * delete them inside one transaction.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Wydruki;
using Infra.XDane;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Security.Principal;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class CustomerGroupHeader : IKlasaDziedzinowa
    {
        public string GroupCode;
        public string SubgroupCode;
        public string GroupName;
        public string opisGrKth;
        public bool? czyAuto;
        public string funkcjaAuto;
        public bool? czy2PoziomyGr;
        public DateTime? dataAuto;
        public string operAuto;
        public string oper;
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by every instance. It is null until SetBaza assigns it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Provides Login for the Oper column. It must be set through SetUprawnienia before any
        /// write.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies the arguments field by field. The oper value passed here is not used by Dopisz or
        /// Update, which write upr.Login instead.
        /// </summary>
        public CustomerGroupHeader(string syGrKth, string syGrKth2, string nzGrKth, string opisGrKth, bool? czyAuto, string funkcjaAuto, bool? czy2PoziomyGr, DateTime? dataAuto, string operAuto, string oper, DateTime? dataCzas)
        {
            this.GroupCode = syGrKth;
            this.SubgroupCode = syGrKth2;
            this.GroupName = nzGrKth;
            this.opisGrKth = opisGrKth;
            this.czyAuto = czyAuto;
            this.funkcjaAuto = funkcjaAuto;
            this.czy2PoziomyGr = czy2PoziomyGr;
            this.dataAuto = dataAuto;
            this.operAuto = operAuto;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public CustomerGroupHeader()
        {
        }

        public static System.Data.DataSet GetAll(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select syGrKth, syGrKth2, nzGrKth, opisGrKth, czyAuto, funkcjaAuto, czy2PoziomyGr, dataAuto, operAuto, oper, dataCzas from XGrKthNag", "XGrKthNag", ds);
            // The composite key lets callers use Rows.Find on both codes. Column lookup by name
            // falls back to a case-insensitive match, so "SyGrKth" finds the selected "syGrKth".
            ds.Tables["XGrKthNag"].PrimaryKey = new DataColumn[] { ds.Tables["XGrKthNag"].Columns["SyGrKth"], ds.Tables["XGrKthNag"].Columns["SyGrKth2"] };
            return ds;
        }

        public static CustomerGroupHeader GetByKey(string syGrKth, string syGrKth2)
        {
            // Parameters go as triplets of value, DbType and size. For example, "AB" becomes
            // ("AB", AnsiString, 2), and a null becomes (DBNull.Value, AnsiString, 1).
            DataTable dt = baza.PolDajDT_DA("select syGrKth, syGrKth2, nzGrKth, opisGrKth, czyAuto, funkcjaAuto, czy2PoziomyGr, dataAuto, operAuto, oper, dataCzas from XGrKthNag where SyGrKth=@0 AND SyGrKth2=@1", new object[] { (object)syGrKth ?? DBNull.Value, System.Data.DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length, (object)syGrKth2 ?? DBNull.Value, System.Data.DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length });
            CustomerGroupHeader e = null;
            // Only the first row is mapped. When no row matches, the method returns null.
            if (dt.Rows.Count > 0) e = DataRow2XGrKthNag(dt.Rows[0]);
            return e;
        }
        public static bool CzyIstnieje(string syGrKth, string syGrKth2)
        {
            // Returns true when at least one row has both codes.
            return (int)baza.PolDajInt("select count(*) from XGrKthNag where SyGrKth=@0 AND SyGrKth2=@1", new object[] { (object)syGrKth ?? DBNull.Value, System.Data.DbType.AnsiString, syGrKth == null ? 1 : syGrKth.Length, (object)syGrKth2 ?? DBNull.Value, System.Data.DbType.AnsiString, syGrKth2 == null ? 1 : syGrKth2.Length }) > 0;
        }
        public bool Dopisz()
        {
            // The ten values fill @0 to @9. Booleans are sent with size 1 and a set DateTime with
            // size 4. @9 is always upr.Login, so the Oper column never takes this.oper. DataCzas
            // is filled by the server.
            baza.PolBezW("insert into XGrKthNag(SyGrKth, SyGrKth2, NzGrKth, OpisGrKth, CzyAuto, FunkcjaAuto, Czy2PoziomyGr, DataAuto, OperAuto, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                      new object[] { (object)GroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length, (object)SubgroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, SubgroupCode == null ? 1 : SubgroupCode.Length, (object)GroupName ?? DBNull.Value, System.Data.DbType.AnsiString, GroupName == null ? 1 : GroupName.Length, (object)opisGrKth ?? DBNull.Value, System.Data.DbType.AnsiString, opisGrKth == null ? 1 : opisGrKth.Length, !czyAuto.HasValue ? DBNull.Value : (object)czyAuto, System.Data.DbType.Boolean, !czyAuto.HasValue ? 1 : 1, (object)funkcjaAuto ?? DBNull.Value, System.Data.DbType.AnsiString, funkcjaAuto == null ? 1 : funkcjaAuto.Length, !czy2PoziomyGr.HasValue ? DBNull.Value : (object)czy2PoziomyGr, System.Data.DbType.Boolean, !czy2PoziomyGr.HasValue ? 1 : 1, !dataAuto.HasValue ? DBNull.Value : (object)dataAuto, System.Data.DbType.DateTime, !dataAuto.HasValue ? 1 : 4, (object)operAuto ?? DBNull.Value, System.Data.DbType.AnsiString, operAuto == null ? 1 : operAuto.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });
            return true;
        }

        public bool Update()
        {
            // The key in @10 and @11 is the same pair as @0 and @1, so the row is found by its
            // current codes. Changing GroupCode or SubgroupCode before calling this matches a
            // different row rather than renaming one.
            baza.PolBezW("update XGrKthNag set SyGrKth=@0, SyGrKth2=@1, NzGrKth=@2, OpisGrKth=@3, CzyAuto=@4, FunkcjaAuto=@5, Czy2PoziomyGr=@6, DataAuto=@7, OperAuto=@8, Oper=@9, DataCzas=GetDate() where SyGrKth=@10 and SyGrKth2=@11",
                new object[] { (object)GroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length, (object)SubgroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, SubgroupCode == null ? 1 : SubgroupCode.Length, (object)GroupName ?? DBNull.Value, System.Data.DbType.AnsiString, GroupName == null ? 1 : GroupName.Length, (object)opisGrKth ?? DBNull.Value, System.Data.DbType.AnsiString, opisGrKth == null ? 1 : opisGrKth.Length, !czyAuto.HasValue ? DBNull.Value : (object)czyAuto, System.Data.DbType.Boolean, !czyAuto.HasValue ? 1 : 1, (object)funkcjaAuto ?? DBNull.Value, System.Data.DbType.AnsiString, funkcjaAuto == null ? 1 : funkcjaAuto.Length, !czy2PoziomyGr.HasValue ? DBNull.Value : (object)czy2PoziomyGr, System.Data.DbType.Boolean, !czy2PoziomyGr.HasValue ? 1 : 1, !dataAuto.HasValue ? DBNull.Value : (object)dataAuto, System.Data.DbType.DateTime, !dataAuto.HasValue ? 1 : 4, (object)operAuto ?? DBNull.Value, System.Data.DbType.AnsiString, operAuto == null ? 1 : operAuto.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)GroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length, (object)SubgroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, SubgroupCode == null ? 1 : SubgroupCode.Length });
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The transaction and connection are closed here only when czyT is true. Otherwise
            // they are left as they were on entry.
            bool czyT = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The Update runs first, inside the same transaction, so the row carries the
                // deleting login and server time in Oper and DataCzas just before it is removed.
                // On any exception the transaction is rolled back when opened here, and the error
                // is rethrown.
                this.Update();
                baza.PolBezW("delete from XGrKthNag where SyGrKth=@0 and SyGrKth2=@1 ", new object[] { (object)GroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length, (object)SubgroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, SubgroupCode == null ? 1 : SubgroupCode.Length });
                if (czyT) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            } catch (Exception err) { if (czyT) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw err; }
            return true;
        }

        /// <summary>
        /// Maps one row to an object. Each field sits in its own try, so a value that fails to
        /// convert leaves only that field at its default and the other fields still fill. Booleans
        /// and dates are parsed from the ToString text of the cell.
        /// </summary>
        public static CustomerGroupHeader DataRow2XGrKthNag(System.Data.DataRow dr)
        {
            try
            {
                CustomerGroupHeader x = new CustomerGroupHeader();
                try { x.GroupCode = dr.IsNull("SyGrKth") ? null : (string)dr["SyGrKth"].ToString(); } catch { }
                try { x.SubgroupCode = dr.IsNull("SyGrKth2") ? null : (string)dr["SyGrKth2"].ToString(); } catch { }
                try { x.GroupName = dr.IsNull("NzGrKth") ? null : (string)dr["NzGrKth"].ToString(); } catch { }
                try { x.opisGrKth = dr.IsNull("OpisGrKth") ? null : (string)dr["OpisGrKth"].ToString(); } catch { }
                try { x.czyAuto = dr.IsNull("CzyAuto") ? new bool?() : bool.Parse(dr["CzyAuto"].ToString()); } catch { }
                try { x.funkcjaAuto = dr.IsNull("FunkcjaAuto") ? null : (string)dr["FunkcjaAuto"].ToString(); } catch { }
                try { x.czy2PoziomyGr = dr.IsNull("Czy2PoziomyGr") ? new bool?() : bool.Parse(dr["Czy2PoziomyGr"].ToString()); } catch { }
                try { x.dataAuto = dr.IsNull("DataAuto") ? new DateTime?() : DateTime.Parse(dr["DataAuto"].ToString()); } catch { }
                try { x.operAuto = dr.IsNull("OperAuto") ? null : (string)dr["OperAuto"].ToString(); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? new DateTime?() : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch { return null; }
        }

        public static int FindRowIndex(CustomerGroupHeader x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // A linear scan for the first row whose two codes both match as strings. For
                // example, with rows ("A","X") and ("A","Y") and x = ("A","Y"), it stops at i = 1
                // and returns 1.
                while (i < dt.Rows.Count && (dt.Rows[i]["SyGrKth"].ToString() != x.GroupCode.ToString() || dt.Rows[i]["SyGrKth2"].ToString() != x.SubgroupCode.ToString()))
                    i++;
                // When the scan runs off the end, i equals Rows.Count and the result is -1. A null
                // x also gives -1.
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }

        public static CustomerGroupHeader FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares the ToString text of the named column with wartKolumny. Only the first
                // match is returned.
                while (i < dt.Rows.Count && (string)dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2XGrKthNag(dt.Rows[i]);
            }
            catch { return null; }
        }

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

        public string I_DajKlucz() { return GetKey(); }

        public string GetKey()
        {
            return "";

        }
        public static System.Data.DataSet DajWszystkoGrupyKontrahentow(System.Data.DataSet ds)
        {
            // Adds a computed AutoOpis column, which holds 'Automatyczna' when czyAuto is 1. The
            // sort groups rows by SyGrKth, then puts rows with czy2PoziomyGr set first within each
            // group, then orders by SyGrKth2.
            baza.PolDajDS_DA("select syGrKth, syGrKth2, nzGrKth, opisGrKth, czyAuto, case czyAuto when 1 then 'Automatyczna' else '' end  'AutoOpis', funkcjaAuto, czy2PoziomyGr, dataAuto, operAuto, oper, dataCzas from XGrKthNag order by SyGrKth, czy2PoziomyGr desc, SyGrKth2", "XGrKthNag", ds);
            ds.Tables["XGrKthNag"].PrimaryKey = new DataColumn[] { ds.Tables["XGrKthNag"].Columns["SyGrKth"], ds.Tables["XGrKthNag"].Columns["SyGrKth2"] };
            return ds;
        }
        
        /// <summary>
        /// Same query filtered to one group code. pSyGrKth must not be null, because its Length is
        /// read for the parameter size.
        /// </summary>
        public static System.Data.DataSet DajWszystkoGrupyKontrahentow(string pSyGrKth, System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select syGrKth, syGrKth2, nzGrKth, opisGrKth, czyAuto, case czyAuto when 1 then 'Automatyczna' else '' end  'AutoOpis', funkcjaAuto, czy2PoziomyGr, dataAuto, operAuto, oper, dataCzas from XGrKthNag where SyGrKth=@0 order by SyGrKth, czy2PoziomyGr desc, SyGrKth2", "XGrKthNag", ds, new object[] {pSyGrKth, System.Data.DbType.AnsiString, pSyGrKth.Length });
            ds.Tables["XGrKthNag"].PrimaryKey = new DataColumn[] { ds.Tables["XGrKthNag"].Columns["SyGrKth"], ds.Tables["XGrKthNag"].Columns["SyGrKth2"] };
            return ds;
        }

        public static bool CzySaPodgrupy(string SyGrKth)
        {
            object t = baza.PolDajInt("select COUNT(*) from XGrKthNag where SyGrKth=@0", new object[] { SyGrKth, System.Data.DbType.String, SyGrKth.Length });
            // True only when more than one row shares the group code. For example, rows ("A","X")
            // and ("A","Y") give a count of 2, which returns true. A single row gives false.
            return (int)t > 1;
        }

        public bool UsunZPodgrupami()
        {
            baza.OtworzPolaczenie();
            bool czyT = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Stamps every row of the group, whatever its SyGrKth2, before the delete below
                // removes them all in the same transaction. SubgroupCode plays no part here.
                baza.PolBezW("Update XGrKthNag set DataCzas=GetDate(), Oper=@0 where SyGrKth=@1", new object[] {upr.Login, System.Data.DbType.String, upr.Login.Length, (object)GroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length });
                baza.PolBezW("delete from XGrKthNag where SyGrKth=@0", new object[] { (object)GroupCode ?? DBNull.Value, System.Data.DbType.AnsiString, GroupCode == null ? 1 : GroupCode.Length });
                // As in Usun, the commit and close happen only when this method opened the
                // transaction. Any failure rolls it back and rethrows.
                if (czyT) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception err) { if (czyT) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw err; }
            return true;
        }
    }
}
