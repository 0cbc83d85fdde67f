using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Użytkownik jest już zalogowany (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class UzytkownikJuzZalogowanyException : Exception
    {
        public UzytkownikJuzZalogowanyException(string message) : base(message)
        {
        }
    }
}
