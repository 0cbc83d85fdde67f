using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Osiągnięto limit stanowisk na system (odmowa zarządcy licencji przy logowaniu).
    /// </summary>
    [Serializable]
    public class OsiagnietyLimitStanowiskNaSystemException : Exception
    {
        public OsiagnietyLimitStanowiskNaSystemException(string message) : base(message)
        {
        }
    }
}
