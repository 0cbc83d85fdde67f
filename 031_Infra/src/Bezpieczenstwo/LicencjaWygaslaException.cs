using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Licencja na system wygasła (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class LicencjaWygaslaException : Exception
    {
        public LicencjaWygaslaException(string message) : base(message)
        {
        }
    }
}
