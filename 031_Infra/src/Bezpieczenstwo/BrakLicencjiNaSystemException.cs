using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Brak licencji na system (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class BrakLicencjiNaSystemException : Exception
    {
        public BrakLicencjiNaSystemException(string message) : base(message)
        {
        }
    }
}
