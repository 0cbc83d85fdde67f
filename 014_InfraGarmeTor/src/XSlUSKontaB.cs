/*
 * Maps rows of the XSlUSKontaB table to objects of the same name and back. The four columns NrUS,
 * SyKraj, NrBanku and NrKonta act as the key for reads, updates, deletes and in-memory searches.
 * Every query goes through the static `baza` handle, and `Usun` also reads the login from `upr`.
 * `SetBaza` must therefore run before any data call, and `SetUprawnienia` before `Usun`. Loaded
 * rows become objects through `DataRow2XSlUSKontaB`, and `Dopisz`, `Update` and `Usun` write an
 * object's fields back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bazy;
using Infra.ControlLib;
using Microsoft.Win32;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;


namespace Infra.GarmeTor
{ 
    [InitDb]
    [InitUpr]    
    public class XSlUSKontaB: IKlasaDziedzinowa
    {
        public string TaxOfficeNumber = "";
        public string CountryCode = "";
        public string nrBanku = "";
        public string nrKonta = "";
        public string kodTytuluKonta = "";
        public bool kontoIBAN;
        public string syWaluty = "";
        public bool czyGlowne;
        public string hBProgram = "";
        public string oper = "";
        /// <summary>
        /// The initial value stays in place when a row's DataCzas cannot be parsed in
        /// `DataRow2XSlUSKontaB`, and `Dopisz` writes it unchanged unless the caller sets a time.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// These handles are shared by every instance and are null until the matching setter runs,
        /// so any earlier call fails with a null reference.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public XSlUSKontaB(string nrUS, string syKraj, string nrBanku, string nrKonta, string kodTytuluKonta, bool kontoIBAN, string syWaluty, bool czyGlowne, string hBProgram, string oper, DateTime dataCzas)
        {
         this.TaxOfficeNumber = nrUS;
         this.CountryCode = syKraj;
         this.nrBanku = nrBanku;
         this.nrKonta = nrKonta;
         this.kodTytuluKonta = kodTytuluKonta;
         this.kontoIBAN = kontoIBAN;
         this.syWaluty = syWaluty;
         this.czyGlowne = czyGlowne;
         this.hBProgram = hBProgram;
         this.oper = oper;
         this.dataCzas = dataCzas;
        }
 
        public XSlUSKontaB()
        {
        }
 

        public static DataSet GetAll(DataSet ds)
        {
	        // The select uses lower-case column names while the key below uses capitalised ones;
	        // DataTable column lookup falls back to a case-insensitive match, so both refer to the
	        // same columns.
	        baza.PolDajDS_DA("select nrUS, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, oper, dataCzas from XSlUSKontaB",
                "XSlUSKontaB", ds);
            // The four-column primary key lets callers use `Rows.Find` on this table, and setting
            // it throws if the loaded rows contain duplicate keys.
            ds.Tables["XSlUSKontaB"].PrimaryKey = new DataColumn[] { ds.Tables["XSlUSKontaB"].Columns["NrUS"], ds.Tables["XSlUSKontaB"].Columns["SyKraj"], ds.Tables["XSlUSKontaB"].Columns["NrBanku"], ds.Tables["XSlUSKontaB"].Columns["NrKonta"] };            
            return ds;
        }

        public static XSlUSKontaB GetByKey(string nrUS, string syKraj, string nrBanku, string nrKonta)
        {
            // Parameters are passed as flat triples of value, DbType and size, so @0 takes items
            // 0–2, @1 items 3–5, and so on; a null key argument throws at `.Length` before the
            // query runs.
            DataTable dt = baza.PolDajDT_DA("select nrUS, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, oper, dataCzas from XSlUSKontaB where NrUS=@0 AND SyKraj=@1 AND NrBanku=@2 AND NrKonta=@3", new
			object[]{nrUS, DbType.AnsiString, nrUS.Length, syKraj, DbType.AnsiString, syKraj.Length, nrBanku, DbType.AnsiString, nrBanku.Length, nrKonta, DbType.AnsiString, nrKonta.Length});
            XSlUSKontaB s = null;
            // When no row matches, the method returns null rather than an empty object.
            if (dt.Rows.Count > 0)
            {
                s = DataRow2XSlUSKontaB(dt.Rows[0]);
            }
            return s;
        }

        public static bool CzyIstnieje(string nrUS, string syKraj, string nrBanku, string nrKonta)
        {
            return baza.PolDajInt("select count(*) from XSlUSKontaB where NrUS=@0 AND SyKraj=@1 AND NrBanku=@2 AND NrKonta=@3", new
			object[]{nrUS, DbType.AnsiString, nrUS.Length, syKraj, DbType.AnsiString, syKraj.Length, nrBanku, DbType.AnsiString, nrBanku.Length, nrKonta, DbType.AnsiString, nrKonta.Length}) > 0;
        }
        
        public bool Dopisz()
        {
         // An empty `hBProgram` is stored as DBNull with size 1 instead of an empty string; the
         // other strings are sent as they are, and a null string field throws at `.Length`.
         baza.PolBezW("insert into XSlUSKontaB(NrUS, SyKraj, NrBanku, NrKonta, KodTytuluKonta, KontoIBAN, SyWaluty, CzyGlowne, HBProgram, Oper, DataCzas) " +
		 "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10)", new object[]{TaxOfficeNumber, DbType.AnsiString, TaxOfficeNumber.Length, CountryCode, DbType.AnsiString, CountryCode.Length, nrBanku, DbType.AnsiString, 
         nrBanku.Length, nrKonta, DbType.AnsiString, nrKonta.Length, kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length, kontoIBAN, DbType.Boolean, 1, syWaluty, DbType.AnsiString, 
         syWaluty.Length, czyGlowne, DbType.Boolean, 1, (hBProgram != "") ? hBProgram : (object)DBNull.Value, DbType.AnsiString, hBProgram == "" ? 1 : hBProgram.Length, oper, 
         DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4});
            return true;
        }
        
        public bool Update(string staryNrKonta, string staryBank)
        {
         // The new values come from the fields, but the WHERE clause takes NrUS and SyKraj from
         // the same fields and only the old bank and account from the arguments. Only bank and
         // account can be rekeyed this way, because changed NrUS or SyKraj values make it target a
         // different row.
         baza.PolBezW("update XSlUSKontaB set NrUS=@0, SyKraj=@1, NrBanku=@2, NrKonta=@3, KodTytuluKonta=@4, KontoIBAN=@5, SyWaluty=@6, CzyGlowne=@7, HBProgram=@8, Oper=@9, DataCzas=@10 " +
		 "where NrUS=@11 and SyKraj=@12 and NrBanku=@13 and NrKonta=@14", new object[]{TaxOfficeNumber, DbType.AnsiString, TaxOfficeNumber.Length, CountryCode, DbType.AnsiString, CountryCode.Length, nrBanku, DbType.AnsiString, 
         nrBanku.Length, nrKonta, DbType.AnsiString, nrKonta.Length, kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length, kontoIBAN, DbType.Boolean, 1, syWaluty, DbType.AnsiString, syWaluty.Length, 
         czyGlowne, DbType.Boolean, 1, (hBProgram != "") ? hBProgram : (object)DBNull.Value, DbType.AnsiString, hBProgram == "" ? 1 : hBProgram.Length, oper, DbType.AnsiString, oper.Length, 
         dataCzas, DbType.DateTime, 4, TaxOfficeNumber, DbType.AnsiString, TaxOfficeNumber.Length, CountryCode, DbType.AnsiString, CountryCode.Length, staryBank, DbType.AnsiString, staryBank.Length, staryNrKonta, 
         DbType.AnsiString, staryNrKonta.Length });
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When `OtworzTransakcje` returns false, this method neither commits, rolls back nor
            // closes the connection, and leaves that to whoever already holds the transaction.
            bool trans = baza.OtworzTransakcje();
            // The current login and time are set before the update so that the row carries them at
            // the moment it is deleted.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Passing the current account and bank as the "old" values makes `Update` rewrite
                // the row in place with the new `oper` and `dataCzas`.
                Update(nrKonta, nrBanku);
                
                baza.PolBezW("delete from XSlUSKontaB where NrUS=@0 and SyKraj=@1 and NrBanku=@2 and NrKonta=@3 ", new
				object[]{TaxOfficeNumber, DbType.AnsiString, TaxOfficeNumber.Length, CountryCode, DbType.AnsiString, CountryCode.Length, nrBanku, DbType.AnsiString, nrBanku.Length, nrKonta, DbType.AnsiString, nrKonta.Length});
                if (trans) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // On any failure inside the block the transaction is rolled back when this method
                // opened it, and the exception is rethrown to the caller.
                if (trans) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        
        public static XSlUSKontaB DataRow2XSlUSKontaB(DataRow dr)
        {
            // Each column is read in its own try, so a missing or unparsable column leaves that
            // field at its default and the rest still load. For example, a DBNull in KontoIBAN
            // becomes "" and `bool.Parse` throws, so `kontoIBAN` stays false.
            try
            {XSlUSKontaB XSlUSKontaB = new XSlUSKontaB();
			try {
				XSlUSKontaB.TaxOfficeNumber = dr["NrUS"].ToString();
			} catch { }
			try {
				XSlUSKontaB.CountryCode = dr["SyKraj"].ToString();
			} catch { }
			try {
				XSlUSKontaB.nrBanku = dr["NrBanku"].ToString();
			} catch { }
			try {
				XSlUSKontaB.nrKonta = dr["NrKonta"].ToString();
			} catch { }
			try {
				XSlUSKontaB.kodTytuluKonta = dr["KodTytuluKonta"].ToString();
			} catch { }
			try {
				XSlUSKontaB.kontoIBAN = bool.Parse(dr["KontoIBAN"].ToString());
			} catch { }
			try {
				XSlUSKontaB.syWaluty = dr["SyWaluty"].ToString();
			} catch { }
			try {
				XSlUSKontaB.czyGlowne = bool.Parse(dr["CzyGlowne"].ToString());
			} catch { }
			try {
				// A DBNull HBProgram becomes an empty string here, the same form that `Dopisz` and
				// `Update` turn back into DBNull.
				XSlUSKontaB.hBProgram = dr["HBProgram"].ToString();
			} catch { }
			try {
				XSlUSKontaB.oper = dr["Oper"].ToString();
			} catch { }
			try {
				XSlUSKontaB.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
			} catch { }

            return XSlUSKontaB;
	        } catch
            {
                return null;
            }
	    }

        public static int FindRowIndex(XSlUSKontaB x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The scan runs linearly and compares the four key columns as text. For example,
                // with three rows whose second row matches all four, the loop stops at i = 1 and 1
                // is returned; without a match i reaches 3, which equals Rows.Count, so the result
                // is -1.
                while(i < dt.Rows.Count && (dt.Rows[i]["NrUS"].ToString() != x.TaxOfficeNumber.ToString() || dt.Rows[i]["SyKraj"].ToString() != x.CountryCode.ToString() || dt.Rows[i]["NrBanku"].ToString() != x.nrBanku.ToString() || dt.Rows[i]["NrKonta"].ToString() != x.nrKonta.ToString())) { i++; }
                if (i != dt.Rows.Count) { return i; }
                return -1;
            }
            return -1;
        }
        
        public static XSlUSKontaB FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Only the first row whose column text equals the value is returned; an unknown
                // column name throws inside the try and yields null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) { return null; }
                return DataRow2XSlUSKontaB(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        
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

        public string I_DajKlucz() { return GetKey(); }

        public string GetKey()
        {
            return "";
        }

        public static DataSet DajKodTytKontaDlaUS(string nrUS, DataSet ds)
        {
            // The distinct codes go into a separate table named XSlUSKontaB_TytulyKonta, so they
            // do not mix with rows loaded into the XSlUSKontaB table of the same DataSet.
            baza.PolDajDS_DA("select distinct( kodTytuluKonta ) from XSlUSKontaB where NrUS=@0",
        "XSlUSKontaB_TytulyKonta", ds, new object[] { nrUS, DbType.String, nrUS.Length });
            return ds;
        }

        public static DataSet GetAllForTaxOffice(DataSet ds, string nrUS)
        {
            // Rows are filled into the same "XSlUSKontaB" table name that `GetAll` uses, and the
            // same four-column primary key is set on them below.
            baza.PolDajDS_DA("select nrUS, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, oper, dataCzas from XSlUSKontaB where NrUS=@0",
                "XSlUSKontaB", ds, new object[] {nrUS, DbType.String, nrUS.Length });
            ds.Tables["XSlUSKontaB"].PrimaryKey = new DataColumn[] { ds.Tables["XSlUSKontaB"].Columns["NrUS"], ds.Tables["XSlUSKontaB"].Columns["SyKraj"], ds.Tables["XSlUSKontaB"].Columns["NrBanku"], ds.Tables["XSlUSKontaB"].Columns["NrKonta"] };
            return ds;
        }

        public static XSlUSKontaB DajObiektDlaTytKonta(string kodTytKonta, string nrUS)
        {
            DataTable dt = baza.PolDajDT_DA("select nrUS, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, oper, dataCzas from XSlUSKontaB where kodTytuluKonta=@0 and nrUS=@1",
                new
			object[] { kodTytKonta, DbType.AnsiString, kodTytKonta.Length, nrUS, DbType.AnsiString, nrUS.Length });
            XSlUSKontaB s = null;
            // When several rows share the code and NrUS, the first row the query returns is used;
            // when none match, null is returned.
            if (dt.Rows.Count > 0)
            {
                s = DataRow2XSlUSKontaB(dt.Rows[0]);
            }
            return s;
        }
    }
}
