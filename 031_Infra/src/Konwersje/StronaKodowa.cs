/*
 * Maps listed characters to the characters whose Windows-1250 encoding is a given byte, and back
 * again. znaki and kody are parallel, so index i pairs a letter with its target byte.
 */
using System;
using System.Text;

namespace Infra.Konwersje
{
    /// <summary>Wspólna zamiana znaków na bajty innej strony kodowej, wyrażone znakami strony Windows-1250.</summary>
    internal static class StronaKodowa
    {
        private static Encoding cp1250;

        private static Encoding Cp1250
        {
            get { return cp1250 ?? (cp1250 = Encoding.GetEncoding(1250)); }
        }

        internal static string Zamien(string tekst, string znaki, byte[] kody)
        {
            if (string.IsNullOrEmpty(tekst))
                return tekst;
            var sb = new StringBuilder(tekst.Length);
            foreach (char c in tekst)
            {
                int i = znaki.IndexOf(c);
                // Characters not in znaki pass through unchanged. Writing the result in
                // Windows-1250 therefore yields the target bytes.
                sb.Append(i < 0 ? c : Cp1250.GetString(new[] { kody[i] })[0]);
            }
            return sb.ToString();
        }

        /// <summary>Zamiana odwrotna: znaki odpowiadające bajtom kody wracają do liter ze znaki.</summary>
        internal static string Przywroc(string tekst, string znaki, byte[] kody)
        {
            if (string.IsNullOrEmpty(tekst))
                return tekst;
            var sb = new StringBuilder(tekst.Length);
            foreach (char c in tekst)
            {
                int i = Array.IndexOf(kody, Cp1250.GetBytes(new[] { c })[0]);
                // A match counts only if the byte decodes back to c. A character that Windows-1250
                // merely maps onto a listed byte therefore stays as it is.
                sb.Append(i < 0 || Cp1250.GetString(new[] { kody[i] })[0] != c ? c : znaki[i]);
            }
            return sb.ToString();
        }
    }
}
