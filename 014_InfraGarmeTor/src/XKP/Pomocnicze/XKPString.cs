/*
 * String helpers: Remove deletes every occurrence of a key, and ToUpperFirst upper-cases the first
 * character.
 */
using System;
using System.Collections.Generic;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public class XKPString
    {
        public static String Remove(String lancuch, String kluczusuwany)
        {
          
            if (lancuch == null) { return ""; }
            if (kluczusuwany == String.Empty) { return lancuch; }
            int index = 0;
            // Each pass searches again from the start, so text joined by a removal is removed too.
            // Removing "ab" from "aabb" gives "".
            while ((index = lancuch.IndexOf(kluczusuwany)) > -1)
            {
                lancuch = lancuch.Remove(index, kluczusuwany.Length);
            }
            return lancuch;
        }

        /// <summary>
        /// Zmienia pierwszy znak tekstu na Upper
        /// </summary>
        public static String ToUpperFirst(String lancuch)
        {
            if (lancuch == null) { return ""; }
            // Null gives "", and an empty string becomes a single space through PadRight(1).
            if (lancuch.Length < 2) { return lancuch.PadRight(1).ToUpper(); }
            return lancuch[0].ToString().ToUpper() + lancuch.Substring(1);
            
        }


    }
}
