/*
 * Maps rows of the XSposobyZaplaty table, keyed by SymbolZaplaty, to objects and back. Static
 * methods read rows into a DataSet, a DataTable or a single object, while instance methods insert,
 * update and delete the row for the object's own symbol. All database access goes through the
 * static baza, and writes take the operator from the static upr, so SetBaza and SetUprawnienia
 * have to run before any of them. Rows become objects through DataRow2XSposobyZaplaty, which the
 * search helpers also use.
 */
namespace Infra.GarmeTor
{
    using System;
    using System.Data;
    using System.Linq;
    using Infra;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Standardy;
    using Infra.Formy;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Windows.Forms;

    [InitUpr()]
    [InitDb()]
    public class XSposobyZaplaty : IKlasaDziedzinowa
    {
        #region Zmienne prywatne 

        /// <summary>
        /// Shared by every instance and static method; it stays null until SetBaza is called, and
        /// any query made before that fails on a null reference.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
    
        #endregion

        #region Konstruktory

        public static void SetBaza(DostepBd baza1)
        { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1)
        { upr = upr1; }

        #endregion

        #region Zmienne
        public string symbolZaplaty = "";
        public string nazwa = "";
        /// <summary>
        /// The nullable flags default to false; a null value is written to the database as DBNull.
        /// </summary>
        public bool? czyTermin = false;
        public bool? czyKarta = false;
        #endregion

        #region Pola standardowe

        public string oper = "";
        /// <summary>
        /// Reflects the database only after a read; inserts and updates store the server time from
        /// GetDate() instead of this field.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;
        #endregion

        #region Konstruktor inicjujący

        public XSposobyZaplaty(string symbolZaplaty, string nazwa, bool? czyTermin, bool? czyKarta, string oper, DateTime? dataCzas)
        {
            this.symbolZaplaty = symbolZaplaty;
            this.nazwa = nazwa;
            this.czyTermin = czyTermin;
            this.czyKarta = czyKarta;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XSposobyZaplaty () 
        {}
        #endregion

        #region Pobieranie danych z bazy danych
        /// <summary>
        /// Metoda pobiera wszystkie wiersze z tabeli XSposobyZaplaty do tabeli pamięci
        /// </summary>
        /// <param name="ds">tabela pamięci</param>
        public static DataSet DajWszystko(DataSet ds)
        {
            //Pobranie wierszy do DataSet
            baza.PolDajDS_DA("select symbolZaplaty, nazwa, czyTermin, czyKarta, oper, dataCzas " +
                              "from XSposobyZaplaty", "XSposobyZaplaty", ds);
            //Ustawienie kluczy głównych
            ds.Tables["XSposobyZaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["XSposobyZaplaty"].Columns["SymbolZaplaty"] };

            return ds;
        }

        /// <summary>
        /// Pobiera pojedynczy obiekt z tabeli XSposobyZaplaty na podstawie wartości klucza głównego wiersza
        /// </summary>
        /// <param name="symbolZaplaty">wartość klucza głównego</param>
        /// <returns>obiekt lub null</returns>
        public static XSposobyZaplaty DajObiekt(string symbolZaplaty)
        {
            //Pobranie wierszy w obiekcie
            DataTable dt = baza.PolDajDT_DA("select symbolZaplaty, nazwa, czyTermin, czyKarta, oper, dataCzas " +
            "from XSposobyZaplaty where SymbolZaplaty=@0", symbolZaplaty != null ? symbolZaplaty : (object)DBNull.Value, DbType.AnsiString, symbolZaplaty==null ? 1 : symbolZaplaty.Length );
            // Stays null unless the query returned a row; only the first row is converted.
            XSposobyZaplaty sposobyZaplaty = null;
            if (dt.Rows.Count > 0)
                sposobyZaplaty = DataRow2XSposobyZaplaty(dt.Rows[0]);
            return sposobyZaplaty;
        }

        /// <summary>
        /// Sprawdza istnienie wiersza w tabeli XSposobyZaplaty na podstawie wartości klucza głównego
        /// </summary>
        /// <param name="symbolZaplaty">wartość klucza głównego</param>
        /// <returns>true or false</returns>
        public static bool CzyIstnieje(string symbolZaplaty)
        {
            //Zapytanie do bazy
            return (int)baza.PolDajInt("select count(*) from XSposobyZaplaty where SymbolZaplaty=@0" ,symbolZaplaty != null ? symbolZaplaty : (object)DBNull.Value, DbType.AnsiString, symbolZaplaty==null ? 1 : symbolZaplaty.Length) > 0;
        }
        #endregion

        #region Zmiany w bazie danych
        /// <summary>
        /// Zapisanie obiektu do bazy danych. Zapis wszystkich pól wiersza tabeli.
        /// </summary>
        /// <returns>prawda lub fałsz operacji</returns>
        public bool Dopisz()
        {
            // Parameters go as value, DbType and size triples. A null string becomes DBNull with
            // size 1, otherwise the size is its length, so a symbol "KAR" is sent with size 3; the
            // Boolean flags always get size 1. Oper is taken from upr.Login, not from the oper
            // field, and DataCzas from the server clock.
            baza.PolBezW("insert into XSposobyZaplaty(SymbolZaplaty, Nazwa, CzyTermin, CzyKarta, Oper, DataCzas) " +
                          "values (@0, @1, @2, @3, @4, GetDate())",
            symbolZaplaty != null ? symbolZaplaty : (object)DBNull.Value, DbType.AnsiString, symbolZaplaty==null?1:symbolZaplaty.Length , nazwa != null ? nazwa : (object)DBNull.Value, DbType.AnsiString, nazwa==null?1:nazwa.Length, czyTermin != null ? czyTermin : (object)DBNull.Value, DbType.Boolean, czyTermin != null ? 1 : 1, czyKarta != null ? czyKarta : (object)DBNull.Value, DbType.Boolean, czyKarta != null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
            // True whenever PolBezW returns without throwing; the method has no false path.
            return true;
        }

        /// <summary>
        /// Modyfikacja obiektu w bazie danych na podstawie klucza głównego.
        /// </summary>
        /// <returns>prawda lub fałsz operacji</returns>
        public bool Modyfikuj()
        {
            // The symbol fills both @0 and @5, so the row is found by the object's current symbol
            // and its key is rewritten with the same value; a changed symbol matches a different
            // row or none.
            baza.PolBezW("update XSposobyZaplaty set SymbolZaplaty=@0, Nazwa=@1, " +
                          "CzyTermin=@2, CzyKarta=@3, Oper=@4, DataCzas=GetDate() where SymbolZaplaty=@5",
            symbolZaplaty != null ? symbolZaplaty : (object)DBNull.Value, DbType.AnsiString, symbolZaplaty == null ? 1 : symbolZaplaty.Length , nazwa != null ? nazwa : (object)DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, czyTermin != null ? czyTermin : (object)DBNull.Value, DbType.Boolean, czyTermin != null ? 1 : 1, czyKarta != null ? czyKarta : (object)DBNull.Value, DbType.Boolean, czyKarta != null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, symbolZaplaty != null ? symbolZaplaty : (object)DBNull.Value, DbType.AnsiString, symbolZaplaty==null?1:symbolZaplaty.Length);
            return true;
        }

        /// <summary>
        /// Usunięcie obiektu w bazie danych na podstawie klucza głównego
        /// </summary>
        /// <returns>prawda lub fałsz operacji</returns>
        public bool Usun()
        {
            #region Transakcja
            // czyJest decides who finishes the transaction: only when it is true does this method
            // commit or roll back and close the connection; otherwise both are left as they were
            // after OtworzTransakcje.
            baza.OtworzPolaczenie();
            //Transakcja
            bool czyJest = baza.OtworzTransakcje();
            // These set only the in-memory oper and dataCzas; the update that follows writes
            // upr.Login and the server time itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            #endregion
            try 
            {
                // Updating before deleting stamps the row with the current operator and time
                // inside the same transaction, so a failed delete that is rolled back here also
                // undoes that update.
                Modyfikuj();
                baza.PolBezW("delete from XSposobyZaplaty where SymbolZaplaty=@0 ", symbolZaplaty != null ? symbolZaplaty : (object)DBNull.Value, DbType.AnsiString, symbolZaplaty == null ? 1 : symbolZaplaty.Length );
                #region Zamknięcie transakcji OK
                if (czyJest)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
                #endregion
            }
            catch (Exception ex) 
            {
                #region Zamknięcie transakcji ERR
                if (czyJest)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                #endregion
                // The error is passed on after the rollback, so callers see the failure rather
                // than a false result.
                throw ex;
            }
            return true;
        }
        #endregion
        #region Konwersje DataRow <-> Obiekt typu XSposobyZaplaty
        /// <summary>
        /// Konwersja DataRow na obiekt XSposobyZaplaty lub null
        /// </summary>
        public static XSposobyZaplaty DataRow2XSposobyZaplaty (DataRow dr)
        {
            // The outer try returns null only if building the object itself fails.
            try
            {
                XSposobyZaplaty sposobyZaplaty = new XSposobyZaplaty();
                // Each field has its own try, so a missing column or an unparsable value leaves
                // just that field at its constructor default ("", false or DateTime.MinValue)
                // while the rest are still read. Database NULL becomes C# null. Example: CzyTermin
                // holding true parses through its string form "True" to true; a table with no
                // CzyKarta column leaves czyKarta false.
                try { sposobyZaplaty.symbolZaplaty = dr.IsNull("SymbolZaplaty") ? null : dr["SymbolZaplaty"].ToString(); }
                catch { }
                try { sposobyZaplaty.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
                catch { }
                try { sposobyZaplaty.czyTermin = dr.IsNull("CzyTermin") ? null : (bool?)(bool.Parse(dr["CzyTermin"].ToString())); }
                catch { }
                try { sposobyZaplaty.czyKarta = dr.IsNull("CzyKarta") ? null : (bool?)(bool.Parse(dr["CzyKarta"].ToString())); }
                catch { }
                try { sposobyZaplaty.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // DataCzas goes through its string form and DateTime.Parse with the current
                // culture; a value that cannot be parsed leaves MinValue.
                try { sposobyZaplaty.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString())); }
                catch { }
                return sposobyZaplaty;
            }
            catch { return null; }
        }
        #endregion


        #region pomoc w szukaniu

        /// <summary>
        /// Szuka datarow, ktory odpowiada pozycji x w tabeli dt i zwraca pozycje (indeks wiersza w tabeli)
        /// jak nie znajdzie zwraca -1
        /// </summary>
        public static int SzukajPozWDT(XSposobyZaplaty x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // Linear scan comparing the string forms of SymbolZaplaty, stopping at the first
                // match. Example: with three rows and the match in the second, i ends at 1; with
                // no match, i runs up to 3, the row count, which gives -1.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i]["SymbolZaplaty"].ToString() != x.symbolZaplaty.ToString(); i++)
                    ;
                if (i != dt.Rows.Count)
                    return i;
                else return -1;
            }
            else return -1;
        }


        /// <summary>
        /// Szuka datarow, ktory ma określoną wartość w kolumnie o określonej nazwie
        /// </summary>
        /// <param name="nazwaKolumny">nazwa przeszukiwanej kolumny</param>
        /// <param name="wartKolumny">szukana wartość</param>
        /// <returns>obiekt lub null</returns>
        public static XSposobyZaplaty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // Same scan on any named column; an unknown column name throws inside the try and
                // yields null, as does a scan with no match.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
                    ;
                if (i == dt.Rows.Count)
                    return null;
                else
                {
                    XSposobyZaplaty sposobyZaplaty = DataRow2XSposobyZaplaty(dt.Rows[i]);
                    return sposobyZaplaty;
                }
            }
            catch { return null; }
        }

        #endregion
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
            }

}
