/*
 * Maps rows of the XStruSymbCzl table to objects and back. Static helpers load all rows, one row
 * by its four-part key (OkresO, Tablica, Kolumna, NrCzl), or the rows of one period or one symbol
 * ordered by NrCzl. Instance methods insert, update and delete the row that the object's fields
 * describe. All database work goes through the static baza, and writes record upr.Login, so
 * SetBaza and SetUprawnienia must be called before any query or write, or a NullReferenceException
 * follows. Every query passes parameters as value, DbType and size triples. DataRow2XStruSymbCzl
 * turns fetched rows into objects, and the search helpers scan tables that are already loaded.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    [Formy.InitDb]
    [Formy.InitUpr]
    public class XStruSymbCzl : Infra.Standardy.IKlasaDziedzinowa
    {
        #region Fields
        /// <summary>
        /// okresO, tablica, kolumna and nrCzl together form the key that every lookup, update and
        /// delete filters on, so changing one of them on an object makes the instance methods
        /// target a different row, or none.
        /// </summary>
        public int? okresO;
        public string tablica;
        public string kolumna;
        public int? nrCzl;
        public int? dlCzl;
        public string funkcja;
        public string tablicaCzl;
        public string kolumnaCzl;
        public int? odZnaku;
        /// <summary>
        /// znakRozdz and obrazCzl each hold one character and are sent as StringFixedLength with
        /// size 1.
        /// </summary>
        public char? znakRozdz;
        public char? obrazCzl;
        public bool? defKontr;
        /// <summary>
        /// Dopisz and Modyfikuj do not send oper or dataCzas. They write upr.Login and the server's
        /// GetDate() instead, so these two fields only reflect the database after a reload.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        #endregion

        #region Static
        /// <summary>
        /// Shared by every instance and every static method. It stays null until SetBaza is called.
        /// </summary>
        private static DostepBd baza = null;
        /// <summary>
        /// Only its Login is read here, as the value stored in Oper on insert and update.
        /// </summary>
        private static Uprawnienia upr = null;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Copies the arguments as given, with no validation. A null key part is later sent to the
        /// database as DBNull.
        /// </summary>
        public XStruSymbCzl(int? okresO, string tablica, string kolumna, int? nrCzl, int? dlCzl, string funkcja, string tablicaCzl, string kolumnaCzl, int? odZnaku, char? znakRozdz, char? obrazCzl, bool? defKontr, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.tablica = tablica;
            this.kolumna = kolumna;
            this.nrCzl = nrCzl;
            this.dlCzl = dlCzl;
            this.funkcja = funkcja;
            this.tablicaCzl = tablicaCzl;
            this.kolumnaCzl = kolumnaCzl;
            this.odZnaku = odZnaku;
            this.znakRozdz = znakRozdz;
            this.obrazCzl = obrazCzl;
            this.defKontr = defKontr;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2XStruSymbCzl, which fills the fields one by one afterwards.
        /// </summary>
        public XStruSymbCzl()
        {
        }
        #endregion

        #region Selecting

        /// <summary>
        /// Loads every row into the table named XStruSymbCzl inside the given DataSet and returns
        /// that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, tablica, kolumna, nrCzl, dlCzl, funkcja, tablicaCzl, kolumnaCzl, odZnaku, znakRozdz, obrazCzl, defKontr, oper, dataCzas from XStruSymbCzl", "XStruSymbCzl", ds);
            // The select yields lower-case column names such as okresO, so these capitalised
            // lookups rely on DataColumnCollection falling back to a case-insensitive match.
            // Setting the key enables Rows.Find and throws if the loaded rows repeat a key.
            ds.Tables["XStruSymbCzl"].PrimaryKey = new DataColumn[] { ds.Tables["XStruSymbCzl"].Columns["OkresO"] , ds.Tables["XStruSymbCzl"].Columns["Tablica"] , ds.Tables["XStruSymbCzl"].Columns["Kolumna"] , ds.Tables["XStruSymbCzl"].Columns["NrCzl"] };
            return ds;
        }

        public static XStruSymbCzl DajObiekt(int? okresO, string tablica, string kolumna, int? nrCzl)
        {
            // Each parameter is a triple of value, DbType and size. For example, tablica "ABC"
            // becomes ("ABC", AnsiString, 3), and a null tablica becomes (DBNull.Value,
            // AnsiString, 1).
            DataTable dt = baza.PolDajDT_DA("select okresO, tablica, kolumna, nrCzl, dlCzl, funkcja, tablicaCzl, kolumnaCzl, odZnaku, znakRozdz, obrazCzl, defKontr, oper, dataCzas from XStruSymbCzl where OkresO=@0 AND Tablica=@1 AND Kolumna=@2 AND NrCzl=@3", okresO == null ? DBNull.Value : (object)okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2, tablica == null ? DBNull.Value : (object)tablica , System.Data.DbType.AnsiString , tablica == null ? 1: tablica.Length, kolumna == null ? DBNull.Value : (object)kolumna , System.Data.DbType.AnsiString , kolumna == null ? 1: kolumna.Length, nrCzl == null ? DBNull.Value : (object)nrCzl, System.Data.DbType.Int16, (nrCzl == null) ? 1 : 2);
            XStruSymbCzl x=null;
            // Returns null when nothing matches. Otherwise only the first returned row is
            // converted.
            if(dt.Rows.Count>0)
            {
               x = DataRow2XStruSymbCzl(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>Czy istnieje szukany obiekt</summary>
        /// <returns>Wartosc logiczna, false - nie istnieje szukany obiekt</returns>
        public static bool CzyIstnieje(int? okresO, string tablica, string kolumna, int? nrCzl)
        {
            // True when at least one row has this key. With a null key part, the equality test
            // against DBNull matches nothing under standard SQL null semantics.
            return baza.PolDajInt("select count(*) from XStruSymbCzl where OkresO=@0 AND Tablica=@1 AND Kolumna=@2 AND NrCzl=@3", okresO == null ? DBNull.Value : (object)okresO, System.Data.DbType.Int16, (okresO == null) ? 1 : 2, tablica == null ? DBNull.Value : (object)tablica , System.Data.DbType.AnsiString , tablica == null ? 1: tablica.Length, kolumna == null ? DBNull.Value : (object)kolumna , System.Data.DbType.AnsiString , kolumna == null ? 1: kolumna.Length, nrCzl == null ? DBNull.Value : (object)nrCzl, System.Data.DbType.Int16, (nrCzl == null) ? 1 : 2) > 0;
        }
        #endregion

        #region Dopisywanie, Modyfikacja, Usuwanie
        /// <summary>
        /// Inserts the object's fields as a new row and always returns true. The result carries no
        /// information about the insert; anything that goes wrong can only surface as an exception
        /// from PolBezW.
        /// </summary>
        public bool Dopisz()
        {
            DostepBd baza2 = baza;
            string zapytanieModyf = "insert into XStruSymbCzl(OkresO, Tablica, Kolumna, NrCzl, DlCzl, Funkcja, TablicaCzl, KolumnaCzl, OdZnaku, ZnakRozdz, ObrazCzl, DefKontr, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate())";
            // 39 slots hold 13 triples: the twelve data fields for @0 to @11, then the login for
            // @12. Their order must match the placeholder numbers in the statement.
            object[] param = new object[39]
            {
                okresO == null ? DBNull.Value : (object)okresO , System.Data.DbType.Int16 , ( okresO == null ) ? 1 : 2
                , tablica == null ? DBNull.Value : (object)tablica , System.Data.DbType.AnsiString , tablica == null ? 1: tablica.Length
                , kolumna == null ? DBNull.Value : (object)kolumna , System.Data.DbType.AnsiString , kolumna == null ? 1: kolumna.Length
                , nrCzl == null ? DBNull.Value : (object)nrCzl , System.Data.DbType.Int16 , ( nrCzl == null ) ? 1 : 2
                , dlCzl == null ? DBNull.Value : (object)dlCzl , System.Data.DbType.Int16 , ( dlCzl == null ) ? 1 : 2
                , funkcja == null ? DBNull.Value : (object)funkcja , System.Data.DbType.AnsiString , funkcja == null ? 1: funkcja.Length
                , tablicaCzl == null ? DBNull.Value : (object)tablicaCzl , System.Data.DbType.AnsiString , tablicaCzl == null ? 1: tablicaCzl.Length
                , kolumnaCzl == null ? DBNull.Value : (object)kolumnaCzl , System.Data.DbType.AnsiString , kolumnaCzl == null ? 1: kolumnaCzl.Length
                , odZnaku == null ? DBNull.Value : (object)odZnaku , System.Data.DbType.Int16 , ( odZnaku == null ) ? 1 : 2
                , znakRozdz == null ? DBNull.Value : (object)znakRozdz , System.Data.DbType.StringFixedLength , ( znakRozdz == null ) ? 1 : 1
                , obrazCzl == null ? DBNull.Value : (object)obrazCzl , System.Data.DbType.StringFixedLength , ( obrazCzl == null ) ? 1 : 1
                , defKontr == null ? DBNull.Value : (object)defKontr , ( defKontr == null ) ? System.Data.DbType.Boolean : System.Data.DbType.Boolean , ( defKontr == null ) ? 1 : 1
                , upr.Login , System.Data.DbType.AnsiString , upr.Login.Length
            };
            baza2.PolBezW(zapytanieModyf, param);
            return true;
        }

        /// <summary>
        /// Rewrites every column of the row whose key equals the object's current key. Because the
        /// SET and WHERE take the key from the same fields, this cannot move a row to a new key. It
        /// always returns true.
        /// </summary>
        public bool Modyfikuj()
        {
            DostepBd baza2 = baza;
            string zapytanieModyf = "update XStruSymbCzl set OkresO=@0, Tablica=@1, Kolumna=@2, NrCzl=@3, DlCzl=@4, Funkcja=@5, TablicaCzl=@6, KolumnaCzl=@7, OdZnaku=@8, ZnakRozdz=@9, ObrazCzl=@10, DefKontr=@11, Oper=@12, DataCzas=GetDate() where OkresO=@13 and Tablica=@14 and Kolumna=@15 and NrCzl=@16";
            // 51 slots hold 17 triples: @0 to @12 are built as in Dopisz, and @13 to @16 repeat
            // the four key fields for the WHERE clause.
            object[] param = new object[51]
            {
                okresO == null ? DBNull.Value : (object)okresO , System.Data.DbType.Int16 , ( okresO == null ) ? 1 : 2
                , tablica == null ? DBNull.Value : (object)tablica , System.Data.DbType.AnsiString , tablica == null ? 1: tablica.Length
                , kolumna == null ? DBNull.Value : (object)kolumna , System.Data.DbType.AnsiString , kolumna == null ? 1: kolumna.Length
                , nrCzl == null ? DBNull.Value : (object)nrCzl , System.Data.DbType.Int16 , ( nrCzl == null ) ? 1 : 2
                , dlCzl == null ? DBNull.Value : (object)dlCzl , System.Data.DbType.Int16 , ( dlCzl == null ) ? 1 : 2
                , funkcja == null ? DBNull.Value : (object)funkcja , System.Data.DbType.AnsiString , funkcja == null ? 1: funkcja.Length
                , tablicaCzl == null ? DBNull.Value : (object)tablicaCzl , System.Data.DbType.AnsiString , tablicaCzl == null ? 1: tablicaCzl.Length
                , kolumnaCzl == null ? DBNull.Value : (object)kolumnaCzl , System.Data.DbType.AnsiString , kolumnaCzl == null ? 1: kolumnaCzl.Length
                , odZnaku == null ? DBNull.Value : (object)odZnaku , System.Data.DbType.Int16 , ( odZnaku == null ) ? 1 : 2
                , znakRozdz == null ? DBNull.Value : (object)znakRozdz , System.Data.DbType.StringFixedLength , ( znakRozdz == null ) ? 1 : 1
                , obrazCzl == null ? DBNull.Value : (object)obrazCzl , System.Data.DbType.StringFixedLength , ( obrazCzl == null ) ? 1 : 1
                , defKontr == null ? DBNull.Value : (object)defKontr , ( defKontr == null ) ? System.Data.DbType.Boolean : System.Data.DbType.Boolean , ( defKontr == null ) ? 1 : 1
                , upr.Login , System.Data.DbType.AnsiString , upr.Login.Length
                , okresO == null ? DBNull.Value : (object)okresO , System.Data.DbType.Int16 , ( okresO == null ) ? 1 : 2
                , tablica == null ? DBNull.Value : (object)tablica , System.Data.DbType.AnsiString , tablica == null ? 1: tablica.Length
                , kolumna == null ? DBNull.Value : (object)kolumna , System.Data.DbType.AnsiString , kolumna == null ? 1: kolumna.Length
                , nrCzl == null ? DBNull.Value : (object)nrCzl , System.Data.DbType.Int16 , ( nrCzl == null ) ? 1 : 2
            };
            baza2.PolBezW(zapytanieModyf, param);
            return true;
        }

        /// <summary>
        /// Deletes this object's row inside a transaction and returns true. If anything throws, the
        /// exception is passed on to the caller.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When OtworzTransakcje returns true, this method commits or rolls back and closes the
            // connection itself. Otherwise ending the transaction is left to the code that opened
            // it.
            bool traKontr = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Runs first in the same transaction, so the row is stamped with the current login
                // and server time just before it is deleted. If the delete then fails, the stamp
                // is rolled back too, when this method owns the transaction.
                Modyfikuj();
                DostepBd baza2 = baza;
                string zapytanieModyf = "delete from XStruSymbCzl where OkresO=@0 and Tablica=@1 and Kolumna=@2 and NrCzl=@3 ";
                // 12 slots hold the four key triples for @0 to @3.
                object[] param = new object[12]
                {
                    okresO == null ? DBNull.Value : (object)okresO , System.Data.DbType.Int16 , ( okresO == null ) ? 1 : 2
                    , tablica == null ? DBNull.Value : (object)tablica , System.Data.DbType.AnsiString , tablica == null ? 1: tablica.Length
                    , kolumna == null ? DBNull.Value : (object)kolumna , System.Data.DbType.AnsiString , kolumna == null ? 1: kolumna.Length
                    , nrCzl == null ? DBNull.Value : (object)nrCzl , System.Data.DbType.Int16 , ( nrCzl == null ) ? 1 : 2
                };
                baza2.PolBezW(zapytanieModyf, param);
                if (traKontr)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rolls back both the stamping update and the delete before the exception leaves
                // the method.
                if (traKontr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        #endregion

        #region Wymiana danych z DataRow
        /// <summary> Wymien dane z DataRow na XStruSymbCzl </summary>
        /// <returns>Obiekt XStruSymbCzl, null - niepowodzenie</returns>
        public static XStruSymbCzl DataRow2XStruSymbCzl(DataRow dr)
        {
            // Each field is read in its own try block, so a missing column or an unparsable value
            // leaves just that field null while the rest still fill in. For example, a DBNull in
            // OkresO gives "" from ToString, Int32.Parse throws, and okresO stays null.
            try
            {
                XStruSymbCzl e0 = new XStruSymbCzl();
                try
                {
                    e0.okresO = Int32.Parse(dr["OkresO"].ToString());
                }
                catch { }
                try
                {
                    // Unlike funkcja, tablicaCzl and kolumnaCzl, this does not test for DBNull, so
                    // a database null becomes "" rather than null. The same holds for kolumna and
                    // oper.
                    e0.tablica = dr["Tablica"].ToString();
                }
                catch { }
                try
                {
                    e0.kolumna = dr["Kolumna"].ToString();
                }
                catch { }
                try
                {
                    e0.nrCzl = Int32.Parse(dr["NrCzl"].ToString());
                }
                catch { }
                try
                {
                    e0.dlCzl = Int32.Parse(dr["DlCzl"].ToString());
                }
                catch { }
                try
                {
                    e0.funkcja = dr["Funkcja"] == DBNull.Value ? null : dr["Funkcja"].ToString();
                }
                catch { }
                try
                {
                    e0.tablicaCzl = dr["TablicaCzl"] == DBNull.Value ? null : dr["TablicaCzl"].ToString();
                }
                catch { }
                try
                {
                    e0.kolumnaCzl = dr["KolumnaCzl"] == DBNull.Value ? null : dr["KolumnaCzl"].ToString();
                }
                catch { }
                try
                {
                    e0.odZnaku = Int32.Parse(dr["OdZnaku"].ToString());
                }
                catch { }
                try
                {
                    // An empty value makes the index throw, so znakRozdz stays null. A longer
                    // value keeps only its first character.
                    e0.znakRozdz = dr["ZnakRozdz"].ToString()[0];
                }
                catch { }
                try
                {
                    e0.obrazCzl = dr["ObrazCzl"].ToString()[0];
                }
                catch { }
                try
                {
                    // bool.Parse accepts the "True" or "False" text that a boolean cell produces.
                    // A numeric bit value such as "1" throws, and defKontr stays null.
                    e0.defKontr = bool.Parse(dr["DefKontr"].ToString());
                }
                catch { }
                try
                {
                    e0.oper = dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    // Round-trips through text in the current culture. A DBNull cell gives "",
                    // which fails to parse, so dataCzas stays null.
                    e0.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return e0;
            }
            catch
            {
                // Reached only if creating the object itself fails. Even a null dr is caught
                // inside each inner block, which yields an object with every field null, not a
                // null result.
                return null;
            }
        }
        #endregion

        #region Ogólne
        /// <summary>
        /// Szukanie pozycji w datatable z polami obiektu XStruSymbCzl
        /// </summary>
        /// <param name="x">Obiekt XStruSymbCzl</param>
        /// <param name="dt">Datatable z wynikami</param>
        /// <returns>Numer wiersza, jeśli jest OK, -1 - jeśli nie znaleziono</returns>
        public static int SzukajPozWDT(XStruSymbCzl x, DataTable dt)
        {
            // Returns the index of the first row whose four key columns match x, comparing them as
            // strings. It returns -1 when x is null or no row matches.
            if (x != null)
            {
                int a = 0;
                // A null int? turns into "" through ToString, matching a DBNull cell. However,
                // x.tablica and x.kolumna must be non-null, because ToString is called on them
                // directly. For example, OkresO 5 in the row and okresO 5 in x both become "5".
                for (; (a < dt.Rows.Count) && (dt.Rows[a]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[a]["Tablica"].ToString() != x.tablica.ToString() || dt.Rows[a]["Kolumna"].ToString() != x.kolumna.ToString() || dt.Rows[a]["NrCzl"].ToString() != x.nrCzl.ToString()); a++) ;
                // Equal to dt.Rows.Count only when the loop ran past the last row without a match.
                if (a != dt.Rows.Count) { return a; }
                else { return -1; }

            }
            return -1;
        }

        /// <summary>
        /// Szukanie pozycji w DataTable do DataRow2XStruSymbCzl, faktycznie 1 wiersz
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny</param>
        /// <param name="wartKolumny">Oczekiwana wartość w kolumnie przez szukacza</param>
        /// <param name="dt">Przeszukiwanb DataTable do DataRow2XStruSymbCzl</param>
        /// <returns>Obiekt XStruSymbCzl jeżeli jest zgodność z oczekiwaniem, null jeżeli nie ma zgodności</returns>
        public static XStruSymbCzl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Returns the first row whose named column equals wartKolumny as text, converted to an
            // object. A null result means either no match or a failure, such as an unknown column
            // name or a null dt, since every exception is swallowed.
            try
            {
                int a = 0;
                // A DBNull cell compares as "", so passing "" finds the first row with a null in
                // that column.
                for (; (a < dt.Rows.Count) && (dt.Rows[a][nazwaKolumny].ToString() != wartKolumny); a++) ;
                if (a == dt.Rows.Count) { return null; }
                return DataRow2XStruSymbCzl(dt.Rows[a]);
            }
            catch { return null; }
        }

        #endregion

        #region Interfejs IKlasaDziedzinowa
        /// <summary>
        /// Always returns null, whatever the key.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Always reports false for any key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Always returns an empty description.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Always returns an empty key.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }
        #endregion

        #region NetSprzedaz
        /// <summary>
        /// Loads all rows of one period into the XStruSymbCzl table of ds, sorted by nrCzl. okresO
        /// is a non-nullable int here, so it is always sent as a value of size 2.
        /// </summary>
        public static DataSet DajWszystkoDlaOkresuSortNrCzl(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA("select okresO, tablica, kolumna, nrCzl, dlCzl, funkcja, tablicaCzl, kolumnaCzl, odZnaku, znakRozdz, obrazCzl, defKontr, oper, dataCzas from XStruSymbCzl "
                + " where okresO=@0 order by nrCzl", "XStruSymbCzl", ds, okresO, DbType.Int16, 2);
            ds.Tables["XStruSymbCzl"].PrimaryKey = new DataColumn[] { ds.Tables["XStruSymbCzl"].Columns["OkresO"], ds.Tables["XStruSymbCzl"].Columns["Tablica"], ds.Tables["XStruSymbCzl"].Columns["Kolumna"], ds.Tables["XStruSymbCzl"].Columns["NrCzl"] };
            return ds;
        }

        /// <summary>
        /// Narrows the period load to the rows of one tablica and kolumna pair, still sorted by
        /// nrCzl. Null names are sent as DBNull and so match no rows.
        /// </summary>
        public static DataSet DajWszystkoDlaSymboluSortNrCzl(DataSet ds, int okresO, string tablica, string kolumna)
        {
            baza.PolDajDS_DA("select okresO, tablica, kolumna, nrCzl, dlCzl, funkcja, tablicaCzl, kolumnaCzl, odZnaku, znakRozdz, obrazCzl, defKontr, oper, dataCzas from XStruSymbCzl "
                + " where okresO=@0 and tablica=@1 and kolumna=@2 order by nrCzl", "XStruSymbCzl", ds, okresO, DbType.Int16, 2
                , tablica == null ? DBNull.Value : (object)tablica, DbType.AnsiString, tablica == null ? 1 : tablica.Length
                , kolumna == null ? DBNull.Value : (object)kolumna, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length);
            ds.Tables["XStruSymbCzl"].PrimaryKey = new DataColumn[] { ds.Tables["XStruSymbCzl"].Columns["OkresO"], ds.Tables["XStruSymbCzl"].Columns["Tablica"], ds.Tables["XStruSymbCzl"].Columns["Kolumna"], ds.Tables["XStruSymbCzl"].Columns["NrCzl"] };
            return ds;
        }

        /// <summary>
        /// Deletes every member of one symbol in a period with a single statement. Unlike Usun, it
        /// opens no transaction of its own and does not stamp Oper or DataCzas first.
        /// </summary>
        public static void UsunCzlonySymbolu(int okresO, string tablica, string kolumna)
        {
            baza.PolBezW("delete from XStruSymbCzl where okresO=@0 and tablica=@1 and kolumna=@2"
                        , okresO, DbType.Int16, 2
                        , tablica == null ? DBNull.Value : (object)tablica, DbType.AnsiString, tablica == null ? 1 : tablica.Length
                        , kolumna == null ? DBNull.Value : (object)kolumna, DbType.AnsiString, kolumna == null ? 1 : kolumna.Length);
        }
        #endregion      
    }
}
