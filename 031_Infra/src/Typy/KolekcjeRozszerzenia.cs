using System;
using System.Collections.Generic;

namespace Infra.Typy
{
    /// <summary>Rozszerzenia kolekcji używane z typami Infra.Typy.</summary>
    public static class KolekcjeRozszerzenia
    {
        /// <summary>Indeks (od 0) pierwszego elementu spełniającego warunek albo -1.</summary>
        public static int FirstIndexOf<T>(this IEnumerable<T> dane, Predicate<T> warunek)
        {
            int i = 0;
            foreach (T t in dane)
            {
                if (warunek(t))
                    return i;
                i++;
            }
            return -1;
        }
    }
}
