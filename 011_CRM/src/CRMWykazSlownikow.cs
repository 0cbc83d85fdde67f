using System;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using System.Data.Common;

namespace CRM
{
    /// <summary>
    /// Dictionary register entry keyed by kodSlownika; the database and user context are static and
    /// must be set through SetBaza and SetUprawnienia before any instance method is called.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class CRMWykazSlownikow : IKlasaDziedzinowa
    {
        /// <summary>
        /// Kluczowe pole kodu słownika w bazie danych
        /// </summary>
        public string kodSlownika;
        /// <summary>
        /// Pole nazwy słownika w bazie danych
        /// </summary>
        public string nazwa;
        /// <summary>
        /// Znacznik automatycznego dopisywania nowych wartości
        /// </summary>
        public Nullable<bool> autoDopiszNowe;

        /// <summary>
        /// Login of the user who made the last change; the write methods always set it from
        /// upr.Login, never from this field.
        /// </summary>
        public string oper;

        /// <summary>
        /// Time of the last change; Dopisz and Modyfikuj take it from GetDate() on the server, so
        /// any value in this field is not written.
        /// </summary>
        public Nullable<DateTime> dataCzas;
        

        /// <summary>
        /// Statyczne pole z dostępem do bazy.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;

        /// <summary>
        /// Statyczne pole z przekazywanymi uprawnieniami.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Metoda służąca do ustalanie bazy danych.
        /// </summary>
        /// <param name="baza1">Obiekt bazy danych do którego odwołuje się obiekt </param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Metoda służąca do ustalania uprawnień
        /// </summary>
        /// <param name="upr1">Uprawnienia zalogowanego użytkownika</param>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


        /// <summary>
        /// Konstruktor argumentowy do działania batchowego, np: konsolowego
        /// </summary>
        /// <param name="kodSlownika">Kluczowe pole kodSlownika przypisywane do istniejącego z bazy numeru lub nowego</param>
        /// <param name="nazwa">Nazwa nowego lub istniejącego CRMWykazSlownikow</param>
        /// <param name="oper">Operator nowego lub istniejącego CRMWykazSlownikow</param>
        /// <param name="autoDopiszNowe">Znacznik automatycznego dopisywania nowych wartości</param>
        /// <param name="dataCzas">Data i czas ostatniej zmiany</param>
        public CRMWykazSlownikow(string kodSlownika
        , string nazwa
        , string oper
        , Nullable<bool> autoDopiszNowe
        , Nullable<DateTime> dataCzas)
        {
            this.kodSlownika = kodSlownika;
            this.nazwa = nazwa;
            this.autoDopiszNowe = autoDopiszNowe;
            this.oper = oper;
            this.dataCzas = dataCzas;

        }

        /// <summary>
        /// Prosty konstruktor bezargumentowy.
        /// </summary>
        public CRMWykazSlownikow()
        {
        }
   

        /// <summary>
        /// Metoda pobierająca docelowe dane z góry określonego widoczka CRMWykazSlownikow
        /// </summary>
        /// <param name="ds">Dataset do którego zostaną załadowane wszystkie wiersze widoczka z bazy danych</param>
        /// <returns></returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The table is named CRMWykazSlownikow, and the key setup below depends on that name.
            baza.PolDajDS_DA("select kodSlownika, nazwa, autoDopiszNowe, oper, dataCzas from CRMWykazSlownikow"        , "CRMWykazSlownikow", ds);

            //ustalam klucze dla pobranej tabeli
            ds.Tables["CRMWykazSlownikow"].PrimaryKey = new DataColumn[] { ds.Tables["CRMWykazSlownikow"].Columns["KodSlownika"] };

            return ds;            

        }

        /// <summary>
        /// Metoda zwracająca część definiowanego typu CRMWykazSlownikow na podstawie kluczowego pola
        /// </summary>
        /// <param name="kodSlownika">string identyfikujący poszukiwany obiekt w bazie danych </param>
        /// <returns>Pobrany obiekt CRMWykazSlownikow z bieżącej bazy</returns>
        public static CRMWykazSlownikow DajObiekt(string kodSlownika)
        {
            // A null code is sent as DBNull with size 1; the SQL comparison then matches no row,
            // so the result is null.
            DataTable dt = baza.PolDajDT_DA("select kodSlownika, nazwa, autoDopiszNowe, oper, dataCzas from CRMWykazSlownikow where KodSlownika=@0", kodSlownika ==null? System.DBNull.Value	:(object)kodSlownika
                                                                                                              , DbType.AnsiString, kodSlownika ==null? (int?)1 : kodSlownika.Length
            );

            CRMWykazSlownikow ret = null;
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2CRMWykazSlownikow(dt.Rows[0]);
            }
            // Returns null when no row matches.
            return ret;
        }

        

        /// <summary>
        /// Metoda sprawdzająca czy dany  obiekt z klasy CRMWykazSlownikow istnieje w bazie danych
        /// </summary>
        /// <param name="kodSlownika">string identyfikujący poszukiwany obiekt w bazie danych </param>
        /// <returns>Informacja o istnieniu lub braku istniejącego obiektu</returns>
        public static bool CzyIstnieje(string kodSlownika)
        {
            // String parameters are passed with their exact length as the size, e.g. "ABC" gives
            // AnsiString of size 3.
            return baza.PolDajInt("select count(*) from CRMWykazSlownikow where KodSlownika=@0", kodSlownika ==null? System.DBNull.Value	:(object)kodSlownika
                                                                                                  , DbType.AnsiString, kodSlownika == null? (int?)1 : kodSlownika.Length
            ) > 0;
        }

        /// <summary>
        /// Dopisywanie (nowe) obiektu na podstawie bieżących danych wewnętrznych do bazy 
        /// </summary>
        /// <returns>Zawsze true</returns>
        public bool Dopisz()
        {
            // Every insert is audit-stamped with the current login and the server time; the
            // operator is never taken from the object.
            baza.PolBezW("insert into CRMWykazSlownikow(KodSlownika, Nazwa, AutoDopiszNowe, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())"                   , this.kodSlownika ==null? System.DBNull.Value	:(object)this.kodSlownika                  , DbType.AnsiString                                                                    , this.kodSlownika ==null? (int?)1 : this.kodSlownika.Length     , this.nazwa ==null? System.DBNull.Value	:(object)this.nazwa                        , DbType.AnsiString                                                                    , this.nazwa ==null? (int?)1 : this.nazwa.Length     , this.autoDopiszNowe ==null? System.DBNull.Value	:(object)this.autoDopiszNowe              , DbType.Boolean                                                                    , 1          , upr.Login, DbType.AnsiString, upr.Login.Length             );

            return true;
        }

        /// <summary>
        /// Modyfikacja danych odpowiadającego obiektu na podstawie bieżących danych wewnętrznych do bazy 
        /// </summary>
        /// <returns>Zawsze true</returns>
        public bool Modyfikuj()
        {
            // The key is used both in the SET clause and in WHERE @4 with the same value, so this
            // update can never change the key.
            baza.PolBezW("update CRMWykazSlownikow set KodSlownika=@0, Nazwa=@1, AutoDopiszNowe=@2, Oper=@3, DataCzas=GetDate() where KodSlownika=@4"                   , this.kodSlownika ==null? System.DBNull.Value	:(object)this.kodSlownika                  , DbType.AnsiString                                                                    , this.kodSlownika ==null? (int?)1 : this.kodSlownika.Length     , this.nazwa ==null? System.DBNull.Value	:(object)this.nazwa                        , DbType.AnsiString                                                                    , this.nazwa ==null? (int?)1 : this.nazwa.Length     , this.autoDopiszNowe ==null? System.DBNull.Value	:(object)this.autoDopiszNowe              , DbType.Boolean                                                                    , 1          , upr.Login, DbType.AnsiString, upr.Login.Length                 , this.kodSlownika ==null? System.DBNull.Value	:(object)this.kodSlownika                  , DbType.AnsiString                                                                    , this.kodSlownika ==null? (int?)1 : this.kodSlownika.Length             );
            return true;
        }
      
        /// <summary>
        /// Metoda usuwająca odpowiadający obiekt z tabeli i bazy danych w oparciu o wewnętrzne klucze.
        /// </summary>
        /// <returns>Zawsze true</returns>
        public bool Usun()
        {
            // Takes part in a caller's transaction when one is already open; it commits or rolls
            // back only when OtworzTransakcje reports that this call opened it.
            baza.OtworzPolaczenie();
            bool czytransakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is stamped with the deleting user and time before it is removed, so that
                // change can be seen in any history kept at database level.
                Modyfikuj();
                

                baza.PolBezW("delete from CRMWykazSlownikow where KodSlownika=@0 "                             , this.kodSlownika ==null? System.DBNull.Value	:(object)this.kodSlownika                    , DbType.AnsiString                                          , this.kodSlownika ==null? (int?)1 : this.kodSlownika.Length               );
                
                if (czytransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czytransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // After the rollback the exception is rethrown to the caller.
                throw ex;
            }
            return true;
        }



        


        /// <summary>
        /// Metoda konwertująca zawartość wiersza bufora wynikowego bufora DataSet na obiekt biznesowy z naszej klasy
        /// </summary>
        /// <param name="dr"> Wiersz wyjśiowy, z którego odczytujemy dane </param>
        /// <returns></returns>
        public static CRMWykazSlownikow DataRow2CRMWykazSlownikow(DataRow dr)
        {
            try
            {
                CRMWykazSlownikow ret = new CRMWykazSlownikow();
                try
                {
                    // Each field is read on its own, so a missing column or a bad value leaves
                    // only that field at its default instead of losing the whole row.
                    ret.kodSlownika = dr.IsNull("KodSlownika") ? (string)null : dr["KodSlownika"].ToString();
                }
                catch
                {
                }
                try
                {
                    ret.nazwa = dr.IsNull("Nazwa") ? (string)null : dr["Nazwa"].ToString();
                }
                catch
                {
                }
                try
                {
                    // The stored value must convert to the text "True" or "False"; anything else
                    // leaves the field null.
                    ret.autoDopiszNowe = dr.IsNull("AutoDopiszNowe") ? ((bool?)null) : bool.Parse(dr["AutoDopiszNowe"].ToString());
                }
                catch
                {
                }
                try
                {
                    ret.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    ret.dataCzas = dr.IsNull("DataCzas") ? ((DateTime?)null) : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                return ret;
            }
            catch
            {
                return null;
            }
        }

  	

        /// <summary>
        /// Metoda służąca do odnalezienia położenia obiektu na liście w zadanym wbudowanym starterze 
        /// </summary>
        /// <param name="x">Obiekt do zlokalizowania</param>
        /// <param name="dt">Tabela, w której lokalizujemy obiekt</param>
        /// <returns></returns>
        public static int SzukajPozWDT(CRMWykazSlownikow x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares key text, so the search is case-sensitive; on a miss it returns -1.
                while (i < dt.Rows.Count && dt.Rows[i]["KodSlownika"].ToString() != x.kodSlownika)
                {
                    i++;
                }
                if (i != dt.Rows.Count)
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Metoda służąca do odnalezienia obiektu na liście w zadanym wbudowanym starterze na podstawie kolumny i wartości
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny lokalizacji</param>
        /// <param name="wartKolumny">Wartość w danej kolumnie</param>
        /// <param name="dt">Tabela, w której lokalizujemy obiekt</param>
        /// <returns></returns>
        public static CRMWykazSlownikow SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // The do-while reads row 0 before any bounds check, so an empty table throws and
                // the catch returns null.
                do
                {
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                    i++;
                }
                while (i < dt.Rows.Count);
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2CRMWykazSlownikow(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }


        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These IKlasaDziedzinowa members return fixed empty results: null, false and empty
        /// strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }

        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }

        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        public String I_DajKlucz()
        {
            return "";
        }
        #endregion
    }
}
