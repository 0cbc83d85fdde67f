using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Ważność użytkownika wygasła (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class UzytkownikPrzeterminowanyException : Exception
    {
        public UzytkownikPrzeterminowanyException(string message) : base(message)
        {
        }
    }
}
