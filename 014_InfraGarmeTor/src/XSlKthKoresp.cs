using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Both attributes mark the type so that at startup the database and the permissions object are
	/// injected through SetBaza and SetUprawnienia. Every data method dereferences these static
	/// fields, so calling any of them before injection throws NullReferenceException.
	/// </summary>
	[InitDb, InitUpr]
    public class XSlKthKoresp : IKlasaDziedzinowa
    {
        /// <summary>
        /// Baza danych używana do trwałego utrwalania obiektów klasy:
        /// </summary>
        static private DostepBd baza;


        #region Atrybuty dostępne z poziomu klienta lub modułu
        /// <summary>
        /// Symbol słownika "Podmioty i kontakty" i jednocześnie pierwsze pole składowe klucza. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string sySlow;

        /// <summary>
        /// Symbol hasła słownika "Podmioty i kontakty" i jednocześnie drugie pole składowe klucza. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string syKth;

        /// <summary>
        /// Numer w kolejności dla wszystkich adresów (korespondencyjnych i etykietowych) dla podmiotu / kontaktu:
        /// </summary>
        public Int32? nrKol;

        /// <summary>
        /// Symbol kraju z tabeli "Kraje". Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string syKraj;

        /// <summary>
        /// Krótka nazwa podmiotu / kontaktu. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string naSkrKth;

        /// <summary>
        /// Pierwszy wiersz etykiet korespondencyjnych. Do oznaczenia czynności (na przykład "Przesłać do"). Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string naKth1;

        /// <summary>
        /// Drugi wiersz etykiet korespondencyjnych. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string nakth2;

        /// <summary>
        /// Trzeci wiersz etykiet korespondencyjnych. Do podania nazwiska kontaktu. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string naKth3;

        /// <summary>
        /// Czwarty wiersz etykiet korespondencyjnych. Do podania adresu - ulicy i numeru domu. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string naKth4;

        /// <summary>
        /// Piąty wiersz etykiet korespondencyjnych. Do podania adresu - kod pocztowy i miejscowość. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string naKth5;

        /// <summary>
        /// Szósty wiersz etykiet korespondencyjnych. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string naKth6;

        /// <summary>
        /// Kod pocztowy. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string kodPoczt;

        /// <summary>
        /// Numer miasta wybranego na podstawie kodu pocztowego:
        /// </summary>
        public Int32? idPocztaMiejsc;

        /// <summary>
        /// Numer miasta, w którym znajduje się "Podmiot / kontakt":
        /// </summary>
        public Int32? idMiejscowosc;

        /// <summary>
        /// Ulica. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string ulica;

        /// <summary>
        /// Numer budynku. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string nrDomu;

        /// <summary>
        /// Numer lokalu. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string nrLokalu;

        /// <summary>
        /// Determinuje, czy dany adres jest domyślnym adresem  do korespondencji:
        /// </summary>
        public Boolean? domyslny;

        /// <summary>
        /// Grupa adresu. Wartość null oznacza, że pole ma przyjąć wartość NULL w bazie danych:
        /// </summary>
        public string grupa;

        /// <summary>
        /// Operator (użytkownik), który wprowadził dane do bazy:
        /// </summary>
        public string oper;

        /// <summary>
        /// Data i czas ostatniego zapisu rekordu:
        /// </summary>
        public Nullable<DateTime> dataCzas;

        #endregion

        #region Zestaw metod i zmienne, które udostępniają dane do formatki

        /// <summary>
        /// Wykorzystywane przez Formy (dotyczy wszystkich klas dziedzicznych). 
        /// Dzięki wykorzystaniu mechanizmu refleksji i atrybutu [InitDB] na etapie startu aplikacji 
        /// wszystkie używane typy zostają zainicjowane do używania tej ustawionej bazy danych.
        /// </summary>
        /// <param name="baza1">Baza danych służąca do wczytywania i utrwalania danych</param>
        static public void SetBaza(DostepBd baza1)
        {
            // One static connection object is shared by every instance and every thread using this
            // type, so all calls run on the same DostepBd and its open transaction.
            baza = baza1;
        }

        /// <summary>
        /// Wykorzystywane przez Formy (dotyczy wszystkich klas dziedzicznych). Dzięki wykorzystaniu mechanizmu refleksji 
        /// i atrybutu [InitUPR] na etapie startu aplikacji wszystkie używane typy zostają zainicjowane do używania tego 
        /// obiektu uprawnień.
        /// </summary>
        static private Uprawnienia upr;
        /// <summary>
        /// Dopisz, Modyfikuj and Usun read upr.Login to fill the Oper column, so this must be set
        /// before any write.
        /// </summary>
        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion

        #region Konstruktor i tworzenie instancji klasy. 

        public XSlKthKoresp(string sySlow,string syKth,Int32? nrKol,string syKraj,string naSkrKth,string naKth1,string nakth2,string naKth3,string naKth4,string naKth5,string naKth6,string kodPoczt,Int32? idPocztaMiejsc,Int32? idMiejscowosc,string ulica,string nrDomu,string nrLokalu,Boolean? domyslny,string grupa,string oper,Nullable<DateTime> dataCzas)
        {
            this.sySlow=sySlow;
            this.syKth=syKth;
            this.nrKol=nrKol;
            this.syKraj=syKraj;
            this.naSkrKth=naSkrKth;
            this.naKth1=naKth1;
            this.nakth2=nakth2;
            this.naKth3=naKth3;
            this.naKth4=naKth4;
            this.naKth5=naKth5;
            this.naKth6=naKth6;
            this.kodPoczt=kodPoczt;
            this.idPocztaMiejsc=idPocztaMiejsc;
            this.idMiejscowosc=idMiejscowosc;
            this.ulica=ulica;
            this.nrDomu=nrDomu;
            this.nrLokalu=nrLokalu;
            this.domyslny=domyslny;
            this.grupa=grupa;
            this.oper=oper;
            this.dataCzas=dataCzas;
        }

        /// <summary>
        /// Pusty konstruktor
        /// </summary>
        public XSlKthKoresp() { }

        #endregion Konstruktor i tworzenie instancji klasy. 

        #region Metody publiczne i prywatne klasy


        #region DajWszystko(DataSet ds) - wczytuje wszystkie rekordy do danego DataSet
        /// <summary>
        /// Metoda wczytująca wszystkie rekordy z tablicy wskazywanej przez DataSet ds
        /// </summary>
        /// <param name="ds">DataSet, w którym mają być zwrócone dane</param>
        /// <returns>DataSet z danymi z tablicy</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, syKth, nrKol, syKraj, naSkrKth, naKth1, nakth2, naKth3, naKth4, naKth5, naKth6, "+
                "kodPoczt, idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, grupa, oper, dataCzas from XSlKthKoresp " +
                "order by sySlow, syKth, grupa", "XSlKthKoresp", ds);
            //wszystkie operacje klonowania/dodania do DataSetu muszą być wykonywane przed ustawieniem wartość PrimaryKey
            ds.Tables["XSlKthKoresp"].PrimaryKey = new DataColumn[] { ds.Tables["XSlKthKoresp"].Columns["SySlow"], ds.Tables["XSlKthKoresp"].Columns["SyKth"], ds.Tables["XSlKthKoresp"].Columns["NrKol"] };
            return ds;
        }
        #endregion

        #region Metody wczytujące obiekty

        #region DajObiekt(klucze) - wczytuje wszystkie atrybuty z bazy danych z klauzulą WHERE "klucz1=wartość1 AND..."
        /// <summary>
        /// Metoda wczytuje z bazy danych obiekt XSlKthKoresp o podanych kluczach
        /// </summary>
        /// <param name="sySlow">Wartość szukanego obiektu: Symbol słownika "Podmioty i kontakty"</param>
        /// <param name="syKth">Wartość szukanego obiektu: Symbol hasła słownika "Podmioty i kontakty"</param>
        /// <param name="nrKol">Wartość szukanego obiektu: Numer w kolejności dla wszystkich adresów (korespondencyjnych i etykietowych) dla podmiotu / kontaktu:</param>
        /// <returns>Wartość szukanego obiektu XSlKthKoresp jeżeli został znaleziony, null jeżeli nie znaleziono obiektu</returns>
        public static XSlKthKoresp DajObiekt(string sySlow, string syKth, Int32? nrKol)
        {
            // Parameters go in triples: value, DbType, size. Null strings are sent as DBNull with
            // size 1, and nrKol is sent as a 2-byte Int16, so key numbers must stay within
            // -32768..32767.
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKth, nrKol, syKraj, naSkrKth, naKth1, nakth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, "+
                "idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, grupa, oper, dataCzas from XSlKthKoresp where SySlow=@0 AND SyKth=@1 AND NrKol=@2", 
                (object)sySlow ?? System.DBNull.Value, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                nrKol == null ? System.DBNull.Value : nrKol as Object, System.Data.DbType.Int16, nrKol == null ? 1 : 2);
            // Only the first row is converted. The three key columns form the table's key, so at
            // most one row is expected.
            if (dt.Rows.Count > 0)
                return DataRow2XSlKthKoresp(dt.Rows[0]);
            else
                return null;
        }
        #endregion

        #region CzyIstnieje - sprawdza, czy obiekt istnieje w bazie danych
        /// <summary>
        /// Metoda określa, czy w bazie danych istnieje krotka o podanych kluczach.
        /// </summary>
        /// <param name="sySlow">Szukana wartość: Symbol słownika "Podmioty i kontakty"</param>
        /// <param name="syKth">Szukana wartość: Symbol hasła słownika "Podmioty i kontakty"</param>
        /// <param name="nrKol">Szukana wartość: Numer w kolejności dla wszystkich adresów (korespondencyjnych i etykietowych) dla podmiotu / kontaktu:</param>
        /// <returns>Zwraca true gdy obiekt istnieje, false jeżeli nie istnieje</returns> 
        public static bool CzyIstnieje(string sySlow, string syKth, Int32? nrKol)
        {
            // Checks existence with count(*) rather than loading the row, so no conversion is
            // done.
            return (baza.PolDajInt("select count(*) from XSlKthKoresp where SySlow=@0 AND SyKth=@1 AND NrKol=@2", 
                (object)sySlow ?? System.DBNull.Value, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth == null ? 1 : syKth.Length, 
                nrKol == null ? System.DBNull.Value : nrKol as Object, System.Data.DbType.Int16, nrKol == null ? 1 : 2) > 0);
        }
        #endregion

        /// <summary>
        /// The next number is the highest stored NrKol for the party plus one. For example,
        /// a highest number of 3 gives 4, and a party with no addresses gives 1. Like DajNrKol,
        /// it uses MAX(NrKol) + 1.
        /// </summary>
        public static Int32 DajNrKolejny(string sySlow,string syKth)
        { return baza.PolDajInt("select isnull(max(NrKol),0) from XSlKthKoresp where SySlow=@0 AND SyKth=@1", (object)sySlow ?? System.DBNull.Value, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth == null ? 1 : syKth.Length) + 1; }

        #endregion

        #region Metody utrwalające i usuwające obiekty

        #region Dopisz - dodaje obiekt o danym kluczu do bazy danych
        /// <summary>
        /// Metoda dopisuje obiekt do bazy danych, wykorzystując jego atrybuty
        /// </summary>
        /// <returns></returns>
        public bool Dopisz()
        {
            // DataCzas is always set by the server's GetDate() and Oper always comes from
            // upr.Login. The instance's dataCzas and oper fields are ignored on insert. NaKth5 and
            // NaKth6 are sent as Unicode String, while the other text columns are sent as
            // AnsiString.
            baza.PolBezW("insert into XSlKthKoresp(SySlow, SyKth, NrKol, SyKraj, NaSkrKth, NaKth1, Nakth2, NaKth3, NaKth4, NaKth5, NaKth6, KodPoczt, IdPocztaMiejsc, "+
                "IdMiejscowosc, Ulica, NrDomu, NrLokalu, Domyslny, Grupa, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, "+
                "@16, @17, @18, @19, GetDate())", (object)sySlow ?? System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length, (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth==null?1:syKth.Length, nrKol==null?System.DBNull.Value:nrKol as Object,
                System.Data.DbType.Int16, nrKol==null?1:2, (object)syKraj ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKraj==null?1:syKraj.Length, (object)naSkrKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, naSkrKth==null?1:naSkrKth.Length, (object)naKth1 ?? System.DBNull.Value, System.Data.DbType.AnsiString, 
                naKth1==null?1:naKth1.Length, (object)nakth2 ?? System.DBNull.Value, System.Data.DbType.AnsiString, nakth2==null?1:nakth2.Length, (object)naKth3 ?? System.DBNull.Value, System.Data.DbType.AnsiString, naKth3==null?1:naKth3.Length, (object)naKth4 ?? System.DBNull.Value, System.Data.DbType.AnsiString, naKth4==null?1:naKth4.Length, 
                (object)naKth5 ?? System.DBNull.Value, System.Data.DbType.String, naKth5==null?1:naKth5.Length, (object)naKth6 ?? System.DBNull.Value, System.Data.DbType.String, naKth6==null?1:naKth6.Length, (object)kodPoczt ?? System.DBNull.Value, System.Data.DbType.AnsiString, kodPoczt==null?1:kodPoczt.Length, idPocztaMiejsc==null?System.DBNull.Value:idPocztaMiejsc as Object,
                System.Data.DbType.Int16, idPocztaMiejsc==null?1:2, idMiejscowosc==null?System.DBNull.Value:idMiejscowosc as Object, System.Data.DbType.Int16, idMiejscowosc==null?1:2, (object)ulica ?? System.DBNull.Value, System.Data.DbType.AnsiString, ulica==null?1:ulica.Length, (object)nrDomu ?? System.DBNull.Value, System.Data.DbType.AnsiString, 
                nrDomu==null?1:nrDomu.Length, (object)nrLokalu ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrLokalu==null?1:nrLokalu.Length, domyslny==null?System.DBNull.Value:domyslny as Object, System.Data.DbType.Boolean, domyslny==null?1:1, (object)grupa ?? System.DBNull.Value, System.Data.DbType.AnsiString, grupa==null?1:grupa.Length,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // This always returns true. A database failure reaches the caller as an exception from
            // PolBezW, not as false.
            return true;
        }
        #endregion

        #region Modyfikuj - modyfikuje obiekt w bazie danych
        /// <summary>
        /// Metoda modyfikująca w bazie danych obiekt o kluczach określonych przez wartości sySlow, syKth, nrKol.
        /// Aktualizowane są wszystkie pola, na podstawie wartości aktualnego obiektu.
        /// </summary>
        /// <returns></returns>
        public bool Modyfikuj()
        { 
            // The key columns are both set (@0..@2) and matched (@20..@22) from the same fields.
            // This means the method cannot move a row to a new key; changing sySlow, syKth or
            // nrKol makes it target a different row.
            baza.PolBezW("update XSlKthKoresp set SySlow=@0, SyKth=@1, NrKol=@2, SyKraj=@3, NaSkrKth=@4, NaKth1=@5, Nakth2=@6, NaKth3=@7, NaKth4=@8, NaKth5=@9, NaKth6=@10, KodPoczt=@11, IdPocztaMiejsc=@12, "+
                "IdMiejscowosc=@13, Ulica=@14, NrDomu=@15, NrLokalu=@16, Domyslny=@17, Grupa=@18, Oper=@19, DataCzas=GetDate() where SySlow=@20 and SyKth=@21 and NrKol=@22", (object)sySlow ?? System.DBNull.Value, System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length,
                (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth==null?1:syKth.Length, nrKol==null?System.DBNull.Value:nrKol as Object, System.Data.DbType.Int16, nrKol==null?1:2, (object)syKraj ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKraj==null?1:syKraj.Length, 
                (object)naSkrKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, naSkrKth==null?1:naSkrKth.Length, (object)naKth1 ?? System.DBNull.Value, System.Data.DbType.AnsiString, naKth1==null?1:naKth1.Length, (object)nakth2 ?? System.DBNull.Value, System.Data.DbType.AnsiString, nakth2==null?1:nakth2.Length, (object)naKth3 ?? System.DBNull.Value, 
                System.Data.DbType.AnsiString, naKth3==null?1:naKth3.Length, (object)naKth4 ?? System.DBNull.Value, System.Data.DbType.AnsiString, naKth4==null?1:naKth4.Length, (object)naKth5 ?? System.DBNull.Value, System.Data.DbType.String, naKth5==null?1:naKth5.Length, (object)naKth6 ?? System.DBNull.Value, System.Data.DbType.String, naKth6==null?1:naKth6.Length, (object)kodPoczt ?? System.DBNull.Value, System.Data.DbType.AnsiString, kodPoczt==null?1:kodPoczt.Length, idPocztaMiejsc==null?System.DBNull.Value:idPocztaMiejsc as Object, System.Data.DbType.Int16, idPocztaMiejsc==null?1:2,
                idMiejscowosc==null?System.DBNull.Value:idMiejscowosc as Object, System.Data.DbType.Int16, idMiejscowosc==null?1:2, (object)ulica ?? System.DBNull.Value, System.Data.DbType.AnsiString, ulica==null?1:ulica.Length, (object)nrDomu ?? System.DBNull.Value, System.Data.DbType.AnsiString, 
                nrDomu==null?1:nrDomu.Length, (object)nrLokalu ?? System.DBNull.Value, System.Data.DbType.AnsiString, nrLokalu==null?1:nrLokalu.Length, domyslny==null?System.DBNull.Value:domyslny as Object, System.Data.DbType.Boolean, domyslny==null?1:1, (object)grupa ?? System.DBNull.Value, 
                System.Data.DbType.AnsiString, grupa==null?1:grupa.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)sySlow ?? System.DBNull.Value, 
                System.Data.DbType.AnsiString, sySlow==null?1:sySlow.Length, (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth==null?1:syKth.Length, nrKol==null?System.DBNull.Value:nrKol as Object, System.Data.DbType.Int16, nrKol==null?1:2);
            // This also returns true even when no row matched the key, so a missing row is not
            // reported.
            return true;
        }
        #endregion

        #region Usun - usuwa obiekt z bazy danych
        /// <summary>
        /// Metoda usuwa obiekt z bazy danych. Przed usunięciem zapisuje w rekordzie operatora 
        /// i datę modyfikacji.
        /// </summary>
        public bool Usun()
        {
            // The connection is opened here outside the try block. If OtworzTransakcje throws,
            // nothing below runs.
            baza.OtworzPolaczenie();
            // The flag is true only when this call opened the transaction. Commit, rollback and
            // close are then left to whoever opened an enclosing transaction.
            bool czyJestTransakcja = baza.OtworzTransakcje();
            // Operator and time are stamped on the instance before Modyfikuj, so the row's last
            // state names who deleted it. Modyfikuj still writes GetDate() for DataCzas, so only
            // oper actually comes from here.
            oper = upr.Login;
            dataCzas = DateTime.Now;

                try
                {
                    // The update must run before the delete, inside the same transaction, so the
                    // record of the operator exists in the row right up to its removal.
                    Modyfikuj();

                    baza.PolBezW("delete from XSlKthKoresp where SySlow=@0 and SyKth=@1 and NrKol=@2 ", (object)sySlow ?? System.DBNull.Value, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, 
                        (object)syKth ?? System.DBNull.Value, System.Data.DbType.AnsiString, syKth == null ? 1 : syKth.Length, nrKol == null ? System.DBNull.Value : nrKol as Object, System.Data.DbType.Int16, nrKol == null ? 1 : 2);                    

                    if (czyJestTransakcja)
                    {
                        baza.ZamknijTransakcje(true);
                        baza.ZamknijPolaczenie();
                    }
                }
                catch (Exception e)
                {
                    if (czyJestTransakcja)
                    {
                        baza.ZamknijTransakcje(false);
                        baza.ZamknijPolaczenie();
                    }
                    // Rethrowing with "throw e" resets the exception's stack trace to this line.
                    throw e;
                }            
            return true;
        }
        #endregion

        #endregion

        #region Konwersja

        #region DataRow2XSlKthKoresp - konwersja wiersza bazy danych (DataRow) do obiektu klasy
        /// <summary>
        /// Konwertuje wiersz tabeli (DataRow) do zmiennej typu XSlKthKoresp
        /// </summary>
        /// <param name="dr">Wiersz tabeli (DataRow), w którym znajdują się dane do konwersji</param>
        /// <returns>Jednoznaczna reprezentacja obiektu DataRow jako typ XSlKthKoresp</returns>
        public static XSlKthKoresp DataRow2XSlKthKoresp(DataRow dr)
        {
            // The outer catch returns null if building the object itself fails. Individual column
            // errors are swallowed below instead.
            try
            {                
                XSlKthKoresp o = new XSlKthKoresp();
                // Each column has its own try, so a missing column or a value that fails to parse
                // leaves just that field at null and the rest are still filled. This lets the
                // converter take rows from queries that select only some columns, such as
                // DajWszystkoDlaPrezentacji, which has no NaKth5 or NaKth6.
                try { o.sySlow = dr.IsNull("SySlow") ? null : (string)dr["SySlow"].ToString(); }catch{}
                try { o.syKth = dr.IsNull("SyKth") ? null : (string)dr["SyKth"].ToString(); }catch{}
                // Numbers are converted through their text form with Int32.Parse, so any integer
                // column type of the row is accepted.
                try { o.nrKol = dr.IsNull("NrKol") ? null : (Nullable<Int32>)Int32.Parse(dr["NrKol"].ToString()); }catch{}
                try { o.syKraj = dr.IsNull("SyKraj") ? null : (string)dr["SyKraj"].ToString(); }catch{}
                try { o.naSkrKth = dr.IsNull("NaSkrKth") ? null : (string)dr["NaSkrKth"].ToString(); }catch{}
                try { o.naKth1 = dr.IsNull("NaKth1") ? null : (string)dr["NaKth1"].ToString(); }catch{}
                try { o.nakth2 = dr.IsNull("Nakth2") ? null : (string)dr["Nakth2"].ToString(); }catch{}
                try { o.naKth3 = dr.IsNull("NaKth3") ? null : (string)dr["NaKth3"].ToString(); }catch{}
                try { o.naKth4 = dr.IsNull("NaKth4") ? null : (string)dr["NaKth4"].ToString(); }catch{}
                try { o.naKth5 = dr.IsNull("NaKth5") ? null : (string)dr["NaKth5"].ToString(); }catch{}
                try { o.naKth6 = dr.IsNull("NaKth6") ? null : (string)dr["NaKth6"].ToString(); }catch{}
                try { o.kodPoczt = dr.IsNull("KodPoczt") ? null : (string)dr["KodPoczt"].ToString(); }catch{}
                try { o.idPocztaMiejsc = dr.IsNull("IdPocztaMiejsc") ? null : (Nullable<Int32>)Int32.Parse(dr["IdPocztaMiejsc"].ToString()); }catch{}
                try { o.idMiejscowosc = dr.IsNull("IdMiejscowosc") ? null : (Nullable<Int32>)Int32.Parse(dr["IdMiejscowosc"].ToString()); }catch{}
                try { o.ulica = dr.IsNull("Ulica") ? null : (string)dr["Ulica"].ToString(); }catch{}
                try { o.nrDomu = dr.IsNull("NrDomu") ? null : (string)dr["NrDomu"].ToString(); }catch{}
                try { o.nrLokalu = dr.IsNull("NrLokalu") ? null : (string)dr["NrLokalu"].ToString(); }catch{}
                // Boolean.Parse accepts only "True" or "False" text, which is what a bit column's
                // bool value produces. A numeric 0 or 1 stored as text would leave domyslny null.
                try { o.domyslny = dr.IsNull("Domyslny") ? null : (Nullable<Boolean>)Boolean.Parse(dr["Domyslny"].ToString()); }catch{}
                try { o.grupa = dr.IsNull("Grupa") ? null : (string)dr["Grupa"].ToString(); }catch{}
                try { o.oper = dr.IsNull("Oper") ? null : (string)dr["Oper"].ToString(); }catch{}
                // The date goes through ToString and DateTime.Parse with the current culture, so
                // it depends on the same culture formatting and parsing the value.
                try { o.dataCzas = dr.IsNull("DataCzas") ? null : (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); }catch{}
                return o;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region SzukajPozWDT(XSlKthKoresp x, DataTable dt) - szuka pozycji danego obiektu w tablicy
        /// <summary>
        /// Szuka pozycji obiektu XSlKthKoresp x w tabeli (DataTable dt). Przeszukiwane pola to: SySlow, SyKth, NrKol
        /// </summary>
        /// <param name="x">Obiekt XSlKthKoresp do wyszukania</param>
        /// <param name="dt">Tablica, w której ma być przeprowadzone wyszukiwanie</param>
        /// <returns>Pozycja w tabeli, gdzie znajduje się obiekt. Jeżeli nie znaleziono, zwracane jest -1</returns>
        public static int SzukajPozWDT(XSlKthKoresp x, DataTable dt)
        {
            if (x != null)
            {
                int r = 0;
                // This is a linear scan comparing text forms. A null x.sySlow or x.syKth throws
                // NullReferenceException here. A null nrKol becomes "", which matches only DBNull
                // cells.
                for (; r < dt.Rows.Count && !(dt.Rows[r]["SySlow"].ToString() == x.sySlow.ToString() && dt.Rows[r]["SyKth"].ToString() == x.syKth.ToString() && 
                        dt.Rows[r]["NrKol"].ToString() == x.nrKol.ToString()); r++) ;
                // The loop ends with r equal to Rows.Count exactly when no row matched.
                if (r != dt.Rows.Count)
                    return r;
                else return -1;
            }
            else
                return -1;
        }
        #endregion

        #region SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) - szuka pozycji w tablicy na podstawie konkretnej kolumny
        /// <summary>
        /// Szuka obiektu w tabeli (DataTable dt) na podstawie nazwy kolumny (nazwaKolumny) i szukanej wartości w tej kolumnie (wartKolumny)
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny, w której będzie wyszukiwana wartość</param>
        /// <param name="wartKolumny">Wartość szukana w podanej kolumnie</param>
        /// <param name="dt">Tablica, w której ma być przeprowadzone wyszukiwanie</param>
        /// <returns>Obiekt, jeżeli istnieje wiersz o podanej wartości. W przeciwnym wypadku zwraca null</returns>
        public static XSlKthKoresp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Any failure, for example an unknown column name, is returned as null, the same
            // result as "not found".
            try
            {
                int r = 0;
                // Comparison is ordinal on text forms. Only the first matching row is returned.
                for (; r < dt.Rows.Count && dt.Rows[r][nazwaKolumny].ToString() != wartKolumny; r++) ;
                if (r != dt.Rows.Count)
                    return XSlKthKoresp.DataRow2XSlKthKoresp(dt.Rows[r]);
                else return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion      
  
        #region Metody I_ z interface'u IKlasaDziedzinowa
        /// <summary>
        /// These interface members are fixed constants, so code that uses the interface gets null,
        /// false or "" for this type.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return ""; }
        #endregion

        #endregion

        #endregion

        #region Metody rozszerzające zwykłe CRUD

        #region DajWszystkoDlaPrezentacji - metoda wczytująca wszystkie rekordy pasujące do symbolu słownika i kraju
        /// <summary>
        /// Zwraca dane pasujące do symbolu słownika i kraju
        /// </summary>
        /// <param name="ds">DataSet, w którym mają być zwrócone pytane dane</param>
        /// <param name="sySlows">Tablica zawierająca symbole słownika</param>
        /// <param name="SyKraj">Symbol kraju, do którego mają być ograniczone dane (pusty - bez ograniczenia)</param>
        /// <returns>DataSet z danymi</returns>
        public static DataSet DajWszystkoDlaPrezentacji(DataSet ds, string[] sySlows, string SyKraj)
        {            
            // Kodowanie różnych nazw słowników
            string sySlow = "";
            // The flag only decides whether to put a separator before each placeholder. Three
            // symbols produce "@0, @1, @2".
            bool pierwszy = false;
            System.Collections.Generic.List<object> parametry = new System.Collections.Generic.List<object>();
            for (int i = 0; i < sySlows.Length; i++)
            {
                if (pierwszy)
                    sySlow += ", ";
                pierwszy = true;
                sySlow += "@" + i;
                // Each symbol adds one value/type/size triple, so placeholder @i matches the i-th
                // triple.
                parametry.Add((object)sySlows[i] ?? System.DBNull.Value);
                parametry.Add(DbType.AnsiString);
                parametry.Add(sySlows[i] == null ? 1 : sySlows[i].Length);
            }
            // With no symbols the list becomes ('%'), which keeps "in (...)" valid SQL. Here '%'
            // is compared as a plain literal, not as a pattern.
            if (sySlow.Length == 0)     // jeżeli nie ma nazw słowników
                sySlow = "'%'";
            sySlow = "(" + sySlow + ")";

            string warunekKraju = "";
            // A null SyKraj is not equal to "", so it adds the condition with an empty value. Only
            // "" skips the country filter.
            if (SyKraj != "")
            {
                // The country placeholder takes the next free index after the symbols. For two
                // symbols it is @2.
                warunekKraju = " and x.syKraj=@" + sySlows.Length;
                parametry.Add(SyKraj ?? "");
                parametry.Add(DbType.AnsiString);
                parametry.Add((SyKraj ?? "").Length);
            }
                                  
            // The inner joins with XSlMiast drop any address whose IdPocztaMiejsc or IdMiejscowosc
            // has no matching city, including null ones. NaKth5 and NaKth6 are not selected.
            baza.PolDajDS_DA("select x.sySlow, x.syKth, x.nrKol, x.syKraj, x.naSkrKth, x.naKth1, x.nakth2, x.naKth3, x.naKth4, x.kodPoczt, "+
                "m1.NMiasta PocztaMiejsc, m2.NMiasta Miejscowosc, x.ulica, x.nrDomu, x.nrLokalu, x.domyslny, x.grupa, x.oper, x.dataCzas from XSlKthKoresp x, XSlMiast m1, XSlMiast m2 "+
                "WHERE m1.NrMiasta=x.IdPocztaMiejsc AND m2.NrMiasta=x.IdMiejscowosc AND SySlow in " + sySlow + warunekKraju + " order by x.sySlow, x.syKth, x.grupa", "XSlKthKoresp", ds, parametry.ToArray());
            // The key is set after the fill, following the rule stated for DajWszystko. Duplicate
            // key rows in the result would make this assignment throw.
            ds.Tables["XSlKthKoresp"].PrimaryKey = new DataColumn[] { ds.Tables["XSlKthKoresp"].Columns["SySlow"], ds.Tables["XSlKthKoresp"].Columns["SyKth"], ds.Tables["XSlKthKoresp"].Columns["NrKol"] };
            return ds;                                                
        }
        #endregion

        #region DajWszystkoSymbolAdresFrmDokumenty - metoda wczytująca numer i adres pasujący do sySlow i syKth
        /// <summary>
        /// Zwraca dane pasujące do sySlow i syKth
        /// </summary>
        /// <param name="syKth">Symbol podmiotu</param>
        /// <param name="sySlow">Symbol słownika</param>
        /// <param name="ds">DataSet, w którym mają być zwrócone pytane dane</param>
        /// <returns>DataSet z danymi</returns>
        public static DataSet DajWszystkoSymbolAdresFrmDokumenty(string syKth, string sySlow, DataSet ds)
        {
            // Null arguments throw on .Length. A null street or house number is treated as empty
            // text in Adres. The inner join drops
            // addresses without a matching IdMiejscowosc.
            baza.PolDajDS_DA("select x.nrKol Symbol, m2.NMiasta+', '+isnull(x.ulica,'')+' '+isnull(x.nrDomu,'') Adres from XSlKthKoresp x, XSlMiast m2 where x.SySlow=@0 " +
                "AND x.SyKth=@1 AND m2.NrMiasta=x.IdMiejscowosc", "Koresp", ds, sySlow, System.Data.DbType.String, sySlow.Length, syKth, System.Data.DbType.String, syKth.Length);
            return ds;
        }
        #endregion      

        #region DajNrKol() - udostępnia kolejny numer
        /// <summary>
        /// Kolejny numer jest wyliczany w obrębie podmiotu bieżącego rekordu
        /// </summary>
        /// <returns>Kolejny numer w bieżącym rekordzie</returns>
        public int DajNrKol()
        {
            // The fallback 1 is returned whenever the query throws, for example when sySlow or
            // syKth is null, or when there is no MAX value to convert.
            int nk = 1;
            try
            {
                // For example, a highest stored NrKol of 5 gives 6. Gaps left by deletions are not
                // reused.
                return baza.PolDajInt("select MAX(NrKol) from XSlKthKoresp where SySlow=@0 AND SyKth=@1", sySlow, System.Data.DbType.String, sySlow.Length, syKth, System.Data.DbType.String, syKth.Length) + 1;
            }
            catch { }
            return nk;
        }
        #endregion
            
        #region UstawDomyslny() - ustawia adres domyślny dla danego podmiotu
         /// <summary>
         /// Metoda zeruje ustawienia domyślne dla adresów podmiotu i, jeśli bieżący adres nie był domyślny, nadaje mu ten status
         /// </summary>
        public void UstawDomyslny()
        {
            baza.OtworzPolaczenie();
            // This method always opens its own transaction and commits it, unlike Usun, which
            // respects an enclosing one.
            baza.OtworzTransakcje();
            try
            { 
                // Clearing every address of the party first guarantees that at most one remains
                // default.
                baza.PolBezW("Update XSlKthKoresp SET Domyslny=0 WHERE SySlow=@0 AND SyKth=@1", sySlow, System.Data.DbType.String, sySlow.Length, syKth, System.Data.DbType.String, syKth.Length);
                // This toggles the flag. If the address was default it ends with none, otherwise
                // it becomes the only default. A null domyslny throws on the cast and is rolled
                // back. The instance field itself is not changed here.
                if (!(bool)domyslny)
                    baza.PolBezW("Update XSlKthKoresp SET Domyslny=1 WHERE SySlow=@0 AND SyKth=@1 AND NrKol=@2", sySlow, System.Data.DbType.String, sySlow.Length, syKth, System.Data.DbType.String, 
                        syKth.Length, nrKol, System.Data.DbType.Int32, 4);
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch (Exception e)
            {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                throw e;
            }
        }        
        #endregion

        #region DajWszystkoMetryczka - metoda wczytuje domyślny adres podmiotu wraz z nazwami miast i kraju
        /// <summary>
        /// Only rows with Domyslny=1 are returned, joined to both cities and XPanstwa. An address
        /// missing a city or a country match yields no row.
        /// </summary>
        public static DataSet DajWszystkoMetryczka(DataSet ds, string sySlow, string syKth)
        {
            baza.PolDajDS_DA("select x.sySlow, x.syKth, x.nrKol, x.syKraj, k.NaPL AS Kraj, x.naSkrKth, x.naKth1, x.nakth2, x.naKth3, x.naKth4, x.kodPoczt, "+
                "x.IdPocztaMiejsc, m1.NMiasta PocztaMiejsc, x.IdMiejscowosc, m2.NMiasta Miejscowosc, x.ulica, x.nrDomu, x.nrLokalu, x.domyslny, x.grupa, x.oper, x.dataCzas from XSlKthKoresp x, XSlMiast m1, "+
                "XSlMiast m2, XPanstwa k WHERE m1.NrMiasta=x.IdPocztaMiejsc AND m2.NrMiasta=x.IdMiejscowosc AND SySlow=@0 AND SyKth=@1 AND Domyslny=1 AND x.SyKraj=k.SyKraj",
                                "XSlKthKoresp", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);
            ds.Tables["XSlKthKoresp"].PrimaryKey = new DataColumn[] { ds.Tables["XSlKthKoresp"].Columns["SySlow"], ds.Tables["XSlKthKoresp"].Columns["SyKth"], ds.Tables["XSlKthKoresp"].Columns["NrKol"] };
            return ds;
        }
        #endregion

        #region DajObiektDomyslnySySlowSyKth
        /// <summary>
        /// Pobiera domyślny adres podmiotu
        /// </summary>
        /// <param name="sySlow"> Symbol słownika </param>
        /// <param name="syKth"> Symbol podmiotu </param>
        /// <returns> Obiekt z domyślnym adresem lub null, jeżeli nie znaleziono </returns>
        public static XSlKthKoresp DajObiektDomyslny(string sySlow, string syKth)
        {
            // Null arguments throw on .Length. If several rows are flagged default, only the first
            // returned is used.
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKth, nrKol, syKraj, naSkrKth, naKth1, nakth2, naKth3, naKth4, naKth5, naKth6, kodPoczt, "+
                "idPocztaMiejsc, idMiejscowosc, ulica, nrDomu, nrLokalu, domyslny, grupa, oper, dataCzas from XSlKthKoresp "+
                "where SySlow=@0 AND SyKth=@1 AND domyslny=1", sySlow, DbType.AnsiString, sySlow.Length, syKth, DbType.AnsiString, syKth.Length);
            if (dt.Rows.Count > 0)
                return DataRow2XSlKthKoresp(dt.Rows[0]);
            else
                return null;
        }
        #endregion
                    
        #region DajGrupyDlaPrezentacji
        /// <summary>
        /// Uzyskanie grup
        /// </summary>
        /// <param name="ds"> DataSet</param>
        /// <param name="tabela"> tabela w DataSet</param>
        /// <returns></returns>
        public static DataSet DajGrupy(DataSet ds, string tabela)
        {
            // DISTINCT lists each group once, and a null group appears as one row. The result
            // table name is chosen by the caller.
            return baza.PolDajDS_DA("select distinct(grupa) from XSlKthKoresp order by grupa", tabela, ds);
        }
        #endregion

        #endregion       
    }
}
