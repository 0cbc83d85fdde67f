using System;

namespace Infra.Formy
{
    /// <summary>Wynik okienka wyboru (popup): rezygnacja użytkownika albo błąd.</summary>
    public class PopupEventArgs : EventArgs
    {
        public PopupEventArgs()
        {
        }

        public PopupEventArgs(bool czyAnulowano, Exception blad)
        {
            CzyAnulowano = czyAnulowano;
            Blad = blad;
        }

        /// <summary>True - użytkownik zrezygnował.</summary>
        public bool CzyAnulowano { get; set; }

        /// <summary>Błąd okienka; null - bez błędu.</summary>
        public Exception Blad { get; set; }
    }
}
