using System;

namespace Infra.Bazy
{
    /// <summary>Rodzaju bazy danych nie rozpoznano z ciągu połączenia.</summary>
    public class NieRozpoznanoBazyException : Exception
    {
        public NieRozpoznanoBazyException(string komunikat) : base(komunikat)
        {
        }
    }
}
