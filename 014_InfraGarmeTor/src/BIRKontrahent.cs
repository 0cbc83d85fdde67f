namespace Infra.GarmeTor
{
    /// <summary>
    /// Plain data holder for one company record read from the business registry; string fields
    /// start as empty strings so callers can concatenate or compare them without null checks, while
    /// the two town numbers stay null until a matching local dictionary entry is found.
    /// </summary>
    public class BIRKontrahent
    {
        /// <summary>jeżeli true - podmiot fizyczny, false - pranwy
        /// </summary>
        public bool fizyczna;

        public string nazwa = ""; //!< Nazwa pełna podmiotu
        public string nazwaSkrocona = ""; //!< Nazwa podmiotu w skróconej wariantowej formie
        
        public string adSiedzKraj_Symbol = ""; //!< Symbol słownikowy kraju, dwuliterowy
        public string adSiedzKraj_Nazwa = ""; //!< Nazwa słownikowa kraju
        
        public string adSiedzWojewodztwo_Symbol = ""; //!< Symbol słownikowy województwa dwucyfrowy
        public string adSiedzWojewodztwo_Nazwa = ""; //!< Nazwa słownikowa województwa
        
        public string adSiedzPowiat_Symbol = ""; //!< Symbol słownikowy powiatu czterocyfrowy (wojewodztwo+powiat)
        public string adSiedzPowiat_Nazwa = ""; //!< Nazwa słownikowa powiatu w skróceniu
        
        public string adSiedzGmina_Symbol = ""; //!< Symbol słownikowy gminy czterocyfrowy
        public string adSiedzGmina_Nazwa = ""; //!< Nazwa słownikowa gminy
        
        public string adSiedzKodPocztowy = ""; //!< Kod pocztowy zarejestrowany dla interesu zgłaszającego
        
        /// <summary>
        /// Filled only by DajBIRKontrahenta after the post town is found or added in the local town
        /// dictionary; null otherwise, including for the simplified lookup.
        /// </summary>
        public int? adSiedzMiejscowoscPoczty_Nr; //!< Kod lokalizacji Pocztowej - referencja do słownika Miejscowości
        public string adSiedzMiejscowoscPoczty_Symbol = ""; //!< Symbol miejscowości poczty
        public string adSiedzMiejscowoscPoczty_Nazwa = ""; //!< Nazwa miejscowości poczty
        
        /// <summary>
        /// Same rule as the post town number: set only when a local town entry exists or was just
        /// added, so null means the address has no dictionary town.
        /// </summary>
        public int? adSiedzMiejscowosc_Nr; //!< Kod lokalizacji - referencja do słownika Miejscowości
        public string adSiedzMiejscowosc_Symbol = ""; //!< Symbol miejscowości
        public string adSiedzMiejscowosc_Nazwa = ""; //!< Nazwa miejscowości
        
        public string adSiedzUlica_Symbol = ""; //!< Symbol słownikowy ulicy
        public string adSiedzUlica_Nazwa = ""; //!< Nazwa słownikowa ulicy
        
        public string adSiedzNumerNieruchomosci = ""; //!< Numer porządkowy w adresie nieruchomości / budynku
        public string adSiedzNumerLokalu = ""; //!< Numer porządkowy mieszkania w adresie nieruchomości
        
        public string numerTelefonu = ""; //!< Numer telefonu
        public string numerFaksu = ""; //!< Numer faksu
        public string adresEmail = ""; //!< Adres e-mail
        public string adresStronyinternetowej = ""; //!< Adres strony internetowej

        public string nip = ""; //!< identyfikator NIP
        public string regon = ""; //!< identyfikator Regon
        public string krs = ""; //!< identyfikator KRS (tylko dla podmiotów prawnych)

        public BIRKontrahent() { }
    }
}
