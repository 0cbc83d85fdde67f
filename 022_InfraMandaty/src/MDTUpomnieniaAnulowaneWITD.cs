/*
 * Maps rows of the MDTUpomnieniaAnulowaneWITD table (reminder number, issue, receipt and payment
 * dates, decision number, cost, active flag, cancellation date, operator, timestamp) to objects
 * and writes them back. The static baza and upr are shared by all instances and must be set
 * through SetBaza and SetUprawnienia before any database call. Reads go through LoadAll,
 * GetByNumber and CzyIstnieje, with DataRow2MDTUpomnieniaAnulowaneWITD converting rows for
 * GetByNumber and the in-memory search helpers. Writes take the operator from upr.Login and the
 * time from the server's GetDate. Usun runs an update and a delete inside one transaction.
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
    public class MDTUpomnieniaAnulowaneWITD : IKlasaDziedzinowa
    {
	 public string nrUpomnienia;
	 public DateTime? dataWyst;
	 public DateTime? dataOtrz;
	 public DateTime? dataPlat;
	 public string nrDec;
	 /// <summary>
	 /// The field is named Cost, but its column is Koszt and the constructor parameter is koszt.
	 /// </summary>
	 public decimal? Cost;
	 public bool? aktywne;
	 public DateTime? dataAnulowania;
	 public string oper;
	 public DateTime? dataCzas;
 
        /// <summary>
        /// Shared by all instances; every database method dereferences baza, and each write also
        /// reads upr.Login.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        
        public MDTUpomnieniaAnulowaneWITD(string nrUpomnienia, DateTime? dataWyst, DateTime? dataOtrz, DateTime? dataPlat, string nrDec, decimal? koszt, bool? aktywne, DateTime? dataAnulowania, string oper, DateTime? dataCzas)
        {
            // The defaults set here are replaced at once by the arguments, so a null argument
            // leaves its field null.
            this.nrUpomnienia="";
            this.dataWyst=DateTime.MinValue;
            this.nrDec="";
            this.Cost=0;
            this.aktywne=false;
            this.dataAnulowania=DateTime.MinValue;
            this.oper="";
            this.dataCzas=DateTime.MinValue;
            this.nrUpomnienia=nrUpomnienia;
            this.dataWyst=dataWyst;
            this.dataOtrz=dataOtrz;
            this.dataPlat=dataPlat;
            this.nrDec=nrDec;
            this.Cost=koszt;
            this.aktywne=aktywne;
            this.dataAnulowania=dataAnulowania;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }
        public MDTUpomnieniaAnulowaneWITD()
        {
            // A new object starts with empty strings, DateTime.MinValue, 0 and false rather than
            // null; dataOtrz and dataPlat get no default and stay null.
            this.nrUpomnienia="";
            this.dataWyst=DateTime.MinValue;
            this.nrDec="";
            this.Cost=0;
            this.aktywne=false;
            this.dataAnulowania=DateTime.MinValue;
            this.oper="";
            this.dataCzas=DateTime.MinValue;
        }
        public static DataSet LoadAll(DataSet ds)
        {
            baza.PolDajDS_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, dataAnulowania, oper, dataCzas from MDTUpomnieniaAnulowaneWITD", "MDTUpomnieniaAnulowaneWITD", ds);
            // Setting the key works through a case-insensitive column match on NrUpomnienia, and
            // it fails if the loaded rows repeat a number or hold a null one.
            ds.Tables["MDTUpomnieniaAnulowaneWITD"].PrimaryKey = new DataColumn[]{ds.Tables["MDTUpomnieniaAnulowaneWITD"].Columns["NrUpomnienia"]};
            return ds;
        }
        public static MDTUpomnieniaAnulowaneWITD GetByNumber(string nrUpomnienia)
        {
            // A null number is sent as DBNull with size 1, otherwise with its string length as the
            // size; only the first row is mapped, and with no rows the result is null.
            DataTable dt = baza.PolDajDT_DA("select nrUpomnienia, dataWyst, dataOtrz, dataPlat, nrDec, koszt, aktywne, dataAnulowania, oper, dataCzas from MDTUpomnieniaAnulowaneWITD where NrUpomnienia=@0", (object)nrUpomnienia ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUpomnienia==null ? 1 : nrUpomnienia.Length));
            MDTUpomnieniaAnulowaneWITD x = null;
            if (dt.Rows.Count>0) x=DataRow2MDTUpomnieniaAnulowaneWITD(dt.Rows[0]);
            return x;
        }
        public static bool CzyIstnieje(string nrUpomnienia)
        {
            // True when at least one row carries the number; a null number is sent as DBNull.
            return baza.PolDajInt("select count(*) from MDTUpomnieniaAnulowaneWITD where NrUpomnienia=@0", (object)nrUpomnienia ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUpomnienia==null ? 1 : nrUpomnienia.Length)) > 0;
        }
        public bool Dopisz()
        {
            // Each DateTime goes with size 4, or DBNull with size 1 when it has no value. Cost is
            // wrapped in DecimalParameter with 10 and 2 and size 5, with DBNull inside the wrapper
            // when Cost is null. Aktywne is sent with size 1 either way. Oper comes from upr.Login
            // and DataCzas from GetDate, so the oper and dataCzas fields are not written. The
            // result is always true.
            baza.PolBezW("insert into MDTUpomnieniaAnulowaneWITD(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne, DataAnulowania, Oper, DataCzas)"
                        + " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", (object)nrUpomnienia ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUpomnienia==null ? 1 : nrUpomnienia.Length), (dataWyst.HasValue ? (object)dataWyst : DBNull.Value), System.Data.DbType.DateTime, (dataWyst==null ? 1 : 4), (dataOtrz.HasValue ? (object)dataOtrz : DBNull.Value), System.Data.DbType.DateTime, (dataOtrz==null ? 1 : 4), (dataPlat.HasValue ? (object)dataPlat : DBNull.Value), System.Data.DbType.DateTime, (dataPlat==null ? 1 : 4), (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length), new DecimalParameter((Cost.HasValue ? (object)Cost : DBNull.Value), 10, 2), System.Data.DbType.Decimal, 5, (aktywne.HasValue ? (object)aktywne : DBNull.Value), System.Data.DbType.Boolean, (aktywne==null ? 1 : 1), (dataAnulowania.HasValue ? (object)dataAnulowania : DBNull.Value), System.Data.DbType.DateTime, (dataAnulowania==null ? 1 : 4), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }
        public bool Update()
        {
            // The row is located by the current nrUpomnienia (@9), so NrUpomnienia=@0 writes the
            // same key back.
            baza.PolBezW("update MDTUpomnieniaAnulowaneWITD set NrUpomnienia=@0, DataWyst=@1, DataOtrz=@2, DataPlat=@3, NrDec=@4, Koszt=@5, Aktywne=@6, DataAnulowania=@7, Oper=@8, DataCzas=GetDate()"
                        + " where NrUpomnienia=@9", (object)nrUpomnienia ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUpomnienia==null ? 1 : nrUpomnienia.Length), (dataWyst.HasValue ? (object)dataWyst : DBNull.Value), System.Data.DbType.DateTime, (dataWyst==null ? 1 : 4), (dataOtrz.HasValue ? (object)dataOtrz : DBNull.Value), System.Data.DbType.DateTime, (dataOtrz==null ? 1 : 4), (dataPlat.HasValue ? (object)dataPlat : DBNull.Value), System.Data.DbType.DateTime, (dataPlat==null ? 1 : 4), (object)nrDec ?? DBNull.Value, System.Data.DbType.AnsiString, (nrDec==null ? 1 : nrDec.Length), new DecimalParameter((Cost.HasValue ? (object)Cost : DBNull.Value), 10, 2), System.Data.DbType.Decimal, 5, (aktywne.HasValue ? (object)aktywne : DBNull.Value), System.Data.DbType.Boolean, (aktywne==null ? 1 : 1), (dataAnulowania.HasValue ? (object)dataAnulowania : DBNull.Value), System.Data.DbType.DateTime, (dataAnulowania==null ? 1 : 4), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)nrUpomnienia ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUpomnienia==null ? 1 : nrUpomnienia.Length));
            return true;
        }
        public bool Usun()
        {
            // The update stamps the row with the deleting login and server time, and then the row
            // is deleted, both in one transaction. zp is true only when this call opened the
            // transaction; then this method commits on success or rolls back on an exception and
            // closes the connection, and otherwise it leaves both to the outer caller.
            baza.OtworzPolaczenie();
            bool zp = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                this.Update();
                baza.PolBezW("delete from MDTUpomnieniaAnulowaneWITD where NrUpomnienia=@0 ", (object)nrUpomnienia ?? DBNull.Value, System.Data.DbType.AnsiString, (nrUpomnienia==null ? 1 : nrUpomnienia.Length));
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
        public static MDTUpomnieniaAnulowaneWITD DataRow2MDTUpomnieniaAnulowaneWITD(DataRow dr)
        {
            try
            {
                MDTUpomnieniaAnulowaneWITD x = new MDTUpomnieniaAnulowaneWITD();
                // Each field is read in its own try: a null column sets the field to null, while a
                // missing column or a failed parse keeps the constructor default, such as "" or
                // DateTime.MinValue.
                try { x.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : (String)dr["NrUpomnienia"].ToString(); }
                catch { }
                try { x.dataWyst = dr.IsNull("DataWyst") ? null : (DateTime?)DateTime.Parse(dr["DataWyst"].ToString()); }
                catch { }
                try { x.dataOtrz = dr.IsNull("DataOtrz") ? null : (DateTime?)DateTime.Parse(dr["DataOtrz"].ToString()); }
                catch { }
                try { x.dataPlat = dr.IsNull("DataPlat") ? null : (DateTime?)DateTime.Parse(dr["DataPlat"].ToString()); }
                catch { }
                try { x.nrDec = dr.IsNull("NrDec") ? null : (String)dr["NrDec"].ToString(); }
                catch { }
                // Koszt is converted to text and parsed in the same culture, so a stored 12.50
                // comes back as 12.50.
                try { x.Cost = dr.IsNull("Koszt") ? null : (decimal?)decimal.Parse(dr["Koszt"].ToString()); }
                catch { }
                // A bit column gives a bool whose text "True" or "False" parses back; a value
                // whose text is, for example, "1" fails to parse and leaves aktywne false.
                try { x.aktywne = dr.IsNull("Aktywne") ? null : (bool?)bool.Parse(dr["Aktywne"].ToString()); }
                catch { }
                try { x.dataAnulowania = dr.IsNull("DataAnulowania") ? null : (DateTime?)DateTime.Parse(dr["DataAnulowania"].ToString()); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : (String) dr["Oper"].ToString(); }
                catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return x;
            }
            catch { return null; }
        }
        public static int FindIndexInTable(MDTUpomnieniaAnulowaneWITD x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The reminder number is compared as text; if x.nrUpomnienia is null it never
                // equals the cell text, so the scan ends at Rows.Count and -1 is returned.
                while (i < dt.Rows.Count && dt.Rows[i]["NrUpomnienia"].ToString() != x.nrUpomnienia)
                    i++;
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }
        public static MDTUpomnieniaAnulowaneWITD FindInTableByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // The first row whose named column equals wartKolumny as text is mapped, for
                // example ("NrDec", "A123"); an unknown column name throws and is turned into
                // null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i != dt.Rows.Count) return DataRow2MDTUpomnieniaAnulowaneWITD(dt.Rows[i]); else return null;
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
    }
}
