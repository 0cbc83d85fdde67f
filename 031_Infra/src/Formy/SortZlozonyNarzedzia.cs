/*
 * Converts a DataView-style sort expression into a list of KolumnaSortowania and back. Parsing
 * splits on commas and strips any ASC/DESC suffix and square brackets. Building writes each
 * distinct, directed column as a bracketed name with an explicit direction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>Zamiana między tekstem sortowania BindingSource/DataView ("A ASC, B DESC") a listą kolumn.</summary>
    public static class SortZlozonyNarzedzia
    {
        /// <summary>Kolumny z tekstu sortowania (brak kierunku - rosnąco; nawiasy [ ] są zdejmowane).</summary>
        public static List<KolumnaSortowania> DajKolumnySortowaniaZSortStringa(string sort)
        {
            List<KolumnaSortowania> wynik = new List<KolumnaSortowania>();
            // Null, empty or blank text gives an empty list.
            if (string.IsNullOrWhiteSpace(sort)) return wynik;
            foreach (string czesc in sort.Split(','))
            {
                string c = czesc.Trim();
                // Empty parts, such as the one after a trailing comma, add no column.
                if (c.Length == 0) continue;
                SortOrder kierunek = SortOrder.Ascending;
                // The suffix needs a leading space and matches in any case, so "[Data] desc"
                // yields Descending and "[Data]"; a part with no suffix stays Ascending.
                if (c.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase)) { kierunek = SortOrder.Descending; c = c.Substring(0, c.Length - 5).TrimEnd(); }
                else if (c.EndsWith(" ASC", StringComparison.OrdinalIgnoreCase)) c = c.Substring(0, c.Length - 4).TrimEnd();
                // Brackets are removed only after the direction, so "[Kwota] ASC" gives Kwota.
                if (c.StartsWith("[") && c.EndsWith("]")) c = c.Substring(1, c.Length - 2);
                wynik.Add(new KolumnaSortowania { Nazwa = c, KierunekSortowania = kierunek });
            }
            return wynik;
        }

        /// <summary>Tekst sortowania dla BindingSource.Sort (kolumny bez kierunku są pomijane).</summary>
        public static string DajSortStringBindingSource(KolumnaSortowania[] kolumny)
        {
            StringBuilder sb = new StringBuilder();
            List<string> uzyte = new List<string>();
            // A null array gives "", as does an array whose columns are all skipped.
            if (kolumny == null) return "";
            foreach (KolumnaSortowania k in kolumny)
            {
                if (k == null || string.IsNullOrEmpty(k.Nazwa) || k.KierunekSortowania == SortOrder.None) continue;
                // Repeats are compared case-insensitively and the first one wins: Nazwa DESC
                // followed by NAZWA ASC yields only "[Nazwa] DESC".
                if (uzyte.Contains(k.Nazwa.ToUpperInvariant())) continue;
                uzyte.Add(k.Nazwa.ToUpperInvariant());
                if (sb.Length > 0) sb.Append(", ");
                sb.Append('[').Append(k.Nazwa.Replace("]", "\\]")).Append(']');
                sb.Append(k.KierunekSortowania == SortOrder.Descending ? " DESC" : " ASC");
            }
            return sb.ToString();
        }
    }
}
