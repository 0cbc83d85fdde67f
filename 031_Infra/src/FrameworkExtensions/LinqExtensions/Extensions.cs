/*
 * Adds two sequence helpers. ForEach runs an action on each element after rejecting null
 * arguments. FirstIndexOf returns the zero-based position of the first element matching the
 * predicate, or -1.
 */
using System;
using System.Collections.Generic;

namespace Infra.FrameworkExtensions.LinqExtensions
{
    public static class Extensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            if (action == null)
                throw new ArgumentNullException("action");
            foreach (T element in source)
                action(element);
        }

        public static int FirstIndexOf<T>(this IEnumerable<T> dane, Predicate<T> predicate)
        {
            // Enumeration stops at the first match; with 5, 7, 9 and x > 6 the result is 1.
            int result = 0;
            foreach (T t in dane)
            {
                if (predicate(t)) return result;
                result++;
            }
            return -1;
        }

    }
}
