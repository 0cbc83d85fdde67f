namespace Infra.GarmeTor.OkresyObrachunkowe.KlasyUlotne
{
    /// <summary>
    /// Klasa definiuje status kopiowania tabeli
    /// </summary>
    internal class StatusKopiowaniaTabeli
    {
        #region Stan obiektu
        /// <summary> Nazwa kopiowanej tabeli w bazie danych </summary>
        private GarmeTorTabelaDoKopiowania tabela;

        /// <summary> Informacja na temat zakończenia bądź nie kopiowania danej tabeli </summary>
        private string status;

        /// <summary> Informacja na temat zakończenia kopiowania tabeli - wynik, liczba skopiowanych rekordów, komunikat bledu itp. </summary>
        private string opis;

        /// <summary> Wyjątek powstały w trakcie nieudanego kopiowania </summary>
        private string wyjatek;

        #endregion

        #region Konstruktory
        /// <summary> Tworzy nową instancję obiektu </summary>
        public StatusKopiowaniaTabeli() { }

        /// <summary>
        /// Tworzy inicjalizuje instancję obiektu dla podanych danych
        /// </summary>
        public StatusKopiowaniaTabeli(GarmeTorTabelaDoKopiowania tabela, string status)
        {
            // Opis and Wyjatek start as null. A null Wyjatek is what the form uses to tell rows
            // with no error apart.
            this.tabela = tabela;
            this.status = status;
        }
        #endregion
        #region Właściwości

        /// <summary> Nazwa kopiowanej tabeli w bazie danych </summary>
        public GarmeTorTabelaDoKopiowania Tabela
        {
            get { return tabela; }
            set { tabela = value; }
        }

        /// <summary> Informacja na temat zakończenia bądź nie kopiowania danej tabeli </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary> Informacja na temat zakończenia kopiowania tabeli - wynik, liczba skopiowanych rekordów, komunikat bledu itp. </summary>
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }

        /// <summary> Wyjątek powstały w trakcie nieudanego kopiowania </summary>
        public string Wyjatek
        {
            get { return wyjatek; }
            set { wyjatek = value; }
        }
        #endregion
    }
}
