using System;

namespace Infra.Internet
{
    /// <summary>
    /// Święto ustawowo wolne od pracy pobrane z serwisu internetowego (Swieta.DajSwieta).
    /// </summary>
    public class Swieto
    {
        /// <summary>Dzień święta.</summary>
        public DateTime Data { get; set; }

        /// <summary>Nazwa święta.</summary>
        public string Nazwa { get; set; }

        /// <summary>Rodzaj święta wg daty.</summary>
        public RodzajSwietaEnum RodzajSwieta { get; set; }

        /// <summary>
        /// Rodzaj święta wg daty: Ustawowo - data ustalana co roku (święta liczone od Wielkanocy),
        /// Stale - co roku ten sam dzień. Wartości jak w odpowiedzi serwisu (0 i 1).
        /// </summary>
        public enum RodzajSwietaEnum
        {
            Ustawowo = 0, Stale = 1
        }
    }
}
