using System;
using System.Collections.Generic;

namespace Infra.Utils
{
    /// <summary>
    /// Rozszerzenia kolekcji dla plików, które biorą je z przestrzeni Infra.Utils.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Wykonuje akcję dla każdego elementu (np. wierszy z AsEnumerable()).
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            if (action == null)
                throw new ArgumentNullException("action");
            foreach (T element in source)
                action(element);
        }
    }
}
