/*
 * Maps rows of the MDTTytulyW table (decision number, binary document, operator, timestamp) to
 * objects and writes them back. The static baza and upr are shared by every instance and must be
 * set through SetBaza and SetUprawnienia before any query or write. Reads go through LoadAll,
 * GetByNumber and CzyIstnieje, and DataRow2MDTTytulyW turns a DataRow into an object for both
 * GetByNumber and the in-memory search helpers. Writes take the operator from upr.Login and the
 * time from the server's GetDate. Usun runs an update and a delete in one transaction, and
 * UsunStare deletes rows selected through MDTDecyzjeW.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Wydruki;

namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public class MDTTytulyW : IKlasaDziedzinowa
    {
	 public string nrDec;
	 public byte[] dokument;
	 public string oper;
	 public DateTime? dataCzas;
 
        /// <summary>
        /// Both are static, so every instance uses the same connection and login; each database
        /// method dereferences baza, and every write also reads upr.Login.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        
        public MDTTytulyW(string nrDec, byte[] dokument, string oper, DateTime? dataCzas)
        {
            this.nrDec=nrDec;
            this.dokument=dokument;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }
        public MDTTytulyW()
        {
            
        }
        public static DataSet LoadAll(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, dokument, oper, dataCzas from MDTTytulyW", "MDTTytulyW", ds);
            // The query selects nrDec but the key looks up NrDec, which works because
            // DataColumnCollection falls back to a case-insensitive match; setting the key fails
            // if the loaded rows repeat a number or hold a null one.
            ds.Tables["MDTTytulyW"].PrimaryKey = new DataColumn[]{ds.Tables["MDTTytulyW"].Columns["NrDec"]};
            return ds;
        }
        public static MDTTytulyW GetByNumber(string nrDec)
        {
            // Parameters go as value, DbType, size triples: a null number becomes DBNull with size
            // 1, otherwise the size is the string length, so "A123" is sent with size 4.
            DataTable dt = baza.PolDajDT_DA("select nrDec, dokument, oper, dataCzas from MDTTytulyW where NrDec=@0", (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length));
            MDTTytulyW x = null;
            // Only the first matching row is mapped; with no rows the result is null.
            if (dt.Rows.Count>0) x=DataRow2MDTTytulyW(dt.Rows[0]);
            return x;
        }
        public static bool CzyIstnieje(string nrDec)
        {
            return baza.PolDajInt("select count(*) from MDTTytulyW where NrDec=@0", (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length)) > 0;
        }
        public bool Dopisz()
        {
            // Oper comes from upr.Login and DataCzas from the server's GetDate, so the object's
            // oper and dataCzas fields are not written; the result is always true because
            // PolBezW's outcome is not inspected.
            baza.PolBezW("insert into MDTTytulyW(NrDec, Dokument, Oper, DataCzas)"
                        + " values (@0, @1, @2, GetDate())", (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length), (object)dokument ?? DBNull.Value, System.Data.DbType.Binary, (dokument==null ? 1 : dokument.Length), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }
        public bool Update()
        {
            // The row is found by the current nrDec (@3), so NrDec=@0 writes the same key back.
            baza.PolBezW("update MDTTytulyW set NrDec=@0, Dokument=@1, Oper=@2, DataCzas=GetDate()"
                        + " where NrDec=@3", (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length), (object)dokument ?? DBNull.Value, System.Data.DbType.Binary, (dokument==null ? 1 : dokument.Length), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length));
            return true;
        }
        public bool Usun()
        {
            // The update and the delete share one transaction, so the row carries the deleting
            // login and server time just before it is removed. zp records whether OtworzTransakcje
            // reported opening a transaction; only then does this method commit or roll back and
            // close the connection, otherwise it leaves both open.
            baza.OtworzPolaczenie();
            bool zp = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                this.Update();
                baza.PolBezW("delete from MDTTytulyW where NrDec=@0 ", (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length));
                if (zp)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (zp)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        public static MDTTytulyW DataRow2MDTTytulyW(DataRow dr)
        {
            try
            {
                MDTTytulyW x = new MDTTytulyW();
                // Each column is read in its own try, so a missing column or a bad value leaves
                // only that field null while the others are still filled.
                try { x.nrDec = dr.IsNull("NrDec") ? null : (String)dr["NrDec"].ToString(); }
                catch { }
                try { x.dokument = dr.IsNull("Dokument") ? null : (byte[])dr["Dokument"]; }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : (String) dr["Oper"].ToString(); }
                catch { }
                // The timestamp is turned into text and parsed back, so it round-trips through the
                // current culture's date format.
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return x;
            }
            catch { return null; }
        }
        public static int FindIndexInTable(MDTTytulyW x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan that compares the NrDec text; x.nrDec must be non-null because
                // ToString is called on it, and the first matching index or -1 is returned.
                while (i < dt.Rows.Count && dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString())
                    i++;
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }
        public static MDTTytulyW FindInTableByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Values are compared as ToString text, so FindInTableByColumn("Oper", "abc", dt)
                // maps the first row whose Oper is "abc"; an unknown column name throws and is
                // turned into null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i != dt.Rows.Count) return DataRow2MDTTytulyW(dt.Rows[i]); else return null;
            }
            catch { return null; }
        }
        /// <summary>
        /// The interface members return fixed results for any key and do no lookup.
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
        public string I_DajKlucz() { return ""; }

        public static void UsunStare()
        {
            // Removes titles whose decision in MDTDecyzjeW has WskTytul = 1 and a DataTytul
            // earlier than nine months before the server's current time.
            baza.PolBezW("delete from MDTTytulyW where NrDec in (select NrDec from MDTDecyzjeW where WskTytul = 1 AND DataTytul<DATEADD(MONTH, -9, GetDate()))");
        }
    }
}
