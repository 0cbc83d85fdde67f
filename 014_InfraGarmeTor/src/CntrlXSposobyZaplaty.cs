using Infra.Bazy;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    #region Control

    /// <summary>
    /// Klasa <c>CntrlXSposobyZaplaty</c> definiuje kontroler słownika sposobów zapłaty.
    /// Udostępnia wyświetlanie słownika oraz dodawanie, modyfikację, usuwanie i wyszukiwanie
    /// sposobów zapłaty.
    /// </summary>
    /// <remarks>
    /// Ponadto definiuje cechy, które są kopiowane do właściwych cech związanych
    /// z komunikacją slownika sposobu zapłaty.
    /// </remarks>
    /// <version>1.0</version>
    [Formy.InfraExecutable("Infra", "Słownik sposobów zapłaty")]
    public class CntrlXSposobyZaplaty
    {
        #region Składowe
        public XSposobyZaplaty xSposobyZaplaty;
        #endregion

        private FrmXSposobyZaplaty frmMain;
        private Uprawnienia upr;

        /// <summary>
        /// Starts empty and is set only by the overload taking pKod. It is never reset, so a later
        /// plain PokazSlownik call keeps the last code.
        /// </summary>
        public string kod = "";
        #region Konstruktor i metoda statyczna

        /// <summary>
        /// Konstruktor zainicjowany przez metodę <c>DajUchwyt</c>.
        /// </summary>
        /// <param name="pUpr">Uprawnienia danego operatora do wykonywania danej czynności w programie.</param>
        public CntrlXSposobyZaplaty(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        /// Statyczna metoda zwraca nowy uchwyt na klasę <c>CntrlXSposobyZaplaty</c>
        /// </summary>
        /// <param name="pUpr">Uprawnienia danego operatora do wykonywania danej czynności w programie</param>
        /// <returns>Nowy uchwyt do kontrolera slownika<c>CntrlXSposobyZaplaty</c>.</returns>
        public static CntrlXSposobyZaplaty DajUchwyt(Uprawnienia pUpr)
        {
            // Every call builds a fresh controller; nothing is shared between handles.
            return new CntrlXSposobyZaplaty(pUpr);
        }
	    #endregion

        #region Metody przygotowujące ekran formy inicjalizującej i główema
        /// <summary>
        /// Metoda pokazuje okno <c>FrmXSposobyZaplaty</c>.
        /// Jest to forma inicjalizująca.
        /// </summary>
        [Formy.InfraExecutable("Infra", "Sposoby zapłaty")]
        public void PokazSlownik()
        {
            // Modal; frmMain is replaced on each call and refers to the last dialog shown.
            frmMain = new FrmXSposobyZaplaty(upr, this);
            frmMain.ShowDialog();
        }

        public void PokazSlownik(string pKod, IWin32Window oknoRodzica)
        {
            // Stored before the form is built, so the form is created with kod already set; the
            // dialog is then owned by oknoRodzica.
            kod = pKod;
            frmMain = new FrmXSposobyZaplaty(upr, this);
            frmMain.ShowDialog(oknoRodzica);
        }

        #endregion

        #region Dająca dane tylko do formy (tylko pobieranie danych dla dataSet)
        /// <summary>
        /// Metoda daje dane do okna <c>FrmXSposobyZaplaty</c>
        /// </summary>
        /// <param name="dsXSposobyZaplaty">Wstawiany <c>dsXSposobyZaplaty</c> do okna <c>FrmXSposobyZaplaty</c>.</param>
        /// <returns>Zwraca uzupełniony <c>dsXSposobyZaplaty</c>.</returns>
        public DSXSposobyZaplaty GetData(DSXSposobyZaplaty dsXSposobyZaplaty)
        {
            // Emptied first so the table holds only the rows DajWszystko loads now.
            dsXSposobyZaplaty.XSposobyZaplaty.Clear();
            XSposobyZaplaty.DajWszystko(dsXSposobyZaplaty);
            return dsXSposobyZaplaty;
        }

        #endregion

        #region Metody wewnętrzne - wykorzystywane w dalszych metodach
        
        /// <summary>
        /// Metoda <c>IntModyfikuj</c> służy do dostosowania właściwości użytkownika 
        /// i wykonania operacji modyfikacji danych w aktualnym obiekcie.
        /// </summary>
        /// <param name="ent">Parametr <c>obiekt</c> modyfikowany w danych.</param>
        internal void IntModyfikuj(XSposobyZaplaty ent)
        {
            // Pass-through; the entity's own Modyfikuj does the database work.
            ent.Modyfikuj();
        }

        /// <summary>
        /// Metoda <c>IntDodaj</c> służy do dostosowania właściwości użytkownika 
        /// i wykonania operacji dodawania obiektu.
        /// </summary>
        /// <param name="ent">Parametr <c>obiekt</c> dodawany do danych.</param>
        internal void IntDodaj(XSposobyZaplaty ent)
        {
            // Pass-through; the entity's own Dopisz does the insert.
            ent.Dopisz();
        }

        /// <summary>
        /// Metoda <c>CzyIstnieje</c> służy do sprawdzenia, istnienia w bazie obiektu o wskazanym kręgu identyfikatorów.
        /// </summary>
        /// <param name="pKod">Parametr <c>kod</c> służy do wskazania właściwego rekordu z obiektu w bazieDeklaracje.</param>
        /// <returns>Zwraca wartość false, jeżeli nie ma obiektu lub wartość true, jeżeli obiekt występuje.</returns>
        internal bool CzyIstnieje(string pKod)
        {
            return XSposobyZaplaty.CzyIstnieje(pKod);
        }

        /// <summary>
        /// Metoda <c>DajObiekt</c> służy do pobrania obiektu z bazy na podstawie wskazanego kręgu identyfikatorów.
        /// </summary>
        /// <param name="pKod">Parametr <c>kod</c> służy o wskazania właściwego rekordu obiektu w bazie Deklaracje.</param>
        /// <returns>Zwraca wybrany obiekt.</returns>
        internal XSposobyZaplaty DajObiekt(string pKod)
        {
            return XSposobyZaplaty.DajObiekt(pKod);
        }

        /// <summary>
        /// Metodą <c>Usun</c> służy do usuwania z danych w bazie aktualnego obiektu.
        /// </summary>
        /// <param name="ent">Parametr <c>obiekt</c> służy do przekazania przekazanego do usunięcia w danych.</param>
        internal void Usun(XSposobyZaplaty ent)
        {
            // Pass-through; the entity's own Usun does the delete.
            ent.Usun();
        }
        #endregion

        #region Metody zewnętrzne - wykorzystywane w dalszych programach
        /// <summary>
        /// Metodą <c>Dodaj</c> służy do dodania w danych nowego obiektu.
        /// </summary>
        /// <param name="oknoRodzica">Parametr <c>oknoRodzica</c> przekazuje uchwyt do modalnego ustawienia okna.</param>
        /// <returns>Zwraca nowy obiekt, lub wartość null.</returns>
        public XSposobyZaplaty Dodaj(IWin32Window oknoRodzica)
        {
            // A new dialog each time; its result, possibly null, goes straight back to the caller.
            FrmXSposobyZaplatyDM frmXSposobyZaplatyDM = new FrmXSposobyZaplatyDM(upr, this);
            return frmXSposobyZaplatyDM.Dodaj(oknoRodzica);
        }

        /// <summary>
        /// Metodą <c>Modyfikuj</c> służy do modyfikacji obiektu. Zmianie dane podlegają w danych.
        /// </summary>
        /// <param name="oknoRodzica">Parametr <c>oknoRodzica</c> przekazuje uchwyt do modalnego ustawienia okna.</param>
        /// <returns>Zwraca zmodyfikowany obiekt lub wartość null.</returns>
        public XSposobyZaplaty Modyfikuj(XSposobyZaplaty ent, IWin32Window oknoRodzica)
        {
            FrmXSposobyZaplatyDM frmXSposobyZaplatyDM = new FrmXSposobyZaplatyDM(upr, this);
            return frmXSposobyZaplatyDM.Modyfikuj(ent, oknoRodzica);
        }

        /// <summary>
        /// Metodą <c>Szukaj</c> służy do wybrania właściwego obiektu z danych spełniającego dane kryteria.
        /// </summary>
        /// <param name="oknoRodzica">Parametr <c>oknoRodzica</c> przekazuje uchwyt do modalnego ustawienia okna.</param>
        /// <returns></returns>
        public XSposobyZaplaty Szukaj(XSposobyZaplaty ent, IWin32Window oknoRodzica)
        {
            // Opens the dictionary form for picking and returns its choice.
            FrmXSposobyZaplaty frmXP = new FrmXSposobyZaplaty(upr, this);
            return frmXP.Szukaj(oknoRodzica);
        }

        #endregion

        
    }

    #endregion
}
