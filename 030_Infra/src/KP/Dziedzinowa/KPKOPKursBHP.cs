/*
 * Reads and writes rows of the KPKOPKursBHP table, each identified by NrEwid, TypUmowy, NrUmowy,
 * DataKursu and KodKursu, and maps them to instances whose public fields mirror the columns. All
 * database work goes through the static baza, and writes stamp Oper with the static upr's Login,
 * so SetBaza and SetUprawnienia must run before any query or write. Lookups, inserts, updates and
 * deletes bind each value as a triple of value, DbType and size. The set-based readers fill a
 * DataSet or DataTable, some joining KPSlRozne twice to name the KodKursu and KodNastKursu codes.
 * DataRow2KPKOPKursBHP turns a loaded row back into an object, and the SzukajPozWDT helpers search
 * an already loaded table in memory.
 */
using System;

using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.KP.Kadry.KPZATR;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPKOPKursBHP : IKlasaDziedzinowa
    {
        /// <summary>
        /// Each public field holds the column of the same name; the first five form the key that
        /// every single-row lookup, update and delete here matches on, and a null in any field is
        /// bound as DBNull.
        /// </summary>
        public int? nrEwid;
        public Char? typUmowy;
        public String nrUmowy;
        public DateTime? dataKursu;
        public String kodKursu;
        public DateTime? dataNastKursu;
        public String kodNastKursu;
        public String nrSwiadectwa;
        public String nazwaPodmiotu;
        /// <summary>
        /// oper and dataCzas are filled when a row is read back, but Dopisz and both Modyfikuj
        /// overloads write upr.Login and the server's GetDate() instead of these fields.
        /// </summary>
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza runs, and any
        /// query made before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Its Login is bound as Oper on every insert and update, so SetUprawnienia must have run
        /// before Dopisz, Modyfikuj or Usun.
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
        /// Copies all eleven values without checks; a null key part is accepted here and later
        /// bound as DBNull by every lookup and write.
        /// </summary>
        public KPKOPKursBHP(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataKursu, string kodKursu, DateTime? dataNastKursu, string kodNastKursu, string nrSwiadectwa, string nazwaPodmiotu, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.dataKursu = dataKursu;
            this.kodKursu = kodKursu;
            this.dataNastKursu = dataNastKursu;
            this.kodNastKursu = kodNastKursu;
            this.nrSwiadectwa = nrSwiadectwa;
            this.nazwaPodmiotu = nazwaPodmiotu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPKOPKursBHP fills it field by field.
        /// </summary>
        public KPKOPKursBHP()
        {
        }

        /// <summary>
        /// Loads the whole table into the DataTable named KPKOPKursBHP inside ds, then marks the
        /// five key columns as its primary key so callers can use Rows.Find; setting the key throws
        /// if the loaded rows repeat a key or hold a null key part.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataKursu, kodKursu, dataNastKursu, kodNastKursu, nrSwiadectwa, nazwaPodmiotu, oper, dataCzas from KPKOPKursBHP", "KPKOPKursBHP", ds);
            // The select names the columns in lower camel case; DataColumnCollection falls back to
            // a case-insensitive match, so Columns["NrEwid"] still finds nrEwid.
            ds.Tables["KPKOPKursBHP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOPKursBHP"].Columns["NrEwid"], ds.Tables["KPKOPKursBHP"].Columns["TypUmowy"], ds.Tables["KPKOPKursBHP"].Columns["NrUmowy"], ds.Tables["KPKOPKursBHP"].Columns["DataKursu"], ds.Tables["KPKOPKursBHP"].Columns["KodKursu"] };
            return ds;
        }

        /// <summary>
        /// Returns the row with exactly these five key values as an object, or null when none
        /// matches; if several rows match, only the first one read is used.
        /// </summary>
        public static KPKOPKursBHP DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataKursu, string kodKursu)
        {
            // Each parameter is passed as value, DbType, size: a null goes as DBNull.Value with
            // size 1, an int or DateTime with size 4, and a string with its own length, so nrUmowy
            // "AB12" is sent as AnsiString of size 4.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataKursu, kodKursu, dataNastKursu, kodNastKursu, nrSwiadectwa, nazwaPodmiotu, oper, dataCzas from KPKOPKursBHP where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataKursu=@3 AND kodKursu=@4", 
                nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
                typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                nrUmowy==null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy==null ? 1 : nrUmowy.Length,
                dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4,
                kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length);
            KPKOPKursBHP x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2KPKOPKursBHP(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Counts the rows with these five key values and reports whether the count is above zero;
        /// parameters are bound the same way as in DajObiekt.
        /// </summary>
        public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataKursu, string kodKursu)
        {
            return baza.PolDajInt("select count(*) from KPKOPKursBHP where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataKursu=@3 AND kodKursu=@4",
                nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4,
                typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1,
                nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4,
                kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into KPKOPKursBHP(NrEwid, TypUmowy, NrUmowy, DataKursu, KodKursu, DataNastKursu, KodNastKursu, NrSwiadectwa, NazwaPodmiotu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length, dataNastKursu == null ? DBNull.Value : (object)dataNastKursu, DbType.DateTime, dataNastKursu == null ? 1 : 4, kodNastKursu == null ? DBNull.Value : (object)kodNastKursu, DbType.AnsiString, kodNastKursu == null ? 1 : kodNastKursu.Length, nrSwiadectwa == null ? DBNull.Value : (object)nrSwiadectwa, DbType.AnsiString, nrSwiadectwa == null ? 1 : nrSwiadectwa.Length, nazwaPodmiotu == null ? DBNull.Value : (object)nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            baza.PolBezW("update KPKOPKursBHP set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataKursu=@3, KodKursu=@4, DataNastKursu=@5, KodNastKursu=@6, NrSwiadectwa=@7, NazwaPodmiotu=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and TypUmowy=@11 and NrUmowy=@12 and DataKursu=@13 and  KodKursu=@14", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length, dataNastKursu == null ? DBNull.Value : (object)dataNastKursu, DbType.DateTime, dataNastKursu == null ? 1 : 4, kodNastKursu == null ? DBNull.Value : (object)kodNastKursu, DbType.AnsiString, kodNastKursu == null ? 1 : kodNastKursu.Length, nrSwiadectwa == null ? DBNull.Value : (object)nrSwiadectwa, DbType.AnsiString, nrSwiadectwa == null ? 1 : nrSwiadectwa.Length, nazwaPodmiotu == null ? DBNull.Value : (object)nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length);
            return true;
        }

        /// <summary>
        /// Deletes this object's row: it is first rewritten through Modyfikuj so Oper and DataCzas
        /// carry the current login and server time, then deleted by the same five-part key.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit, rollback and closing the connection happen here only when OtworzTransakcje
            // returned true; otherwise this method leaves the transaction and connection open.
            bool czyTransakcja = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update has to come before the delete; once the row is gone its WHERE would
                // match nothing.
                this.Modyfikuj();
                baza.PolBezW("delete from KPKOPKursBHP where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataKursu=@3 and KodKursu=@4", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length);
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure the transaction, when it was opened here, is rolled back so
                // neither the stamping update nor the delete remains, and the exception is
                // rethrown.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row whose columns carry the table's column names. Each field is
        /// read in its own try block, so a missing column or a value that fails to parse leaves
        /// just that field null while the others still load; a DBNull cell also gives null.
        /// </summary>
        public static KPKOPKursBHP DataRow2KPKOPKursBHP(DataRow dr)
        {
            try
            {
                KPKOPKursBHP x = new KPKOPKursBHP();
                try
                {
                    // Values go through ToString and then Parse, so an int cell of 42 becomes "42"
                    // and back to 42; dates depend on DateTime.Parse reading the current culture's
                    // ToString form.
                    x.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString());
                }
                catch { }
                try
                {
                    // Only the first character is kept; an empty string throws
                    // IndexOutOfRangeException, which is caught below and leaves typUmowy null.
                    x.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0];
                }
                catch { }
                try
                {
                    x.nrUmowy = dr.IsNull("NrUmowy") ? (string)null : dr["NrUmowy"].ToString();
                }
                catch { }
                try
                {
                    x.dataKursu = dr.IsNull("DataKursu") ? (DateTime?)null : DateTime.Parse(dr["DataKursu"].ToString());
                }
                catch { }
                try
                {
                    x.kodKursu = dr.IsNull("KodKursu") ? (string)null : dr["KodKursu"].ToString();
                }
                catch { }
                try
                {
                    x.dataNastKursu = dr.IsNull("DataNastKursu") ? (DateTime?)null : DateTime.Parse(dr["DataNastKursu"].ToString());
                }
                catch { }
                try
                {
                    x.kodNastKursu = dr.IsNull("KodNastKursu") ? (string)null : dr["KodNastKursu"].ToString();
                }
                catch { }
                try
                {
                    x.nrSwiadectwa = dr.IsNull("NrSwiadectwa") ? (string)null : dr["NrSwiadectwa"].ToString();
                }
                catch { }
                try
                {
                    x.nazwaPodmiotu = dr.IsNull("NazwaPodmiotu") ? (string)null : dr["NazwaPodmiotu"].ToString();
                }
                catch { }
                try
                {
                    x.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans dt row by row and returns the index of the first row whose five key columns match
        /// x, or -1 when none does or x is null.
        /// </summary>
        public static int SzukajPozWDT(KPKOPKursBHP x, DataTable dt)
        {
            if (x != null)
            {
                // A null key field in x becomes "" through ToString or ?? "", and a DBNull cell
                // also prints as "", so null key parts match empty cells. A key column missing
                // from dt throws ArgumentException, which is not caught here.
                int i = 0;
                // Rows are matched on NrEwid, TypUmowy, NrUmowy, DataKursu and KodKursu. Values are
                // compared as strings, so DataKursu must format the same way in the row as in
                // x.dataKursu.ToString().
                for (; i < dt.Rows.Count && !(dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString() && dt.Rows[i]["NrUmowy"].ToString() == (x.nrUmowy ?? "") && dt.Rows[i]["DataKursu"].ToString() == x.dataKursu.ToString() && dt.Rows[i]["KodKursu"].ToString() == (x.kodKursu ?? "")); i++) ;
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
        /// Returns the first row whose nazwaKolumny cell, as a string, equals wartKolumny,
        /// converted through DataRow2KPKOPKursBHP; no match, an unknown column name or any other
        /// exception all give null. A DBNull cell matches a wartKolumny of "".
        /// </summary>
        public static KPKOPKursBHP SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i != dt.Rows.Count)
                {
                    return KPKOPKursBHP.DataRow2KPKOPKursBHP(dt.Rows[i]);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa implementacja brakujcych metod
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz) { return null; }
        public bool I_SprawdzPoprawnosc(String klucz) { return false; }
        public String I_PobierzOpis(String klucz) { return ""; }
        public String I_DajKlucz() { return ""; }
        #endregion

        public static bool CzyIstniejeKodKursuBHP(String kodKursuBHP)
        {
            string sql =
@"SELECT COUNT(*)
FROM KPKOPKursBHP
WHERE KodKursu = @0
	OR KodNastKursu = @0";
            return baza.PolDajInt(sql, kodKursuBHP, DbType.AnsiString, kodKursuBHP.Length) > 0;
        }

        /// <summary>
        /// Znajduje kursy BHP danego pracownika, z nazwami i opisami kodów kursów ze słownika KPSlRozne
        /// </summary>
        public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, int nrEwid, char typUmowy, string nrUmowy)
        {
            // @0 to @2 select the rows of one NrEwid, TypUmowy and NrUmowy, and @3, the dictionary
            // symbol, filters both joins. LEFT OUTER JOIN keeps a row whose code has no KPSlRozne
            // entry under that symbol, leaving its name and description columns DBNull; a null
            // KodNastKursu does the same for the second pair.
            string sql =
@"SELECT BHP.NrEwid, BHP.TypUmowy, BHP.NrUmowy, BHP.DataKursu, BHP.KodKursu, BHP.DataNastKursu, BHP.KodNastKursu, BHP.NrSwiadectwa, BHP.NazwaPodmiotu, BHP.Oper, BHP.DataCzas, SlKodKursu.Nazwa KPSlRozneNazwaKodKursu, SlKodKursu.Opis KPSlRozneOpisKodKursu, SlKodNastKursu.Nazwa KPSlRozneNazwaKodNastKursu, SlKodNastKursu.Opis KPSlRozneOpisKodNastKursu
FROM KPKOPKursBHP BHP
	LEFT OUTER JOIN KPSlRozne SlKodKursu
		ON SlKodKursu.Kod = BHP.KodKursu
		AND SlKodKursu.SymbSlow = @3
	LEFT OUTER JOIN KPSlRozne SlKodNastKursu
		ON SlKodNastKursu.Kod = BHP.KodNastKursu
		AND SlKodNastKursu.SymbSlow = @3
WHERE BHP.NrEwid = @0
	AND BHP.TypUmowy = @1
	AND BHP.NrUmowy = @2";
            string symbSlowKodKursuBHP = GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP;
            // Fills the DataSet's typed KPKOPKursBHP table, with triples bound in @0 to @3 order
            // and the symbol's triple serving both joins. A null nrUmowy throws at .Length before
            // the query runs.
            baza.PolDajDS_DA(sql, ds.KPKOPKursBHP.TableName, ds,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,                
                nrUmowy, DbType.AnsiString, nrUmowy.Length,                 
                symbSlowKodKursuBHP, DbType.AnsiString, symbSlowKodKursuBHP.Length);
            return ds;
        }

        /// <summary>
        /// Znajduje kursy BHP danego pracownika, z nazwami i opisami kodów kursów ze słownika KPSlRozne
        /// </summary>
        public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, int nrEwid)
        {
            // Same query without the TypUmowy and NrUmowy filters, so every row of the NrEwid is
            // returned, whatever its contract; the symbol moves to @1.
            string sql =
@"SELECT BHP.NrEwid, BHP.TypUmowy, BHP.NrUmowy, BHP.DataKursu, BHP.KodKursu, BHP.DataNastKursu, BHP.KodNastKursu, BHP.NrSwiadectwa, BHP.NazwaPodmiotu, BHP.Oper, BHP.DataCzas, SlKodKursu.Nazwa KPSlRozneNazwaKodKursu, SlKodKursu.Opis KPSlRozneOpisKodKursu, SlKodNastKursu.Nazwa KPSlRozneNazwaKodNastKursu, SlKodNastKursu.Opis KPSlRozneOpisKodNastKursu
FROM KPKOPKursBHP BHP
	LEFT OUTER JOIN KPSlRozne SlKodKursu
		ON SlKodKursu.Kod = BHP.KodKursu
		AND SlKodKursu.SymbSlow = @1
	LEFT OUTER JOIN KPSlRozne SlKodNastKursu
		ON SlKodNastKursu.Kod = BHP.KodNastKursu
		AND SlKodNastKursu.SymbSlow = @1
WHERE BHP.NrEwid = @0";
            string symbSlowKodKursuBHP = GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodKursuBHP;
            baza.PolDajDS_DA(sql, ds.KPKOPKursBHP.TableName, ds,
                nrEwid, DbType.Int32, 4,
                symbSlowKodKursuBHP, DbType.AnsiString, symbSlowKodKursuBHP.Length);
            return ds;
        }

        /// <summary>
        /// Dajemy kursy pracownika z nazwami kursw
        /// </summary>
        public static DataTable DajKPKBHP(int nrewid)
        {
            // Returns every column of one NrEwid's rows plus KodKursuNazwa and KodNastKursuNazwa,
            // taken from KPSlRozne rows whose SymbSlow is the literal '20E' written in the SQL
            // rather than bound. Rows come sorted by DataKursu, then KodKursu, and a code with no
            // dictionary entry gets a DBNull name.
            return baza.PolDajDT_DA(
                "SELECT t.*, "
                + "t1.Nazwa as KodKursuNazwa, t2.Nazwa as KodNastKursuNazwa "
                + "from KPKOPKursBHP as t "
                + "LEFT OUTER JOIN KPSlRozne AS t1 "
                + "ON t1.SymbSlow = '20E' AND t.KodKursu = t1.Kod "
                + "LEFT OUTER JOIN KPSlRozne AS t2 "
                + "ON t2.SymbSlow = '20E' AND t.KodNastKursu = t2.Kod "
                + "WHERE (t.NrEwid = @0) "
                + "ORDER BY DataKursu, KodKursu", nrewid, DbType.Int32, 4);
        }

        public bool Modyfikuj(DateTime poprzedniaDataKursu)
        {
            baza.PolBezW("update KPKOPKursBHP set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataKursu=@3, KodKursu=@4, DataNastKursu=@5, KodNastKursu=@6, NrSwiadectwa=@7, NazwaPodmiotu=@8, Oper=@9, DataCzas=GetDate() where NrEwid=@10 and TypUmowy=@11 and NrUmowy=@12 and DataKursu=@13 and  KodKursu=@14", nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataKursu == null ? DBNull.Value : (object)dataKursu, DbType.DateTime, dataKursu == null ? 1 : 4, kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length, dataNastKursu == null ? DBNull.Value : (object)dataNastKursu, DbType.DateTime, dataNastKursu == null ? 1 : 4, kodNastKursu == null ? DBNull.Value : (object)kodNastKursu, DbType.AnsiString, kodNastKursu == null ? 1 : kodNastKursu.Length, nrSwiadectwa == null ? DBNull.Value : (object)nrSwiadectwa, DbType.AnsiString, nrSwiadectwa == null ? 1 : nrSwiadectwa.Length, nazwaPodmiotu == null ? DBNull.Value : (object)nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrEwid == null ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, typUmowy == null ? DBNull.Value : (object)typUmowy, DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy == null ? DBNull.Value : (object)nrUmowy, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, poprzedniaDataKursu, DbType.DateTime, 4, kodKursu == null ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length);
            return true;
        }

        /// <summary>
        /// Usuwa wpisy BHP danego pracownika, ktre s zapisane poza wskazanym okresem.
        /// </summary>
        public static void UsunWpisyNieWOkresie(int nrEwid, char typUmowy, string nrUmowy,
            DateTime okresOd, DateTime okresDo)
        {
            // BETWEEN includes both ends, so only rows with DataKursu before okresOd or after
            // okresDo are removed. If DataKursu holds a time of day, an okresDo at midnight puts a
            // row from later that same day outside the range, and that row is deleted. For a row
            // with NULL DataKursu the NOT BETWEEN test is unknown, so the row stays.
            string sql = 
@"DELETE FROM KPKOPKursBHP
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND NOT DataKursu BETWEEN @3 AND @4";
            // A null nrUmowy throws at .Length before the delete runs.
            baza.PolBezW(sql, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength,
				1, nrUmowy, DbType.AnsiString, nrUmowy.Length,  okresOd, DbType.DateTime, 4, 
				okresDo, DbType.DateTime, 4);
        }
    }
}
