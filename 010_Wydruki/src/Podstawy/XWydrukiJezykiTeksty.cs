/*
 * Reads and writes rows of the XWydrukiJezykiTeksty table, keyed by language, text number, module
 * and printout symbol. All database access goes through one static DostepBd that SetBaza must
 * install before any query or write method is called. Static readers load the whole table, one
 * object or an existence check. Instance methods insert, update or delete the row matching the
 * object's key fields. DataRow2XWydrukiJezykiTeksty turns rows into objects, and the two search
 * methods locate entries in an already loaded DataTable without touching the database.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

namespace Wydruki.Podstawy
{
    /// <summary>
    /// Reprezentuje klasę dziedzinową Wydruki (tekst wydruku)
    /// </summary>
    [InitDb]
    [DbVersion(1, 14)]
    [InitUpr]
    public class XWydrukiJezykiTeksty : IKlasaDziedzinowa
    {
        /// <summary>
        /// Part of the four-column key; every query binds it as DbType.Int16 with size 2.
        /// </summary>
        public int lpTekstu;
        /// <summary>
        /// Shared by every instance and static method; until SetBaza runs it is null, so any
        /// database call throws NullReferenceException.
        /// </summary>
        private static DostepBd baza = null;    // baza danych, z której można pobierać dane
        /// <summary>
        /// Only Usun reads it, to take the login of the deleting user, so SetUprawnienia must run
        /// before Usun.
        /// </summary>
        private static Uprawnienia upr = null;

        // Methods:
        #region Podstawowe

        /// <summary>
        /// Ustawia bazę danych (nie można wykorzystywać metod korzystających z bazy, jeżeli nie ma ustawionej bazy
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion
        /// <summary>
        /// The string fields start as "" rather than null because every write passes their Length
        /// as the parameter size; a null value would throw there.
        /// </summary>
        public string syJezyka = "";
        public string symbolModulu = "";
        public string symbolWydruku = "";
        public string oper = "";
        /// <summary>
        /// Default date used when none is given or parsing fails; the string gives 1 January 1753
        /// whether the culture reads day or month first, because both are 1.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        // Constructors:
        /// <summary>
        /// Tworzy obiekt Wydruki
        /// </summary>
        public XWydrukiJezykiTeksty(string syJezyka, string symbolModulu, string symbolWydruku, int lpTekstu, string oper, DateTime dataCzas)
        {
            this.syJezyka = syJezyka;
            this.symbolModulu = symbolModulu;
            this.symbolWydruku = symbolWydruku;
            this.lpTekstu = lpTekstu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2XWydrukiJezykiTeksty, which fills the fields one by one.
        /// </summary>
        public XWydrukiJezykiTeksty() { }

        // Statics:
        #region Podstawowe

        // Pobiera całą tabele Wydruki i dopisuje do podanego dataset-u
        public static DataSet DajWszystko(DataSet ds)
        {
            // Appends a table named XWydrukiJezykiTeksty to the caller's DataSet instead of
            // creating a new one.
            baza.PolDajDS_DA("select syJezyka, symbolModulu, symbolWydruku, lpTekstu, oper, dataCzas from XWydrukiJezykiTeksty", "XWydrukiJezykiTeksty", ds);
            // The key order is language, text number, module, printout, so values passed to
            // Rows.Find must follow that order; the names differ in case from the select list,
            // which DataColumnCollection resolves case-insensitively.
            ds.Tables["XWydrukiJezykiTeksty"].PrimaryKey = new DataColumn[] { ds.Tables["XWydrukiJezykiTeksty"].Columns["SyJezyka"],
                                                                              ds.Tables["XWydrukiJezykiTeksty"].Columns["LpTekstu"],
                                                                              ds.Tables["XWydrukiJezykiTeksty"].Columns["SymbolModulu"],
                                                                              ds.Tables["XWydrukiJezykiTeksty"].Columns["SymbolWydruku"]
            };
            return ds;
    }
        /// <summary>
        /// Tworzy obiekt Wydruki na podstawie tabeli "XWydrukiJezykiTeksty" pobierając go wg klucza
        /// </summary>
        /// <returns>referencja do obiektu Wydruki lub null</returns>
        public static XWydrukiJezykiTeksty DajObiekt(string syJezyka, String symbolModulu, String symbolWydruku, Int32 lpTekstu)
        {
            // Parameters come in triples of value, DbType and size; strings use their own length
            // as size; @0 to @3 follow the WHERE order, not the column order.
            DataTable tab = baza.PolDajDT_DA("select syJezyka, symbolModulu, symbolWydruku, lpTekstu, oper, dataCzas from XWydrukiJezykiTeksty " +
                                         "where SyJezyka=@0 AND LpTekstu=@1 AND SymbolModulu=@2 AND SymbolWydruku=@3",
                                         syJezyka, System.Data.DbType.AnsiString, syJezyka.Length,
                                         lpTekstu, System.Data.DbType.Int16, 2,
                                         symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length,
                                         symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);

            XWydrukiJezykiTeksty ret = null;

            // No matching row gives null; if several rows matched, only the first would be used.
            if (tab.Rows.Count > 0)
            {
                ret = DataRow2XWydrukiJezykiTeksty(tab.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// Sprawdza, czy istnieje wiersz w tabeli Wydruki na podstawie klucza
        /// </summary>
        public static bool CzyIstnieje(string syJezyka, String symbolModulu, String symbolWydruku, Int32 lpTekstu)
        {
            // Any count above zero counts as existing.
            return baza.PolDajInt("select count(*) from XWydrukiJezykiTeksty where SyJezyka=@0 AND LpTekstu=@1 AND SymbolModulu=@2 AND SymbolWydruku=@3",
                                   syJezyka, System.Data.DbType.AnsiString, syJezyka.Length,
                                   lpTekstu, System.Data.DbType.Int16, 2,
                                   symbolModulu, System.Data.DbType.AnsiString, symbolModulu.Length,
                                   symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length) > 0;

        }

        #endregion

        #region NonStatics

        /// <summary>
        /// Funkcja dla obiektu dodaje do bazy nowy wiersz w tablicy Wydruki
        /// </summary>
        /// <returns>status logiczny operacji</returns>
        public bool Dopisz()
        {
            // No duplicate check is made, and true is returned unconditionally without looking at
            // the result of PolBezW.
            baza.PolBezW("insert into XWydrukiJezykiTeksty(SyJezyka, SymbolModulu, SymbolWydruku, LpTekstu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5)",
                            syJezyka, DbType.AnsiString, syJezyka.Length,
                            symbolModulu, DbType.AnsiString, symbolModulu.Length,
                            symbolWydruku, DbType.AnsiString, symbolWydruku.Length,
                            lpTekstu, DbType.Int16, 2,
                            oper, DbType.AnsiString, oper.Length,
                            dataCzas, DbType.DateTime, 4);
            return true;
        }
        // funkcja modyfikuje w bazie odpowiedni wiersz w tablicy Wydruki na podstawie obiektu
        /// <summary>
        /// Funkcja zmienia w bazie obiekt
        /// </summary>
        /// <returns>status logiczny operacji</returns>
        public bool Modyfikuj()
        {
            // SET and WHERE take the key from the same fields, so the key never changes; in effect
            // only Oper and DataCzas are rewritten, e.g. an object keyed (PL, 3, M, W) updates
            // exactly that row.
            baza.PolBezW("update XWydrukiJezykiTeksty set SyJezyka=@0, SymbolModulu=@1, SymbolWydruku=@2, LpTekstu=@3, Oper=@4, DataCzas=@5 where SyJezyka=@6 and LpTekstu=@7 and SymbolModulu=@8 and SymbolWydruku=@9",
                                syJezyka, DbType.AnsiString, syJezyka.Length,
                                symbolModulu, DbType.AnsiString, symbolModulu.Length,
                                symbolWydruku, DbType.AnsiString, symbolWydruku.Length,
                                lpTekstu, DbType.Int16, 2,
                                 oper, DbType.AnsiString, oper.Length,
                                 dataCzas, DbType.DateTime, 4,
                                 syJezyka, DbType.AnsiString, syJezyka.Length,
                                lpTekstu, DbType.Int16, 2,
                                symbolModulu, DbType.AnsiString, symbolModulu.Length,
                                symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
            return true;
        }
        // funkcja usuwa z bazy odpowiedni wiersz w tablicy Wydruki na podstawie obiektu
        /// <summary>
        /// Funkcja usuwa obiekt z bazy
        /// </summary>
        /// <returns>status logiczny operacji</returns>
        public bool Usun()
        {
            // czy_nowa_trans tells whether this call started the transaction; only then does it
            // commit or roll back and close, leaving an outer transaction to its owner.
            baza.OtworzPolaczenie();
            bool czy_nowa_trans = baza.OtworzTransakcje();

            // The login and current time are written to the row through Modyfikuj before the
            // delete, so the row's last stored state names who deleted it and when.
            oper = upr.Login;
            dataCzas = System.DateTime.Now;
            try
            {
                this.Modyfikuj();
                baza.PolBezW("delete from XWydrukiJezykiTeksty where SyJezyka=@0 and LpTekstu=@1 and SymbolModulu=@2 and SymbolWydruku=@3 ",
                              syJezyka, DbType.AnsiString, syJezyka.Length,
                              lpTekstu, DbType.Int16, 2,
                              symbolModulu, DbType.AnsiString, symbolModulu.Length,
                              symbolWydruku, DbType.AnsiString, symbolWydruku.Length);
                if (czy_nowa_trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e2)
            {
                // Rolls back only a transaction this call opened, then passes the exception to the
                // caller.
                if (czy_nowa_trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e2;
            }

            return true;
        }
        #endregion

        #region interfejs I_Klasa_Dziedzinowa

        /// <summary>
        /// Konwertuje DataRow do obiektu klasy Wydruki
        /// </summary>
        /// <param name="dr">datarow z datatable</param>
        /// <returns>zwraca obiekt klasy Wydruki lub null w przypadku wystąpienia błędu</returns>
        public static XWydrukiJezykiTeksty DataRow2XWydrukiJezykiTeksty(DataRow dr)
        {
            // Each field is read in its own try block, so a missing column or unparsable value
            // leaves that field at its default; e.g. a null DataCzas gives "" from ToString, Parse
            // fails, and the date stays at 1753.
            try
            {
                XWydrukiJezykiTeksty ret = new XWydrukiJezykiTeksty();
                try { ret.syJezyka = dr["SyJezyka"].ToString(); }
                catch { }
                try { ret.symbolModulu = dr["SymbolModulu"].ToString(); }
                catch { }
                try { ret.symbolWydruku = dr["SymbolWydruku"].ToString(); }
                catch { }
                // The number is parsed from its string form, so the column may hold any numeric
                // type.
                try { ret.lpTekstu = Int32.Parse(dr["LpTekstu"].ToString()); }
                catch { }
                try { ret.oper = dr["Oper"].ToString(); }
                catch { }
                try { ret.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return ret;
            }
            catch { return null; }
        }

        /// <summary>
        /// Szuka pozycji obiektu w datatable po kolumnach kluczowych
        /// </summary>
        /// <param name="x">szukany obiekt</param>
        /// <param name="dt">datatable, w którym następuje szukanie</param>
        /// <returns>zwraca numer wiersza w tablicy lub -1</returns>
        public static int SzukajPozWDT(XWydrukiJezykiTeksty x, System.Data.DataTable dt)
        {
            // A null object is never found and gives -1.
            if (x != null)
            {
                int i;
                // The loop has an empty body and stops at the first row whose four key columns all
                // match as strings; lpTekstu 3 matches a cell whose text is "3".
                for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString()
                                                    || dt.Rows[i]["LpTekstu"].ToString() != x.lpTekstu.ToString()
                                                    || dt.Rows[i]["SymbolModulu"].ToString() != x.symbolModulu.ToString()
                                                    || dt.Rows[i]["SymbolWydruku"].ToString() != x.symbolWydruku.ToString()); i++) ;

                // Reaching Rows.Count means no row matched.
                if (i != dt.Rows.Count) // znaleziono
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else return -1;
        }
        // funkcja zwraca obiekt klasy Wydruki z tablicy wg. wybranej kolumny
        public static XWydrukiJezykiTeksty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // Compares the column's string form with wartKolumny and stops at the first equal
                // row.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;

                if (i == dt.Rows.Count) // nie znaleziono
                {
                    return null;
                }
                else
                {
                    return DataRow2XWydrukiJezykiTeksty(dt.Rows[i]);
                }
            }
            catch
            {
                // An unknown column name throws inside the loop and lands here, so null means
                // either no match or a bad column.
                return null;
            }
        }
        #region Interfejs IKlasaDziedzinowa

        /// <summary>
        /// All four interface members return fixed values (null, false, "", "") whatever key is
        /// given.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        public Boolean I_SprawdzPoprawnosc(string klucz)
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

        #endregion
    }
}
