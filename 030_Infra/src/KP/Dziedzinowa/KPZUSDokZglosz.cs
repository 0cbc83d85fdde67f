/*
 * Maps rows of the KPZUSDokZglosz table to objects of the same name and back. Every database call
 * goes through the static connection helper baza, and writes stamp the login from the static
 * permissions object upr, so SetBaza and SetUprawnienia must run before any data method. Reads
 * either fill a DataSet or build one object from a DataRow via DataRow2KPZUSDokZglosz, which all
 * single-object lookups reuse. Records are identified by four columns (SyForm, DataDokZglosz,
 * NrEwid, LpCzR); the insert, update, delete and search methods all match on that key. Oper and
 * DataCzas are set by the write statements themselves, not taken from the object's fields.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Dziedzinowa
{
    // KPZUSDokZglosz
    [InitDb]
    [InitUpr]
    public class KPZUSDokZglosz : IKlasaDziedzinowa
    {
        // atrybuty

        public string syForm;
        /// <summary>
        /// Part of the four-column key. DajObiekt and CzyIstnieje match this column by calendar
        /// day, while Modyfikuj and Usun match it exactly.
        /// </summary>
        public DateTime? dataDokZglosz;
        public int? nrEwid;
        /// <summary>
        /// Held as int but sent to the database as Int16 with size 2 in every statement that uses
        /// it.
        /// </summary>
        public int? lpCzR;
        public string pesel;
        public string nIPZUS;
        public string innyDokTozsam;
        public string nazwiskoZUS;
        public string imie1ZUS;
        public DateTime? dataUrodz;
        public string kodPokrewZUS;
        /// <summary>
        /// These three flags are sent as one-character StringFixedLength parameters. When read
        /// back, only the first character of the column's text is kept.
        /// </summary>
        public char? czyUtrzymOsUbezp;
        public char? czyWspolneGospDom;
        public char? kodStNiepelnospr;
        /// <summary>
        /// Dopisz and Modyfikuj ignore this field and write upr.Login instead, so setting it only
        /// changes the in-memory object.
        /// </summary>
        public string oper;
        /// <summary>
        /// On insert and update the database fills DataCzas with its own GetDate(), so this value
        /// is only what was last read or set locally.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Static fields, so one connection helper and one permissions object serve every instance.
        /// They start as null, and any data method called before the setters throws a
        /// NullReferenceException.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;
        
        // metody
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// upr.Login becomes the Oper value in Dopisz and Modyfikuj. Its Length is used as the
        /// parameter size, so Login must not be null when those run.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        // konstruktory
        public KPZUSDokZglosz(string syForm, DateTime? dataDokZglosz, int? nrEwid, int? lpCzR, string pesel, string nIPZUS, string innyDokTozsam, string nazwiskoZUS, string imie1ZUS, DateTime? dataUrodz, string kodPokrewZUS, char? czyUtrzymOsUbezp, char? czyWspolneGospDom, char? kodStNiepelnospr, string oper, DateTime? dataCzas)
        {
            this.syForm = syForm;
            this.dataDokZglosz = dataDokZglosz;
            this.nrEwid = nrEwid;
            this.lpCzR = lpCzR;
            this.pesel = pesel;
            this.nIPZUS = nIPZUS;
            this.innyDokTozsam = innyDokTozsam;
            this.nazwiskoZUS = nazwiskoZUS;
            this.imie1ZUS = imie1ZUS;
            this.dataUrodz = dataUrodz;
            this.kodPokrewZUS = kodPokrewZUS;
            this.czyUtrzymOsUbezp = czyUtrzymOsUbezp;
            this.czyWspolneGospDom = czyWspolneGospDom;
            this.kodStNiepelnospr = kodStNiepelnospr;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // konstruktor do tworzenia obiektu
        public KPZUSDokZglosz()
        {
        }

        // DajWszystko
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills (or adds to) the DataTable named "KPZUSDokZglosz" inside the caller's DataSet
            // with every row of the table, without any filter.
            baza.PolDajDS_DA("select " +
                "syForm, " +
                "dataDokZglosz, " +
                "nrEwid, " +
                "lpCzR, " +
                "pesel, " +
                "nIPZUS, " +
                "innyDokTozsam, " +
                "nazwiskoZUS, " +
                "imie1ZUS, " +
                "dataUrodz, " +
                "kodPokrewZUS, " +
                "czyUtrzymOsUbezp, " +
                "czyWspolneGospDom, " +
                "kodStNiepelnospr, " +
                "oper, " +
                "dataCzas from KPZUSDokZglosz", "KPZUSDokZglosz", ds);
            // The key column array is built from the four identifying columns. Assigning
            // PrimaryKey enforces uniqueness in the DataTable, so duplicate key combinations in
            // the loaded data would make this assignment throw.
            ds.Tables["KPZUSDokZglosz"].PrimaryKey = new DataColumn[] {
                ds.Tables["KPZUSDokZglosz"].Columns["SyForm"],
                ds.Tables["KPZUSDokZglosz"].Columns["DataDokZglosz"],
                ds.Tables["KPZUSDokZglosz"].Columns["NrEwid"],
                ds.Tables["KPZUSDokZglosz"].Columns["LpCzR"]
                };
            // Returns the same DataSet that was passed in, now holding the filled and keyed table.
            return ds;
        }

        // Dopisz
        public bool Dopisz()
        {
            // Parameters are passed as triples of value, DbType and size, in the order of @0 to
            // @14. A null field becomes DBNull with size 1; strings use their length, dates 4,
            // ints 4 and Int16 2. For example, a pesel of 11 characters is sent as AnsiString size
            // 11.
            baza.PolBezW("insert into KPZUSDokZglosz(" +
                "SyForm, " +
                "DataDokZglosz, " +
                "NrEwid, " +
                "LpCzR, " +
                "Pesel, " +
                "NIPZUS, " +
                "InnyDokTozsam, " +
                "NazwiskoZUS, " +
                "Imie1ZUS, " +
                "DataUrodz, " +
                "KodPokrewZUS, " +
                "CzyUtrzymOsUbezp, " +
                "CzyWspolneGospDom, " +
                "KodStNiepelnospr, " +
                "Oper, DataCzas) " +
                "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())"
                , syForm == null ? DBNull.Value : (object)syForm, DbType.AnsiString, syForm == null ? 1: syForm.Length
                , dataDokZglosz == null ? DBNull.Value : (object)dataDokZglosz, DbType.DateTime, dataDokZglosz == null ? 1 : 4
                , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
                , lpCzR == null ? DBNull.Value : (object)lpCzR, DbType.Int16, lpCzR == null ? 1 : 2
                , pesel == null ? DBNull.Value : (object)pesel, DbType.AnsiString, pesel == null ? 1 : pesel.Length
                , nIPZUS == null ? DBNull.Value : (object)nIPZUS, DbType.AnsiString, nIPZUS == null ? 1 : nIPZUS.Length
                , innyDokTozsam == null ? DBNull.Value : (object)innyDokTozsam, DbType.AnsiString, innyDokTozsam == null ? 1 : innyDokTozsam.Length
                , nazwiskoZUS == null ? DBNull.Value : (object)nazwiskoZUS, DbType.AnsiString, nazwiskoZUS == null ? 1 : nazwiskoZUS.Length
                , imie1ZUS == null ? DBNull.Value : (object)imie1ZUS, DbType.AnsiString, imie1ZUS == null ? 1 : imie1ZUS.Length
                , dataUrodz == null ? DBNull.Value : (object)dataUrodz, DbType.DateTime, dataUrodz == null ? 1 : 4
                , kodPokrewZUS == null ? DBNull.Value : (object)kodPokrewZUS, DbType.AnsiString, kodPokrewZUS == null ? 1 : kodPokrewZUS.Length
                , czyUtrzymOsUbezp == null ? DBNull.Value : (object)czyUtrzymOsUbezp, DbType.StringFixedLength, czyUtrzymOsUbezp == null ? 1 : 1
                , czyWspolneGospDom == null ? DBNull.Value : (object)czyWspolneGospDom, DbType.StringFixedLength, czyWspolneGospDom == null ? 1 : 1
                , kodStNiepelnospr == null ? DBNull.Value : (object)kodStNiepelnospr, DbType.StringFixedLength, kodStNiepelnospr == null ? 1 : 1
                , upr.Login, DbType.AnsiString, upr.Login.Length
                );
            // Returns true whenever PolBezW comes back without throwing. Any failure surfaces as
            // an exception, not as a false result.
            return true;
        }


        // Modyfikuj
        public bool Modyfikuj()
        {
            // The key columns appear twice: in SET (@0 to @3) and in WHERE (@15 to @18), both fed
            // from the same fields. The key is therefore rewritten to itself, and this method
            // cannot move a row to a new key. Oper is set from upr.Login (@14) and DataCzas from
            // GetDate().
            baza.PolBezW("update KPZUSDokZglosz set " +
                "SyForm=@0, " +
                "DataDokZglosz=@1, " +
                "NrEwid=@2, " +
                "LpCzR=@3, " +
                "Pesel=@4, " +
                "NIPZUS=@5, " +
                "InnyDokTozsam=@6, " +
                "NazwiskoZUS=@7, " +
                "Imie1ZUS=@8, " +
                "DataUrodz=@9, " +
                "KodPokrewZUS=@10, " +
                "CzyUtrzymOsUbezp=@11, " +
                "CzyWspolneGospDom=@12, " +
                "KodStNiepelnospr=@13, " +
                "Oper=@14, " +
                "DataCzas=GetDate() where " +
                "SyForm=@15 and " +
                "DataDokZglosz=@16 and " +
                "NrEwid=@17 and " +
                "LpCzR=@18"
                , syForm == null ? DBNull.Value : (object)syForm, DbType.AnsiString, syForm == null ? 1 : syForm.Length
                , dataDokZglosz == null ? DBNull.Value : (object)dataDokZglosz, DbType.DateTime, dataDokZglosz == null ? 1 : 4
                , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
                , lpCzR == null ? DBNull.Value : (object)lpCzR, DbType.Int16, lpCzR == null ? 1 : 2
                , pesel == null ? DBNull.Value : (object)pesel, DbType.AnsiString, pesel == null ? 1 : pesel.Length
                , nIPZUS == null ? DBNull.Value : (object)nIPZUS, DbType.AnsiString, nIPZUS == null ? 1 : nIPZUS.Length
                , innyDokTozsam == null ? DBNull.Value : (object)innyDokTozsam, DbType.AnsiString, innyDokTozsam == null ? 1 : innyDokTozsam.Length
                , nazwiskoZUS == null ? DBNull.Value : (object)nazwiskoZUS, DbType.AnsiString, nazwiskoZUS == null ? 1 : nazwiskoZUS.Length
                , imie1ZUS == null ? DBNull.Value : (object)imie1ZUS, DbType.AnsiString, imie1ZUS == null ? 1 : imie1ZUS.Length
                , dataUrodz == null ? DBNull.Value : (object)dataUrodz, DbType.DateTime, dataUrodz == null ? 1 : 4
                , kodPokrewZUS == null ? DBNull.Value : (object)kodPokrewZUS, DbType.AnsiString, kodPokrewZUS == null ? 1 : kodPokrewZUS.Length
                , czyUtrzymOsUbezp == null ? DBNull.Value : (object)czyUtrzymOsUbezp, DbType.StringFixedLength, czyUtrzymOsUbezp == null ? 1 : 1
                , czyWspolneGospDom == null ? DBNull.Value : (object)czyWspolneGospDom, DbType.StringFixedLength, czyWspolneGospDom == null ? 1 : 1
                , kodStNiepelnospr == null ? DBNull.Value : (object)kodStNiepelnospr, DbType.StringFixedLength, kodStNiepelnospr == null ? 1 : 1
                , upr.Login, DbType.AnsiString, upr.Login.Length
                , syForm == null ? DBNull.Value : (object)syForm, DbType.AnsiString, syForm == null ? 1 : syForm.Length
                , dataDokZglosz == null ? DBNull.Value : (object)dataDokZglosz, DbType.DateTime, dataDokZglosz == null ? 1 : 4
                , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
                , lpCzR == null ? DBNull.Value : (object)lpCzR, DbType.Int16, lpCzR == null ? 1 : 2
                );
            // Returns true even when the WHERE clause matched no row. A key that is not found
            // updates nothing silently.
            return true;
        }
        // Usuń
        public bool Usun()
        {
            // The update and the delete run on one connection and inside one transaction. This
            // lets the audit update and the removal succeed or fail together.
            baza.OtworzPolaczenie();
            // The returned flag decides whether this method commits and closes the transaction
            // itself. When it is false, both steps stay open for the caller's surrounding
            // transaction to finish.
            bool niech_jest_zmiana = baza.OtworzTransakcje();
            // These two assignments only change the object in memory. The Modyfikuj call below
            // writes upr.Login and GetDate() to the row regardless.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            // Modyfikuj runs first so the row's Oper and DataCzas show who deleted it and when,
            // just before the DELETE with the same key removes it.
            try
            {
                // przed usunięciem zapisuję wartości
                this.Modyfikuj();
                // Deletes by the exact four-column key, so dataDokZglosz must hold the same
                // time-of-day as the stored value. A date truncated to midnight would not match a
                // row stored with a time.
                baza.PolBezW("delete from KPZUSDokZglosz where " +
                    "SyForm=@0 and " +
                    "DataDokZglosz=@1 and " +
                    "NrEwid=@2 and " +
                    "LpCzR=@3 "
                    , syForm == null ? DBNull.Value : (object)syForm, DbType.AnsiString, syForm == null ? 1 : syForm.Length
                    , dataDokZglosz == null ? DBNull.Value : (object)dataDokZglosz, DbType.DateTime, dataDokZglosz == null ? 1 : 4
                    , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
                    , lpCzR == null ? DBNull.Value : (object)lpCzR, DbType.Int16, lpCzR == null ? 1 : 2
                );
                // Commits only when this call opened the transaction, then closes the connection.
                if (niech_jest_zmiana){
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

            }
            catch (Exception ex)
            {
                // On any failure, a transaction that this method opened is rolled back, so neither
                // the audit update nor the delete stays. The exception is then rethrown to the
                // caller.
                if (niech_jest_zmiana)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            // Reached only when both statements succeeded.
            return true;
        }

        // DataRow2KPZUSDokZglosz
        public static KPZUSDokZglosz DataRow2KPZUSDokZglosz(DataRow dr)
        {
            // The outer try returns null if even creating the object fails.
            try
            {
                // Fields are filled one at a time, and each assignment has its own empty catch. A
                // missing column or an unparseable value leaves only that field at its default of
                // null while the rest are still filled.
                KPZUSDokZglosz KPZUSDokZglosz1 = new KPZUSDokZglosz();
                try { KPZUSDokZglosz1.syForm = dr.IsNull("SyForm") ? null : dr["SyForm"].ToString(); }
                catch { }
                // Dates go through ToString and then DateTime.Parse, so the round trip depends on
                // the current culture formatting and parsing the same way.
                try { KPZUSDokZglosz1.dataDokZglosz = dr.IsNull("DataDokZglosz") ? null : (DateTime?)DateTime.Parse(dr["DataDokZglosz"].ToString()); }
                catch { }
                // Parsing the string form accepts any column type whose text is an integer. A
                // non-numeric value is swallowed and leaves nrEwid null.
                try { KPZUSDokZglosz1.nrEwid = dr.IsNull("NrEwid") ? null : (int?)int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try { KPZUSDokZglosz1.lpCzR = dr.IsNull("LpCzR") ? null : (int?)int.Parse(dr["LpCzR"].ToString()); }
                catch { }
                try { KPZUSDokZglosz1.pesel = dr.IsNull("Pesel") ? null : dr["Pesel"].ToString(); }
                catch { }
                try { KPZUSDokZglosz1.nIPZUS = dr.IsNull("NIPZUS") ? null : dr["NIPZUS"].ToString(); }
                catch { }
                try { KPZUSDokZglosz1.innyDokTozsam = dr.IsNull("InnyDokTozsam") ? null : dr["InnyDokTozsam"].ToString(); }
                catch { }
                try { KPZUSDokZglosz1.nazwiskoZUS = dr.IsNull("NazwiskoZUS") ? null : dr["NazwiskoZUS"].ToString(); }
                catch { }
                try { KPZUSDokZglosz1.imie1ZUS = dr.IsNull("Imie1ZUS") ? null : dr["Imie1ZUS"].ToString(); }
                catch { }
                try { KPZUSDokZglosz1.dataUrodz = dr.IsNull("DataUrodz") ? null : (DateTime?)DateTime.Parse(dr["DataUrodz"].ToString()); }
                catch { }
                try { KPZUSDokZglosz1.kodPokrewZUS = dr.IsNull("KodPokrewZUS") ? null : dr["KodPokrewZUS"].ToString(); }
                catch { }
                // Keeps the first character of the column's text. For example, "T" becomes 'T'. An
                // empty string throws on [0], and the catch leaves the field null.
                try { KPZUSDokZglosz1.czyUtrzymOsUbezp = dr.IsNull("CzyUtrzymOsUbezp") ? null : (char?)dr["CzyUtrzymOsUbezp"].ToString()[0]; }
                catch { }
                try { KPZUSDokZglosz1.czyWspolneGospDom = dr.IsNull("CzyWspolneGospDom") ? null : (char?)dr["CzyWspolneGospDom"].ToString()[0]; }
                catch { }
                try { KPZUSDokZglosz1.kodStNiepelnospr = dr.IsNull("KodStNiepelnospr") ? null : (char?)dr["KodStNiepelnospr"].ToString()[0]; }
                catch { }
                try { KPZUSDokZglosz1.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { KPZUSDokZglosz1.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return KPZUSDokZglosz1;
            }
            catch { return null; }
        }

        // SzukajPozWDT
        public static int SzukajPozWDT(KPZUSDokZglosz x, DataTable dt)
        {
            // A null x returns -1 without scanning.
            if (x != null)
            {
                // Scans rows in order and stops at the first row whose four key columns all match
                // x by string form. Runs in linear time over dt.Rows.
                int ip = 0;
                // Values are compared as text. A null nullable field gives "" and so does a DBNull
                // cell, so a null key field matches a NULL column. x.syForm must be non-null
                // because ToString is called on it directly.
                while (ip < dt.Rows.Count &&
                    (dt.Rows[ip]["SyForm"].ToString() != x.syForm.ToString() || dt.Rows[ip]["DataDokZglosz"].ToString() != x.dataDokZglosz.ToString() || dt.Rows[ip]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[ip]["LpCzR"].ToString() != x.lpCzR.ToString() )               
                    ) ip++;
                // Running past the last row means no match, reported as -1. An empty table also
                // gives -1.
                if (ip == dt.Rows.Count) ip = -1;
                return ip;
            }
            else return -1;
         }

        // SzukajPozWDTPoKolumnie
        public static KPZUSDokZglosz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Any exception, such as an unknown column name, turns into a null result.
            try
            {
            // Finds the first row whose named column's text equals wartKolumny exactly, including
            // case, then converts that row. A NULL cell matches only an empty wartKolumny.
            int ip = 0;
            while ((ip < dt.Rows.Count) && (dt.Rows[ip][nazwaKolumny].ToString() != wartKolumny)) ip++;
            // No matching row, or an empty table, gives null.
            if (ip == dt.Rows.Count) return null;
            return DataRow2KPZUSDokZglosz(dt.Rows[ip]);
            }
            catch { return null; }
         }

        // pobiera obiekt przy użyciu stringa - interfejs IKlasaDziedzinowa
       
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any klucz.
            return null;
        }

        // sprawdza poprawność obiektu - interfejs IKlasaDziedzinowa
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Returns false for any klucz.
            return false;
        }

        // pobiera opis obiektu za pomocą stringa - interfejs IKlasaDziedzinowa
        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty string for any klucz.
            return "";
        }

        // pobiera klucz - interfejs IKlasaDziedzinowa
        public string I_DajKlucz()
        {
            // Returns an empty string.
            return "";
        }

        // DajObiekt
        public static KPZUSDokZglosz DajObiekt(string syForm, DateTime? dataDokZglosz, int? nrEwid, int? lpCzR)
        {
            // Reading .Value requires dataDokZglosz to be non-null, so the null checks on it below
            // never send DBNull. The time of day is dropped so the search covers the whole day.
            dataDokZglosz = new DateTime(dataDokZglosz.Value.Year, dataDokZglosz.Value.Month, dataDokZglosz.Value.Day); 
            // Upper bound of the day range. For example, an input at 14:30 gives a range from
            // 00:00 that day to 00:00 the next day. BETWEEN includes both ends, so a row stamped
            // exactly at the next midnight also matches.
            DateTime dataDokZglosz2 = dataDokZglosz.Value.AddDays(1);
            DataTable dt = baza.PolDajDT_DA("select " +
                "syForm, " +
                "dataDokZglosz, " +
                "nrEwid, " +
                "lpCzR, " +
                "pesel, " +
                "nIPZUS, " +
                "innyDokTozsam, " +
                "nazwiskoZUS, " +
                "imie1ZUS, " +
                "dataUrodz, " +
                "kodPokrewZUS, " +
                "czyUtrzymOsUbezp, " +
                "czyWspolneGospDom, " +
                "kodStNiepelnospr, " +
                "oper, " +
                "dataCzas from KPZUSDokZglosz "+
            "where SyForm=@0 AND (DataDokZglosz between @1 AND @2) AND NrEwid=@3 AND LpCzR=@4"
                , syForm == null?DBNull.Value:(object)syForm, DbType.AnsiString, syForm == null?1:syForm.Length
                , dataDokZglosz == null ? DBNull.Value : (object)dataDokZglosz, DbType.DateTime, dataDokZglosz == null ? 1 : 4
                , dataDokZglosz2, DbType.DateTime, 4
                , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
                , lpCzR == null ? DBNull.Value : (object)lpCzR, DbType.Int16, lpCzR == null ? 1 : 2
            );
            // When several rows fall in the range, the first row the query returns is used. No
            // rows gives null.
            KPZUSDokZglosz x = null;
            if (dt.Rows.Count > 0) x = DataRow2KPZUSDokZglosz(dt.Rows[0]);
            return x;
        }

        // CzyIstnieje
        public static bool CzyIstnieje(string syForm, DateTime? dataDokZglosz, int? nrEwid, int? lpCzR)
        {
            // Uses the same whole-day truncation as DajObiekt, so it also requires dataDokZglosz
            // to be non-null.
            dataDokZglosz = new DateTime(dataDokZglosz.Value.Year, dataDokZglosz.Value.Month, dataDokZglosz.Value.Day); 
            DateTime dataDokZglosz2 = dataDokZglosz.Value.AddDays(1);
            // Counts rows matching the key with the day range, and is true when at least one
            // exists. It accepts the same rows that DajObiekt would return.
            return (int)(baza.PolDajInt("select count(*) from KPZUSDokZglosz " +
            "where SyForm=@0 AND (DataDokZglosz between @1 AND @2) AND NrEwid=@3 AND LpCzR=@4"
                , syForm == null ? DBNull.Value : (object)syForm, DbType.AnsiString, syForm == null ? 1 : syForm.Length
                , dataDokZglosz == null ? DBNull.Value : (object)dataDokZglosz, DbType.DateTime, dataDokZglosz == null ? 1 : 4
                , dataDokZglosz2, DbType.DateTime, 4
                , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
                , lpCzR == null ? DBNull.Value : (object)lpCzR, DbType.Int16, lpCzR == null ? 1 : 2
            )) > 0;
        }

        /// <summary>
        /// Returns the record with the latest DataDokZglosz for nrEwid among rows whose SyForm is
        /// not 'ZCNA', or null when there is none.
        /// </summary>
        public static KPZUSDokZglosz DajObiektMaxDataBezZCNA(int? nrEwid)
        {                    
            // The DESC sort puts the newest document date first, so row 0 is the latest. When two
            // rows share that date, whichever the database returns first is taken.
            DataTable dt = baza.PolDajDT_DA("select " +
                "syForm, " +
                "dataDokZglosz, " +
                "nrEwid, " +
                "lpCzR, " +
                "pesel, " +
                "nIPZUS, " +
                "innyDokTozsam, " +
                "nazwiskoZUS, " +
                "imie1ZUS, " +
                "dataUrodz, " +
                "kodPokrewZUS, " +
                "czyUtrzymOsUbezp, " +
                "czyWspolneGospDom, " +
                "kodStNiepelnospr, " +
                "oper, " +
                "dataCzas from KPZUSDokZglosz " +
                "where NrEwid=@0 and SyForm <> 'ZCNA' " +
                "ORDER BY DataDokZglosz DESC"
                , nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4
            );
            // No matching rows leaves x null.
            KPZUSDokZglosz x = null;
            if (dt.Rows.Count > 0) x = DataRow2KPZUSDokZglosz(dt.Rows[0]);
            return x;
        }

    }
}
