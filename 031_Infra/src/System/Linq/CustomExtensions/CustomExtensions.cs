using System.Collections.Generic;

namespace System.Linq.CustomExtensions
{
    /// <summary>
    /// Rozszerzenia LINQ wskazywane przez moduły przestrzenią System.Linq.CustomExtensions: wykonanie
    /// akcji dla każdego elementu sekwencji (jak Infra.FrameworkExtensions.LinqExtensions.Extensions.ForEach).
    /// </summary>
    public static class CustomExtensions
    {
        /// <summary>Wykonuje akcję dla każdego elementu, po kolei; null w argumentach to wyjątek przed wyliczaniem.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            Infra.FrameworkExtensions.LinqExtensions.Extensions.ForEach(source, action);
        }
    }
}
