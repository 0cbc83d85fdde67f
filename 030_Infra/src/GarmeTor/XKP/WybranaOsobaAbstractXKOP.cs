using System;
using System.Data;
using Infra;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Klasa reprezentuje obiekt aktualnie wybranej osoby.
    /// KLasa ta zawiera odwołanie wskaźnikowe do obiektu bezpośrenio odpowiedzialnego za dostarczanie informacji 
    /// o osodbie bieżącej w zależności od wybranej na formularzu ADO.NET
    /// operatora.
    /// Definiuje ona procedury zdarzeń wywoływanych w momentach zmiany wyboru osoby
    /// przez operatora.
    /// </summary>
    public abstract class WybranaOsobaAbstractXKOP : IWybranaOsobaXKOP
    {
        /// <summary>
        /// Protected so that subclasses can set the number directly, without the lookup and the
        /// event that the NrEwid setter triggers.
        /// </summary>
        protected int nrewid;

        #region IWybranaOsobaXKOP Members

        /// <summary>
        /// Liczba osób wszystkich bieżącej firmy,który jest uczytywany co pewien czas z bazy danych.
        /// </summary>
        public abstract int LiczbaWybranychOsob { get; }

        public abstract void InicjowanieKolekcjiWybranychOsob(DataTable wybraneosobyDataTable);

        #endregion



        #region wewnętrzne procedury obsługi
        /// <summary>
        /// Procedura, która jest wołana za każdym razem, gdy musi nastąpić wyszukanie osoby 
        /// w bazie wszystkich osób tj. w stanie KOPP firmy macierzystej operatora.
        /// Osoba jest rozumiana z punktu widzenia jej klucza rozszerzonego
        /// symbol XNagObEw oraz numer ewidencyjny. 
        /// Procedura na podstawie klucza osoby jednoznacznie w liście wszystkich kursorów
        /// wyszukuje kursor oso2.
        /// </summary>
        /// 
        /// <returns>Indeks odnalezionej osoby ale konkretnym kryteruim przeszukiwania listy wszystkich osób</returns>
        protected abstract int WyszukajNrEwidIndex { get; }

        #endregion

        #region wewnętrzne właściwości i pola


        /// <summary>
        /// Zwraca ciąg sortowania osób.
        /// </summary>
        public string Sort
        {
            get { return sort; }
        }

        /// <summary>
        /// Symbol grupy danych, do której jest przypisany numer ewidencyjny.
        /// </summary>
        public string SymbolXNagObEw
        {
            get { return symbolXNagObEw; }
        }

        /// <summary>
        /// Numer ewidencyjny unikatowy w grupie
        /// </summary>
        public int NrEwid
        {
            get { return nrewid; }
            set
            {
                // Setting the same number again does nothing and raises no event. The lookup keeps
                // the current group symbol.
                if (nrewid != value)
                {
                    // The person is looked up before any field is changed, so the cached fields
                    // always come from one record.
                    XKOP xkop = XKOP.DajObiekt(symbolXNagObEw, value);
                    symbolXNagObEw = xkop.sySlow;
                    nrewid = xkop.nrEwid;
                    nazwisko = xkop.nazwisko;
                    imie1 = xkop.imie1;
                    imie2 = xkop.imie2;

                    // The index is refreshed after the key fields change, because the subclass
                    // finds the row using those fields.
                    index = WyszukajNrEwidIndex;
                    // Raised after all fields and the index are updated, so handlers see a
                    // consistent person.
                    OnZmianaOsoby();
                }
            }
        }

        /// <summary>
        /// Nazwisko osoby pracującej dla bieżącej jednostki operatora.
        /// </summary>
        public string Nazwisko
        {
            get { return nazwisko; }
        }

        /// <summary>
        /// Pierwsze imie osoby pracującej dla bieżącej jednostki operatora.
        /// </summary>
        public string Imie1
        {
            get { return imie1; }
        }

        /// <summary>
        /// Drugie lub kolejne imiona osoby pracującej dla bieżącej jednostki operatora.
        /// </summary>
        public string Imie2
        {
            get { return imie2; }
        }

        /// <summary>
        /// Obiekt osoby bieżącej
        /// </summary>
        public XKOP ObiektXKOP
        {
            // Every call builds a fresh lookup from the current key; nothing is cached.
            get { return XKOP.DajObiekt(symbolXNagObEw, nrewid); }
            set 
            {
                // Any change in key or name counts as a new choice, so a renamed person also
                // raises the event. The value passed in must not be null.
                if (nrewid != value.nrEwid ||
                    symbolXNagObEw != value.sySlow ||
                    nazwisko != value.nazwisko ||
                    imie1 != value.imie1 ||
                    imie2 != value.imie2)
                {
                    symbolXNagObEw = value.sySlow;
                    nrewid = value.nrEwid;
                    nazwisko = value.nazwisko;
                    imie1 = value.imie1;
                    imie2 = value.imie2;

                    index = WyszukajNrEwidIndex;
                    OnZmianaOsoby();
                }
            }
        }

        #endregion
        #region właściwości i pola chronione
        /// <summary>
        /// Indeks w wektorze wszystkich osób w firmie dla osoby bieżącej.
        /// Zmiana nr ewid powoduje automatyczną aktualizację wartości indeksu.
        /// </summary>
        protected int index = -1;
        /// <summary>
        /// Ciąg sortowania wykazu osób,a konkretnie wektora kursorów wszystkichj osób
        /// zawarty w obiekcie XKOPDataSet.
        /// </summary>
        protected string sort = "";
        /// <summary>
        /// Grupa, do jakiej jest przypisany kolejny unikatowy numer porządkowy osoby.
        /// </summary>
        protected string symbolXNagObEw = XKOP.DefaultSymbolXNagObEw;
        /// <summary>
        /// Nazwisko osoby pracującej dla bieżącej jednostki operatora.
        /// </summary>
        protected string nazwisko = "";
        /// <summary>
        /// Pierwsze imie osoby pracującej dla bieżącej jednostki operatora.
        /// </summary>
        protected string imie1 = "";
        /// <summary>
        /// Drugie lub kolejne imiona osoby pracującej dla bieżącej jednostki operatora.
        /// </summary>
        protected string imie2 = "";

        #endregion
        #region wewnętrzne właściwości i pola


        /// <summary>
        /// Zdarzenie wywoływane w momentach zmiany wyboru osoby przez operatora.
        /// Wywołanie następuje nie tylko w momencie trwałej zmiany wyboru, ale również
        /// w momencie przejściowej zmiany osoby.
        /// </summary>
        public event EventHandler ZmianaOsoby;
        /// <summary>
        /// Wywołuje zdarzenie OnZmianaOsoby
        /// </summary>
        protected virtual void OnZmianaOsoby()
        {
            // The event is raised only when someone has subscribed.
            if (ZmianaOsoby != null)
                ZmianaOsoby(this, EventArgs.Empty);
        }

        #endregion

        #region akcesory - routing do zasobów potomka

        /// <summary>
        /// Obiekt typu XKOPRekord reprezentujący obiekt zawierający informacje o osobie bieżącej.
        /// </summary>
        /// <returns></returns>
        public abstract WybranaOsobaAbstractXKOP WyborOsobyIndeks(int indeks, bool x);

        #endregion

    }
}
