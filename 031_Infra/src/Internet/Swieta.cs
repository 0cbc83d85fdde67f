using System;
using System.Linq;
using Infra.WebAPI;

namespace Infra.Internet
{
    /// <summary>
    /// Święta ustawowo wolne od pracy z serwisu internetowego (SvcSwieta).
    /// </summary>
    public static class Swieta
    {
        /// <summary>
        /// Święta roku <paramref name="rok"/>; pusta tablica, gdy serwis jest niedostępny.
        /// </summary>
        public static Swieto[] DajSwieta(int rok)
        {
            return SvcSwieta.AsyncDajSwieta(rok).Result
                .Select(s => new Swieto
                {
                    Data = s.Data.Date,
                    Nazwa = s.Nazwa ?? "",
                    RodzajSwieta = (Swieto.RodzajSwietaEnum)(int)s.RodzajSwieta
                })
                .ToArray();
        }
    }
}
