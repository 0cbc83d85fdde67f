using System;

namespace Infra.Typy
{
    /// <summary>Przerwanie długiej operacji na żądanie użytkownika (zob. IRaportPostepu.CzyAnulowano).</summary>
    [Serializable]
    public class AnulujException : Exception
    {
        public AnulujException()
            : base("Operacja została anulowana przez użytkownika.")
        {
        }
    }
}
