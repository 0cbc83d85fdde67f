using System;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;

namespace Infra.GarmeTor
{    
    [InfraExecutable("Infra", "Obsługa słownika miast")]
    [DbVersion(1, 11)]
    [InitDb]
    public class CntrlXSlMiast
    {        
        /// <summary>
        /// Replaced on every PokazSlownik call, so only the most recently opened window is held.
        /// </summary>
        private FrmXSlMiast frmMain;
        /// <summary>
        /// uprawnienia
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Zmienne wykorzystywane w funkcji sprawdzającej możliwość modyfikacji miejscowości
        /// </summary>
        private static Infra.Bazy.DostepBd baza;

        /// <summary>
        /// inicjacja bazy zgodna z definicja klasy Baza
        /// tej metody używa inicjator do przekazania informacji o bazie danych
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {                                 
            // przypisuje zmiennej lokalnej baza zmienna argumentu metody baza1
            baza = baza1;
        }

        public CntrlXSlMiast(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Builds a new controller on every call. No instance is shared between callers.
        /// </summary>
        public static CntrlXSlMiast DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            return new CntrlXSlMiast(upr);
        }
        
        /// <summary>
        /// wyświetlenie okna edycji słownika miast
        /// </summary>
        [Infra.Formy.InfraExecutable("Infra", "Saper - Słownik miast")]

        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            frmMain = new FrmXSlMiast(upr, this);
            // Modal blocks until the window closes. Non-modal returns at once with the window
            // still open.
            if (modal)
            {
                frmMain.ShowDialog(oknoRodzica);
            }
            else
            {
                frmMain.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// pobranie całego słownika miast w celu wyświetlenia
        /// </summary>
        /// <returns></returns>
        internal DSXSlMiast GetDataWoj(DSXSlMiast ds)
        {
            // Cleared before filling so a repeated refresh replaces rows instead of adding to
            // them.
            ds.XSlWoj.Clear();
            XSlWoj.DajWszystko(ds);
            return ds;
        }

        internal DSXSlMiast GetDataPanstwa(DSXSlMiast ds)
        {
            ds.XPanstwa.Clear();
            XPanstwa.DajWszystko(ds);
            return ds;
        }
                        
        internal DSXSlMiast GetData(DSXSlMiast ds)
        {   
            // Cities are cleared first and filled last. That way they are never present without
            // their province and country rows.
            ds.XSlMiast.Clear();
            ds.XSlWoj.Clear();
            ds.XPanstwa.Clear();

            XSlWoj.DajWszystko(ds);
            XPanstwa.DajWszystko(ds);
            XSlMiast.DajWszystkoGminaPowiatWojKraj(ds);
            return ds; 
        }

        /// <summary>
        /// pobranie danych do okna modyfikacji słownika miast.
        /// </summary>
        /// <returns></returns>
        internal DSXSlMiastModyfikacja GetDataModyfikacja(DSXSlMiastModyfikacja ds)
        {
            ds.XPanstwa.Clear();
            ds.XSlGmin.Clear();
            ds.XSlPow.Clear();
            ds.XSlWoj.Clear();
            ds.GminyGrid.Clear();

            XPanstwa.DajWszystko(ds);
            XSlWoj.DajWszystko(ds);
            XSlPow.GetAll(ds);
            XSlGmin.DajWszystkoWoj(ds);
            XSlGmin.DajWszystkoPowiatWojewodztwo(ds);

            return ds;
        }

        /// <summary>
        /// Pobranie danych łączenia miejscowości.
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ent"></param>
        /// <returns></returns>
        internal DSXSlMiastLaczenie GetDatalaczenie(DSXSlMiastLaczenie ds, XSlMiast ent)
        {
            // The `as` cast yields null if the returned DataSet is not a DSXSlMiastLaczenie.
            return XSlMiast.DajWszystkoLaczenie(ds, ent) as DSXSlMiastLaczenie;
        }

        /// <summary>
        /// funkcja modyfikacji obiektu
        /// </summary>
        /// <param name="ent"></param>
        internal void IntModyfikuj(XSlMiast ent)
        {
            ent.Update();
        }

        /// <summary>
        /// metoda dodania nowego miasta do bazy
        /// </summary>
        /// <param name="ent"></param>
        internal void IntDodaj(XSlMiast ent)
        {            
            // jeżeli numer jest rorzny od zera to normalny insert
            if (ent.nrMiasta == 0)
            {
                // A number of 0 marks an unnumbered city, which takes the next number just before
                // the insert. A non-zero number is inserted as given.
                ent.nrMiasta = ent.DajNumerKolejny();
            }
            ent.Dopisz();
        }

        /// <summary>
        /// metoda sprawdzająca czy istnieje takie miasto w bazie danych
        /// </summary>
        /// <param name="numer"></param>
        /// <returns></returns>
        internal bool CzyIstnieje(int numer)
        {
            return XSlMiast.CzyIstnieje(numer);
        }

        /// <summary>
        /// funkcja pobrania konkretnego miasta
        /// </summary>
        /// <param name="numer"></param>
        /// <returns></returns>
        internal XSlMiast DajObiekt(int numer)
        {
            return XSlMiast.GetByNumber(numer);
        }

        /// <summary>
        /// funkcja usunięcia miasta
        /// </summary>
        /// <param name="ent"></param>
        internal void Usun(XSlMiast ent)
        {
            ent.Usun();
        }

        /// <summary>
        /// metoda pokazująca okno dodawania nowego miasta i przekazujaca
        /// nowy obiekt do programu
        /// </summary>
        /// <returns></returns>
        public XSlMiast Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {            
            FrmXSlMiastDM f = new FrmXSlMiastDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// metoda wywołująca okno modyfikacji miejscowości
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        public XSlMiast Modyfikuj(XSlMiast ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXSlMiastDM f = new FrmXSlMiastDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// metoda wywołująca okno modyfikacji podziału administracyjnego miejsowości
        /// </summary>
        public XSlMiast UzupelnijPodzialAdministracyjny(XSlMiast ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXSlMiastDM f = new FrmXSlMiastDM(upr, this);
            return f.ModyfikujPodzial(ent, oknoRodzica);
        }

        /// <summary>
        /// wywołanie okna szukania miejscowości (zwraca znaleziony obiekt lub null)
        /// </summary>
        /// <returns></returns>
        public XSlMiast Szukaj()
        {
            FrmXSlMiast frm = new FrmXSlMiast(upr, this);
            return frm.Szukaj();
        }

        /// <summary>
        /// wywołanie okna szukania miejsowości o wskazanej nazwie (jeżeli znaleziona to zwraca ją, albo null)
        /// </summary>
        /// <param name="syKraj"></param>
        /// <param name="nazwa"></param>
        /// <returns></returns>
        public XSlMiast Szukaj(string syKraj, string nazwa, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXSlMiast frm = new FrmXSlMiast(upr, this);
            return frm.Szukaj(syKraj, nazwa, oknoRodzica);
        }

        /// <summary>
        /// wywołanie okna szukania miejsowości we wskazanym państwie (jeżeli znaleziona to zwraca ją, albo null)
        /// </summary>
        /// <param name="panstwo"></param>
        /// <returns></returns>
        public XSlMiast Szukaj(string panstwo, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXSlMiast frm = new FrmXSlMiast(upr, this);
            // An empty name means the search is limited by country only.
            return frm.Szukaj(panstwo, "", oknoRodzica);
        }

        /// <summary>
        /// wywołanie okna szukania miejsowości o wskazanym numerze (jeżeli znaleziona to zwraca ją, albo null)
        /// </summary>
        /// <param name="panstwo"></param>
        /// <param name="nrMiasta"></param>
        /// <returns></returns>
        public XSlMiast Szukaj(string panstwo, int nrMiasta, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXSlMiast frm = new FrmXSlMiast(upr, this);
            return frm.Szukaj(panstwo, nrMiasta, oknoRodzica);
        }

        /// <summary>
        /// Merges two cities. Every foreign key pointing at XSlMiast is repointed from the old
        /// number to the new one, then the old city is deleted, all in one transaction. The delete
        /// has to come last because remaining references would block it. Returns false after a
        /// rollback.
        /// </summary>
        internal bool PolaczMiejscowosci(XSlMiast stareMiasto, XSlMiast noweMiasto)
        {
            SplashDialog splash = new SplashDialog("Uaktualnianie bazy danych", "Proszę czekać, analizuję bazę danych");
            splash.Show();
            System.Collections.ArrayList zalezn;
            try
            {
                zalezn = new AnalizaBazySql(baza).DajFKDoTabeli("XSlMiast", true);
                baza.OtworzPolaczenie();
                baza.OtworzTransakcje();
            }
            catch
            {
                baza.ZamknijPolaczenie();
                splash.Close();
                throw;
            }
            try
            {
                // Step counter for the splash text. With 5 foreign keys it reads "Krok 1 z 5" up
                // to "Krok 5 z 5".
                int i = 1;
                foreach (KluczeObce ko in zalezn)
                {
                    splash.Napis = "Uaktualnianie bazy danych. Krok " + i.ToString() + " z " + zalezn.Count.ToString();
                    string insert = "update " + ko.tabela.ToString() +
                        " set " + ko.pole.ToString() + "=" + noweMiasto.nrMiasta.ToString() +
                        " where " + ko.pole.ToString() + "=" + stareMiasto.nrMiasta.ToString();
                    // A table with no rows for the old city is left unchanged. This is not an
                    // error.
                    baza.PolBezW(insert);
                    i++;
                }
                stareMiasto.Usun();

                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
                splash.Close();
                return true;
            }
            catch
            {
                // Any failure undoes all updates and the delete. The exception is not passed on;
                // the caller only gets false.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                splash.Close();
                return false;
            }
        }

        /// <summary>
        /// True only if no table referencing XSlMiast has a row with this city number. With no
        /// foreign keys at all it is true, and any error gives false.
        /// </summary>
        internal bool SprawdzMozliwoscModyfikacji(XSlMiast miasto)
        {
            SplashDialog splash = new SplashDialog("Analiza misjcowości", "Sprawdzam mozliwość modyfikacji miejscowości. Proszę czekać...");
            splash.Show();
                        
            System.Collections.ArrayList zalezn = null;
            bool wynik = true;            
            try
            {                                                
                baza.OtworzPolaczenie();
                zalezn = new AnalizaBazySql(baza).DajFKDoTabeli("XSlMiast", true);
                foreach (Infra.Narzedzia.KluczeObce ko in zalezn)
                {
                    string s = "select count (*) from  " + ko.tabela.ToString() +
                    " where " + ko.pole.ToString() + "=" + miasto.nrMiasta.ToString();
                    wynik = (baza.PolDajInt(s) == 0);
                    //jeżeli nie da się usunąć to wychodzę z pętli
                    if (!wynik)
                    {
                        // The first table with references decides the result, so the remaining
                        // tables are not queried.
                        break;
                    };
                }
            }
            catch
            {
                baza.ZamknijPolaczenie();                
                splash.Close();
                return false;
            }
            
            baza.ZamknijPolaczenie();
            splash.Close();   
            return wynik;
        }
        
        /// <summary>
        /// funkcja sprawdza czy miejscowość o podanej nazwie istnieje w bazie w wierszu się znajduje i dopisuje lub zwraca istniejący wiersz
        /// </summary>
        /// <param name="nazwaMiasta"></param>
        /// <param name="komentarzKodPocztowy"></param>
        /// <param name="kraj"></param>
        /// <param name="oper"></param>
        /// <param name="podobne">czy takie w wierszu już istniało</param>
        /// <param name="zalozone">czy takie miejsce zostało właśnie założone</param>
        /// <returns></returns>
        public XSlMiast DopiszMiastoAutomat(string nazwaMiasta, string komentarzKodPocztowy, string kraj, string oper, out bool podobne, out bool zalozone)
        {
            // An empty country becomes "PL". Null is not equal to "", so a null country stays
            // null.
            string sykraj = (kraj == "") ? "PL" : kraj;
            char znakMyslnik = '\0';
            zalozone = false;
            podobne = false;
            // Built with number 0 so IntDodaj assigns the next free number on insert.
            XSlMiast mStart = new XSlMiast(0, nazwaMiasta, 0, 
                XSlMiast.ComputeKeyName(nazwaMiasta), sykraj, komentarzKodPocztowy, "",
                    znakMyslnik, oper, DateTime.Now);

            int numer = XSlMiast.FindCityNumberInCountry(nazwaMiasta, sykraj);
            XSlMiast m;
            // For an exact name match in the country, the stored city is returned, and podobne and
            // zalozone stay false.
            if (numer > 0) // jeżeli znaleziono miasto dokładnie takie samo to zwraca natychmiast ten obiekt
            {
                m = XSlMiast.GetByNumber(numer);
            }
            else
            {
                m = mStart;
                try
                {
                    // 2009_09_23 - Obligatoryjne sprawdzenie, czy podobne miasto nie istnieje
                    if (XSlMiast.ExistsKeyInCountry(
                        XSlMiast.ComputeKeyName(nazwaMiasta), 
                        sykraj))
                        podobne = true;
                    // A city with the same computed key does not stop the insert. It only sets
                    // podobne so the caller can react. podobne can therefore be true even when
                    // null is returned after a failed insert.
                    this.IntDodaj(mStart);
                    zalozone = true;
                }
                catch 
                { 
                    // nie sprawdzam, czy udało dopisać - wystarczy, że zwracam null
                    return null;
                }
            }
            return m;
        }

        /// <summary>
        /// funkcja sprawdza czy miejscowość o podanej nazwie istnieje w bazie w wierszu się znajduje i dopisuje lub zwraca istniejący wiersz
        /// </summary>
        /// <param name="nazwaMiasta"></param>
        /// <param name="komentarzKodPocztowy"></param>
        /// <param name="kraj"></param>
        /// <param name="oper"></param>
        /// <param name="gmina">nr gminy do wskazania wśrod miast o takiej samej nazwie</param>
        /// <returns></returns>
        public XSlMiast DopiszMiastoAutomat(string nazwaMiasta, string komentarzKodPocztowy, string kraj, string oper, int gmina = 0)
        {
            string sykraj = (kraj == "") ? "PL" : kraj;
            char znakMyslnik = '\0';
            XSlMiast mStart = new XSlMiast(0, nazwaMiasta, gmina,
                XSlMiast.ComputeKeyName(nazwaMiasta), sykraj, komentarzKodPocztowy, "",
                    znakMyslnik, oper, DateTime.Now);

            // 2015_03_25 - Zmiana szukania, bo nie bylo widac wyboru miejscowosci o tej samej nazwie
            try
            {
                // The candidates here are looked up by name alone, with no country filter.
                var miasta = Infra.GarmeTor.XSlMiast.SzukajWieluNMiastaPLpoKluczu(nazwaMiasta);
                if (miasta != null && miasta.Count > 0)
                {
                    //tak wiele jest miast PL o tej samej nazwie
                    if (miasta.Count == 1)
                    {
                        //malo jest miast z taka sama nazwa, znaleziono jedno, ale pasuje co do kraju
                        if (String.IsNullOrEmpty(sykraj) ||
                            String.Equals(sykraj, miasta[0].CountryCode, StringComparison.CurrentCultureIgnoreCase)
                        )
                        {
                            mStart = miasta[0];
                            return mStart;
                        }
                    }
                    
                    // Used when there are several candidates, or a single one in another country.
                    // The first candidate whose lpGmina equals gmina wins.
                    if (gmina != 0)
                    {
                        foreach (var miasto in miasta)
                        {
                            if (miasto.lpGmina == gmina)
                            {
                                mStart = miasto;
                                return mStart;
                            }
                        }
                    }
                }

                //jeśli dostajemy gmine 0, to nie mamy danyach o podzialt administracyjnym teryrito, 
                //mamy tylko nazwe miejscowosci i kod. Ergo - trzeba wyszukać jakoś miasto, bo nie poszukacmy po gminie i pow. 
                //żeby uniknać tworzenia powtarzajacych sie miast - szukam samej nazwy w PL
                if (gmina <= 0)
                {
                    //nie ma doprecyzowania po gminie. Szukam tylko po nazwie bez gminy.
                    var numer = XSlMiast.FindCityNumberInCountry(nazwaMiasta, sykraj);
                    // No row is ever inserted on this path. Without a name match the caller gets
                    // the unsaved mStart with nrMiasta 0.
                    if (numer > 0)
                    {
                        mStart = XSlMiast.GetByNumber(numer);
                    }
                }
                else //3 ustalam miasto jako nowe w wierszu
                {
                    // Reached when gmina > 0 and no candidate has that gmina. A new city is
                    // inserted even if same-named cities exist elsewhere.
                    this.IntDodaj(mStart);
                }
            }
            catch
            {
                // nie sprawdzam, czy udało dopisać - wystarczy, że zwracam null
                return null;
            }
            return mStart;
        }
    }
}
