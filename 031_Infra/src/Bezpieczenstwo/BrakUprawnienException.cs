using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Brak uprawnień (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class BrakUprawnienException : Exception
    {
        public BrakUprawnienException() : base("Brak uprawnień.")
        {
        }

        public BrakUprawnienException(string message) : base(message)
        {
        }
    }
}
