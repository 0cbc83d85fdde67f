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
    /// <summary>
    /// The key is the pair SyWaluty plus Nominal, so one currency holds each denomination at most
    /// once.
    /// </summary>
    [InitUpr]
    [InitDb]
    ///	<summary>
    ///	Klasa, która reprezentuje pojedynczy obiekt XWalutyNominaly w db
    ///	</summary>
    public class XWalutyNominaly : IKlasaDziedzinowa 
    {
        public string syWaluty;         ///	klucz główny ,    długość pola 8
        public decimal? nominal;        ///	klucz główny ,     
        public string oper;        ///	nie może być pusta ,    długość pola 16
        public DateTime? dataCzas;        ///	nie może być pusta ,     

        ///	<summary>
        ///	Metoda ustala wartość pola statycznego Baza obiektu 
        ///	</summary>
        private static Bazy.DostepBd baza;
        private static Bezpieczenstwo.Uprawnienia upr;
        public static void SetBaza(Bazy.DostepBd baza1)
        {
            XWalutyNominaly.baza = baza1;
        }
        public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
        {
            XWalutyNominaly.upr = upr1;
        }

        ///	<summary>
        ///	Konstruktor z parametrami obiektu
        ///	</summary>
        ///	<param name="syWaluty">Tutaj wpisujemy co ma być wpisane do pola SyWaluty ,    długość pola 8</param>
        ///	<param name="nominal">Tutaj wpisujemy co ma być wpisane do pola Nominal </param>
        ///	<param name="oper">Tutaj wpisujemy co ma być wpisane do pola Oper ,    długość pola 16</param>
        ///	<param name="dataCzas">Tutaj wpisujemy co ma być wpisane do pola DataCzas </param>
        public XWalutyNominaly(string syWaluty, decimal? nominal, string oper, DateTime? dataCzas)
        {
            this.syWaluty = syWaluty;
            this.nominal = nominal;
            this.oper = oper;
            this.dataCzas = dataCzas;
            
        }

        ///	<summary>
        ///	Konstruktor domyslny obiektu 
        ///	</summary>
        public XWalutyNominaly()
        {
        }

        ///	<summary>
        ///	Funkcja dająca wszystkie obiekty klasy XWalutyNominaly w obiekcie DataSet
        ///	</summary>
        ///	<param name="ds">obiekt typu DataSet, do którego wstawimy dane</param>
        ///	<returns>obiekt DataSet z dodaną tabelą XWalutyNominaly</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
                baza.PolDajDS_DA("select syWaluty, nominal, oper, dataCzas from XWalutyNominaly", "XWalutyNominaly", ds);
                ds.Tables["XWalutyNominaly"].PrimaryKey = new DataColumn[] { ds.Tables["XWalutyNominaly"].Columns["SyWaluty"],
                ds.Tables["XWalutyNominaly"].Columns["Nominal"]};
                
                return ds;
        }

        ///	<summary>
        ///	Funkcja pobiera obiekt z bazy
        ///	</summary>
        ///	<param name="syWaluty">  długość pola 8</param>
        ///	<param name="nominal">   </param>
        ///	<returns>obiekt XWalutyNominaly jesli
        /// istnieje w bazie
        /// lub null jesli
        /// nie ma takiego obiektu</returns>
        public static XWalutyNominaly DajObiekt(string syWaluty, Decimal? nominal) 
        {
            
                DataTable dt = baza.PolDajDT_DA("select syWaluty, nominal, oper, dataCzas from XWalutyNominaly" +
                            " where SyWaluty=@0 AND Nominal=@1", (object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
                            new DbParameterPacket(nominal == null ? DBNull.Value : (object)nominal, 10, 2), DbType.Decimal,5);
                return dt.Rows.Count > 0? XWalutyNominaly.DataRow2XWalutyNominaly(dt.Rows[0]) : null;
            
        }

        ///	<summary>
        ///	Funkcja sprawdza czy istnieje obiekt XWalutyNominaly w bazie
        ///	</summary>
        ///	<param name="syWaluty">  długość pola 8</param>
        ///	<param name="nominal">   </param>
        ///	<returns>True jesli
        /// istnieje taki obiekt XWalutyNominaly
        /// lub false jesli
        /// nie istnieje taki obiekt XWalutyNominaly</returns>
        public static bool CzyIstnieje(string syWaluty, Decimal? nominal) 
        {
           
                return (baza.PolDajInt("select count(*) from XWalutyNominaly" +
                            " where SyWaluty=@0 AND Nominal=@1", (object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
                            new DbParameterPacket(nominal == null ? DBNull.Value : (object)nominal, 10, 2), DbType.Decimal, 5) > 0);
            
        }

        ///	<summary>
        ///	Metoda dopisuje obiekt XWalutyNominaly do bazy danych
        ///	</summary>
        ///	<returns>
        ///	<para>true, gdy obiekt został dopisany do bazy</para>
        ///	</returns>
        public bool Dopisz()
        {
            
                // Oper always comes from the logged-in user and DataCzas from the server clock,
                // not from this object's oper and dataCzas fields, which are ignored on insert.
                baza.PolBezW("insert into XWalutyNominaly(SyWaluty, Nominal, Oper, DataCzas)" +
                " values (@0, @1, @2, GetDate())", (object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
            new DbParameterPacket(nominal == null ? DBNull.Value : (object)nominal, 10, 2), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length);
                return true;
           
        }

        ///	<summary>
        ///	Metoda modyfikuje obiekt XWalutyNominaly w bazie danych
        ///	</summary>
        ///	<returns>
        ///	<para>true, gdy obiekt został zmodyfikowany w bazie</para>
        ///	</returns>
        public bool Modyfikuj()
        {
           
                // Key values are both set and matched from the current fields, so this only
                // restamps Oper and DataCzas and cannot move a row to a different currency or
                // denomination.
                baza.PolBezW("update XWalutyNominaly set" +
                " SyWaluty=@0, Nominal=@1, Oper=@2, DataCzas=GetDate()" +
                " where SyWaluty=@3 and Nominal=@4", (object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
            new DbParameterPacket(nominal == null ? DBNull.Value : (object)nominal, 10, 2), DbType.Decimal, 5,
                upr.Login, DbType.AnsiString, upr.Login.Length, (object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
            new DbParameterPacket(nominal == null ? DBNull.Value : (object)nominal, 10, 2), DbType.Decimal, 5);
                return true;
            
        }

        ///	<summary>
        ///	Metoda usuwa obiekt z bazy danych
        ///	</summary>
        ///	<remarks>
        ///	<para>Przed usunięciem zapisuje operatora i datę modyfikacji</para>
        ///	</remarks>
        ///	<returns>True, gdy obiekt usunięto pomyślnie</returns>
        public bool Usun()
        {
            // The oper and dataCzas assignments below do not reach the database; Modyfikuj stamps
            // the login and GetDate itself.
            baza.OtworzPolaczenie(); bool t = baza.OtworzTransakcje();
            this.oper=upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The row is restamped with the deleting user before removal so a delete trigger
                // or audit copy can see who deleted it; both statements share the transaction, so
                // a failed delete also rolls back the stamp when this method owns the transaction.
                this.Modyfikuj();
                baza.PolBezW("delete from XWalutyNominaly " +
                             "where SyWaluty=@0 and Nominal=@1 ", (object)this.syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
                            new DbParameterPacket(this.nominal == null ? DBNull.Value : (object)this.nominal, 10, 2), DbType.Decimal, 5);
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
                throw e;
            }
            return true;

        }

        ///	<summary>
        ///	Funkcja tworzy obiekt XWalutyNominaly na podstawie wiersza danych
        ///	</summary>
        ///	<param name="dr">Wiersz danych</param>
        ///	<returns>obiekt XWalutyNominaly jesli
        /// wszystko pójdzie dobrze
        /// lub null jesli
        /// coś się nie powiedzie</returns>
        public static XWalutyNominaly DataRow2XWalutyNominaly(DataRow dr)
        {
            try
            {
                XWalutyNominaly x = new XWalutyNominaly();
                
                try{x.syWaluty=dr.IsNull("SyWaluty")? null : dr["SyWaluty"].ToString();}catch{}
                // decimal.Parse of ToString uses the current culture on both sides, so the decimal
                // separator stays consistent within one process.
                try{x.nominal=dr.IsNull("Nominal")? (decimal?)null : decimal.Parse(dr["Nominal"].ToString());}catch{}
                try{x.oper=dr.IsNull("Oper")? null : dr["Oper"].ToString();}catch{}
                try{x.dataCzas=dr.IsNull("DataCzas")? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());}catch{}
                return x;
            }
            catch
            {
                return null;
            }
        }

        ///	<summary>
        ///	Funkcja wyszukuje wiersz w podanej tabeli odpowiadający podanemu obiektowi XWalutyNominaly
        ///	</summary>
        ///	<param name="x">obiekt XWalutyNominaly do odnalezenia</param>
        ///	<param name="dt">Tabela, w której szukamy</param>
        ///	<returns>liczba całkowita będąca numerem wiersza odpowiadającego obiektowi XWalutyNominaly lub -1, jeśli wiersza nie ma w tabeli</returns>
        public static int SzukajPozWDT(XWalutyNominaly x, DataTable dt)
        {
            if (x != null)
            {
                int k = 0;
                // Nominal is compared as a number, so 5 and 5.00 match regardless of scale.
                while (k < dt.Rows.Count && (dt.Rows[k]["SyWaluty"].ToString() != x.syWaluty.ToString() || (dt.Rows[k].IsNull("Nominal") ? (decimal?)null : Convert.ToDecimal(dt.Rows[k]["Nominal"])) != x.nominal))
                    k++;
                return k != dt.Rows.Count ? k : -1;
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
        ///	<returns>obiekt XWalutyNominaly odpowiadający pierwszemu wierszowi odpowiadającemu kryterium lub null, jeśli nie ma wiersza spełniającego kryterium</returns>
        public static XWalutyNominaly SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int k = 0;
                while (k < dt.Rows.Count && dt.Rows[k][nazwaKolumny].ToString() != wartKolumny)k++;
                return k == dt.Rows.Count ? null : DataRow2XWalutyNominaly(dt.Rows[k]);
            }
            catch
            {
                return null;
            }
        }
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
        #region wariant dla edytora podręczników waluty
        /// <summary>
        /// Returns only the denominations of one currency, largest first; syWaluty must not be null
        /// because its Length sets the parameter size.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string syWaluty)
        {
            baza.PolDajDS_DA("select syWaluty, nominal, oper, dataCzas from XWalutyNominaly where syWaluty = @0 ORDER BY Nominal DESC",
                "XWalutyNominaly",ds,syWaluty,DbType.String,syWaluty.Length);
            // The key is set so that grid additions with a duplicate (SyWaluty, Nominal) are
            // rejected by the DataTable before saving.
            ds.Tables["XWalutyNominaly"].PrimaryKey = new DataColumn[] { ds.Tables["XWalutyNominaly"].Columns["SyWaluty"],
                ds.Tables["XWalutyNominaly"].Columns["Nominal"]};

            return ds;
        }

        /// <summary>
        /// The primary key is not set here, so a table loaded under another name accepts duplicate
        /// denominations.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string syWaluty, string nazwaTabeli)
        {
            baza.PolDajDS_DA("select syWaluty, nominal, oper, dataCzas from XWalutyNominaly where syWaluty = @0 ORDER BY Nominal DESC",
                nazwaTabeli, ds, syWaluty, DbType.String, syWaluty.Length);
            return ds;
        }
        #endregion
    }
}
