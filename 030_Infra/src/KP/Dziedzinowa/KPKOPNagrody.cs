/*
 * Maps rows of the KPKOPNagrody table, keyed by NrEwid, TypUmowy, NrUmowy and DataNagrody, to
 * objects of this class and back. Static readers fill a DataSet, a typed KPZATRDataSet or a
 * DataTable, or fetch one object by its four-part key. Instance methods insert, update or delete
 * the row that matches the object's key fields. All database work goes through the shared static
 * baza, and writes stamp the operator from upr, so SetBaza and SetUprawnienia must run before any
 * member that uses them. DataRow2KPKOPNagrody turns fetched rows back into objects, and the two
 * search helpers scan an already loaded DataTable in memory.
 */
using System;
using System.Data;
using System.Linq;
using System.ComponentModel; //Attribute/Ctrl
using Infra.Formy; //Attribute/Ctrl
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.KP.Kadry.KPZATR;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Every query binds its parameters as triples of value, DbType and size: a null property
    /// becomes DBNull.Value with size 1, and a string uses its current length.
    /// </summary>
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPKOPNagrody : IKlasaDziedzinowa
    {
        /// <summary>
        /// Key part; together with typUmowy, nrUmowy and dataNagrody it picks the row that every
        /// write method targets in its WHERE clause.
        /// </summary>
        public int? nrEwid;
        public char? typUmowy;
        public string nrUmowy;
        public DateTime? dataNagrody;
        public char? rodzajNagrody;
        public string kodNagrody;
        public decimal? kwota;
        public string uzasadnienie;
        /// <summary>
        /// oper and dataCzas are filled when a row is read, but Dopisz and both Modyfikuj overloads
        /// ignore them and write upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and null until SetBaza is called, so any query made before then
        /// throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only Login is read from it, as the Oper value of every insert and update.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Copies the values without checking them; nothing reaches the database until Dopisz or
        /// Modyfikuj is called.
        /// </summary>
        public KPKOPNagrody(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataNagrody, char? rodzajNagrody, string kodNagrody, decimal? kwota, string uzasadnienie, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.dataNagrody = dataNagrody;
            this.rodzajNagrody = rodzajNagrody;
            this.kodNagrody = kodNagrody;
            this.kwota = kwota;
            this.uzasadnienie = uzasadnienie;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPKOPNagrody starts from this and fills what it can
        /// convert.
        /// </summary>
        public KPKOPNagrody() {}

        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads the whole table, unfiltered, into a table named KPKOPNagrody inside ds.
            baza.PolDajDS_DA(@"select nrEwid, typUmowy, nrUmowy, dataNagrody, rodzajNagrody, kodNagrody, kwota, uzasadnienie, oper, dataCzas from KPKOPNagrody", "KPKOPNagrody", ds);
            // The composite primary key lets callers use Rows.Find with the four key values and
            // makes the DataTable reject a second row with the same key; the names differ in case
            // from the SELECT list, which DataColumnCollection resolves case-insensitively.
            ds.Tables["KPKOPNagrody"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOPNagrody"].Columns["NrEwid"], ds.Tables["KPKOPNagrody"].Columns["TypUmowy"], ds.Tables["KPKOPNagrody"].Columns["NrUmowy"], ds.Tables["KPKOPNagrody"].Columns["DataNagrody"] };
            return ds;
        }

        public static KPKOPNagrody DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataNagrody)
        {
            // A null key part is sent as DBNull.Value, and under standard SQL rules "= NULL"
            // matches no row, so any null key part makes this method return null.
            DataTable dt = baza.PolDajDT_DA(@"select nrEwid, typUmowy, nrUmowy, dataNagrody, rodzajNagrody, kodNagrody, kwota, uzasadnienie, oper, dataCzas from KPKOPNagrody where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataNagrody=@3", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4);
            KPKOPNagrody ret = null;
            // Only the first returned row is converted; an empty result leaves ret null.
            if (dt.Rows.Count > 0) ret = DataRow2KPKOPNagrody(dt.Rows[0]);    
            return ret;
        }

        public static Boolean CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataNagrody)
        {
            // Uses the same key matching as DajObiekt and returns true when the count is above
            // zero.
            return baza.PolDajInt(@"select count(*) from KPKOPNagrody where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataNagrody=@3", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4) > 0;
        }

        public Boolean Dopisz()
        {
            // The trailing true is returned whenever PolBezW returns normally, so the result tells
            // the caller nothing beyond that.
            baza.PolBezW(@"insert into KPKOPNagrody(NrEwid, TypUmowy, NrUmowy, DataNagrody, RodzajNagrody, KodNagrody, Kwota, Uzasadnienie, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4, rodzajNagrody == null ? DBNull.Value : (object)rodzajNagrody, DbType.StringFixedLength, rodzajNagrody == null ? 1 : 1, kodNagrody == null ? DBNull.Value : (object)kodNagrody, DbType.AnsiString, kodNagrody == null ? 1 : kodNagrody.Length, new Paczka(kwota == null ? DBNull.Value : (object)kwota, 10, 2), DbType.Decimal, 5, uzasadnienie == null ? DBNull.Value : (object)uzasadnienie, DbType.AnsiString, uzasadnienie == null ? 1 : uzasadnienie.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // Parameters @9 to @12 repeat the object's own key values, so the key columns are set
            // to what they already hold and only the other six columns change; to move a record to
            // a new DataNagrody, use the overload that takes the previous date.
            baza.PolBezW(@"update KPKOPNagrody set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataNagrody=@3, RodzajNagrody=@4, KodNagrody=@5, Kwota=@6, Uzasadnienie=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and TypUmowy=@10 and NrUmowy=@11 and DataNagrody=@12", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4, rodzajNagrody == null ? DBNull.Value : (object)rodzajNagrody, DbType.StringFixedLength, rodzajNagrody == null ? 1 : 1, kodNagrody == null ? DBNull.Value : (object)kodNagrody, DbType.AnsiString, kodNagrody == null ? 1 : kodNagrody.Length, new Paczka(kwota == null ? DBNull.Value : (object)kwota, 10, 2), DbType.Decimal, 5, uzasadnienie == null ? DBNull.Value : (object)uzasadnienie, DbType.AnsiString, uzasadnienie == null ? 1 : uzasadnienie.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4);
            return true;
        }


        public Boolean Usun()
        {
            // Commit or rollback and closing the connection happen here only when OtworzTransakcje
            // returned true; otherwise both steps are left to whoever opened the transaction.
            baza.OtworzPolaczenie(); bool kpt = baza.OtworzTransakcje();  // w ramach jednej transakcji
            // These audit values stay on the object only, since Modyfikuj itself writes upr.Login
            // and GetDate() to the row.
            oper = upr.Login; dataCzas = DateTime.Now;  //audyt
            try
            {
                // The update before the delete stamps Oper and DataCzas on the row inside the same
                // transaction, so the last operator is recorded just before the row is removed; if
                // either statement throws, the catch rolls both back when kpt is true.
                Modyfikuj();
                baza.PolBezW(@"delete from KPKOPNagrody where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataNagrody=@3 ", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4);
                
                if (kpt) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (kpt) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrown after the rollback so the caller still sees why the delete failed.
                throw e;
            }
            return true;
        }

        public static KPKOPNagrody DataRow2KPKOPNagrody(DataRow dr)
        {
            try
            {
                KPKOPNagrody ret = new KPKOPNagrody();
                // Each column is converted in its own try, so a missing column or a value that
                // fails to parse leaves only that field null and the others are still filled.
                try{ret.nrEwid=dr.IsNull("NrEwid") ? (int?)null : Int32.Parse(dr["NrEwid"].ToString());}catch{}
                // Char columns keep only the first character of the string; an empty string throws
                // inside the try and leaves the field null.
                try{ret.typUmowy=dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0];}catch{}
                try{ret.nrUmowy=dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString();}catch{}
                // Dates and the amount pass through ToString and then Parse, and both steps use
                // the current culture.
                try{ret.dataNagrody=dr.IsNull("DataNagrody") ? (DateTime?)null : DateTime.Parse(dr["DataNagrody"].ToString());}catch{}
                try{ret.rodzajNagrody=dr.IsNull("RodzajNagrody") ? (char?)null : dr["RodzajNagrody"].ToString()[0];}catch{}
                try{ret.kodNagrody=dr.IsNull("KodNagrody") ? null : dr["KodNagrody"].ToString();}catch{}
                try{ret.kwota=dr.IsNull("Kwota") ? (decimal?)null : decimal.Parse(dr["Kwota"].ToString());}catch{}
                try{ret.uzasadnienie=dr.IsNull("Uzasadnienie") ? null : dr["Uzasadnienie"].ToString();}catch{}
                try{ret.oper=dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{}
                try{ret.dataCzas=dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());}catch{}
                
                return ret;
            }
            catch 
            { 
                // The inner catches absorb every field error, so null comes back here only for
                // failures outside them.
                return null; 
            }
        }

        public static int SzukajPozWDT(KPKOPNagrody x, DataTable dt)
        {
            if (x != null)
            {		    		
                // Rows are compared by the string forms of the four key columns, so a null
                // nullable field (ToString gives "") matches a DBNull cell, and dates match only
                // when both ToString results agree; the first matching index is returned, and -1
                // when there is no match or x is null.
                int idx = 0;
                // NrEwid, TypUmowy, NrUmowy, DataNagrody, 
                while (idx < dt.Rows.Count && !(dt.Rows[idx]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[idx]["TypUmowy"].ToString() == x.typUmowy.ToString() && dt.Rows[idx]["NrUmowy"].ToString() == x.nrUmowy.ToString() && dt.Rows[idx]["DataNagrody"].ToString() == x.dataNagrody.ToString())) idx++;
                if (idx != dt.Rows.Count) return idx; else return -1;
            }
            else return -1;
        }

        public static KPKOPNagrody SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // The first row whose named column, as a string, equals wartKolumny ordinally
                // (case-sensitive) is converted to an object.
                int idx = 0; while (idx < dt.Rows.Count && dt.Rows[idx][nazwaKolumny].ToString() != wartKolumny) idx++;
                // An unknown column name throws and is caught below, so it gives null just like no
                // match.
                if (idx != dt.Rows.Count)
                    return DataRow2KPKOPNagrody(dt.Rows[idx]); else return null;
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

        // *********************
        // * Filtry
        // *********************

        public static bool CzyIstniejeKodNagrody(string kodNagrody)
        {
            string zapyt = @"SELECT COUNT(*)
FROM KPKOPNagrody
WHERE KodNagrody = @0";
            // True when at least one award row carries this code.
            return baza.PolDajInt(zapyt, kodNagrody, DbType.AnsiString, kodNagrody.Length) > 0;
        }

        // *********************
        // * Zapytania (inne)
        // *********************

        public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, Int32 nrEwid, char typUmowy, String nrUmowy)
        {
            // The LEFT OUTER JOIN keeps awards that have no dictionary entry, with a null name and
            // description; restricting SymbSlow stops the same Kod from another dictionary being
            // joined.
            string sql = @"SELECT Nagrody.NrEwid, Nagrody.TypUmowy, Nagrody.NrUmowy, Nagrody.DataNagrody, Nagrody.RodzajNagrody, Nagrody.KodNagrody, Nagrody.Kwota, Nagrody.Uzasadnienie, Nagrody.Oper, Nagrody.DataCzas, SlKodNagrody.Nazwa KPSlRozneNazwaKodNagrody, SlKodNagrody.Opis KPSlRozneOpisKodNagrody
FROM KPKOPNagrody Nagrody
	LEFT OUTER JOIN KPSlRozne SlKodNagrody
		ON SlKodNagrody.Kod = Nagrody.KodNagrody
		AND SlKodNagrody.SymbSlow = @3
WHERE Nagrody.NrEwid = @0
	AND Nagrody.TypUmowy = @1
	AND Nagrody.NrUmowy = @2";
            String symbSlowKodNagrody = XKPConst.KPSlRozneSymbSlowKodNagrody;
            // The triples bind @0 to @3 in that order, not in the order the markers appear in the
            // SQL text; the rows go into the typed table ds.KPKOPNagrody.
            baza.PolDajDS_DA(sql, ds.KPKOPNagrody.TableName, ds, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, symbSlowKodNagrody, DbType.AnsiString, symbSlowKodNagrody.Length);
            return ds;
        }

        public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, Int32 nrEwid)
        {
            // Same join as the overload above, but returns the awards under every contract of the
            // given nrEwid.
            string sql = @"SELECT Nagrody.NrEwid, Nagrody.TypUmowy, Nagrody.NrUmowy, Nagrody.DataNagrody, Nagrody.RodzajNagrody, Nagrody.KodNagrody, Nagrody.Kwota, Nagrody.Uzasadnienie, Nagrody.Oper, Nagrody.DataCzas, SlKodNagrody.Nazwa KPSlRozneNazwaKodNagrody, SlKodNagrody.Opis KPSlRozneOpisKodNagrody
FROM KPKOPNagrody Nagrody
	LEFT OUTER JOIN KPSlRozne SlKodNagrody
		ON SlKodNagrody.Kod = Nagrody.KodNagrody
		AND SlKodNagrody.SymbSlow = @1
WHERE Nagrody.NrEwid = @0";
            String symbSlowKodNagrody = XKPConst.KPSlRozneSymbSlowKodNagrody;
            baza.PolDajDS_DA(sql, ds.KPKOPNagrody.TableName, ds, nrEwid, DbType.Int32, 4, symbSlowKodNagrody, DbType.AnsiString, symbSlowKodNagrody.Length);
            return ds;
        }

        public static DataTable DajKPKNAGR(Int32 nrewid)
        {
            // Returns a plain DataTable whose names come from KPSlRozne rows with the literal
            // SymbSlow '10A', sorted by DataNagrody and then KodNagrody; an award without a
            // dictionary entry still appears, with a null KodNagrodyNazwa.
            return baza.PolDajDT_DA(@"SELECT t.KodNagrody, t1.Nazwa as KodNagrodyNazwa, t.DataNagrody, t.RodzajNagrody, t.Kwota, t.Uzasadnienie from KPKOPNagrody as t LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '10A' AND t.KodNagrody = t1.Kod WHERE (t.NrEwid = @0) ORDER BY DataNagrody, KodNagrody", nrewid, System.Data.DbType.Int32, 4);
        }

        public Boolean Modyfikuj(DateTime poprzedniaDataNagrody)
        {
            // The WHERE clause uses poprzedniaDataNagrody in place of dataNagrody: a row stored
            // under date D1, with the object's dataNagrody changed to D2, is found through
            // Modyfikuj(D1) and then gets D2. The previous date is not nullable, so it is always
            // bound as a value.
            baza.PolBezW(@"update KPKOPNagrody set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataNagrody=@3, RodzajNagrody=@4, KodNagrody=@5, Kwota=@6, Uzasadnienie=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and TypUmowy=@10 and NrUmowy=@11 and DataNagrody=@12", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataNagrody == null ? DBNull.Value : (object)dataNagrody, DbType.DateTime, dataNagrody == null ? 1 : 4, rodzajNagrody == null ? DBNull.Value : (object)rodzajNagrody, DbType.StringFixedLength, rodzajNagrody == null ? 1 : 1, kodNagrody == null ? DBNull.Value : (object)kodNagrody, DbType.AnsiString, kodNagrody == null ? 1 : kodNagrody.Length, new Paczka(kwota == null ? DBNull.Value : (object)kwota, 10, 2), DbType.Decimal, 5, uzasadnienie == null ? DBNull.Value : (object)uzasadnienie, DbType.AnsiString, uzasadnienie == null ? 1 : uzasadnienie.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, poprzedniaDataNagrody, DbType.DateTime, 4);
            return true;
        }

        public static void UsunWpisyNieWOkresie(Int32 nrEwid, char typUmowy, string nrUmowy, DateTime okresOd, DateTime okresDo)
        {
            // BETWEEN includes both ends, so rows dated exactly okresOd or okresDo are kept; a row
            // dated later on the okresDo day than okresDo's own time of day falls outside and is
            // deleted. Rows with a null DataNagrody make NOT BETWEEN unknown and are kept.
            string sql = @"DELETE FROM KPKOPNagrody
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND NOT DataNagrody BETWEEN @3 AND @4";
            // Only the given contract's rows are affected; rows under other contracts of the same
            // nrEwid stay untouched.
            baza.PolBezW(sql, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, okresOd, DbType.DateTime, 4, okresDo, DbType.DateTime, 4);
        }
    }
}
