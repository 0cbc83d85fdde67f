using System;
using System.Data;
using Infra.Formy;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor.Refleksja;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa mapujaca tabele GarmeTor..XJeMiaryGUS
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XJeMiaryGUS : IKlasaDziedzinowa
    {
        #region Zmienne Publiczne Zwierciadlajace Najwazniejsze Pola Tabeli
        /// <summary>
        /// Public fields mirror the XJeMiaryGUS table columns one to one; syJmGUS is the key used
        /// by every lookup, update and delete.
        /// </summary>
        public string syJmGUS;
	public string naJmGUS;
	public string status;
	public bool? aktywna;
	public string oper;
	public DateTime? dataCzas;
 
        #endregion 

        /// <summary>
        /// Both handles are static and shared by all instances; SetBaza and SetUprawnienia must run
        /// before any database method, or the calls below fail on a null reference.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// Metoda do ustawienia uchwytu do bazy danych
        /// </summary>
        /// <param name="baza1">Uchwyt do polaczenia z baza</param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Metoda do ustawienia uchwytu do uprawnien
        /// </summary>
        /// <param name="upr1">Uchwyt do Uprawnien Uzytkownika</param>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Konstruktor bez nazw parametrów
        /// </summary>
        public XJeMiaryGUS(string syJmGUS, string naJmGUS, string status, bool? aktywna, string oper, DateTime? dataCzas)
        {
            this.syJmGUS = syJmGUS;
            this.naJmGUS = naJmGUS;
            this.status = status;
            this.aktywna = aktywna;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Konstruktor umozliwiajacy pozniejsze wypelnienie samemu pol 
        /// Publicznych obiektu
        /// </summary>
        public XJeMiaryGUS()
        {
        }

        /// <summary>
        /// Metoda, która zwraca wszystkie rekordy z tabeli XJeMiaryGUS
        /// </summary>
        /// <param name="ds">DataSet strukturalnie taki sam jak XJeMiaryGUS
        ///                 Moze zawierac dane</param>
        /// <returns>Dataset zawierajacy wszystkie rekordy z tabeli XJeMiaryGUS </returns>
        static public DataSet DajWszystko(DataSet ds)
        {            
            baza.PolDajDS_DA(
                "select syJmGUS, naJmGUS, status, aktywna, oper, dataCzas " +
                " from XJeMiaryGUS", "XJeMiaryGUS", ds);
            // The key is set after the fill so Rows.Find works on the returned set; a second fill
            // into the same DataSet with a repeated key value would break this constraint.
            ds.Tables["XJeMiaryGUS"].PrimaryKey = new[] { ds.Tables["XJeMiaryGUS"].Columns["SyJmGUS"] };

            return ds;
        }

        /// <summary>
        /// Metoda, która dla zadanego klucza glównego zwraca odpowiedni obiekt
        /// </summary>        /// <param name="syJmGUS">Klucz Podstawowy</param>
        /// <returns>Obiekt zgodny z parametrami</returns>
        static public XJeMiaryGUS DajObiekt(string syJmGUS)
        {
            DataTable dt =
                baza.PolDajDT_DA("select syJmGUS, naJmGUS, status, aktywna, oper, dataCzas " +
                                 "  from XJeMiaryGUS " +
                                 "  where SyJmGUS=@0", syJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == syJmGUS) ? 1 : syJmGUS.Length);

            XJeMiaryGUS ent = null;
            // Only the first row is read; the key is expected to be unique.
            if (dt.Rows.Count > 0)
            {
                ent = DataRow2XJeMiaryGUS(dt.Rows[0]);
            }

            return ent;
        }

        /// <summary>
        /// Metoda, która dla zadanego klucza glównego sprawdza czy odpowiedni obiekt istnieje
        /// </summary>   
        /// <param name="syJmGUS">Klucz Podstawowy</param>   
        /// <returns>true - gdy istnieje, false - gdy nie</returns>
        static public bool CzyIstnieje(string syJmGUS)
        {

            // Returns true for one or more matching rows; a null key yields a count of 0, so the
            // result is false.
            return baza.PolDajInt("select count(*) " +
                 " from XJeMiaryGUS" +
                 "  where SyJmGUS=@0", syJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == syJmGUS) ? 1 : syJmGUS.Length) > 0;
        }

        /// <summary>
        /// Metoda dopisujaca biezacy obiekt do tabeli XJeMiaryGUS
        /// </summary>
        /// <returns>true gdy operacja powiodla sie, False gdy nie</returns>
        public bool Dopisz()
        {
            baza.PolBezW(
                 "insert into XJeMiaryGUS(SyJmGUS, NaJmGUS, Status, Aktywna, Oper, DataCzas)" + 
                 " values (@0, @1, @2, @3, @4, GetDate())",
                                 syJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == syJmGUS) ? 1 : syJmGUS.Length, 
								 naJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == naJmGUS) ? 1 : naJmGUS.Length, 
								 status ?? (Object)DBNull.Value, DbType.AnsiString, (null == status) ? 1 : status.Length, 
								 aktywna == null ? (Object)System.DBNull.Value : (Object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1, 
								 upr.Login, DbType.AnsiString, upr.Login.Length);
            // Always returns true; a database failure arrives as an exception from PolBezW, not as
            // false.
            return true;
        }

        /// <summary>
        /// Metoda modyfukujaca zawartosc obiektu w tabeli XJeMiaryGUS
        /// </summary>
        /// <returns>True gdy modyfikacja powiodla sie, False gdy nie</returns>
        public bool Modyfikuj()
        {
            baza.PolBezW(
                "update XJeMiaryGUS "+
                "set SyJmGUS=@0, NaJmGUS=@1, Status=@2, Aktywna=@3, Oper=@4, DataCzas=GetDate() " +
                "where SyJmGUS=@5",
                    syJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == syJmGUS) ? 1 : syJmGUS.Length,
					naJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == naJmGUS) ? 1 : naJmGUS.Length,
					status ?? (Object)DBNull.Value, DbType.AnsiString, (null == status) ? 1 : status.Length,
					aktywna == null ? (Object)System.DBNull.Value : (Object)aktywna, DbType.Boolean,  aktywna == null ? 1 : 1,
					upr.Login, DbType.AnsiString, upr.Login.Length,
                    syJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == syJmGUS) ? 1 : syJmGUS.Length);

            return true;
        }

        /// <summary>
        /// Metoda kasujaca obiekt z tabeli XJeMiaryGUS
        /// </summary> 
        /// <returns>True gdy usuwanie powiodlo sie, False gdy nie</returns>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Only the call that opened the transaction commits or rolls back, so Usun can join a
            // transaction opened by its caller.
            bool czyOtwarlTransakcje = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is first updated with the current login and time, then deleted in the
                // same transaction, so the last operator is written before the row goes.
                Modyfikuj(); 
                baza.PolBezW(
                    "delete from XJeMiaryGUS " +
                    "where SyJmGUS=@0 " , syJmGUS ?? (Object)DBNull.Value, DbType.AnsiString, (null == syJmGUS) ? 1 : syJmGUS.Length); 
                if (czyOtwarlTransakcje)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception ex)
            { 
                if (czyOtwarlTransakcje)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Metoda przeksztalcajaca pojedynczy wiersz DataRow w obiekt XJeMiaryGUS
        /// </summary>
        /// <param name="dr">Wiersz do przekszalcenia</param>
        /// <returns>XJeMiaryGUS - efekt przeksztalcenia</returns>
        public static XJeMiaryGUS DataRow2XJeMiaryGUS(DataRow dr)
        {
            try
            {
                XJeMiaryGUS ent = new XJeMiaryGUS();

                // Each field is read in its own try block, so a missing column or bad value leaves
                // only that field at its default while the rest are still filled.
                try
                {
                    ent.syJmGUS = dr["SyJmGUS"].ToString();
                }
                catch { }

                try
                {
                    ent.naJmGUS = dr["NaJmGUS"].ToString();
                }
                catch { }

                try
                {
                    ent.status = dr["Status"].ToString();
                }
                catch { }

                try
                {
                    // A DBNull value turns into an empty string, bool.Parse throws, and aktywna
                    // stays null.
                    ent.aktywna = bool.Parse(dr["Aktywna"].ToString());
                }
                catch { }

                try
                {
                    ent.oper = dr["Oper"].ToString();
                }
                catch { }

                try
                {
                    // DateTime.Parse runs on the text form under the current culture; a NULL date
                    // leaves dataCzas null.
                    ent.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }

                return ent;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda szukajaca pozycji obiektu w DataTable
        /// </summary>
        /// <param name="x">Obiekt XJeMiaryGUS ktory poszukujemy</param>
        /// <param name="dt">DataTable w którym przeszukujemy dane</param>
        /// <returns>Numer pozycji w DataTable dla danego Obiektu
        ///          -1 gdy brak</returns>
        public static int SzukajPozWDT(XJeMiaryGUS x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The comparison is exact and case sensitive; x.syJmGUS being null throws here.
                while (i < dt.Rows.Count && dt.Rows[i]["SyJmGUS"].ToString() != x.syJmGUS.ToString())
                    i++;
                // Reaching Rows.Count means no row matched, so -1 is returned.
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
        /// Odnajduje obiekt XJeMiaryGUS na podstawie dowolnego pola
        /// </summary>        
        /// <param name="nazwaKolumny">Nazwa Kolumny z DataTable
        ///                            po ktorej chcemy szukac</param>
        /// <param name="wartKolumny">Jakie wartosci w danej kolumnie szukamy</param>
        /// <param name="dt">Datatable w którym poszukujemy elementow</param>
        /// <returns>Nowy obiekt typu XJeMiaryGUS lub null gdy nie znaidzie</returns>
        public static XJeMiaryGUS SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // An unknown column name throws inside the loop and ends in null, the same as not
            // found.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2XJeMiaryGUS((DataRow)dt.Rows[i]);
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Implementacja interfejsu; w tej klasie nie pobiera obiektu
        /// </summary>
        /// <param name="klucz">Klasa zawierajaca wartosci kluczowe (unikalne) dla biezacej klasy</param>
        /// <returns>Zawsze null</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Implementacja interfejsu; w tej klasie nie sprawdza klucza
        /// </summary>
        /// <param name="klucz">Klasa zawierajaca wartosci kluczowe (unikalne) dla biezacej klasy</param>
        /// <returns>Zawsze false</returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Implementacja interfejsu; w tej klasie nie zwraca opisu
        /// </summary>
        /// <param name="klucz">Klucz (obiekt) najczesciej przedstawiajacy wartosci kluczowe (unikalne) klasy</param>
        /// <returns>Zawsze pusty napis</returns>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Implementacja interfejsu; w tej klasie nie zwraca klucza
        /// </summary>
        /// <returns>Zawsze pusty napis</returns>
        public string I_DajKlucz()
        {
            return "";
        }

        /// <summary>
        /// Metoda, która zwraca dostepne jednostki GUS
        /// </summary>
        /// <param name="ds">DSXJeMiary</param>
        static public System.Data.DataSet DajWszystkoZOpisemSort(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA(
                "select syJmGUS, naJmGUS, status, aktywna, oper, dataCzas, syJmGUS + ' - ' + naJmGUS SyNaGUS " +
                " from XJeMiaryGUS order by SyNaGUS", "XJeMiaryGUS", ds);
            ds.Tables["XJeMiaryGUS"].PrimaryKey = new[] { ds.Tables["XJeMiaryGUS"].Columns["SyJmGUS"] };

            return ds;
        }
}
}
