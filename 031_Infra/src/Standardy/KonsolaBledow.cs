using System;
using System.Diagnostics;

namespace Infra.Standardy
{
    /// <summary>
    /// Wypisuje błędy (opis i wyjątek z wyjątkami wewnętrznymi) na wyjście śledzenia lub diagnostyczne.
    /// </summary>
    public static class KonsolaBledow
    {
        private static string Opis(string opis, Exception e)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + opis + (e != null ? Environment.NewLine + e : "");
        }

        /// <summary>Na Trace (zapisywane także w wersji bez symboli DEBUG).</summary>
        public static void WypiszBladNaTrace(string opis, Exception e)
        {
            Trace.WriteLine(Opis(opis, e));
        }

        /// <summary>Na Debug (tylko w wersji z symbolem DEBUG).</summary>
        public static void WypiszBladNaDebug(string opis, Exception e)
        {
            System.Diagnostics.Debug.WriteLine(Opis(opis, e));
        }
    }
}
