/*
 * Maps rows of the KPZDokU table, keyed by contract type, contract code, pay system and document
 * symbol, to objects and back through a static database accessor and operator rights object that
 * SetBaza and SetUprawnienia must inject before any query runs. Static methods load whole or
 * filtered tables into a DataSet, fetch one object or test existence by key, and scan an already
 * loaded DataTable. Instance methods insert, update or delete the row for the object's own key,
 * stamping it with the operator's login and the server's current time. DataRow2KPZDokU turns rows
 * into objects for the single-object lookups.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Kadry.KPZDOKU
{
    [Formy.InitDb]
    [Formy.InitUpr]
    public class KPZDokU: IKlasaDziedzinowa
    {

        /// <summary>
        /// The first four fields form the key that every lookup, update and delete matches on;
        /// typUmowy holds a single character.
        /// </summary>
        public char? typUmowy;
		public string kodUmowy;
		public string sysWynagr;
		public string symbolDok;
		public string typDok;
		public string opisDok;
		public string oper;
		public DateTime? dataCzas;


        /// <summary>
        /// Shared by every instance, and every query or write reads it, so SetBaza must run first.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies the login that Dopisz, Modyfikuj and Usun write to the Oper column.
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

        public KPZDokU()
        {
        }

        public KPZDokU(
            char? typUmowy, 
			string kodUmowy, 
			string sysWynagr, 
			string symbolDok, 
			string typDok, 
			string opisDok, 
			string oper, 
			DateTime? dataCzas			)
        {
            this.typUmowy = typUmowy;
			this.kodUmowy = kodUmowy;
			this.sysWynagr = sysWynagr;
			this.symbolDok = symbolDok;
			this.typDok = typDok;
			this.opisDok = opisDok;
			this.oper = oper;
			this.dataCzas = dataCzas;

        }

        /// <summary>
        /// Loads every row into the table named KPZDokU in ds, then makes the four key columns its
        /// primary key, which lets Rows.Find work on those values. The select returns lower-case
        /// names such as typUmowy, and the lookups by "TypUmowy" still resolve because DataTable
        /// column names fall back to a case-insensitive match.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
           baza.PolDajDS_DA(
                "select typUmowy, kodUmowy, sysWynagr, symbolDok, typDok, opisDok, oper, dataCzas from KPZDokU",
                "KPZDokU", ds);
            ds.Tables["KPZDokU"].PrimaryKey = new DataColumn[] { 
                ds.Tables["KPZDokU"].Columns["TypUmowy"],
                ds.Tables["KPZDokU"].Columns["KodUmowy"],
                ds.Tables["KPZDokU"].Columns["SysWynagr"],
                ds.Tables["KPZDokU"].Columns["SymbolDok"]
            }
            ;
            return ds;
        }

        public static KPZDokU DajObiekt(
            char? typUmowy,
			string kodUmowy,
			string sysWynagr,
			string symbolDok)
        {
            // Parameters go as triplets of value, DbType and size. A null becomes DBNull.Value
            // with size 1, the char type always has size 1, and a string's size is its length, so
            // kodUmowy "ABC" gives size 3.
            DataTable dt = baza.PolDajDT_DA(
            "select typUmowy, kodUmowy, sysWynagr, symbolDok, typDok, opisDok, oper, dataCzas from KPZDokU where TypUmowy=@0 AND KodUmowy=@1 AND SysWynagr=@2 AND SymbolDok=@3",
            typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,kodUmowy==null?DBNull.Value:(object)kodUmowy, DbType.AnsiString, kodUmowy==null?1:kodUmowy.Length,sysWynagr==null?DBNull.Value:(object)sysWynagr, DbType.AnsiString, sysWynagr==null?1:sysWynagr.Length,symbolDok==null?DBNull.Value:(object)symbolDok, DbType.AnsiString, symbolDok==null?1:symbolDok.Length			);
            KPZDokU obiekt = null;
            // Only the first matching row is used; no match returns null.
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPZDokU(dt.Rows[0]);
            }
            return obiekt;
        }
        
        public static bool CzyIstnieje(
            char? typUmowy,
			string kodUmowy,
			string sysWynagr,
			string symbolDok)
        {
            // True when at least one row has this four-part key; parameters follow the same
            // triplet rules as DajObiekt.
            return baza.PolDajInt("select count(*) from KPZDokU where TypUmowy=@0 AND KodUmowy=@1 AND SysWynagr=@2 AND SymbolDok=@3",
            typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,kodUmowy==null?DBNull.Value:(object)kodUmowy, DbType.AnsiString, kodUmowy==null?1:kodUmowy.Length,sysWynagr==null?DBNull.Value:(object)sysWynagr, DbType.AnsiString, sysWynagr==null?1:sysWynagr.Length,symbolDok==null?DBNull.Value:(object)symbolDok, DbType.AnsiString, symbolDok==null?1:symbolDok.Length) > 0;
        }

        public bool Dopisz()
        {
            // Inserts the object's six own fields. Oper comes from upr.Login and DataCzas from the
            // server's GetDate(), not from the object's fields. The method always returns true.
            baza.PolBezW("insert into KPZDokU(TypUmowy, KodUmowy, SysWynagr, SymbolDok, TypDok, OpisDok, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
            typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,kodUmowy==null?DBNull.Value:(object)kodUmowy, DbType.AnsiString, kodUmowy==null?1:kodUmowy.Length,sysWynagr==null?DBNull.Value:(object)sysWynagr, DbType.AnsiString, sysWynagr==null?1:sysWynagr.Length,symbolDok==null?DBNull.Value:(object)symbolDok, DbType.AnsiString, symbolDok==null?1:symbolDok.Length,typDok==null?DBNull.Value:(object)typDok, DbType.AnsiString, typDok==null?1:typDok.Length,opisDok==null?DBNull.Value:(object)opisDok, DbType.AnsiString, opisDok==null?1:opisDok.Length,upr.Login, DbType.AnsiString, upr.Login.Length			);
            return true;
        }

        public bool Modyfikuj()
        {
            // The same four key fields fill both the SET values @0 to @3 and the WHERE values @7
            // to @10. The row is therefore located by the object's current key, and its key
            // columns are written back unchanged. Only TypDok, OpisDok, Oper and DataCzas take new
            // values.
            baza.PolBezW("update KPZDokU set TypUmowy=@0, KodUmowy=@1, SysWynagr=@2, SymbolDok=@3, TypDok=@4, OpisDok=@5, Oper=@6, DataCzas=GetDate() where TypUmowy=@7 and KodUmowy=@8 and SysWynagr=@9 and SymbolDok=@10",
            typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,kodUmowy==null?DBNull.Value:(object)kodUmowy, DbType.AnsiString, kodUmowy==null?1:kodUmowy.Length,sysWynagr==null?DBNull.Value:(object)sysWynagr, DbType.AnsiString, sysWynagr==null?1:sysWynagr.Length,symbolDok==null?DBNull.Value:(object)symbolDok, DbType.AnsiString, symbolDok==null?1:symbolDok.Length,typDok==null?DBNull.Value:(object)typDok, DbType.AnsiString, typDok==null?1:typDok.Length,opisDok==null?DBNull.Value:(object)opisDok, DbType.AnsiString, opisDok==null?1:opisDok.Length,upr.Login, DbType.AnsiString, upr.Login.Length,
            typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,kodUmowy==null?DBNull.Value:(object)kodUmowy, DbType.AnsiString, kodUmowy==null?1:kodUmowy.Length,sysWynagr==null?DBNull.Value:(object)sysWynagr, DbType.AnsiString, sysWynagr==null?1:sysWynagr.Length,symbolDok==null?DBNull.Value:(object)symbolDok, DbType.AnsiString, symbolDok==null?1:symbolDok.Length)
            ;
            return true;
        }

        public bool Usun()
        {
            // Opens the connection and a transaction. Only when OtworzTransakcje returns true does
            // this method commit or roll back and close the connection.
            baza.OtworzPolaczenie();
            bool czytransakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Runs the update before the delete inside the same transaction, so the row
                // carries the current login and server time just before it is removed.
                Modyfikuj();
                baza.PolBezW("delete from KPZDokU where TypUmowy=@0 and KodUmowy=@1 and SysWynagr=@2 and SymbolDok=@3 ",
                typUmowy==null?DBNull.Value:(object)typUmowy, DbType.StringFixedLength, typUmowy==null?1:1,kodUmowy==null?DBNull.Value:(object)kodUmowy, DbType.AnsiString, kodUmowy==null?1:kodUmowy.Length,sysWynagr==null?DBNull.Value:(object)sysWynagr, DbType.AnsiString, sysWynagr==null?1:sysWynagr.Length,symbolDok==null?DBNull.Value:(object)symbolDok, DbType.AnsiString, symbolDok==null?1:symbolDok.Length				);

                if (czytransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            
            }
            catch (Exception e)
            {
                // A failure in either the update or the delete rolls both back together when this
                // call owns the transaction, and the exception is then rethrown.
                if (czytransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static KPZDokU DataRow2KPZDokU(DataRow dr)
        {
            try
            {
                KPZDokU p = new KPZDokU();                                                     
                // Each field is read in its own try, so a missing column or bad value leaves only
                // that field at its default. A DBNull cell turns into an empty string. Indexing
                // [0] on it then throws, which leaves typUmowy null. String fields become ""
                // rather than null, and DateTime.Parse of "" leaves dataCzas null.
                try {p.typUmowy = dr["TypUmowy"].ToString()[0]; }catch { }
                try {p.kodUmowy = dr["KodUmowy"].ToString(); }catch { }
                try {p.sysWynagr = dr["SysWynagr"].ToString(); }catch { }
                try {p.symbolDok = dr["SymbolDok"].ToString(); }catch { }
                try {p.typDok = dr["TypDok"].ToString(); }catch { }
                try {p.opisDok = dr["OpisDok"].ToString(); }catch { }
                try {p.oper = dr["Oper"].ToString(); }catch { }
                try {p.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }catch { }
                return p;
            }
            catch { return null;}
        }

        public static int SzukajPozWDT(KPZDokU x, DataTable dt)
        {
            if (x != null)
            {
            int i = 0;
            // Linear scan comparing the four key columns as strings, case-sensitively. A null
            // typUmowy gives "" and so matches an empty or DBNull cell, while a null string key
            // field throws NullReferenceException. Returns the row index, or -1 when x is null or
            // nothing matches.
            while(i < dt.Rows.Count && (dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString() || dt.Rows[i]["KodUmowy"].ToString() != x.kodUmowy.ToString() || dt.Rows[i]["SysWynagr"].ToString() != x.sysWynagr.ToString() || dt.Rows[i]["SymbolDok"].ToString() != x.symbolDok.ToString() ))
                i++;
            if (i != dt.Rows.Count) return i;
            }
            return -1;
        }

        public static KPZDokU SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Finds the first row whose given column, read as a string, equals wartKolumny
                // exactly. No match, or any exception such as an unknown column name, gives null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count) return null;
                return DataRow2KPZDokU(dt.Rows[i]);
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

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
        
        public static DataSet DajWszystkoKodUmowySysWynagrTypUmowy(DataSet ds, string kodUmowy, string sysWynagr, string typUmowy)
        {
            // Same load as DajWszystko but limited to one type, code and pay system. Values go as
            // Unicode String parameters sized by their length, so a null argument throws before
            // the query runs.
            baza.PolDajDS_DA(
                 "select typUmowy, kodUmowy, sysWynagr, symbolDok, typDok, opisDok, oper, dataCzas from KPZDokU WHERE KodUmowy=@0 AND sysWynagr=@1 AND typUmowy=@2",
                 "KPZDokU", ds,
                 kodUmowy, DbType.String, kodUmowy.Length,
                 sysWynagr, DbType.String, sysWynagr.Length,
                 typUmowy, DbType.String, typUmowy.Length);
            ds.Tables["KPZDokU"].PrimaryKey = new DataColumn[] { 
                ds.Tables["KPZDokU"].Columns["TypUmowy"],
                ds.Tables["KPZDokU"].Columns["KodUmowy"],
                ds.Tables["KPZDokU"].Columns["SysWynagr"],
                ds.Tables["KPZDokU"].Columns["SymbolDok"]
            }
            ;
            return ds;
        }
        
        public static DataSet DajWzorceFrmKPDOKPRACD(DataSet ds, string typUmowy, string kodUmowy, string typ)
        {
            // Loads only the symbol and description, renamed Symbol and Opis, into the Wzorce
            // table for one contract type, code and TypDok value. Unlike the other loaders, it
            // sets no primary key.
            baza.PolDajDS_DA("select symbolDok AS Symbol, OpisDok AS Opis from KPZDokU WHERE TypUmowy=@0 AND KodUmowy=@1 AND TypDok=@2", "Wzorce", ds,
                typUmowy, DbType.String, typUmowy.Length,
                kodUmowy, DbType.String, kodUmowy.Length,
                typ, DbType.String, typ.Length);
            return ds;
        }
        
        public static bool CzyIsteniejeZestawDokumentow(string typUmowy, string KodUmowy, string sysWynagr)
        {
            const string SQL = "SELECT\tCOUNT(*)\r\nFROM\tKPZDokU\r\nWHERE\tTypUmowy = @0\r\n\tAND\tKodUmowy = @1\r\n\tAND\tSysWynagr = @2";
            // True when the type, code and pay system have at least one document row, whatever its
            // symbol.
            return baza.PolDajInt(SQL, typUmowy, DbType.AnsiString, typUmowy.Length, KodUmowy, DbType.AnsiString, KodUmowy.Length, sysWynagr, DbType.AnsiString, sysWynagr.Length) > 0;
        }
    }
}
