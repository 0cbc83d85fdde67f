/*
 * Maps rows of the AMSSGW table, keyed by year and code, to objects and back, over a database
 * access object and a permissions object held in static fields that must be set before any query
 * runs. Static methods read the whole table, one year of it or a single record into a DataSet or
 * object, and test whether a key exists. Instance methods insert, update or delete the record for
 * the object's current key, stamping the operator login and server time. Conversion and search
 * helpers turn a DataRow into an object and locate rows in an already loaded DataTable.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    [InitUpr]
    [InitDb]
    public class AMSSGW : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method; SetBaza must be called before any query,
        /// since each method dereferences this field directly.
        /// </summary>
        static DostepBd baza; public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Supplies the login that Dopisz, Modyfikuj and Usun write as the operator, so
        /// SetUprawnienia must also run before those calls.
        /// </summary>
        static Uprawnienia upr; public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /* pola rekordów                                                    */
        public int? rok = 0; // kolumna PRIMARY KEY
        public string syGoWy = ""; // kolumna PRIMARY KEY
        public string naGoWy = "";
        public string opis = "";
        /// <summary>
        /// Not sent by Dopisz or Modyfikuj; they always write upr.Login, so this field only
        /// reflects what was read or set locally.
        /// </summary>
        public string oper = "";
        /// <summary>
        /// Likewise not sent on writes; the database stamps the row with GetDate() instead.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        public AMSSGW(int? rok, string syGoWy, string naGoWy, string opis, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.syGoWy = syGoWy;
            this.naGoWy = naGoWy;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Keeps the field initializers (rok 0, empty strings, DateTime.MinValue), which
        /// DataRow2AMSSGW relies on as fallbacks.
        /// </summary>
        public AMSSGW() { }


        #region MetodyStatyczne

        /// <summary>Pobiera z bazy wszystkie rekordy do tabeli AMSSGW w podanym DataSet</summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rok, syGoWy, naGoWy, opis, oper, dataCzas from AMSSGW",
                "AMSSGW", ds);
            // The query selects lowercase names, but DataColumnCollection lookup ignores case when
            // unambiguous, so "Rok" and "SyGoWy" resolve to those columns.
            ds.Tables["AMSSGW"].PrimaryKey = new DataColumn[]{ds.Tables["AMSSGW"].Columns["Rok"],
                                                              ds.Tables["AMSSGW"].Columns["SyGoWy"]};
            return ds;
        }

        /// <summary>Przenosi na obiekt dane pierwszego rekordu tabeli z bazy</summary>
        public static AMSSGW DajObiekt(int? rok, string syGoWy)
        {
            // Each parameter is a value, DbType and size triple; null becomes DBNull with size 1,
            // an int uses size 4 and a string its length, e.g. "AB" gives 2.
            DataTable dt = baza.PolDajDT_DA("select rok, syGoWy, naGoWy, opis, oper, dataCzas from AMSSGW where Rok=@0 AND SyGoWy=@1", 
                rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, 
                (object)syGoWy ?? DBNull.Value, DbType.AnsiString, syGoWy == null ? 1 : syGoWy.Length);
            AMSSGW x = null;
            // Only the first row is converted; an empty result returns null.
            if (dt.Rows.Count > 0) x = DataRow2AMSSGW(dt.Rows[0]);
            return x;
        }

        /// <summary>Sprawdza, czy obiekt istnieje</summary>
        public static bool CzyIstnieje(int? rok, string syGoWy)
        {
            // Any count above zero counts as existing.
            return baza.PolDajInt("select count(*) from AMSSGW where Rok=@0 AND SyGoWy=@1",
                rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4,
                (object)syGoWy ?? DBNull.Value, DbType.AnsiString, syGoWy == null ? 1 : syGoWy.Length) > 0;
        }
        #endregion
        #region MetodyDostepuDoBazyDanych

        /// <summary>Dodaje rekord z bieżącego obiektu do tablicy z bazy, R - rejestrowanie</summary>
        public bool Dopisz()
        {
            // Oper and DataCzas come from the login and server clock, not from the object; the
            // method returns true without checking the affected row count.
            baza.PolBezW("insert into AMSSGW(Rok, SyGoWy, NaGoWy, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4,
                (object)syGoWy ?? DBNull.Value, DbType.AnsiString, syGoWy == null ? 1 : syGoWy.Length,
                (object)naGoWy ?? DBNull.Value, DbType.AnsiString, naGoWy == null ? 1 : naGoWy.Length,
                (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>Modifikuje rekord z bieżącego obiektu w tablicy w bazie, W - wypełnianie</summary>
        public bool Modyfikuj()
        {
            // The WHERE clause uses the same current key fields as the SET clause, so key columns
            // are rewritten with their own values; changing rok or syGoWy on the object targets a
            // different row rather than renaming one.
            baza.PolBezW("update AMSSGW set Rok=@0, SyGoWy=@1, NaGoWy=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and SyGoWy=@6",
                rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4,
                (object)syGoWy ?? DBNull.Value, DbType.AnsiString, syGoWy == null ? 1 : syGoWy.Length,
                (object)naGoWy ?? DBNull.Value, DbType.AnsiString, naGoWy == null ? 1 : naGoWy.Length,
                (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4,
                (object)syGoWy ?? DBNull.Value, DbType.AnsiString, syGoWy == null ? 1 : syGoWy.Length);
            return true;
        }

        /// <summary>Usuwa rekord z bieżącego obiektu z tablicy z bazy, D - deaktywacja kasowanie</summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Returns whether the transaction was opened here; only then does this method commit
            // or roll back and close, leaving an outer caller's transaction to that caller.
            bool prTworzonaTu = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Writes the current login and server time onto the row before it is deleted,
                // inside the same transaction so both steps commit or neither does.
                this.Modyfikuj();
                baza.PolBezW("delete from AMSSGW where Rok=@0 and SyGoWy=@1 ",
                rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4,
                (object)syGoWy ?? DBNull.Value, DbType.AnsiString, syGoWy == null ? 1 : syGoWy.Length);
                if (prTworzonaTu) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction opened here, then rethrows to the caller.
                if (prTworzonaTu) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }
        #endregion
        #region MetodyIKlasaDziedzinowa

        /// <summary> Odczytuje DataRow i wypełnia pola obiektu. Gdy któreś pole ma wartość NULL,
        /// to pole obiektu przyjmuje wartość null.</summary>
        public static AMSSGW DataRow2AMSSGW(DataRow dr)
        {
            try
            {
                AMSSGW obrRv = new AMSSGW();
                // Each column is read in its own try, so a bad or missing column leaves that field
                // at its initializer value while the rest still load; DB NULL yields null.
                try { obrRv.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString()); } catch { }
                try { obrRv.syGoWy = dr.IsNull("SyGoWy") ? null : dr["SyGoWy"].ToString(); } catch { }
                try { obrRv.naGoWy = dr.IsNull("NaGoWy") ? null : dr["NaGoWy"].ToString(); } catch { }
                try { obrRv.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch { }
                try { obrRv.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { obrRv.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return obrRv;
            }
            catch { return null; }
        }

        /// <summary>szukanie obiektu w tablicy w DataTable 
        /// - zwraca nr pozycji w tablicy lub -1 gdy brak(nie znaleziono)</summary>
        public static int SzukajPozWDT(AMSSGW x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares text forms of both key parts; a null rok prints as "", which matches a
                // DBNull cell since that also prints as "".
                while (i < dt.Rows.Count && !(dt.Rows[i]["Rok"].ToString() == x.rok.ToString() &&
                    dt.Rows[i]["SyGoWy"].ToString() == x.syGoWy.ToString())) i++;
                // Returns the first matching index; reaching the end means no match.
                if (i != dt.Rows.Count) return i;
                else return -1; // nie znaleziono
            }
            else return -1; // obiekt==null
        }

        /// <summary>
        /// Returns the first row whose given column's text equals the value, converted to an
        /// object, rather than an index.
        /// </summary>
        public static AMSSGW SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null; // nie znaleziono
                else return AMSSGW.DataRow2AMSSGW(dt.Rows[i]);
            }
            catch { return null; } // bloga kolumna w tablicy
        }

        #region IKlasaDziedzinowa_MetodyRealizowane

        /// <summary>Pobiera obiekt przypisany do klucza </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These interface members return fixed values whatever the key.
            return null;
        }

        /// <summary>Sprawdza, czy klucz jest poprawny (zwraca True lub False)</summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary> Odczytuje opis do obiektu o danym kluczu</summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }

        /// <summary>Pobiera z bazy rekordy z danego roku do tabeli AMSSGW w podanym DataSet</summary>
        public static DataSet DajWszystko(int rok, DataSet ds)
        {
            // Same as the parameterless DajWszystko but limited to one year, with the same
            // composite primary key set afterwards.
            baza.PolDajDS_DA("select rok, syGoWy, naGoWy, opis, oper, dataCzas from AMSSGW where rok=@0",
                "AMSSGW", ds, rok, DbType.Int32, 4);
            ds.Tables["AMSSGW"].PrimaryKey = new DataColumn[]{ds.Tables["AMSSGW"].Columns["Rok"],
                                                              ds.Tables["AMSSGW"].Columns["SyGoWy"]};
            return ds;
        }

        public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
        {
            // Adds a computed COpis column joining code and name, e.g. "A1" and "Las" give "A1 -
            // Las", for display in pick lists.
            baza.PolDajDS_DA("select rok, syGoWy, syGoWy+' - '+naGoWy as COpis, naGoWy, opis, oper, dataCzas " +
                "from AMSSGW where rok=@0",
                "AMSSGW", ds, rok, DbType.Int32, 4);
            ds.Tables["AMSSGW"].PrimaryKey = new DataColumn[]{ds.Tables["AMSSGW"].Columns["Rok"],
                                                              ds.Tables["AMSSGW"].Columns["SyGoWy"]};
            return ds;
        }

        #endregion
        #endregion
    }
}
