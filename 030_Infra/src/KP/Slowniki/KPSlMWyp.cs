using System;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Obiekt dziedzinowy modułu KP
    /// </summary>
    [InitDb]
    [InitUpr]
    public class KPSlMWyp : IKlasaDziedzinowa, IDajWszystko, INazwaSkr, INazwaPelna
    {
        /// <summary>
        /// obiekt służący do komunikacji z bazą danych
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// uprawnienia operatora
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// metoda ustawiająca adres obiektu służącego do komunikacji z bazą danych
        /// </summary>
        /// <param name="baza1">adres obiektu służącego do komunikacji z bazą danych</param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// zmienna odzwierciedlającajce numer miejsca wypłaty wyrażony identyfikatorem
        /// </summary>
        public string nrMWyp = "";

        /// <summary>
        /// zmienna odzwierciedlającajce skrócony opis miejsca wypłaty
        /// </summary>
        public string nazwaSkr = "";

        /// <summary>
        /// zmienna odzwierciedlającajce adrew miejsca wypłaty
        /// </summary>
        public string lokalizacja = "";

        /// <summary>
        /// zmienna odzwierciedlającajce datę obowiązywania wpisu od
        /// </summary>
        public DateTime odDnia = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// zmienna odzwierciedlającajce datę obowiązywania wpisu do
        /// </summary>
        public DateTime doDnia = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// zmienna odzwierciedlającajce loginu operatora dokonującego zapisu
        /// </summary>
        public string oper = "";

        /// <summary>
        /// zmienna odzwierciedlającajce datę i czas ostatniego zapisu
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// metoda generująca obiekt o zadanych parametrach
        /// </summary>
        /// <param name="nrMWyp">numer miejsca wypłaty wyrażony identyfikatorem</param>
        /// <param name="nazwaSkr">skrócony opis miejsca wypłaty</param>
        /// <param name="lokalizacja">adrew miejsca wypłaty</param>
        /// <param name="odDnia">datę obowiązywania wpisu od</param>
        /// <param name="doDnia">datę obowiązywania wpisu do</param>
        /// <param name="oper">loginu operatora dokonującego zapisu</param>
        /// <param name="dataCzas">datę i czas ostatniego zapisu</param>
        public KPSlMWyp(string nrMWyp, string nazwaSkr, string lokalizacja, DateTime odDnia, DateTime doDnia, string oper, DateTime dataCzas)
        {
            this.nrMWyp = nrMWyp;
            this.nazwaSkr = nazwaSkr;
            this.lokalizacja = lokalizacja;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// konstruktor bezparametrowy
        /// </summary>
        public KPSlMWyp() {}

        /// <summary>
        /// metoda zwraca kompletny zestaw danych z bazy
        /// </summary>
        /// <param name="ds">dataset do którego ma zostać wpisany zestaw danych</param>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // Fills the given dataset in place under the table name KPSlMWyp and returns the same
            // instance.
            baza.PolDajDS_DA(@"select nrMWyp, nazwaSkr, lokalizacja, odDnia, doDnia, oper, dataCzas 
                               from KPSlMWyp", "KPSlMWyp", ds);
            // The primary key on NrMWyp lets the table be searched by key; duplicate numbers in
            // the database would make setting it throw.
            ds.Tables["KPSlMWyp"].PrimaryKey = new System.Data.DataColumn[1] { ds.Tables["KPSlMWyp"].Columns["NrMWyp"] };
            return ds;
        }

        /// <summary>
        /// metoda zwraca obiekt o określonym kluczu
        /// </summary>
        /// <param name="nrMWyp">klucz obiektu dla którego chcemy pobrać dane z bazy</param>
        /// <returns>zwraca w formie obiektu dane o zadanym kluczu</returns>
        public static KPSlMWyp DajObiekt(string nrMWyp)
        {
            System.Data.DataTable dt = baza.PolDajDT_DA(@"select nrMWyp, nazwaSkr, lokalizacja, odDnia, doDnia, oper, dataCzas 
                                                          from KPSlMWyp where NrMWyp=@0", nrMWyp,
                                                          System.Data.DbType.AnsiString, nrMWyp.Length);
            KPSlMWyp ret = null;
            if (dt.Rows.Count > 0)
            {
                ret = KPSlMWyp.DataRow2KPSlMWyp(dt.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// metoda określająca czy dany klucz znajduje się w aktualnych danych w bazie
        /// </summary>
        /// <param name="nrMWyp">klucz, który ma zostać sprawdzony</param>
        /// <returns>jeżeli klucz znajduje się w bazie zwraca true</returns>
        public static bool CzyIstnieje(string nrMWyp)
        {
            // Counts rows in the database, so records added in the dataset but not yet saved are
            // not seen.
            return (baza.PolDajInt("select count(*) from KPSlMWyp where NrMWyp=@0", nrMWyp, System.Data.DbType.AnsiString, nrMWyp.Length) > 0);
        }

        /// <summary>
        /// metoda powodująca usuniecie danych z tabeli w bazie
        /// </summary>
        /// <returns>zawsze zwraca true</returns>
        public bool Usun()
        {
            baza.PolBezW(@"delete from KPSlMWyp 
                              where NrMWyp=@0 ",
                              this.nrMWyp, 
                              System.Data.DbType.AnsiString, this.nrMWyp.Length);
            // Returns true even when no row matched the key.
            return true;
        }

        /// <summary>
        /// linear search w data row collection
        /// </summary>
        /// <param name="x">klucz ma być szukany</param>
        /// <param name="dt">DataTable w którym ma być wyszukny klucz</param>
        /// <returns>numer wiersza z szukanym kluczem jeżeli go nie znajdzie zwraca -1</returns>
        public static int SzukajPozWDT(KPSlMWyp x, System.Data.DataTable dt)
        {
            if (x == null)
                return -1;
            int i = 0;
            // Compares keys as text, so keys that differ only in leading zeros or spaces are
            // treated as different.
            while (i < dt.Rows.Count && dt.Rows[i]["NrMWyp"].ToString() != x.nrMWyp.ToString())
                i++;
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }

        /// <summary>
        /// wyszukanie danych z datatable
        /// </summary>
        /// <param name="nazwaKolumny">nazwa kolumny po której ma zostać wykonane wyszukiwanie</param>
        /// <param name="wartKolumny">wartość szukana</param>
        /// <param name="dt">data table w którym ma zostać dokonane wyszukiwanie</param>
        /// <returns>obiekt odszukany</returns>
        public static KPSlMWyp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i = 0;
                // An unknown column name throws inside the try and returns null, the same result
                // as no match.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return KPSlMWyp.DataRow2KPSlMWyp(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Ustawienie uprawnień
        /// </summary>
        /// <param name="upr1">Uprawnienia obecnego operatora (lub null)</param>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Metoda określająca wartość maksymalnego klucza w bazie danych
        /// </summary>
        /// <returns>zwraca numer maksymalny z bazy lub 0</returns>
        public static int NrMWypMax()
        {
            int ret = 0;
            // ISNULL makes an empty table give 0. Convert.ToInt32 throws if any stored key is not
            // numeric.
            string siret = baza.PolDajStr("select ISNULL(MAX(NrMWyp),0) from KPSlMWyp");
            if (siret != null && siret.Length > 0)
                ret = Convert.ToInt32(siret);
            return ret;
        }

        /// <summary>
        /// metoda odpowiedzialna za wysłanie rekordu do bazy danych i dopisanie go
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW(@"insert into KPSlMWyp(NrMWyp, NazwaSkr, Lokalizacja, OdDnia, DoDnia, Oper, DataCzas) 
                           values (@0, @1, @2, @3, @4, @5, @6)",
                           this.nrMWyp, System.Data.DbType.AnsiString, this.nrMWyp.Length,
                           this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length,
                           this.lokalizacja, System.Data.DbType.AnsiString, this.lokalizacja.Length,
                           this.odDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? System.DBNull.Value : (object)this.odDnia,
                           System.Data.DbType.DateTime, this.odDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? 1 : 4,
                           this.doDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? System.DBNull.Value : (object)this.doDnia,
                           System.Data.DbType.DateTime, this.doDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? 1 : 4,
                           this.oper, System.Data.DbType.AnsiString, this.oper.Length,
                           this.dataCzas, System.Data.DbType.DateTime, 4);
            return true;
        }

        /// <summary>
        /// metoda odpowiedzialna za wysłanie modyfikacji do bazy danych
        /// </summary>
        public bool Modyfikuj()
        {
            // Records whether this method opened the connection, so that it commits or closes only
            // what it started itself.
            bool TylkoTuWszczelam = false;
            try
            {
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    TylkoTuWszczelam = true;
                }
                // The key is both set and used to match, so this update can never change an
                // entry's number.
                baza.PolBezW(@"update KPSlMWyp set NrMWyp=@0, NazwaSkr=@1, Lokalizacja=@2, 
                               OdDnia=@3, DoDnia=@4, Oper=@5, DataCzas=@6 
                               where NrMWyp=@7",
                               this.nrMWyp, System.Data.DbType.AnsiString, this.nrMWyp.Length,
                               this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length,
                               this.lokalizacja, System.Data.DbType.AnsiString, this.lokalizacja.Length,
                               this.odDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? System.DBNull.Value : (object)this.odDnia,
                               System.Data.DbType.DateTime, this.odDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? 1 : 4,
                               this.doDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? System.DBNull.Value : (object)this.doDnia,
                               System.Data.DbType.DateTime, this.doDnia <= GarmeTor.XKP.XKPConst.DataMinimalna ? 1 : 4,
                               this.oper, System.Data.DbType.AnsiString, this.oper.Length,
                               this.dataCzas, System.Data.DbType.DateTime, 4,
                               this.nrMWyp, System.Data.DbType.AnsiString, this.nrMWyp.Length);

                // The accounting analytic name is refreshed only when the global accounting
                // parameter for the company's current period is true; this runs inside the same
                // transaction as the update.
                Standardy.IParametr par = new GarmeTor.Refleksja.CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob",
                                                                                               "05AktTPK", GarmeTor.CntrlXOkresy.okresFirmy.okresO);
                if (par != null && par.DajWartosc() == bool.TrueString)
                    GarmeTor.XTPKOpis.AktualizujNazweAnalityki(GarmeTor.CntrlXOkresy.okresFirmy.okresO, "XMW", this.nrMWyp, this.DajNazweSkr(), this.DajNazwePelna());

                if (TylkoTuWszczelam)
                {
                    // The commit uses the static baza that was used to open the connection.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (TylkoTuWszczelam)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing with "throw ex" resets the stack trace; callers only see that the
                // save failed.
                throw ex;
            }
        }

        /// <summary>
        /// metoda tworzaca obiekt na podstawie datarow zbioru zwracanego przez bazę danych
        /// </summary>
        /// <param name="dr">data row, które zawiera informacje na temat obiektu</param>
        /// <returns>obiekt tej klasy</returns>
        public static KPSlMWyp DataRow2KPSlMWyp(System.Data.DataRow dr)
        {
            // Each column is read in its own try so a missing or bad column leaves that field at
            // its default instead of failing the whole row.
            try
            {
                KPSlMWyp ret = new KPSlMWyp();

                try
                {
                    ret.nrMWyp = (dr["NrMWyp"]).ToString();
                }
                catch { }
                try
                {
                    ret.nazwaSkr = (dr["NazwaSkr"]).ToString();
                }
                catch { }
                try
                {
                    ret.lokalizacja = (dr["Lokalizacja"]).ToString();
                }
                catch { }
                try
                {
                    if (dr["OdDnia"] == System.DBNull.Value)
                        ret.odDnia = GarmeTor.XKP.XKPConst.DataZerowa;
                    else
                        ret.odDnia = DateTime.Parse((dr["OdDnia"]).ToString());
                }
                catch { }
                try
                {
                    if (dr["DoDnia"] == System.DBNull.Value)
                        ret.doDnia = GarmeTor.XKP.XKPConst.DataZerowa;
                    else
                        ret.doDnia = DateTime.Parse((dr["DoDnia"]).ToString());
                }
                catch { }
                try
                {
                    ret.oper = (dr["Oper"]).ToString();
                }
                catch { }
                try
                {
                    // DataCzas has no NULL check; a NULL value fails to parse and the 1753 default
                    // is kept.
                    ret.dataCzas = DateTime.Parse((dr["DataCzas"]).ToString());
                }
                catch { }
                return ret;
            }
            catch 
            { return null; }
        }

        #region interfejs IKlasaDziedzinowa

        /// <summary>
        /// pobiera obiekt o zadanym kluczu
        /// </summary>
        /// <param name="klucz">klucz</param>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return KPSlMWyp.DajObiekt(klucz);
        }

        /// <summary>
        /// sprawdza, czy klucz istnieje w bazie
        /// </summary>
        /// <param name="klucz">klucz</param>        
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return KPSlMWyp.CzyIstnieje(klucz);
        }

        /// <summary>
        /// zwraca skrócony opis obiektu o zadanym kluczu
        /// </summary>
        /// <param name="klucz">klucz</param>                
        public string I_PobierzOpis(string klucz)
        {
            KPSlMWyp odczytane = KPSlMWyp.DajObiekt(klucz);
            string ret = "";
            if (odczytane != null)
                ret = odczytane.nazwaSkr;
            return ret;
        }

        /// <summary>
        /// zwraca klucz obiektu
        /// </summary>                       
        public string I_DajKlucz()
        {
            return nrMWyp;
        }

        #endregion

        #region IDajWszystko Members

        /// <summary>
        /// zwraca kompletny zestaw danych z bazy
        /// </summary>
        /// <param name="ds">ds</param>
        /// <param name="sySlow">sySlow</param>        
        public System.Data.DataSet DajWszystkoOkresO(System.Data.DataSet ds, string sySlow)
        {
            // The sySlow argument is ignored; every call returns all entries with no period
            // filter.
            return DajWszystko(ds);
        }

        #endregion

        #region INazwaSkr Members

        /// <summary>
        /// zwraca nazwę skróconą
        /// </summary>        
        public string DajNazweSkr()
        {
            return nazwaSkr;
        }

        #endregion

        #region INazwaPelna Members

        /// <summary>
        /// zwraca nazwę pełną
        /// </summary>        
        public string DajNazwePelna()
        {
            return nazwaSkr;
        }

        #endregion
    }
}
