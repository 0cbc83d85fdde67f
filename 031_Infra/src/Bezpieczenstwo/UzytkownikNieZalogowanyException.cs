using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Użytkownik nie otrzymał pozwolenia na zalogowanie (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class UzytkownikNieZalogowanyException : Exception
    {
        public UzytkownikNieZalogowanyException(string message) : base(message)
        {
        }
    }
}
