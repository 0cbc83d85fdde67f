/*
 * Builds the shared messages of the XKP area by joining a fixed Polish text with the caller's
 * argument. Each member is either a method that takes the object, field or value to name, or a
 * property that returns a fixed text. Dates are printed as yyyy-MM-dd: directly for DateTime
 * parameters, and through FormatDaty for object parameters. Nothing is stored between calls, so
 * members can be called in any order.
 */
using System;

namespace Infra.GarmeTor.XKP.KomunikatyGARMETOR
{
    /// <summary>
    /// Komunikaty wspólne obszaru kadrowo-płacowego (XKP): teksty pokazywane przez okna dialogowe
    /// i wyjątki; parametr wskazuje obiekt (okno, pole, słownik), którego komunikat dotyczy.
    /// </summary>
    public static class XKP
    {
        /// <summary>
        /// A null obiekt joins as an empty string, so the message still forms, with nothing where
        /// the name would be.
        /// </summary>
        public static string XKP001(string obiekt) { return "Brak kontrolera obiektu " + obiekt + ". Okno nie może zostać poprawnie przygotowane."; }
        public static string XKP002(string obiekt) { return "Brak kontekstu wyboru osób dla obiektu " + obiekt + "."; }
        public static string XKP003(string obiekt) { return "Brak danych źródłowych " + obiekt + "."; }
        public static string XKP004(string obiekt) { return "Brak źródła powiązań danych (BindingSource) dla obiektu " + obiekt + "."; }
        /// <summary>
        /// Fixed texts are properties, so callers read them without parentheses. Turning one into a
        /// method changes how every caller must write it.
        /// </summary>
        public static string XKP005 { get { return "Okno bazowe nie może być wywołane samodzielnie z menu."; } }
        /// <summary>
        /// typ is tested for null because typ.Name would throw; a null type gives the message
        /// without a class name.
        /// </summary>
        public static string XKP006(Type typ) { return "Wywołanie interfejsem nie jest obsługiwane przez klasę " + (typ == null ? "" : typ.Name) + "."; }
        public static string XKP007 { get { return "Data końca okresu absencji jest wcześniejsza niż data początku."; } }
        public static string XKP008(string obiekt) { return "Błąd odczytu danych: " + obiekt + "."; }
        public static string XKP009 { get { return "Wywołanie przez interfejs nie jest obsługiwane."; } }
        public static string XKP010 { get { return "Zapis danych do bazy nie jest obsługiwany w tym oknie."; } }
        public static string XKP011 { get { return "Aktualizacja danych kosztów uzyskania przychodu i ulg nie jest obsługiwana w tym oknie."; } }
        public static string XKP012(string parametr) { return "Niepoprawna wartość parametru " + parametr + " (oczekiwana liczba)."; }
        public static string XKP014(string rodzaj, string modul) { return "Brak " + rodzaj + " modelu struktury organizacyjnej dla modułu " + modul + "."; }
        public static string XKP015(string obiekt) { return "Nie wybrano elementu " + obiekt + "."; }
        public static string XKP016 { get { return "Brak okna wywołującego."; } }
        /// <summary>
        /// The custom format gives a four-digit year, then a two-digit month and a two-digit day,
        /// separated by dashes.
        /// </summary>
        public static string XKP017(DateTime data) { return "Brak okresu obrachunkowego na dzień " + data.ToString("yyyy-MM-dd") + "."; }
        public static string XKP018(string pole) { return "Pole " + pole + " musi być wypełnione."; }
        public static string XKP019(string obiekt) { return "Nie udało się usunąć zapisu: " + obiekt + "."; }
        public static string XKP020(string obiekt) { return "Błąd zapisu danych: " + obiekt; }
        public static string XKP021(string obiekt) { return "Brak warunków początkowych: " + obiekt + "."; }
        public static string XKP022(string zakres) { return "Wartość maksymalna jest mniejsza niż minimalna w przedziale" + zakres + "."; }
        public static string XKP024(string obiekt) { return "Nie wybrano żadnej pozycji: " + obiekt + "."; }
        public static string XKP025(string slownik, string pozycja) { return "Pozycja " + pozycja + " już istnieje w słowniku " + slownik + "."; }
        public static string XKP026(string obiekt) { return "Nie można usunąć: " + obiekt + " jest używany w innych zapisach."; }
        public static string XKP027(string obiekt) { return "Brak danych wejściowych okna " + obiekt + "."; }
        public static string XKP028(string obiekt) { return "Nie można zmienić " + obiekt + " w otwartym okresie firmy."; }
        public static string XKP029(string operacja) { return "Brak danych do wykonania operacji: " + operacja + "."; }
        public static string XKP030(string operacja) { return "Operacja nie została wykonana: " + operacja + "."; }
        public static string XKP031(string obiekt) { return "Wartość musi być unikalna:" + obiekt + "."; }
        public static string XKP032(string obiekt) { return "Niepoprawny zakres wartości: " + obiekt + "."; }
        public static string XKP033(string obiekt) { return "Brak danych " + obiekt + "."; }
        public static string XKP035(string operacja) { return "Zakończono: " + operacja + "."; }
        public static string XKP036(string obiekt) { return "Nie udało się ustawić wartości początkowych okna " + obiekt + "."; }
        /// <summary>
        /// data may be of any type; FormatDaty chooses the form.
        /// </summary>
        public static string XKP037(object data) { return "Brak okresu obejmującego dzień " + FormatDaty(data) + "."; }
        /// <summary>
        /// rok is joined through its ToString, so an int or a decimal prints in its default form.
        /// </summary>
        public static string XKP038(object rok) { return "Data zmiany limitu musi należeć do roku " + rok + "."; }
        /// <summary>
        /// uwagi is appended after a space only when it holds text. With null or "" the message
        /// ends at the period after the field name.
        /// </summary>
        public static string XKP040(string pole, string uwagi) { return "Niepoprawna wartość w polu " + pole + "." + (string.IsNullOrEmpty(uwagi) ? "" : " " + uwagi); }

        /// <summary>
        /// Makes object-typed dates look like the DateTime overloads. A boxed DateTime takes the
        /// yyyy-MM-dd branch. Any other value goes to Convert.ToString: a string comes back
        /// unchanged and null becomes an empty string.
        /// </summary>
        internal static string FormatDaty(object data)
        {
            return data is DateTime ? ((DateTime)data).ToString("yyyy-MM-dd") : Convert.ToString(data);
        }
    }
}
