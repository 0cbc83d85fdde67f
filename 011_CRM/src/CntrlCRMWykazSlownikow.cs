using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Kontroler główny repozytorium CRMWykazSlownikow.
    /// Zawiera w sobie parę powiązanych formu
    /// zajmujących się tą klasą danych i kilka innych funkcji pomocniczych.
    /// Jego jedynym zadaniem jest udostępnianie funkcji pokazania niezbędnych formularzy i
    /// przekazanie im informacji o użytkowniku korzystającym z nich.
    /// </summary>
    public partial class CntrlCRMWykazSlownikow
    {
        /// <summary>
        /// Form główny powiązany z klasą CRMWykazSlownikow.
        /// </summary>
        private FrmCRMWykazSlownikow frmMain;

        /// <summary>
        /// Uchwyt do obiektu kontekstu bezpieczeństwa dla aktualnego wątku programu.
        /// </summary>
        public Uprawnienia upr;

        /// <summary>
        /// Konstruktor kontrolera klasy CRMWykazSlownikow
        /// </summary>
        /// <param name="pUpr">Uchwyt do obiektu kontekstu bezpieczeństwa dla aktualnego wątku programu</param>
        public CntrlCRMWykazSlownikow(Uprawnienia pUpr)
        {
            // All dialogs opened by this controller receive this permission context.
            upr = pUpr;
        }

        /// <summary>
        /// Metoda statyczna tworząca nową instancję kontrolera.
        /// </summary>
        /// <param name="pUpr">Kontext bezpieczeństwa dla wątku</param>
        /// <returns>Nowa instancja kontrolera</returns>
        public static CntrlCRMWykazSlownikow DajUchwyt(Uprawnienia pUpr)
        {
            // Each call returns a new controller, so instances hold no shared state apart from the
            // user context.
            return new CntrlCRMWykazSlownikow(pUpr);
        }

        /// <summary>
        /// Metoda sterująca wyświetlaniem głównego formu. Pokazuje na nim wszystkie obiekty z bazy wiersze widoczka WgCRMWykazSlownikow
        /// </summary>
        [InfraExecutable("Infra", "CRM: Wykaz słowników")]
        [InfraPerm("CRM", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // The view permission is checked here as well as declared in the InfraPerm attribute,
            // so a denied user only sees the message and no form is built.
            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCRMWykazSlownikow(upr, this);
                frmMain.ShowDialog(null);
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Metoda dostarczająca danych dla widoczka WgCRMWykazSlownikow
        /// </summary>
        /// <param name="ds">Bufor danych typu DSCRMWykazSlownikow</param>
        /// <returns>Wypełniony bufor przekazanymi danymi</returns>
        public DSCRMWykazSlownikow GetData(DSCRMWykazSlownikow ds)
        {
            // Old rows are cleared first so a refresh does not merge stale rows with the newly
            // loaded ones.
            ds.CRMWykazSlownikow.Clear();
            CRMWykazSlownikow.DajWszystko(ds);
            return ds;
        }
        /// <summary>
        /// Metoda eksportowana zawiera surowe odwołanie do metody modyfikuj.
        /// </summary>
        /// <param name="ent">Obiekt CRMWykazSlownikow do zmodyfikowania w bazie danych</param>
        internal void IntModyfikuj(CRMWykazSlownikow ent)
        {
            ent.Modyfikuj();
        }
        /// <summary>
        /// Metoda eksportowana zawiera surowe odwołanie do metody dopisz.
        /// </summary>
        /// <param name="ent">Obiekt CRMWykazSlownikow do dopisania do bazy</param>
        internal void IntDodaj(CRMWykazSlownikow ent)
        {
            ent.Dopisz();
        }
        /// <summary>
        /// Metoda eksportowana zawiera surowe odwołanie do statycznej metody CzyIstnieje.
        /// </summary>
        /// <param name="pKod">Klucz poszukiwanego obiektu</param>
        /// <returns>Wartość informująca czy dany obiekt jest w bazie</returns>
        internal bool CzyIstnieje(string pKod)
        {
            // Used by the dialogs to detect a duplicate code before inserting.
            return CRMWykazSlownikow.CzyIstnieje(pKod);
        }
        /// <summary>
        /// Metoda eksportowana zawiera surowe odwołanie do statycznej metody DajObiekt.
        /// </summary>
        /// <param name="pKod">Klucz poszukiwanego obiektu CRMWykazSlownikow</param>
        /// <returns>Poszukiwany, pobrany z bazy obiekt CRMWykazSlownikow</returns>
        internal CRMWykazSlownikow DajObiekt(string pKod)
        {
            return CRMWykazSlownikow.DajObiekt(pKod);
        }
        /// <summary>
        /// Metoda eksportowana zawiera surowe odwołanie do metody Usun.
        /// </summary>
        /// <param name="ent">Obiekt CRMWykazSlownikow do usunięcia z bazy danych</param>
        internal void Usun(CRMWykazSlownikow ent)
        {
            // Usun first stamps the row with the current user and time, then deletes it; see
            // CRMWykazSlownikow.Usun.
            ent.Usun();
        }

        /// <summary>
        /// Metoda sterująca uruchomieniem form dodania nowego obiektu.
        /// </summary>
        /// <param name="oknoRodzica">Okno wywołujące, na wzgl. którego zostanie zbudowane bieżące okno.</param>
        /// <returns>Obiekt typu CRMWykazSlownikow, opisujący obiekt dodany przez użytkownika w oknie.</returns>
        public CRMWykazSlownikow Dodaj(IWin32Window oknoRodzica)
        {
            // A new dialog is created for each call, so no state is carried over from an earlier
            // add.
            FrmCRMWykazSlownikowDM f = new FrmCRMWykazSlownikowDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Metoda sterująca uruchomieniem form modyfikacji istniejących danych.
        /// </summary>
        /// <param name="ent">Obiekt CRMWykazSlownikow do modyfikacji.</param>
        /// <param name="oknoRodzica">Okno wywołujące, na wzgl. którego zostanie zbudowane bieżące okno.</param>
        /// <returns>Obiekt CRMWykazSlownikow wskazujący na dokonane w oknie modyfikacje.</returns>
        public CRMWykazSlownikow Modyfikuj(CRMWykazSlownikow ent, IWin32Window oknoRodzica)
        {
            FrmCRMWykazSlownikowDM f = new FrmCRMWykazSlownikowDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Metoda sterująca uruchomieniem okna wyboru obiektu.
        /// </summary>
        /// <param name="ent">Parametr nieużywany</param>
        /// <param name="oknoRodzica">Okno wywołujące, na wzgl. którego zostanie zbudowane bieżące okno.</param>
        /// <returns>Obiekt określający wybrany (zaznaczony) rekord przez użytkownika</returns>
        public CRMWykazSlownikow Szukaj(CRMWykazSlownikow ent, IWin32Window oknoRodzica)
        {
            // The ent argument is ignored; the search form always starts from the full list.
            FrmCRMWykazSlownikow f = new FrmCRMWykazSlownikow(upr, this);
            return f.Szukaj(oknoRodzica);
        }
    }
}
