using System;
using System.Data;
using System.Data.Sql;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Ksiegowosc;
using Infra.Standardy;
using Infra.Formy;
using Infra.Narzedzia;
using Infra.Windows;

namespace Infra.GarmeTor
{
    public class ZnakiSpecjalneKonta
    {
        public ZnakiSpecjalneKonta(char znakRozdzielajacy,char znakOtwierajacy,char znakZamykajacy)
        {
            ZnakRozdzielajacy = znakRozdzielajacy;
            ZnakOtwierajacy = znakOtwierajacy;
            ZnakZamykajacy = znakZamykajacy;
        }
        public char ZnakRozdzielajacy { get; private set; }
        public char ZnakOtwierajacy { get; private set; }
        public char ZnakZamykajacy { get; private set; }
    }
    [InitUpr]
    [InitDb]
    ///	<summary>
    ///	Klasa, która reprezentuje pojedynczy obiekt X w db
    ///	</summary>
    public class XWersjaDb : IKlasaDziedzinowa
    {
        public string modulDll;         ///	klucz główny ,    długość pola 64
        public Int32? numer1;        ///	nie może być pusta ,     
        public Int32? numer2;        ///	dopuszcza nulle ,     
        public string oper;        ///	nie może być pusta ,    długość pola 32
        public DateTime? dataAktual;        ///	nie może być pusta ,     

        ///	<summary>
        ///	Metoda ustala wartość pola statycznego Baza obiektu 
        ///	</summary>
        private static Bazy.DostepBd baza;
        private static Bezpieczenstwo.Uprawnienia upr;
        public static void SetBaza(Bazy.DostepBd baza1)
        {
            XWersjaDb.baza = baza1;
        }
        public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
        {
            XWersjaDb.upr = upr1;
        }

        ///	<summary>
        ///	Konstruktor z parametrami obiektu
        ///	</summary>
        ///	<param name="modulDll">Tutaj wpisujemy co ma być wpisane do pola ModulDll ,    długość pola 64</param>
        ///	<param name="numer1">Tutaj wpisujemy co ma być wpisane do pola Numer1 </param>
        ///	<param name="numer2">Tutaj wpisujemy co ma być wpisane do pola Numer2 </param>
        ///	<param name="oper">Tutaj wpisujemy co ma być wpisane do pola Oper ,    długość pola 32</param>
        ///	<param name="dataAktual">Tutaj wpisujemy co ma być wpisane do pola DataAktual </param>
        public XWersjaDb(string modulDll, Int32? numer1, Int32? numer2, string oper, DateTime? dataAktual)
        {
            this.modulDll = modulDll;
            this.numer1 = numer1;
            this.numer2 = numer2;
            this.oper = oper;
            this.dataAktual = dataAktual;
        }

        ///	<summary>
        ///	Konstruktor domyslny obiektu 
        ///	</summary>
        public XWersjaDb() { }

        ///	<summary>
        ///	Funkcja dająca wszystkie obiekty klasy XWersjaDb w obiekcie DataSet
        ///	</summary>
        ///	<param name="ds">obiekt typu DataSet, do którego wstawimy dane</param>
        ///	<returns>obiekt DataSet z dodaną tabelą XWersjaDb</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            
            baza.PolDajDS_DA("select modulDll, numer1, numer2, oper, dataAktual from XWersjaDb","XWersjaDb",ds);
            // The table key is ModulDll, so DataTable.Rows.Find and duplicate checks on this table
            // compare only the module name.
            ds.Tables["XWersjaDb"].PrimaryKey=new DataColumn[]{ds.Tables["XWersjaDb"].Columns["ModulDll"]};
            return ds;
            
        }

        ///	<summary>
        ///	Funkcja pobiera obiekt z bazy
        ///	</summary>
        ///	<param name="modulDll">  długość pola 64</param>
        ///	<returns>obiekt XWersjaDb jesli
        /// istnieje w bazie
        /// lub null jesli
        /// nie ma takiego obiektu</returns>
        public static XWersjaDb DajObiekt(string modulDll)
        {
            
            // The parameter size follows the value length, with 1 for null; a null key compares as
            // ModulDll = NULL, which matches no row, so the result is null.
            DataTable dt = baza.PolDajDT_DA("select modulDll, numer1, numer2, oper, dataAktual from XWersjaDb" +
                        " where ModulDll=@0",(object)modulDll ?? DBNull.Value, DbType.AnsiString,modulDll==null? 1 : modulDll.Length);
            XWersjaDb x = null;
            if (dt.Rows.Count > 0)
            {
                x = XWersjaDb.DataRow2XWersjaDb(dt.Rows[0]);
            }
            return x;
            
        }

        ///	<summary>
        ///	Funkcja sprawdza czy istnieje obiekt XWersjaDb w bazie
        ///	</summary>
        ///	<param name="modulDll">  długość pola 64</param>
        ///	<returns>True jesli
        /// istnieje taki obiekt XWersjaDb
        /// lub false jesli
        /// nie istnieje taki obiekt XWersjaDb</returns>
        public static bool CzyIstnieje(string modulDll)
        {
           
                // A null key never matches, so this returns false for null rather than throwing.
                return (baza.PolDajInt("select count(*) from XWersjaDb" +
                            " where ModulDll=@0",(object)modulDll ?? DBNull.Value, DbType.AnsiString,modulDll == null ? 1 : modulDll.Length) > 0);
           
        }

        ///	<summary>
        ///	Metoda dopisuje obiekt XWersjaDb do bazy danych
        ///	</summary>
        ///	<returns>
        ///	<para>true, gdy obiekt został dopisany do bazy</para>
        ///	</returns>
        public bool Dopisz()
        {
           
                // Numer1 and Numer2 are sent as Int32 with size 4, matching the Int32? fields.
                baza.PolBezW("insert into XWersjaDb(ModulDll, Numer1, Numer2, Oper, DataAktual)" +
                " values (@0, @1, @2, @3, @4)",(object)modulDll ?? DBNull.Value, DbType.AnsiString,modulDll==null? 1 : modulDll.Length,
                    numer1==null? DBNull.Value : (object)numer1,DbType.Int32,numer1==null? 1 : 4,
                    numer2==null? DBNull.Value : (object)numer2,DbType.Int32,numer2==null? 1 : 4,
                    oper, DbType.AnsiString,oper.Length,
                    dataAktual==null? DBNull.Value : (object)dataAktual,DbType.DateTime,dataAktual==null? 1 : 4);
                return true;
           
        }

        ///	<summary>
        ///	Metoda modyfikuje obiekt XWersjaDb w bazie danych
        ///	</summary>
        ///	<returns>
        ///	<para>true, gdy obiekt został zmodyfikowany w bazie</para>
        ///	</returns>
        public bool Modyfikuj()
        {
           
                // The key is both set and matched from the same field, so this cannot rename a
                // module; changing modulDll first makes the update target the new name and affect
                // no rows.
                baza.PolBezW("update XWersjaDb set" +
                " ModulDll=@0, Numer1=@1, Numer2=@2, Oper=@3, DataAktual=@4" +
                " where ModulDll=@5",(object)modulDll ?? DBNull.Value, DbType.AnsiString,modulDll==null? 1 : modulDll.Length,
                    numer1==null? DBNull.Value : (object)numer1,DbType.Int32,numer1==null? 1 : 4,
                    numer2==null? DBNull.Value : (object)numer2,DbType.Int32,numer2==null? 1 : 4,
                    oper, DbType.AnsiString,oper.Length,
                    dataAktual==null? DBNull.Value : (object)dataAktual,DbType.DateTime,dataAktual==null? 1 : 4,
                    (object)modulDll ?? DBNull.Value, DbType.AnsiString,modulDll==null? 1 : modulDll.Length);
                return true;
           
        }

        ///	<summary>
        ///	Metoda usuwa obiekt z bazy danych
        ///	</summary>
        ///	<returns>True, gdy obiekt usunięto pomyślnie</returns>
        public bool Usun()
        {
            // The transaction is closed here only when OtworzTransakcje returned true; when it
            // returns false this method leaves commit, rollback and the connection to whoever
            // opened the outer transaction.
            baza.OtworzPolaczenie(); bool t = baza.OtworzTransakcje();

            try
            {
                baza.PolBezW("delete from XWersjaDb " +
                             "where ModulDll=@0 ", (object)this.modulDll ?? DBNull.Value, DbType.AnsiString, modulDll == null ? 1 : modulDll.Length);
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (t)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing with "throw e" resets the stack trace to this line.
                throw e;
            }
            return true;

        }

        ///	<summary>
        ///	Funkcja tworzy obiekt XWersjaDb na podstawie wiersza danych
        ///	</summary>
        ///	<param name="dr">Wiersz danych</param>
        ///	<returns>obiekt XWersjaDb jesli
        /// wszystko pójdzie dobrze
        /// lub null jesli
        /// coś się nie powiedzie</returns>
        public static XWersjaDb DataRow2XWersjaDb(DataRow dr)
        {
            // Each field is read in its own try, so a missing column or unparsable value leaves
            // that field null instead of failing the whole row; the outer catch is then reached
            // only if construction itself fails.
            try
            {
                XWersjaDb x = new XWersjaDb();
                
                try{x.modulDll=dr.IsNull("ModulDll")? null : dr["ModulDll"].ToString();}catch{}
                try{x.numer1=dr.IsNull("Numer1")? (int?)null : int.Parse(dr["Numer1"].ToString());}catch{}
                try{x.numer2=dr.IsNull("Numer2")? (int?)null : int.Parse(dr["Numer2"].ToString());}catch{}
                try{x.oper=dr.IsNull("Oper")? null : dr["Oper"].ToString();}catch{}
                // Going through ToString and DateTime.Parse uses the current culture both ways, so
                // the value round-trips only when that culture does not change between the two
                // calls.
                try{x.dataAktual=dr.IsNull("DataAktual")? (DateTime?)null : DateTime.Parse(dr["DataAktual"].ToString());}catch{}
                return x;
            }
            catch
            {
                return null;
            }
        }

        ///	<summary>
        ///	Funkcja wyszukuje wiersz w podanej tabeli odpowiadający podanemu obiektowi XWersjaDb
        ///	</summary>
        ///	<param name="x">obiekt XWersjaDb do odnalezenia</param>
        ///	<param name="dt">Tabela, w której szukamy</param>
        ///	<returns>liczba całkowita będąca numerem wiersza odpowiadającego obiektowi XWersjaDb lub -1, jeśli wiersza nie ma w tabeli</returns>
        public static int SzukajPozWDT(XWersjaDb x, DataTable dt)
        {
            // The comparison is exact and case-sensitive on the string form; x.modulDll must not
            // be null or the loop throws NullReferenceException on the first row.
            if (x != null)
            {
                int k = 0;
                while (k < dt.Rows.Count && dt.Rows[k]["ModulDll"].ToString()!=x.modulDll.ToString())k++;
                return k!=dt.Rows.Count? k : -1;
            }
            else
            {
                return -1;
            }
        }

        ///	<summary>
        ///	Funkcja wyszukuje wiersz w podanej tabeli odpowiadający podanej wartości kolumny
        ///	</summary>
        ///	<param name="nazwaKolumny">Nazwa kolumny, po której szukamy </param>
        ///	<param name="wartKolumny">oszukiwana wartość w kolumnie </param>
        ///	<param name="dt">Tabela, w której szukamy</param>
        ///	<returns>obiekt XWersjaDb odpowiadający pierwszemu wierszowi odpowiadającemu kryterium lub null, jeśli nie ma wiersza spełniającego kryterium</returns>
        public static XWersjaDb SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Any error, including an unknown column name, returns null just as "not found" does.
            try
            {
                int k = 0;
                while (k < dt.Rows.Count && dt.Rows[k][nazwaKolumny].ToString() != wartKolumny)k++;
                return k == dt.Rows.Count ? null : DataRow2XWersjaDb(dt.Rows[k]);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// These interface members return fixed placeholder values and do no lookup.
        /// </summary>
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

    }

    public class XWersjaDB
    {
        public XWersjaDB()
        {
        }
    }
}
