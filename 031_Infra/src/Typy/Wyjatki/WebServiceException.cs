using System;

namespace Infra.Typy.Wyjatki
{
    /// <summary>Usługa sieciowa zwróciła błąd (treść komunikatu usługi w Message).</summary>
    [Serializable]
    public class WebServiceException : Exception
    {
        public WebServiceException(string komunikat)
            : base(komunikat)
        {
        }
    }
}
