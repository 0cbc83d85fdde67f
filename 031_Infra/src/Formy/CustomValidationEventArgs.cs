using System;

namespace Infra.Formy
{
    /// <summary>
    /// Argumenty zdarzenia _CustomValidation kontrolek standardu INFRA. Obsługa zdarzenia wpisuje
    /// komunikat w ErrorMessage; pusty komunikat oznacza, że walidacja użytkownika przeszła.
    /// CriticalError rozstrzyga, czy komunikat jest błędem (kontrolka nie przechodzi _IsOk),
    /// czy tylko informacją (ikona informacji, walidacja przechodzi).
    /// </summary>
    public class CustomValidationEventArgs : EventArgs
    {
        private string errorMessage = "";
        private object wartosc;
        private bool criticalError;

        /// <summary>
        /// Sprawdzana wartość, gdy kontrolka ją podaje (np. obiekt słownika wskazany w
        /// ProstySlownikKontrolka); null dla pozostałych kontrolek.
        /// </summary>
        public object Wartosc
        {
            get { return wartosc; }
            set { wartosc = value; }
        }

        /// <summary>
        /// Treść komunikatu; "" gdy wartość jest poprawna. Null jest traktowany jak "".
        /// </summary>
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value ?? ""; }
        }

        /// <summary>
        /// True - komunikat jest błędem blokującym zapis, false (domyślnie) - tylko informacją.
        /// Walidacje "wymagalności" (_WymaganeValidation) zgłaszają brak wartości samym CriticalError.
        /// </summary>
        public bool CriticalError
        {
            get { return criticalError; }
            set { criticalError = value; }
        }
    }
}
