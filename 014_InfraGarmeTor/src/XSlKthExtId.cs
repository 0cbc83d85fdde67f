/*
 * Maps rows of table XSlKthExtId, keyed by the pair SySlow and SyKth, to objects holding up to
 * four external identifiers, with the same static baza and upr that SetBaza and SetUprawnienia
 * must set first. Static readers load the whole table, one object by key pair, an existence check,
 * or one object found by a single ExtId column chosen by number. Instance methods insert, update
 * and delete the row for the object's key pair, taking Oper from the login and DataCzas from
 * server time. DataRow2XSlKthExtId converts rows back to objects. Every IKlasaDziedzinowa member
 * returns a fixed empty answer instead of querying.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor {
    [InitDb]
    [InitUpr]
    public class XSlKthExtId : IKlasaDziedzinowa {
        // ReSharper disable UnusedMember.Global
        //----------Instancja dostepu do właściwej bazy danych ---------------------
        private static DostepBd baza;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }

        //----------Instancja dostepu do Uprawnien -------------------------------
        private static Uprawnienia upr;
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// The defaults are "" rather than null, so a new object saved without setting a field
        /// writes empty strings, not DBNull, because the ?? in the parameters only replaces null.
        /// </summary>
        public string sySlow="";
        public string syKth="";
        public string extId1="";
        public string extId2="";
        public string extId3="";
        public string extId4="";
        public string oper="";
        /// <summary>
        /// Neither Dopisz nor Modyfikuj reads this field; both store the server's GetDate(), so the
        /// MinValue default never reaches the table through them.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        //------------Konstruktor-------------------------
        public XSlKthExtId(string sySlow, string syKth, string extId1, string extId2, string extId3, string extId4, string oper, DateTime? dataCzas) {
            this.sySlow = sySlow;
            this.syKth = syKth;
            this.extId1 = extId1;
            this.extId2 = extId2;
            this.extId3 = extId3;
            this.extId4 = extId4;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XSlKthExtId() {
        }

        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA("select sySlow, syKth, extId1, extId2, extId3, extId4, oper, dataCzas from XSlKthExtId", "XSlKthExtId", ds);
            // Two-column key, so Rows.Find on this table takes both values, SySlow first and SyKth
            // second.
            ds.Tables["XSlKthExtId"].PrimaryKey = new DataColumn[] { ds.Tables["XSlKthExtId"].Columns["SySlow"], ds.Tables["XSlKthExtId"].Columns["SyKth"] };
            return ds;
        }

        public static XSlKthExtId DajObiekt(string sySlow, string syKth) {
            // @0 binds sySlow and @1 binds syKth, each as the value, DbType and size triple used
            // throughout.
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKth, extId1, extId2, extId3, extId4, oper, dataCzas from XSlKthExtId where SySlow=@0 AND SyKth=@1", (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length);
            XSlKthExtId x = null;
            if (dt.Rows.Count > 0) {
                x = XSlKthExtId.DataRow2XSlKthExtId(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(string sySlow, string syKth) {
            return baza.PolDajInt("select count(*) from XSlKthExtId where SySlow=@0 AND SyKth=@1", (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length) > 0;
        }

        public bool Dopisz() {
            // Seven parameters for eight columns: @6 is the login, and DataCzas comes from
            // GetDate() in the SQL.
            baza.PolBezW("insert into XSlKthExtId(SySlow, SyKth, ExtId1, ExtId2, ExtId3, ExtId4, Oper, DataCzas) " +
                     "values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
                     (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                     (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                     (object)extId1 ?? DBNull.Value, DbType.AnsiString, extId1 == null ? 1 : extId1.Length,
                     (object)extId2 ?? DBNull.Value, DbType.AnsiString, extId2 == null ? 1 : extId2.Length,
                     (object)extId3 ?? DBNull.Value, DbType.AnsiString, extId3 == null ? 1 : extId3.Length,
                     (object)extId4 ?? DBNull.Value, DbType.AnsiString, extId4 == null ? 1 : extId4.Length,
                     upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj() {
            // @7 and @8 repeat the key fields used in @0 and @1, so the key pair itself is never
            // changed and only the ExtId columns, Oper and DataCzas are rewritten.
            baza.PolBezW("update XSlKthExtId set SySlow=@0, SyKth=@1, ExtId1=@2, ExtId2=@3, ExtId3=@4, ExtId4=@5, Oper=@6, DataCzas=GetDate() " +
                "where SySlow=@7 and SyKth=@8",
                (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                (object)extId1 ?? DBNull.Value, DbType.AnsiString, extId1 == null ? 1 : extId1.Length,
                (object)extId2 ?? DBNull.Value, DbType.AnsiString, extId2 == null ? 1 : extId2.Length,
                (object)extId3 ?? DBNull.Value, DbType.AnsiString, extId3 == null ? 1 : extId3.Length,
                (object)extId4 ?? DBNull.Value, DbType.AnsiString, extId4 == null ? 1 : extId4.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length);
            return true;
        }

        public bool Usun() {
            // Same order as in the other entities: stamp Oper and DataCzas through Modyfikuj, then
            // delete, with commit or rollback only when this call opened the transaction.
            baza.OtworzPolaczenie();
            bool czyTrans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                this.Modyfikuj();
                baza.PolBezW("delete from XSlKthExtId where SySlow=@0 and SyKth=@1 ",
                    (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)syKth ?? DBNull.Value, DbType.AnsiString, syKth == null ? 1 : syKth.Length);
                if (czyTrans) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (Exception e) {
                if (czyTrans) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static XSlKthExtId DataRow2XSlKthExtId(DataRow dr) {
            try {
                XSlKthExtId t= new XSlKthExtId();
                // Fields are read one by one, each guarded separately. A database NULL sets the
                // field to null, overriding the "" default; a missing column keeps that default.
                try {t.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();} catch { }
                try {t.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString();} catch { }
                try {t.extId1 = dr.IsNull("ExtId1") ? null : dr["ExtId1"].ToString();} catch { }
                try {t.extId2 = dr.IsNull("ExtId2") ? null : dr["ExtId2"].ToString();} catch { }
                try {t.extId3 = dr.IsNull("ExtId3") ? null : dr["ExtId3"].ToString();} catch { }
                try {t.extId4 = dr.IsNull("ExtId4") ? null : dr["ExtId4"].ToString();} catch { }
                try {t.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();} catch { }
                try {t.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());} catch { }
                return t;
            } catch {
                return null;
            }
        }

        public static int SzukajPozWDT(XSlKthExtId x, DataTable dt) {
            if (x != null) {
                int i = 0;
                while ((i < dt.Rows.Count) && (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["SyKth"].ToString() != x.syKth.ToString())) ++i;
                if (i != dt.Rows.Count) return i;
                else return -1;
            } else return -1;
        }

        public static XSlKthExtId SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            try {
                int i = 0;
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)) ++i;
                if (i == dt.Rows.Count) return null;
                return XSlKthExtId.DataRow2XSlKthExtId(dt.Rows[i]);
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// Each of these four members returns a fixed value, so a lookup through IKlasaDziedzinowa
        /// never finds an object, never validates a key and yields empty text.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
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

        public static XSlKthExtId DajObiekt(string extId, int ExtIdNumer)
        {
            // ExtIdNumer is formatted into the column name: 2 produces "where ExtId2=@0". If
            // several rows share that value, only the first returned is converted.
            DataTable dt = baza.PolDajDT_DA(string.Format("select sySlow, syKth, extId1, extId2, extId3, extId4, oper, dataCzas from XSlKthExtId where ExtId{0}=@0", ExtIdNumer), (object)extId ?? DBNull.Value, DbType.AnsiString, extId == null ? 1 : extId.Length);
            XSlKthExtId x = null;
            if (dt.Rows.Count > 0)
            {
                x = XSlKthExtId.DataRow2XSlKthExtId(dt.Rows[0]);
            }
            return x;
        }

        // ReSharper restore UnusedMember.Global
    }
}
