/*
 * Maps rows of the MDTTytulyWITD table, each holding a binary document keyed by a decision number,
 * to objects and back. All database work goes through the static baza and upr fields, so SetBaza
 * and SetUprawnienia must run before any other member touches the database. Reads fill a DataSet
 * table or build one object via DataRow2MDTTytulyWITD. Writes stamp the row with the current login
 * and the server clock.
 */
using System;
using System.Data;

using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Mandaty {
    [InitDb]
    [InitUpr]
    public class MDTTytulyWITD : IKlasaDziedzinowa {
        public string nrDec = "";
        public byte[] dokument;

        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        public MDTTytulyWITD(string nrDec, byte[] dokument, string oper, DateTime? dataCzas) {
            this.nrDec = nrDec;
            this.dokument = dokument;
            this.oper = oper;
            this.dataCzas = dataCzas;
            }
        public MDTTytulyWITD() {
            }
        private static Infra.Bazy.DostepBd baza;
        private static Infra.Bezpieczenstwo.Uprawnienia upr;
        public static void SetBaza(Infra.Bazy.DostepBd baza1) {
            baza = baza1;
            }
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) {
            upr = upr1;
            }
        public static DataSet DajWszystko(DataSet ds) {
            baza.PolDajDS_DA("select nrDec, dokument, oper, dataCzas from MDTTytulyWITD", "MDTTytulyWITD", ds);
            // Keying the table on NrDec lets Rows.Find search it; column lookup is
            // case-insensitive, so it finds the nrDec column the query returns.
            ds.Tables["MDTTytulyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTTytulyWITD"].Columns["NrDec"]};
            return ds;
            }
        public static MDTTytulyWITD DajObiekt
(string nrDec) {
            // Each parameter goes as value, DbType and size; a null key becomes DBNull with size
            // 1, while a four-character key gets size 4. Returns null when no row matches.
            DataTable dt = baza.PolDajDT_DA("select nrDec, dokument, oper, dataCzas from MDTTytulyWITD where NrDec=@0", nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
            MDTTytulyWITD o = null;
            if (dt.Rows.Count > 0) o = DataRow2MDTTytulyWITD(dt.Rows[0]);
            return o;
            }
        public static bool CzyIstnieje
(string nrDec) {
            int i = baza.PolDajInt("select count(*) from MDTTytulyWITD where NrDec=@0", nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
                return i > 0;
            }
        public bool Dopisz() {
            // Oper and DataCzas come from upr.Login and the server clock, not from the oper and
            // dataCzas fields.
            baza.PolBezW("insert into MDTTytulyWITD(NrDec, Dokument, Oper, DataCzas) values (@0, @1, @2, GetDate())", nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, dokument == null ? (object)DBNull.Value : dokument, System.Data.DbType.Binary, dokument == null ? 1 : dokument.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
            }
        public bool Modyfikuj() {
            // The key is set and matched with the same nrDec, so it never changes; only the
            // document, login and timestamp are rewritten.
            baza.PolBezW("update MDTTytulyWITD set NrDec=@0, Dokument=@1, Oper=@2, DataCzas=GetDate() where NrDec=@3", nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, dokument == null ? (object)DBNull.Value : dokument, System.Data.DbType.Binary, dokument == null ? 1 : dokument.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
            return true;
            }
        public bool Usun() {
            baza.OtworzPolaczenie();
            // Only when t is true does this method end the transaction and close the connection;
            // otherwise both are left to whoever opened them.
            bool t = baza.OtworzTransakcje();
            this.oper= upr.Login;
            this.dataCzas = DateTime.Now;
            try {
                // The update runs first, in the same transaction, so the row carries the deleting
                // login and time when the delete executes; when t is true, a failure in either
                // step rolls both back.
                Modyfikuj();
                baza.PolBezW("delete from MDTTytulyWITD where NrDec = @0 "
                , nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length
                            );
                if (t) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e) {
                if (t) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        public static MDTTytulyWITD DataRow2MDTTytulyWITD(DataRow dr) {
            try {
                MDTTytulyWITD x = new MDTTytulyWITD();
                // Each column is read in its own try, so a missing or unconvertible column leaves
                // only that field at its default while the others are still filled.
                try {
                    x.nrDec  = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString();
                }
                catch { }
                try {
                    x.dokument  = dr.IsNull("Dokument") ? null : (Byte[])dr["Dokument"];
                }
                catch { }
                try {
                    x.oper  = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try {
                    x.dataCzas  = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch { return null; }
        }
        public static int SzukajPozWDT(MDTTytulyWITD x, DataTable dt) {
            if (x != null) {
                int i=0;
                // Linear scan comparing NrDec as text; returns the first matching index, or -1
                // when nothing matches or x is null.
                for (; i < dt.Rows.Count && dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString(); i++);
                if (i != dt.Rows.Count) return i;
            
                }
            return -1;
        }
        public static MDTTytulyWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            try {
                int i=0;
                // Any error, such as an unknown column name, yields null, the same as no match.
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
                if (i == dt.Rows.Count) return null;
                else
                    return DataRow2MDTTytulyWITD(dt.Rows[i]);
                }
            catch 
            {
                return null;
            }
        }
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
            // These interface members return fixed values: null, false and empty strings.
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

		public static void UsunStare()
		{
			// Removes documents whose MDTDecyzjeWITD decision has WskTytul 1 and a DataTytul more
			// than nine months before the server date; run on the 15th, it removes those dated
			// before the 15th nine months back.
			baza.PolBezW("delete from MDTTytulyWITD where NrDec in (select NrDec from MDTDecyzjeWITD where WskTytul = 1 AND DataTytul<DATEADD(MONTH, -9, GetDate()))");
		}
	}
}
