using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Mandaty
{
    /// <summary>
    /// Fasada danych dla tabeli: MDTKorespondencjaWITD
    /// </summary>
    [InitDb]
    [InitUpr]
    public class MDTKorespondencjaWITD : IKlasaDziedzinowa
    {
        /// <summary>
        /// Pole przechowujące połączenie z bazą danych
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Definicja pola przechowującego uprawnienia
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Metoda ustawiająca połączenie z bazą danych
        /// </summary>
        /// <param name="baza1">Połączenie z bazą danych</param>
        public static void SetBaza(DostepBd baza1)
        {
            // Every static query method reads this shared connection, so it must be set before any
            // of them runs; until then they throw.
            baza = baza1;
        }

        /// <summary>
        /// Metoda ustawiająca uprawnienia 
        /// </summary>
        /// <param name="upr1">Uprawnienia</param>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            // Dopisz, Modyfikuj and Usun read the login from this field, so it must be set before
            // any write.
            upr = upr1;
        }

        /// <summary>
        ///  Indeks-Numer decyzji
        /// </summary>
        public String nrDec = "";

        /// <summary>
        ///  Indeks-Numer kolejności
        /// </summary>
        public int? nrKol = 0;

        /// <summary>
        ///  Podmiot
        /// </summary>
        public String podmiot = "";

        /// <summary>
        /// Data korespondencji
        /// </summary>
        public DateTime? data = DateTime.MinValue;

        /// <summary>
        /// Kierunek korespondencji
        /// </summary>
        public char? kierunek = '\0';

        /// <summary>
        ///  Temat
        /// </summary>
        public String temat = "";

        /// <summary>
        ///  Tekst
        /// </summary>
        public String tekst = "";

        /// <summary>
        ///  Data i czas operacji na rekordzie
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        ///  Operator-Użytkownik operacji
        /// </summary>
        public String oper = "";

        /// <summary>
        /// Konstruktor klasy bez parametrów
        /// </summary>
        public MDTKorespondencjaWITD()
        {
        }

        /// <summary>
        /// Konstruktor klasy wstawiający wartości za składowe
        /// </summary>
        /// <param name="nrDec">Indeks-Numer decyzji</param>
        /// <param name="nrKol">Indeks-Numer kolejności</param>
        /// <param name="podmiot">Podmiot</param>
        /// <param name="data">Data korespondencji</param>
        /// <param name="kierunek">Kierunek korespondencji</param>
        /// <param name="temat">Temat</param>
        /// <param name="tekst">Tekst</param>
        /// <param name="dataCzas">Data i czas operacji na rekordzie</param>
        /// <param name="oper">Operator-Użytkownik operacji</param>
        public MDTKorespondencjaWITD(String nrDec, int? nrKol, String podmiot, DateTime? data, char? kierunek, String temat, String tekst, DateTime? dataCzas, String oper)
        {
            this.nrDec = nrDec;
            this.nrKol = nrKol;
            this.podmiot = podmiot;
            this.data = data;
            this.kierunek = kierunek;
            this.temat = temat;
            this.tekst = tekst;
            this.dataCzas = dataCzas;
            this.oper = oper;
        }

        /// <summary>
        /// Metoda pobierająca wszystkie rekordy w formie zestawu danych (DataSet).
        /// </summary>
        /// <param name="ds">Zestaw danych wypełniany rekordami</param>
        /// <returns>Zestaw danych precyzujący nazwę, klucze i relacje</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper from MDTKorespondencjaWITD", "MDTKorespondencjaWITD", ds);
            // The key is (NrDec, NrKol), so Rows.Find and merges into this table match on both
            // columns; a second call with the same DataSet fills the same table.
            ds.Tables["MDTKorespondencjaWITD"].PrimaryKey = new DataColumn[2] {
				ds.Tables["MDTKorespondencjaWITD"].Columns["NrDec"],
ds.Tables["MDTKorespondencjaWITD"].Columns["NrKol"]			};
            return ds;
        }

        /// <summary>
        /// Metoda pobierająca rekord identyfikowany atrybutami
        /// </summary>
        /// <param name="nrDec">Indeks-Numer decyzji</param>
        /// <param name="nrKol">Indeks-Numer kolejności</param>
        /// <returns>Rekord identyfikowany atrybutami lub NULL</returns>
        public static MDTKorespondencjaWITD DajObiekt(String nrDec, int? nrKol)
        {
            // A null key part is sent as DBNull with size 1, and "=" never matches NULL in SQL, so
            // a null nrDec or nrKol returns null rather than a row.
            DataTable dt = baza.PolDajDT_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper from MDTKorespondencjaWITD where NrDec=@0 AND NrKol=@1", nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrKol.HasValue ? (object)DBNull.Value : nrKol, DbType.Int32, !nrKol.HasValue ? 1 : 4);
            MDTKorespondencjaWITD x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2MDTKorespondencjaWITD(dt.Rows[0]);//utworzenie obiektu na wierszu dt.Rows[0]
            return x;
        }

        /// <summary>
        /// Metoda sprawdzająca czy rekord o wskazanym kluczu istnieje
        /// </summary>
        /// <param name="nrDec">Indeks-Numer decyzji</param>
        /// <param name="nrKol">Indeks-Numer kolejności</param>
        /// <returns>TRUE gdy rekord o zadanym kluczu istnieje</returns>
        public static bool CzyIstnieje(String nrDec, int? nrKol)
        {
            // With the same NULL rule, a null key part always gives false here.
            return baza.PolDajInt("select count(*) from MDTKorespondencjaWITD where NrDec=@0 AND NrKol=@1", nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrKol.HasValue ? (object)DBNull.Value : nrKol, DbType.Int32, !nrKol.HasValue ? 1 : 4) > 0;
        }

        /// <summary>
        /// Metoda dopisująca rekord do bazy
        /// </summary>
        /// <returns>TRUE gdy poprawne dopisanie</returns>
        public bool Dopisz()
        {
            // DataCzas is always the server's GetDate() and Oper is always the current login, so
            // the values held in dataCzas and oper are ignored on insert. Nothing checks the row
            // count, so the method returns true whenever no exception is thrown.
            baza.PolBezW("insert into MDTKorespondencjaWITD(NrDec, NrKol, Podmiot, Data, Kierunek, Temat, Tekst, DataCzas, Oper) values (@0, @1, @2, @3, @4, @5, @6, GetDate(), @7)", nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrKol.HasValue ? (object)DBNull.Value : nrKol, DbType.Int32, !nrKol.HasValue ? 1 : 4, podmiot == null ? (object)DBNull.Value : podmiot, DbType.AnsiString, podmiot == null ? 1 : podmiot.Length, !data.HasValue ? (object)DBNull.Value : data, DbType.DateTime, !data.HasValue ? 1 : 4, !kierunek.HasValue ? (object)DBNull.Value : kierunek, DbType.StringFixedLength, !kierunek.HasValue ? 1 : 1, temat == null ? (object)DBNull.Value : temat, DbType.AnsiString, temat == null ? 1 : temat.Length, tekst == null ? (object)DBNull.Value : tekst, DbType.AnsiString, tekst == null ? 1 : tekst.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Metoda modyfikująca rekord w bazie
        /// </summary>
        /// <returns>TRUE gdy poprawna modyfikacja</returns>
        public bool Modyfikuj()
        {
            // The key is written back to itself and also used in the WHERE, so this cannot move a
            // row to a new key. If no row matches, nothing changes and the result is still true.
            baza.PolBezW("update MDTKorespondencjaWITD set NrDec=@0, NrKol=@1, Podmiot=@2, Data=@3, Kierunek=@4, Temat=@5, Tekst=@6, DataCzas=GetDate(), Oper=@7 where NrDec=@8 and NrKol=@9", nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrKol.HasValue ? (object)DBNull.Value : nrKol, DbType.Int32, !nrKol.HasValue ? 1 : 4, podmiot == null ? (object)DBNull.Value : podmiot, DbType.AnsiString, podmiot == null ? 1 : podmiot.Length, !data.HasValue ? (object)DBNull.Value : data, DbType.DateTime, !data.HasValue ? 1 : 4, !kierunek.HasValue ? (object)DBNull.Value : kierunek, DbType.StringFixedLength, !kierunek.HasValue ? 1 : 1, temat == null ? (object)DBNull.Value : temat, DbType.AnsiString, temat == null ? 1 : temat.Length, tekst == null ? (object)DBNull.Value : tekst, DbType.AnsiString, tekst == null ? 1 : tekst.Length, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrKol.HasValue ? (object)DBNull.Value : nrKol, DbType.Int32, !nrKol.HasValue ? 1 : 4);
            return true;
        }

        /// <summary>
        /// Metoda usuwająca rekord z bazy
        /// </summary>
        /// <returns>TRUE gdy poprawne usunięcie</returns>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The return value tells whether this call started the transaction. Only then does it
            // commit or roll back, so when an outer transaction is already open, the caller
            // decides the outcome.
            bool to = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete so that the final DataCzas and Oper stamp
                // records who deleted the row, inside the same transaction.
                this.Modyfikuj();
                baza.PolBezW("delete from MDTKorespondencjaWITD where NrDec=@0 and NrKol=@1 ", nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, !nrKol.HasValue ? (object)DBNull.Value : nrKol, DbType.Int32, !nrKol.HasValue ? 1 : 4);
                if (to)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (to)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Metoda konwertująca wiersz tabeli na obiekt
        /// </summary>
        /// <param name="dr">Wiersz tabeli</param>
        /// <returns>Obiekt</returns>
        public static MDTKorespondencjaWITD DataRow2MDTKorespondencjaWITD(DataRow dr)
        {
            try
            {
                MDTKorespondencjaWITD x = new MDTKorespondencjaWITD();
                // Each column is read in its own try, so a column that is missing or fails to
                // parse keeps the field's default ("" , 0 or MinValue) instead of losing the whole
                // row.
                try { x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); }
                catch { }
                try { x.nrKol = dr.IsNull("NrKol") ? (int?)null : int.Parse(dr["NrKol"].ToString()); }
                catch { }
                try { x.podmiot = dr.IsNull("Podmiot") ? null : dr["Podmiot"].ToString(); }
                catch { }
                try { x.data = dr.IsNull("Data") ? (DateTime?)null : DateTime.Parse(dr["Data"].ToString()); }
                catch { }
                // Only the first character is kept. An empty string throws here, so kierunek stays
                // '\0'.
                try { x.kierunek = dr.IsNull("Kierunek") ? (char?)null : dr["Kierunek"].ToString()[0]; }
                catch { }
                try { x.temat = dr.IsNull("Temat") ? null : dr["Temat"].ToString(); }
                catch { }
                try { x.tekst = dr.IsNull("Tekst") ? null : dr["Tekst"].ToString(); }
                catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda szukająca pozycję w tabeli <code>MDTKorespondencjaWITD</code> w obiekcie <code>DataTable</code>
        /// </summary>
        /// <param name="x">Obiekt do wyszukania</param>
        /// <param name="dt">Tabela</param>
        /// <returns>Pozycja wiersza w tabeli <code>dt</code></returns>
        public static int SzukajPozWDT(MDTKorespondencjaWITD x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The comparison is on text. A null x.nrDec throws here and a null nrKol compares
                // as "". The result is the index of the first row matching both key parts, or -1.
                while (i < dt.Rows.Count &&
                    (dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString() || dt.Rows[i]["NrKol"].ToString() != x.nrKol.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Metoda zwraca obiekt klasy MDTKorespondencjaWITD o zadanej wartości nazwy
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny, w której odbywa się poszukiwanie</param>
        /// <param name="wartKolumny">Wartość kolumny, którą należy znaleźć</param>
        /// <param name="dt">Zestaw danych</param>
        /// <returns>obiekt MDTKorespondencjaWITD o zadanej wartości nazwy</returns>
        public static MDTKorespondencjaWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int p = 0;
                // Values are compared as exact, case-sensitive strings. An unknown column name
                // ends in the catch and gives null, the same as no match.
                while (p < dt.Rows.Count &&
                       dt.Rows[p][nazwaKolumny].ToString() != wartKolumny)
                    p++;
                if (p == dt.Rows.Count)
                    return null;
                else
                    return DataRow2MDTKorespondencjaWITD(dt.Rows[p]);
            }
            catch
            {
                return null;
            }
        }
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Implementacja metody mającej pobrać obiekt z bazy danych (nieobsługiwana)
        /// </summary>
        /// <param name="klucz">Klucz rekordu (np. postać GraphViz)</param>
        /// <returns>Zawsze NULL</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Implementacja metody sprawdzającej czy poprawna jest struktura danych
        /// hierarchicznych (nieobsługiwana)
        /// </summary>
        /// <param name="klucz">Postać liniowa danych wejściowych (np. postać GraphViz)</param>
        /// <returns>Zawsze FALSE</returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Implementacja metody zwracającej opis atrybutów klucza (nieobsługiwana)
        /// </summary>
        /// <param name="klucz">Klucz w postaci linii tekstu</param>
        /// <returns>Pusty napis</returns>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Implementacja metody zwracającej wartość klucza (nieobsługiwana)
        /// </summary>
        /// <returns>Pusty napis</returns>
        public string I_DajKlucz()
        {
            return "";
        }
        #endregion

        /// <summary>
        /// Metoda pobierająca wszystkie rekordy w formie zestawu danych (DataSet).
        /// </summary>
        /// <param name="ds">Zestaw danych wypełniany rekordami</param>
        /// <param name="nrDec">Numer Decyzji dla zwracanych rekordów</param>
        /// <returns>Zestaw danych precyzujący nazwę, klucze i relacje</returns>
        public static DataSet DajWszystko(DataSet ds, string nrDec)
        {
            // Rows come sorted by NrKol, so the list shows correspondence in the order it was
            // numbered. A null nrDec throws on .Length before the query runs.
            baza.PolDajDS_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper from MDTKorespondencjaWITD where nrDec=@0 order by nrkol", "MDTKorespondencjaWITD", ds, nrDec, DbType.String, nrDec.Length);
            ds.Tables["MDTKorespondencjaWITD"].PrimaryKey = new DataColumn[2] {
				ds.Tables["MDTKorespondencjaWITD"].Columns["NrDec"],
				ds.Tables["MDTKorespondencjaWITD"].Columns["NrKol"]				};
            return ds;
        }

        /// <summary>
        /// Metoda zwracająca kolejną wartość w kolumnie NrKol dla decyzji
        /// </summary>
        /// <returns>Numer kolejności</returns>
        public static int DajNrKol(string nrDec)
        {
            try
            {
                // For a decision with no rows, MAX returns NULL. Any failure here, including a
                // null nrDec, falls to the catch and gives 0, so a first item gets number 0. Two
                // users numbering at the same time can get the same value, and the second insert
                // then collides on the key.
                return baza.PolDajInt("select max(nrkol) from MDTKorespondencjaWITD where nrDec=@0", nrDec, DbType.String, nrDec.Length) + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Metoda zwracająca listę podmiotów
        /// </summary>
        /// <returns>Tablica wartości</returns>
        public static string[] DajPodmioty()
        {
            // An empty table gives null rather than an empty array, so callers must check for
            // null. A NULL podmiot shows up as "".
            DataTable dt = baza.PolDajDT_DA("select distinct(podmiot) from MDTKorespondencjaWITD");
            if (dt == null || dt.Rows.Count == 0)
                return null;
            string[] riv = new string[dt.Rows.Count];

            for (int a = 0; a < dt.Rows.Count; a++)
                riv[a] = dt.Rows[a][0].ToString();

            return riv;
        }

        /// <summary>
        /// Metoda zwracająca podsumowanie korespondencji
        /// </summary>
        /// <param name="nrDec">Nr decyzji</param>
        /// <returns>Napis podsumowujący</returns>
        public static string DajPodsumowanie(string nrDec)
        {
            // For example, 3 rows give "Ilość korespondencji: 3", and 0 rows give the "Brak
            // korespondencji" text.
            int ilosc = baza.PolDajInt("select count(*) from MDTKorespondencjaWITD where nrDec=@0", nrDec, DbType.String, nrDec.Length);
            if (ilosc == 0)
                return "Brak korespondencji";

            return String.Format("Ilość korespondencji: {0}", ilosc);
        }
    }
}
