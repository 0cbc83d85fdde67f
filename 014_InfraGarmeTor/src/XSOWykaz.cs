using System;
using System.Data.SqlClient;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa reprezentuje wiersz tabeli XSOWykaz. Zawiera właściwości wraz z 
    /// metodami wykonującymi operacje na bazie danych dostępne na polu definicja
    /// wykazu - modelu struktury organizacyjnej.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XSOWykaz : IKlasaDziedzinowa
    {

        #region Pola

        
        /// <summary>
        /// Numer definicji struktury organizacyjnej
        /// </summary>
        public Int32? nrDef;
        /// <summary>
        /// Okres, którego dotyczy dana definicja SO.
        /// </summary>
        public Int32? okresO;
        /// <summary>
        /// Symbol modułu nadrzędnego (np. K90 - KSH)
        /// </summary>
        public string symbolModZal;
        /// <summary>
        /// Nazwa definicji SO (jej przeznaczenie).
        /// </summary>
        public string nzDefSO;
        /// <summary>
        /// Status: "R" - roboczy, "S" - skończony
        /// </summary>
        public string status;
        /// <summary>
        /// Login operatora.
        /// </summary>
        public string oper;
        /// <summary>
        /// Data i czas dostarczone automatycznie.
        /// </summary>
        public Nullable<DateTime> dataCzas;


        #region Obiekt bazy danych

        /// <summary>
        /// Shared by every instance; all database methods dereference it, so SetBaza must run
        /// before any of them.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Metoda przekazuje instancję klasy Baza dao do klasy.
        /// </summary>        
        public static void SetBaza(DostepBd baza1)
        {
            XSOWykaz.baza = baza1;
        }

        /// <summary>
        /// Its Login is what Dopisz, Modyfikuj and Usun write as the operator, whatever the oper
        /// field holds.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Metoda przekazuje instancję klasy Uprawnienia do klasy.
        /// </summary>        
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            XSOWykaz.upr = upr1;
        }

        #endregion

        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor inicjalizacyjny.
        /// </summary>
        /// <param name="nrDef"> Numer definicji struktury organizacyjnej </param>
        /// <param name="okresO"> Okres, którego dotyczy dana definicja SO. </param>
        /// <param name="symbolModZal"> Symbol modułu nadrzędnego (np. K90 - KSH). </param>
        /// <param name="nzDefSO"> Nazwa definicji SO (jej przeznaczenie). </param>
        /// <param name="status"> Status: "R" - roboczy, "S" - skończony. </param>
        /// <param name="oper"> Login operatora. </param>
        /// <param name="dataCzas"> Data i czas dostarczone automatycznie. </param>

     
        public XSOWykaz(Int32? nrDef, Int32? okresO, string symbolModZal, string nzDefSO,
            string status, string oper, Nullable<DateTime> dataCzas)
        {
            this.nrDef = nrDef;
            this.okresO = okresO;
            this.symbolModZal = symbolModZal;
            this.nzDefSO = nzDefSO;
            this.status = status;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Konstruktor bezargumentowy. Przydatny przy zapytaniach CRUD.
        /// </summary>
        public XSOWykaz()
        {
        }

        #endregion

        #region Metody CRUD
        #region DajWszystko
        /// <summary>
        /// Metoda zwraca komplet danych znajdujących się w tabeli XSOWykaz.
        /// </summary>
        /// <returns>Zbiór XSOWykaz.</returns>
        
        /// <example>
        /// Przykład użycia.
        /// <code>
        /// dsXSOWykaz = XSOWykaz.DajWszystko(dsXSOWykaz);
        /// </code>
        /// </example>
      
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDef, okresO, symbolModZal, nzDefSO, status, oper, dataCzas from XSOWykaz", 
                "XSOWykaz", ds);
            // The key is (NrDef, OkresO), so Rows.Find needs both values. Column lookup ignores
            // case when the name is unambiguous, so "NrDef" finds the selected "nrDef".
            ds.Tables["XSOWykaz"].PrimaryKey = 
                new DataColumn[] { ds.Tables["XSOWykaz"].Columns["NrDef"], ds.Tables["XSOWykaz"].Columns["OkresO"]};
            return ds;
        }
        #endregion
        #region DajObiekt
        /// <summary>
        /// Metoda zwraca obiekt klasy na podstawie podanego kryterium selekcji.
        /// </summary>
        /// <param name="nrDef">Numer definicji struktury organizacyjnej.</param>
        /// <param name="okresO">Okres, którego dotyczy definicja.</param>
        /// <returns>Jeżeli odpowiedni rekord istnieje, zwracany jest obiekt 
        /// klasy XSOWykaz wypełniony odpowiednimi danymi. Jeżeli nie istnieje 
        /// - null.</returns>

        /// <example>
        /// Przykład użycia.
        /// <code>
        /// xsoWykaz = XSOWykaz.DajObiekt(nrDef, okresO);
        /// </code>
        /// </example>
      
        public static XSOWykaz DajObiekt(Int32? nrDef, Int32? okresO)
        {
            // Arguments come in triples of value, DbType and size. Int16 values use size 2, and a
            // null is sent as DBNull with size 1. A NULL key never compares equal in SQL, so no
            // row is found and null is returned.
            DataTable tbl = baza.PolDajDT_DA("select nrDef, okresO, symbolModZal, nzDefSO, status, oper, dataCzas " +
                "from XSOWykaz where NrDef=@0 AND OkresO=@1",
                    nrDef.HasValue ? (object)nrDef : DBNull.Value, DbType.Int16, nrDef.HasValue ? 2 : 1, 
                    okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1);
            XSOWykaz obiekt = null;
            // Only the first row is mapped; an empty result yields null.
            if (tbl.Rows.Count > 0)
            {
                obiekt = DataRow2XSOWykaz(tbl.Rows[0]);
            }
            return obiekt;
        }
        #endregion
        #region CzyIstnieje
        /// <summary>
        /// Metoda sprawdza czy w bazie istnieje podany obiekt tabeli.
        /// </summary>
        /// <param name="nrDef">Numer definicji struktury organizacyjnej.</param>
        /// <param name="okresO">Okres, którego dotyczy definicja.</param>
        /// <returns></returns>

        public static Boolean CzyIstnieje(Int32? nrDef, Int32? okresO)
        {
            Boolean istnieje = false;

            Int32 r = baza.PolDajInt("select count(*) from XSOWykaz where NrDef=@0 AND OkresO=@1", 
                nrDef.HasValue ? (object)nrDef : DBNull.Value, DbType.Int16, nrDef.HasValue ? 2 : 1, 
                okresO.HasValue ? (object)okresO : DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1);
            if (r > 0)
            {
                istnieje = true;
            }

            return istnieje;
        }
        #endregion
        #region Dopisz
        /// <summary>
        /// Metoda służy do dopisania obiektu do bazy danych.
        /// </summary>
        /// <returns>Zwróci true, jeżeli powiedzie się operacja dopisania, false - jeżeli
        /// wystąpi jakikolwiek błąd.</returns>
      
        public Boolean Dopisz()
        {
            // DataCzas is always the server time from GetDate() and Oper is always upr.Login; the
            // dataCzas and oper fields are not written. String sizes follow the actual length,
            // e.g. "R" gives 1, and a null is sent as DBNull with size 1.
            baza.PolBezW("insert into XSOWykaz(" +
                    "NrDef, "  +
                    "OkresO, " +
                    "SymbolModZal, " +
                    "NzDefSO, " +
                    "Status, " +
                    "Oper, " +
                    "DataCzas) " +
                    " values " +
                    "(@0, " + // nrDef smallint
                    "@1, " + // okresO smallint
                    "@2, " + // symbolModZal char(3)
                    "@3, " + // nzDefSO char(50)
                    "@4, " + // status char(1)
                    "@5, " + // oper char(30)
                    "GetDate())", // dataCzas datetime
                    this.nrDef.HasValue ? (object)this.nrDef : DBNull.Value, DbType.Int16, this.nrDef.HasValue ? 2 : 1, 
                    this.okresO.HasValue ? (object)this.okresO : DBNull.Value, DbType.Int16, this.okresO.HasValue ? 2 : 1, 
                    (object)this.symbolModZal ?? DBNull.Value, DbType.AnsiString, this.symbolModZal == null ? 1 : this.symbolModZal.Length, 
                    (object)this.nzDefSO ?? DBNull.Value, DbType.AnsiString, this.nzDefSO == null ? 1 : this.nzDefSO.Length, 
                    (object)this.status ?? DBNull.Value, DbType.AnsiString, this.status == null ? 1 : this.status.Length, 
                    upr.Login, DbType.AnsiString, upr.Login.Length);
            // True whenever PolBezW returns; nothing here yields false.
            return true;
        }
        #endregion
        #region Modyfikuj
        /// <summary>
        /// Metoda służy do modyfikacji danego obiektu w bazie danych. Identyfikowany jest
        /// na podstawie nrDef oraz okresO;
        /// </summary>
        /// <returns>Zwróci true, jeżeli powiedzie się operacja modyfikacji, false - jeżeli
        /// wystąpi jakikolwiek błąd.</returns>

        public Boolean Modyfikuj()
        {
            // The key columns are set to the same values as in the WHERE clause, so this never
            // moves a row to another number or period.
            baza.PolBezW("update XSOWykaz set " +
                    "NrDef=@0, " +
                    "OkresO=@1, " +
                    "SymbolModZal=@2, " +
                    "NzDefSO=@3, " +
                    "Status=@4, " +
                    "Oper=@5, " +
                    "DataCzas=GetDate() " +
                    "where NrDef=@6 and OkresO=@7",
                    this.nrDef.HasValue ? (object)this.nrDef : DBNull.Value, DbType.Int16, this.nrDef.HasValue ? 2 : 1, 
                    this.okresO.HasValue ? (object)this.okresO : DBNull.Value, DbType.Int16, this.okresO.HasValue ? 2 : 1, 
                    (object)this.symbolModZal ?? DBNull.Value, DbType.AnsiString, this.symbolModZal == null ? 1 : this.symbolModZal.Length, 
                    (object)this.nzDefSO ?? DBNull.Value, DbType.AnsiString, this.nzDefSO == null ? 1 : this.nzDefSO.Length, 
                    (object)this.status ?? DBNull.Value, DbType.AnsiString, this.status == null ? 1 : this.status.Length, 
                    upr.Login, DbType.AnsiString, upr.Login.Length, 
                    this.nrDef.HasValue ? (object)this.nrDef : DBNull.Value, DbType.Int16, this.nrDef.HasValue ? 2 : 1, 
                    this.okresO.HasValue ? (object)this.okresO : DBNull.Value, DbType.Int16, this.okresO.HasValue ? 2 : 1);// nrDef, okresO smallint,

            return true;
        }
        #endregion
        #region Usun
        /// <summary>
        /// Metoda służy do usunięcia danego obiektu z bazy danych. Identyfikowany jest
        /// na podstawie nrDef oraz okresO;
        /// </summary>
        /// <returns>Zwróci true, jeżeli powiedzie się operacja usunięcia z bazy, 
        /// false - jeżeli wystąpi jakikolwiek błąd.</returns>

        public Boolean Usun()
        {
            // Commit, rollback and closing happen only when OtworzTransakcje returned true;
            // otherwise they are left to whoever holds the open transaction.
            baza.OtworzPolaczenie();
            Boolean usun = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update runs first in the same transaction, so the row carries the deleting
                // operator and server time at the moment it is deleted.
                Modyfikuj();

                baza.PolBezW("delete from XSOWykaz where NrDef=@0 and OkresO=@1 ", 
                   this.nrDef.HasValue ? (object)this.nrDef : DBNull.Value, DbType.Int16, this.nrDef.HasValue ? 2 : 1, 
                   this.okresO.HasValue ? (object)this.okresO : DBNull.Value, DbType.Int16, this.okresO.HasValue ? 2 : 1);// nrDef, okresO smallint,

                if (usun)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rolled back only under the same condition as the commit; the exception is
                // rethrown either way.
                if (usun)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }
        #endregion
        #region DataRow2XSOWykaz
        /// <summary>
        /// Metoda przekształca wiersz bazy danych na obiekt klasy.
        /// </summary>
        /// <param name="dr">Wiersz bazy danych.</param>
        /// <returns>Obiekt klasy XSOWykaz.</returns>
        
        /// <example>
        /// Przykład użycia.
        /// <code>
        /// DataRow dr = dt.Rows[0];
        /// xsoWykaz = XSOWykaz.DataRow2XSOWykaz(dr);
        /// </code>
        /// </example>
        
        public static XSOWykaz DataRow2XSOWykaz(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so a missing or unparsable column leaves
                // just that field null and the rest still fill.
                XSOWykaz t = new XSOWykaz();

                try { t.nrDef = dr.IsNull("NrDef") ? (Int32?)null : Int32.Parse(dr["NrDef"].ToString()); }
                catch { }
                try { t.okresO = dr.IsNull("OkresO") ? (Int32?)null : Int32.Parse(dr["OkresO"].ToString()); }
                catch { }
                try { t.symbolModZal = dr.IsNull("SymbolModZal") ? null : dr["SymbolModZal"].ToString(); }
                catch { }
                try { t.nzDefSO = dr.IsNull("NzDefSO") ? null : dr["NzDefSO"].ToString(); }
                catch { }
                try { t.status = dr.IsNull("Status") ? null : dr["Status"].ToString(); }
                catch { }
                try { t.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // The value goes through ToString and DateTime.Parse, so it relies on the current
                // culture reading back its own date format.
                try { t.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return t;
            }
            catch
            {
                return null;
            }

        }
        #endregion


        #endregion

        #region Metody dodatkowe

        #region SzukajPozWDT
        /// <summary>
        /// Metoda zwraca pozycję kolekcji XSOWykaz w tabeli DataTable podanego obiektu
        /// </summary>
        /// <param name="x">Obiekt klasy XSOWykaz</param>
        /// <param name="dt">DataTable</param>
        /// <returns>Numer wiersza w tabeli,który znajduje się w kolekcji, a wartości pól
        /// odpowiadają wartościom pól obieku x. Jeżeli takiego wiersza brak funkcja zwraca
        /// wartość -1.</returns>
       
        public static int SzukajPozWDT(XSOWykaz x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing text forms. A null nrDef gives "", which equals the text
                // of DBNull, so a null key matches a DBNull cell.
                while ((i < dt.Rows.Count) &&
                       ((dt.Rows[i]["NrDef"].ToString() != x.nrDef.ToString()) ||
                        (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString())))
                    i++;
                if (i != dt.Rows.Count)
                    return i;

            }
            return -1;
        }
        #endregion

        #region SzukajPozWDTPoKolumnie
        /// <summary>
        /// Metoda zwraca poszczególne pola XSOWykaz, na podstawie wybranych pól 
        /// w tabeli DataTable po pojedynczej z kolumn.
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny.</param>
        /// <param name="wartKolumny">Wartość z kolumny.</param>
        /// <param name="dt">DataTable</param>
        /// <returns>Obiekt klasy XSOWykaz.</returns>
      
        public static XSOWykaz SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // A column name absent from dt throws inside the loop and ends as null, the same
                // result as no match.
                while ((i < dt.Rows.Count) &&
                       ((dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)))
                    i++;
                if (i != dt.Rows.Count)
                    return DataRow2XSOWykaz(dt.Rows[i]);
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion
               
              
        #region I_PobierzObiekt
        /// <summary>
        /// Metoda interfejsu IKlasaDziedzinowa. Dla tej klasy zawsze zwraca null.
        /// </summary>
        /// <param name="klucz">Klucz obiektu.</param>
        /// <returns>null</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        #endregion

        #region I_SprawdzPoprawnosc
        /// <summary>
        /// Metoda interfejsu IKlasaDziedzinowa. Dla tej klasy zawsze zwraca false.
        /// </summary>
        /// <param name="klucz">Klucz obiektu.</param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        #endregion

        #region I_PobierzOpis
        /// <summary>
        /// Metoda interfejsu IKlasaDziedzinowa. Dla tej klasy zwraca pusty opis.
        /// </summary>
        /// <param name="klucz">Klucz obiektu.</param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }
        #endregion

        #region I_DajKlucz
        /// <summary>
        /// Metoda interfejsu IKlasaDziedzinowa. Klucz tej klasy składa się z więcej niż
        /// jednego pola, dlatego zwracany jest pusty napis.
        /// </summary>
        /// <returns>string</returns>
        public String I_DajKlucz()
        {
            // The key spans NrDef and OkresO, so no single string stands for it.
            return "";
        }

        /// <summary>
        /// 
        /// Metoda zwraca numer kolejny definicji wykazu (nrDef) - wartość maksymalna z istniejących
        /// pól nrDef + 1 (gdy nie istnieje żaden wiersz zwracane jest 1).
        /// </summary>
        /// <returns>int - kolejny nrDef</returns>
        public static int DajNumerKolejny()
        {
            int nrDef = 0;
            try
            {
                // MAX runs over every period. If the call throws, nrDef stays 0 and the result is
                // 1; a maximum of 7 gives 8.
                nrDef = baza.PolDajInt("SELECT MAX(NrDef) FROM XSOWykaz");
            }
            catch { }

            nrDef++;
            return nrDef;
        }
        #endregion

        #region DajWszystkoStatusSlownie
        /// <summary>
        /// Metoda zwraca wszystkie wymagane dane z tabeli XSOWykaz - dane dotyczące definicji modeli
        /// struktury organizacyjnejw podanym okresie.
        /// </summary>
        /// <param name="okresO">okres do wyboru</param>
        /// <param name="ds">DataSet, który ma zostać uzupełniony</param>
        /// <returns>DataSet (XSOWykaz)</returns>
        public static DataSet DajWszystkoStatusSlownie(Int32 okresO, DataSet ds)
        {
            StringBuilder tekst = new StringBuilder();
            tekst.Append("SELECT nrDef, okresO, symbolModZal, nzDefSO, status, oper, dataCzas,");
            //konwersja wartości pola status na dłuższy tekst
            tekst.Append("CASE status WHEN 'S' THEN 'Skończony' WHEN 'R' THEN 'Roboczy' END AS StatusSlownie ");
            tekst.Append("FROM XSOWykaz WHERE OkresO=@0");

            // The period is sent as smallint. StatusSlownie is NULL for any status other than 'S'
            // or 'R'.
            baza.PolDajDS_DA(tekst.ToString(), "XSOWykaz", ds, okresO, DbType.Int16, 2);
            ds.Tables["XSOWykaz"].PrimaryKey = 
                new DataColumn[] { ds.Tables["XSOWykaz"].Columns["NrDef"], ds.Tables["XSOWykaz"].Columns["OkresO"] };

            return ds;
        }
        #endregion

        public static int[] DajNumeryDefinicjiDlaModeliZSegmentami(Int32 okresO, string modul, params string[] symboleSegmentow)
        {
            StringBuilder tekst = new StringBuilder();
            // Two triples are already in the list, so segment placeholders start at @2: segments
            // "A" and "B" give "@2, @3".
            List<object> parametry = new List<object> { okresO, DbType.Int16, 2, modul, DbType.AnsiString, modul.Length };

            foreach (string s in symboleSegmentow)
            {
                tekst.Append("@").Append(parametry.Count / 3).Append(", ");
                parametry.Add((object)s ?? DBNull.Value);
                parametry.Add(DbType.AnsiString);
                // The size is at least 1, so an empty symbol is sent with size 1 rather than 0.
                parametry.Add(s == null ? 1 : Math.Max(s.Length, 1));
            }
            // Drops the trailing ", " after the last placeholder.
            if (tekst.Length > 0)
                tekst.Remove(tekst.Length - 2, 2);
            else
                return new int[0];

            // DISTINCT, because one definition can join several XSOModel rows with matching
            // segments.
            DataTable dt = baza.PolDajDT_DA("SELECT DISTINCT xsWykaz.NrDef " +
                    "FROM XSOWykaz xsWykaz " +
                    "INNER JOIN XSOModel xsModel ON xsWykaz.okresO = xsModel.okresO AND xsWykaz.nrDef = xsModel.nrDef" +
                    " WHERE xsModel.SySlowSegm IN (" + tekst.ToString() + ") AND xsWykaz.okresO = @0" +
                    " AND xsWykaz.SymbolModZal = @1", parametry.ToArray());

            int[] nrDef = new int[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                nrDef[i] = Int32.Parse(dt.Rows[i][0].ToString());
            }
            return nrDef;
        }

        public static Int16[] DajNrDefZOkresu(Int32 okresO)
        {
            DataTable dt = baza.PolDajDT_DA("SELECT NrDef FROM XSOWykaz WHERE OkresO = @0 ORDER BY NrDef", okresO, DbType.Int16, 2);
            Int16[] nrDef = new Int16[dt.Rows.Count];
            int i = 0;
            foreach (DataRow r in dt.Rows)
            {
                // An unboxing cast: it succeeds only when the column holds a short, i.e. a
                // smallint; any other type throws InvalidCastException.
                nrDef[i] = (Int16)r[0];
                i++;
            }
            return nrDef;
        }


        #endregion
        #region KopiujTabeleDoNowegoOkresu

        /// <summary>
        /// Metoda służy do wypełnienia tabeli XSOWykaz w nowym okresie. Tabela jest wypełniana
        /// na podstawie okresu porzedniego. Do bazy dodawane są definicje wykazu, 
        /// które nie występują jeszcze w nowym okresie.
        /// </summary>
        /// <param name="upr">Uprawnienia użytkownika</param>
        /// <param name="okresO">Aktualny okres</param>
        /// <param name="popOkres">Okres, który chcemy skopiować</param>
        /// <returns>int - liczba zduplikowanych wierszy</returns>
        public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, Int32 okresO, Int32 popOkres)
        {
            StringBuilder zapytanie = new StringBuilder();
            //kopiowanie definicji wykazu ze starego okresu do nowego
            zapytanie.Append("INSERT INTO XSOWykaz(NrDef, OkresO, SymbolModZal, NZDefSo, Status, Oper, DataCzas)")
                    .Append(" SELECT t1.NrDef, @0, t1.SymbolModZal, t1.NZDefSo, t1.Status, @1, GETDATE()")
                    .Append(" FROM XSOWykaz t1 LEFT OUTER JOIN XSOWykaz t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.NrDef = t2.NrDef")
                    .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
                    .Append(";SELECT @@ROWCOUNT");
            // Parameters: @0 is the new period, @1 the login, @2 the source period. The anti-join
            // inserts only numbers missing from the new period. For example, source numbers 1, 2,
            // 3 with 2 already present insert 1 and 3 and return 2, and a second run returns 0.
            // Name and status are copied; operator and time are restamped.
            return baza.PolDajInt(zapytanie.ToString(), okresO, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, 
                popOkres, DbType.Int16, 2);

        }
        #endregion

    }
}
