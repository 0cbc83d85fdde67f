using System;

namespace Infra.Typy.Wyjatki
{
    /// <summary>Brak wymaganego parametru (np. parametru globalnego) potrzebnego do wykonania operacji.</summary>
    [Serializable]
    public class BrakParametruException : Exception
    {
        public BrakParametruException(string komunikat)
            : base(komunikat)
        {
        }
    }
}
