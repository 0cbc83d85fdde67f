/*
 * Reads and writes rows of the KPKOPKursy table, whose key is the triple nrEwid, dataRozpoczecia
 * and kodKursu. SetBaza and SetUprawnienia must run before any other member, because every query
 * goes through the static baza and every write takes the operator login from the static upr.
 * Single rows travel between the database and instances through DataRow2KPKOPKursy, while list
 * methods fill a DataSet or DataTable. Every query passes its parameters as triples of value,
 * DbType and size. A null value is sent as DBNull with size 1, Int32 and DateTime use size 4, and
 * a string uses its own Length.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPKOPKursy : IKlasaDziedzinowa
    {
        #region Pola
        
        /// <summary>
        /// The first three fields form the composite key that every keyed query and every write
        /// matches on.
        /// </summary>
        public int? nrEwid;
        public DateTime? dataRozpoczecia;
        public string kodKursu;

        public DateTime? dataUkonczenia;
        public string nrDokumentu;
        public string kodSpecjalizacji;
        public DateTime? dataWaznosci;
        public string kodNastKursu;
        public string nazwaPodmiotu;
        public string komentarz;
        /// <summary>
        /// Never written to the database from this field; Dopisz and both Modyfikuj overloads send
        /// upr.Login instead.
        /// </summary>
        public string oper;
        /// <summary>
        /// Read back from the table but never sent: the SQL stamps DataCzas with the server's
        /// GetDate().
        /// </summary>
        public DateTime? dataCzas;

        #endregion

        #region Static
        
        /// <summary>
        /// Shared by every instance and thread. It stays null until SetBaza runs, so any earlier
        /// query throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column. A null upr, or a null Login, makes every write throw
        /// when .Length is read.
        /// </summary>
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion       

        #region Constructors

        /// <summary>
        /// Copies every argument into its field unchanged. No key check is done here, so a null key
        /// part only shows up when a query runs.
        /// </summary>
        public KPKOPKursy(int? nrEwid, DateTime? dataRozpoczecia, string kodKursu, DateTime? dataUkonczenia, string nrDokumentu, string kodSpecjalizacji, DateTime? dataWaznosci, string kodNastKursu, string nazwaPodmiotu, string komentarz, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.dataRozpoczecia = dataRozpoczecia;
            this.kodKursu = kodKursu;
            this.dataUkonczenia = dataUkonczenia;
            this.nrDokumentu = nrDokumentu;
            this.kodSpecjalizacji = kodSpecjalizacji;
            this.dataWaznosci = dataWaznosci;
            this.kodNastKursu = kodNastKursu;
            this.nazwaPodmiotu = nazwaPodmiotu;
            this.komentarz = komentarz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPKOPKursy fills it one column at a time.
        /// </summary>
        public KPKOPKursy()
        {
        }

        #endregion

        #region I
        // zwraca DataSet z wszystkimi obiektami
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or creates the "KPKOPKursy" table in the caller's DataSet with all rows,
            // unfiltered.
            baza.PolDajDS_DA("select nrEwid, dataRozpoczecia, kodKursu, dataUkonczenia, nrDokumentu, kodSpecjalizacji, dataWaznosci, kodNastKursu, nazwaPodmiotu, komentarz, oper, dataCzas from KPKOPKursy", "KPKOPKursy", ds);
            // The names differ in case from the selected columns, which still works because
            // DataColumnCollection falls back to a case-insensitive lookup. Setting the key fails
            // if the loaded rows hold duplicate or null key triples.
            ds.Tables["KPKOPKursy"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOPKursy"].Columns["NrEwid"], ds.Tables["KPKOPKursy"].Columns["DataRozpoczecia"], ds.Tables["KPKOPKursy"].Columns["KodKursu"] };
            return ds;
        }

        // zwraca bezpośrednio obiekt klasy na podstawie jej klucza
        public static KPKOPKursy DajObiekt(int? nrEwid, DateTime? dataRozpoczecia, string kodKursu)
        {
            // Under SQL comparison rules, "=" against NULL is never true. A key with any null part
            // therefore matches no row, and the method returns null.
            DataTable dt = baza.PolDajDT_DA("select nrEwid, dataRozpoczecia, kodKursu, dataUkonczenia, nrDokumentu, kodSpecjalizacji, dataWaznosci, kodNastKursu, nazwaPodmiotu, komentarz, oper, dataCzas from KPKOPKursy where NrEwid=@0 AND DataRozpoczecia=@1 AND KodKursu=@2", (nrEwid==null)?DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null?1:4, (dataRozpoczecia==null)?DBNull.Value: (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia==null?1:4, (kodKursu==null)?DBNull.Value: (object)kodKursu, DbType.AnsiString, kodKursu==null?1:kodKursu.Length);
            KPKOPKursy x = null;
            // The key is expected to be unique, so only the first row is used. No rows gives null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2KPKOPKursy(dt.Rows[0]);
            }
            return x;
        }

        // sprawdza, czy obiekt istnieje
        public static bool CzyIstnieje(int? nrEwid, DateTime? dataRozpoczecia, string kodKursu)
        {
            // Uses the same null-key rule as DajObiekt, so a key with a null part always yields
            // false.
            return baza.PolDajInt("select count(*) from KPKOPKursy where NrEwid=@0 AND DataRozpoczecia=@1 AND KodKursu=@2", (nrEwid==null)?DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null?1:4, (dataRozpoczecia==null)?DBNull.Value: (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia==null?1:4, (kodKursu==null)?DBNull.Value: (object)kodKursu, DbType.AnsiString, kodKursu==null?1:kodKursu.Length) > 0;
        }

        // dopisuje obiekt w bazie
        public bool Dopisz()
        {
            // The eleven values fill @0 to @10, with @10 taken from upr.Login. DataCzas is set by
            // the server. Any failure comes from PolBezW, and true is returned whenever that call
            // returns.
            baza.PolBezW("insert into KPKOPKursy(NrEwid, DataRozpoczecia, KodKursu, DataUkonczenia, NrDokumentu, KodSpecjalizacji, DataWaznosci, KodNastKursu, NazwaPodmiotu, Komentarz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", (nrEwid==null)?DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null?1:4, (dataRozpoczecia==null)?DBNull.Value: (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia==null?1:4, (kodKursu==null)?DBNull.Value: (object)kodKursu, DbType.AnsiString, kodKursu==null?1:kodKursu.Length, (dataUkonczenia==null)?DBNull.Value: (object)dataUkonczenia, DbType.DateTime, dataUkonczenia==null?1:4, (nrDokumentu==null)?DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (kodSpecjalizacji==null)?DBNull.Value: (object)kodSpecjalizacji, DbType.AnsiString, kodSpecjalizacji==null?1:kodSpecjalizacji.Length, (dataWaznosci==null)?DBNull.Value: (object)dataWaznosci, DbType.DateTime, dataWaznosci==null?1:4, (kodNastKursu==null)?DBNull.Value: (object)kodNastKursu, DbType.AnsiString, kodNastKursu==null?1:kodNastKursu.Length, (nazwaPodmiotu==null)?DBNull.Value: (object)nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu==null?1:nazwaPodmiotu.Length, (komentarz==null)?DBNull.Value: (object)komentarz, DbType.AnsiString, komentarz==null?1:komentarz.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        // modyfikuje odpowiedni rekord w bazie
        public bool Modyfikuj()
        {
            // The WHERE clause reuses the object's current key values, so this overload can change
            // only the non-key columns. To move a row to a new start date or course code, use
            // Modyfikuj(DateTime, string).
            baza.PolBezW("update KPKOPKursy set NrEwid=@0, DataRozpoczecia=@1, KodKursu=@2, DataUkonczenia=@3, NrDokumentu=@4, KodSpecjalizacji=@5, DataWaznosci=@6, KodNastKursu=@7, NazwaPodmiotu=@8, Komentarz=@9, Oper=@10, DataCzas=GetDate() where NrEwid=@11 and DataRozpoczecia=@12 and KodKursu=@13", (nrEwid==null)?DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null?1:4, (dataRozpoczecia==null)?DBNull.Value: (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia==null?1:4, (kodKursu==null)?DBNull.Value: (object)kodKursu, DbType.AnsiString, kodKursu==null?1:kodKursu.Length, (dataUkonczenia==null)?DBNull.Value: (object)dataUkonczenia, DbType.DateTime, dataUkonczenia==null?1:4, (nrDokumentu==null)?DBNull.Value: (object)nrDokumentu, DbType.AnsiString, nrDokumentu==null?1:nrDokumentu.Length, (kodSpecjalizacji==null)?DBNull.Value: (object)kodSpecjalizacji, DbType.AnsiString, kodSpecjalizacji==null?1:kodSpecjalizacji.Length, (dataWaznosci==null)?DBNull.Value: (object)dataWaznosci, DbType.DateTime, dataWaznosci==null?1:4, (kodNastKursu==null)?DBNull.Value: (object)kodNastKursu, DbType.AnsiString, kodNastKursu==null?1:kodNastKursu.Length, (nazwaPodmiotu==null)?DBNull.Value: (object)nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu==null?1:nazwaPodmiotu.Length, (komentarz==null)?DBNull.Value: (object)komentarz, DbType.AnsiString, komentarz==null?1:komentarz.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (nrEwid==null)?DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null?1:4, (dataRozpoczecia==null)?DBNull.Value: (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia==null?1:4, (kodKursu==null)?DBNull.Value: (object)kodKursu, DbType.AnsiString, kodKursu==null?1:kodKursu.Length);
            return true;
        }

        // usuwa odpowiedni rekord z bazy
        public bool Usun()
        {
            // The update that stamps Oper and the delete share one transaction, so they either
            // both take effect or, on an exception, both roll back.
            baza.OtworzPolaczenie();
            // Committing or rolling back, and closing the connection, happen here only when nt is
            // true.
            bool nt = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is updated first so that its Oper and DataCzas record who removed it and
                // when, before it is deleted.
                Modyfikuj();
                baza.PolBezW("delete from KPKOPKursy where NrEwid=@0 and DataRozpoczecia=@1 and KodKursu=@2 ", (nrEwid==null)?DBNull.Value: (object)nrEwid, DbType.Int32, nrEwid==null?1:4, (dataRozpoczecia==null)?DBNull.Value: (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia==null?1:4, (kodKursu==null)?DBNull.Value: (object)kodKursu, DbType.AnsiString, kodKursu==null?1:kodKursu.Length);
                if (nt) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Rolls back when this method owns the transaction, then passes the exception on
                // to the caller.
                if (nt) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }

        // konwertuje obiekt typu DataRow do klasy dziedzinowej
        public static KPKOPKursy DataRow2KPKOPKursy(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so a missing column or a value that fails to
                // parse leaves just that field null. For example, a null dr makes every dr.IsNull
                // throw inside its try, and the result is an object whose fields are all null, not
                // a null reference.
                KPKOPKursy x = new KPKOPKursy();
                try { x.nrEwid = (dr.IsNull("NrEwid")) ? null : (int?)(int.Parse(dr["NrEwid"].ToString())); } catch { }
                // Dates are converted to text and parsed back, so the round trip relies on
                // ToString and Parse using the same current culture.
                try { x.dataRozpoczecia = (dr.IsNull("DataRozpoczecia")) ? null : (DateTime?)(DateTime.Parse(dr["DataRozpoczecia"].ToString())); } catch { }
                try { x.kodKursu = (dr.IsNull("KodKursu")) ? null : dr["KodKursu"].ToString(); } catch { }
                try { x.dataUkonczenia = (dr.IsNull("DataUkonczenia")) ? null : (DateTime?)(DateTime.Parse(dr["DataUkonczenia"].ToString())); } catch { }
                try { x.nrDokumentu = (dr.IsNull("NrDokumentu")) ? null : dr["NrDokumentu"].ToString(); } catch { }
                try { x.kodSpecjalizacji = (dr.IsNull("KodSpecjalizacji")) ? null : dr["KodSpecjalizacji"].ToString(); } catch { }
                try { x.dataWaznosci = (dr.IsNull("DataWaznosci")) ? null : (DateTime?)(DateTime.Parse(dr["DataWaznosci"].ToString())); } catch { }
                try { x.kodNastKursu = (dr.IsNull("KodNastKursu")) ? null : dr["KodNastKursu"].ToString(); } catch { }
                try { x.nazwaPodmiotu = (dr.IsNull("NazwaPodmiotu")) ? null : dr["NazwaPodmiotu"].ToString(); } catch { }
                try { x.komentarz = (dr.IsNull("Komentarz")) ? null : dr["Komentarz"].ToString(); } catch { }
                try { x.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = (dr.IsNull("DataCzas")) ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString())); } catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }

        // odnajduje obiekt Klasy w DataTable i zwraca jego nr (index) pozycji; zwraca -1, jeżeli go nie znajduje
        public static int SzukajPozWDT(KPKOPKursy x, DataTable dt)
        {
            // Compares string forms, so a DateTime column matches when its ToString equals that of
            // x.dataRozpoczecia. Because of short-circuiting, x.kodKursu is only dereferenced for
            // rows that already match on the first two parts, and a null kodKursu there throws.
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["DataRozpoczecia"].ToString() != x.dataRozpoczecia.ToString() || dt.Rows[i]["KodKursu"].ToString() != x.kodKursu.ToString())) i++;
                // If the scan ran past the last row, i equals Rows.Count and nothing matched. For
                // example, a match in the third row of five returns 2.
                if (i != dt.Rows.Count) return i;
                return -1;                
            }
            return -1;
        }

        // odnajduje w DataTable pozycję z daną wartością danej kolumny
        public static KPKOPKursy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Returns the first row whose given column, converted to text, equals wartKolumny. No
            // match gives null. An unknown column name throws inside the try, which also returns
            // null.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) { return null; }
                return DataRow2KPKOPKursy(dt.Rows[i]);
            }
            catch { return null; }

        }

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        // gettery interfejsu IKlasaDziedzinowa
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

        #region Inne klasy

        // Pobranie danych o kursach pracownika
        public static GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet DajWszystkoXKOPEWOSDataSet(GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet ds, int nrEwid)
        {
            // KPSlRozne is joined three times through aliases. @1 filters both the course and the
            // next-course lookups because both columns hold course codes, and @2 filters the
            // specialization lookup. Outer joins keep courses that have no dictionary entry, with
            // null names and descriptions.
            string query = "SELECT "
                    + "Kursy.NrEwid, "
                    + "Kursy.DataRozpoczecia, "
                    + "Kursy.KodKursu, "
                    + "Kursy.DataUkonczenia, "
                    + "Kursy.NrDokumentu, "
                    + "Kursy.KodSpecjalizacji, "
                    + "Kursy.DataWaznosci, "
                    + "Kursy.KodNastKursu, "
                    + "Kursy.NazwaPodmiotu, "
                    + "Kursy.Komentarz, "
                    + "Kursy.Oper, "
                    + "Kursy.DataCzas, "
                    + "SlKodKursu.Nazwa KPSlRozneNazwaKodKursu, "
                    + "SlKodKursu.Opis KPSlRozneOpisKodKursu, "
                    + "SlKodSpecjalizacji.Nazwa KPSlRozneNazwaKodSpecjalizacji, "
                    + "SlKodSpecjalizacji.Opis KPSlRozneOpisKodSpecjalizacji, "
                    
                    + "SlKodNastKursu.Nazwa KPSlRozneNazwaKodNastKursu, "
                    + "SlKodNastKursu.Opis KPSlRozneOpisKodNastKursu "
                + "FROM KPKOPKursy Kursy "
                    + "LEFT OUTER JOIN KPSlRozne SlKodKursu "
                        + "ON SlKodKursu.Kod = Kursy.KodKursu "
                        + "AND SlKodKursu.SymbSlow = @1 "
                    + "LEFT OUTER JOIN KPSlRozne SlKodSpecjalizacji "
                        + "ON SlKodSpecjalizacji.Kod = Kursy.KodSpecjalizacji "
                        + "AND SlKodSpecjalizacji.SymbSlow = @2 "
                    
                    + "LEFT OUTER JOIN KPSlRozne SlKodNastKursu "
                        + "ON SlKodNastKursu.Kod = Kursy.KodNastKursu "
                        + "AND SlKodNastKursu.SymbSlow = @1 "
                        
                + "WHERE Kursy.NrEwid = @0";
            string KPSlRozneSymbSlowKodKursu = GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodKursu;
            string KPSlRozneSymbSlowKodSpecjalizacji = GarmeTor.XKP.XKPConst.KPSlRozneSymbSlowKodSpecjalizacji;
         
            // The values are passed in order and bound to @0, @1 and @2. The result goes into the
            // typed table named ds.KPKOPKursy, whose columns must accept the aliases used in the
            // SELECT.
            baza.PolDajDS_DA(query, ds.KPKOPKursy.TableName, ds, nrEwid, DbType.Int32, 4,
                KPSlRozneSymbSlowKodKursu, DbType.AnsiString, KPSlRozneSymbSlowKodKursu.Length,
                KPSlRozneSymbSlowKodSpecjalizacji, DbType.AnsiString, KPSlRozneSymbSlowKodSpecjalizacji.Length);
                
            return ds;
        }

        //////////// Metody specyficzne //////////////////////////////////////////////

        //zwraca tabele z danymi o kursach pracownika
        public static DataTable DajKPKKURSY(int nrewid)
        {
            // Uses the same three joins as DajWszystkoXKOPEWOSDataSet, but with literal dictionary
            // symbols, and returns a narrower set of columns. Results are sorted by start date,
            // then by course code, so courses starting on the same date come out in course-code
            // order.
            return
                baza.PolDajDT_DA(
                @"SELECT t.KodKursu, t1.Nazwa as KodKursuNazwa, t.DataRozpoczecia, t.DataUkonczenia, t.DataWaznosci, 
                t.NrDokumentu, t.KodSpecjalizacji, t2.Nazwa as KodSpecjalizacjiNazwa, t.KodNastKursu, 
                t3.Nazwa as KodNastKursuNazwa, t.NazwaPodmiotu
                FROM KPKOPKursy as t
                LEFT OUTER JOIN KPSlRozne AS t1
                ON t1.SymbSlow = '308' AND t.KodKursu = t1.Kod
                LEFT OUTER JOIN KPSlRozne AS t2
                ON t2.SymbSlow = '309' AND t.KodSpecjalizacji = t2.Kod
                LEFT OUTER JOIN KPSlRozne AS t3
                ON t3.SymbSlow = '308' AND t.KodNastKursu = t3.Kod
                WHERE (t.NrEwid = @0) ORDER BY DataRozpoczecia, KodKursu", nrewid, DbType.Int32, 4);
        }

        //Sprawdza czy okreslony kod kursu istnieje w tabeli KPKOPKursy
        public static bool CzyIstniejeKodKursu(string kodKursu)
        {
            // A code counts as used if it appears as the course or as the next course in any row.
            string query =
                @"SELECT COUNT(*)
                FROM KPKOPKursy
                WHERE KodKursu = @0
                    OR KodNastKursu = @0";

            // A null kodKursu throws when .Length is read, before any query is sent.
            return baza.PolDajInt(query, kodKursu, DbType.AnsiString, kodKursu.Length) > 0;
        }
        //Sprawdza czy okreslony kod specjalizaji istnieje w tabeli KPKOPKursy
        public static bool CzyIstniejeKodSpecjalizacji(string kodSpecjalizacji)
        {
            string query =
                @"SELECT COUNT(*)
                FROM KPKOPKursy
                WHERE KodSpecjalizacji = @0";

            // As in CzyIstniejeKodKursu, a null argument throws on .Length.
            return baza.PolDajInt(query, kodSpecjalizacji, DbType.AnsiString, kodSpecjalizacji.Length) > 0;
        }
        #endregion

        #region Modyfikacje

        //Edycja na liście i reedycja na formo (użycie starego klucza przy edycji w gridzie)
        public bool Modyfikuj(DateTime poprzedniaDataRozpoczecia, string poprzedniKodKursu)
        {
            // The row is found by the current nrEwid together with the previous start date and
            // course code, then its whole key is rewritten from the fields. This lets the start
            // date and course code change, while nrEwid still cannot change this way. A null
            // poprzedniKodKursu throws on .Length.
            baza.PolBezW("update KPKOPKursy set NrEwid=@0, DataRozpoczecia=@1, KodKursu=@2, DataUkonczenia=@3, NrDokumentu=@4, KodSpecjalizacji=@5, DataWaznosci=@6, KodNastKursu=@7, NazwaPodmiotu=@8, Komentarz=@9, Oper=@10, DataCzas=GetDate() where NrEwid=@11 and DataRozpoczecia=@12 and KodKursu=@13", (nrEwid == null) ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, (dataRozpoczecia == null) ? DBNull.Value : (object)dataRozpoczecia, DbType.DateTime, dataRozpoczecia == null ? 1 : 4, (kodKursu == null) ? DBNull.Value : (object)kodKursu, DbType.AnsiString, kodKursu == null ? 1 : kodKursu.Length, (dataUkonczenia == null) ? DBNull.Value : (object)dataUkonczenia, DbType.DateTime, dataUkonczenia == null ? 1 : 4, (nrDokumentu == null) ? DBNull.Value : (object)nrDokumentu, DbType.AnsiString, nrDokumentu == null ? 1 : nrDokumentu.Length, (kodSpecjalizacji == null) ? DBNull.Value : (object)kodSpecjalizacji, DbType.AnsiString, kodSpecjalizacji == null ? 1 : kodSpecjalizacji.Length, (dataWaznosci == null) ? DBNull.Value : (object)dataWaznosci, DbType.DateTime, dataWaznosci == null ? 1 : 4, (kodNastKursu == null) ? DBNull.Value : (object)kodNastKursu, DbType.AnsiString, kodNastKursu == null ? 1 : kodNastKursu.Length, (nazwaPodmiotu == null) ? DBNull.Value : (object)nazwaPodmiotu, DbType.AnsiString, nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length, (komentarz == null) ? DBNull.Value : (object)komentarz, DbType.AnsiString, komentarz == null ? 1 : komentarz.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (nrEwid == null) ? DBNull.Value : (object)nrEwid, DbType.Int32, nrEwid == null ? 1 : 4, poprzedniaDataRozpoczecia, DbType.DateTime, 4, poprzedniKodKursu, DbType.AnsiString, poprzedniKodKursu.Length);
            return true;
        }
        #endregion
    }
}
