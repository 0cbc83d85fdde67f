/*
 * String helpers: length-tolerant slicing (Left, Right, Substr, CopyRange), word wrapping, text
 * file reading and writing, and lenient conversions. Unparsable input gives 0, false or
 * DateTime.MinValue instead of throwing, except in ToDateTime_Pl. ToBool and ToDateTime_Pl build
 * on Substr, and ToDateTime_Pl also on ToInt. The parsing and Is* helpers call methods on their
 * string without a null check, so a null receiver throws there. Left, Right, FirstUpperLowerRest,
 * SplitWordWise and the first Substr handle null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Infra.FrameworkExtensions.StringExtensions
{
    public static class StringExtensions
    {
        public static string Left(this string value, int maxLength)
        {
            //Check if the value is valid
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            //Make sure that the maxLength is valid.
            maxLength = Math.Abs(maxLength);

            //Return the fixed string.
            //If the value's length is less that the max then return it all
            return (value.Length <= maxLength ? value : value.Substring(0, maxLength));
        }

        public static string Right(this string value, int maxLength)
        {
            //Check if the value is valid
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            //Make sure that the maxLength is valid.
            maxLength = Math.Abs(maxLength);

            //Return the fixed string.
            //If the value's length is less that the max then return it all
            return (value.Length <= maxLength ? value : value.Substring(value.Length - maxLength));
        }

        public static string RemoveWhiteSpace(this string value)
        {
            // Drops every char that char.IsWhiteSpace accepts, including tabs and line breaks.
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value.ToCharArray())
            {
                if (!char.IsWhiteSpace(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        public static string FirstUpperLowerRest(this string value)
        {
            if (value == null)
            {
                return null;
            }

            // Casing follows the current culture; "aBC" becomes "Abc".
            switch (value.Length)
            {
                case 0:
                    return "";
                case 1:
                    return value.ToUpper();
                default:
                    return value[0].ToString().ToUpper() + value.Substring(1).ToLower();
            }
        }

        /// <summary>
        /// Wraps text into lines of at most maxDlugoscLinii chars. It splits only on spaces, so
        /// tabs and line breaks stay inside words, and it cuts longer words into chunks.
        /// </summary>
        public static string[] SplitWordWise(this string tekst, int maxDlugoscLinii)
        {
            if (string.IsNullOrEmpty(tekst))
            {
                return new string[] { };
            }

            var wyrazy = tekst.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var build = new StringBuilder();
            var wynikList = new List<string>();
            for (int i = 0; i < wyrazy.Length; i++)
            {
                var wyraz = wyrazy[i];
                // x is the line length if the word is appended, counting one separating space when
                // the line is not empty. With width 6, "ala ma kota" gives "ala ma" (3+1+2=6 fits)
                // and then "kota" (6+1+4=11 does not).
                int x = build.Length + wyraz.Length;
                if (build.Length > 0)
                {
                    x++;
                }
                if (x <= maxDlugoscLinii)
                {
                    if (build.Length > 0)
                    {
                        build.Append(' ');
                    }
                    build.Append(wyraz);
                }
                else
                {
                    // A word longer than a whole line first fills what is left of the current
                    // line, then is cut into full-width chunks. With width 5, "ab abcdefgh" gives
                    // "ab ab", "cdefg" and "h".
                    if (wyraz.Length > maxDlugoscLinii)
                    {
                        int doWstawienia = maxDlugoscLinii - build.Length;
                        if (build.Length > 0)
                        {
                            doWstawienia--;
                        }
                        if (doWstawienia > 0)
                        {
                            if (build.Length > 0)
                            {
                                build.Append(' ');
                            }
                            build.Append(wyraz.Substring(0, doWstawienia));
                            wyraz = wyraz.Substring(doWstawienia);
                        }
                    }
                    wynikList.Add(build.ToString());
                    build.Clear();
                    while (wyraz.Length > maxDlugoscLinii)
                    {
                        int doWstawienia = maxDlugoscLinii - build.Length;
                        if (doWstawienia > 0)
                        {
                            build.Append(wyraz.Substring(0, doWstawienia));
                            wyraz = wyraz.Substring(doWstawienia);
                        }
                        wynikList.Add(build.ToString());
                        build.Clear();
                    }

                    // The leftover part of the word starts the next line, so following words can
                    // join it.
                    if (wyraz.Length > 0)
                    {
                        build.Append(wyraz);
                    }
                }
            }

            if (build.Length > 0)
            {
                wynikList.Add(build.ToString());
            }

            return wynikList.ToArray();
        }

        public static string FromFile(this string s, string plik, Encoding p_encoding = null)
        {
            if (p_encoding == null)
            {
                // Uses Encoding.Default when no encoding is given; a missing file yields "" rather
                // than an exception.
                p_encoding = Encoding.Default;
            }
            if (File.Exists(plik))
                return File.ReadAllText(plik, p_encoding);
            else
                return "";
        }


        /// <summary>
        /// Replaces the list's content with trimmed lines of the file found between two marker
        /// lines; a missing file leaves the list as it was. Lines "[A]", "x=1", "", "[B]" with p_od
        /// "[A]" and p_do "[" give just "x=1".
        /// </summary>
        public static void FromFile(this List<string> p_list, string p_plik, string p_od = "", string p_do = "", bool p_bez_pustych_linii = true, params string[] p_usun)
        {
            if (File.Exists(p_plik))
            {
                // StreamReader picks the encoding itself here, UTF-8 unless a byte order mark says
                // otherwise, unlike the string overload.
                using (StreamReader r = new StreamReader(p_plik))
                {
                    p_list.Clear();
                    // Skips lines up to and including the first whose trimmed text equals p_od; if
                    // none does, the reader reaches the end and the list stays empty.
                    if (p_od != "")
                    {
                        while (!r.EndOfStream && r.ReadLine().Trim() != p_od) ;
                    }

                    string s;
                    bool koniec = false;

                    while (!r.EndOfStream && !koniec)
                    {
                        s = r.ReadLine().Trim();
                        // The end marker is an ordinal prefix test on the trimmed line, done
                        // before p_usun removals. Blank lines never end the range, and the marker
                        // line itself is not added.
                        if (p_do != "" && s != "")
                        {
                            koniec = s.StartsWith(p_do, StringComparison.Ordinal);
                        }
                        if (!koniec)
                        {
                            // Each p_usun substring is removed in the given order, then the line
                            // is trimmed again so removals at its edges leave no spaces.
                            for (int i = 0; i < p_usun.Length; i++)
                            {
                                s = s.Replace(p_usun[i], "");
                            }
                            s = s.Trim();
                            if (!(p_bez_pustych_linii && s == ""))
                            {
                                p_list.Add(s);
                            }
                        }
                    }
                    r.Close();
                }
            }
        }

        public static string ToFile(this string s, string plik, bool append = false, Encoding p_encoding = null)
        {
            if (p_encoding == null)
            {
                p_encoding = Encoding.Default;
            }
            // Appends or overwrites depending on append, and returns the same string for chaining.
            if (!append)
            {
                File.WriteAllText(plik, s, p_encoding);
            }
            else
            {
                File.AppendAllText(plik, s, p_encoding);
            }
            return s;
        }

        public static int ToInt(this string s)
        {
            // Spaces are removed first, so "1 234" gives 1234; text that does not parse or
            // overflows int gives 0. ToInt64 and ToLong do the same for Int64.
            if (int.TryParse(s.Replace(" ", "").Trim(), out int liczba))
            {
                return liczba;

            }
            else
            {
                return 0;
            }
        }

        public static Int64 ToInt64(this string s)
        {
            if (Int64.TryParse(s.Replace(" ", "").Trim(), out Int64 liczba))
            {
                return liczba;

            }
            else
            {
                return 0;
            }
        }

        public static Int64 ToLong(this string s)
        {
            if (Int64.TryParse(s.Replace(" ", "").Trim(), out Int64 liczba))
            {
                return liczba;

            }
            else
            {
                return 0;
            }
        }

        public static decimal ToDecimal(this string s)
        {
            // Both '.' and ',' become the invariant decimal point and spaces are dropped, so "1
            // 234,5" gives 1234.5. "1.234,5", however, turns into "1.234.5", fails to parse and
            // gives 0.
            if (decimal.TryParse(s.Replace(".", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)
                                                       .Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)
                                                       .Replace(" ", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal liczba))
            {
                return liczba;
            }
            else
            {
                return 0;
            }
        }

        public static bool ToBool(this string s)
        {
            // True when the upper-cased text starts with "TAK" or "TRUE", so "true1" counts too.
            // Substr keeps strings shorter than the prefix from throwing.
            return s.ToUpper().Substr(0, 3) == "TAK" || s.ToUpper().Substr(0, 4) == "TRUE";
        }

        public static DateTime ToDateTime(this string s)
        {

            // '.' and '-' become '/', and a ten-char date gets a midnight time. The invariant
            // culture reads an ambiguous date month first, so a day-first "dd.MM.yyyy" string has
            // day and month swapped, or fails when the day exceeds 12. Empty or unparsable text
            // gives DateTime.MinValue.
            s = s.Replace(".", "/").Replace("-", "/").Trim();
            if (s == "")
            {
                return DateTime.MinValue;
            }
            if (s.Length == 10)
            {
                s += " 00:00:00";
            }
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime wynik))
            {
                return wynik;
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        public static DateTime ToDateTime_Pl(this string s)
        {
            try
            {
                s = s.Replace(".", "/").Replace("-", "/").Trim();
                if (s == "")
                {
                    return DateTime.MinValue;
                }
                if (s.Length == 10)
                {
                    s += " 00:00:00";
                }
                // Reads fixed positions of dd/MM/yyyy HH:mm:ss. A missing time reads as 0, but
                // unpadded forms such as a one-digit day shift the fields. The DateTime
                // constructor then throws, and the catch rethrows the exception unchanged.
                int rok = s.Substr(6, 4).ToInt();
                int miesiac = s.Substr(3, 2).ToInt();
                int dzien = s.Substr(0, 2).ToInt();
                int godz = s.Substr(11, 2).ToInt();
                int minut = s.Substr(14, 2).ToInt();
                int sekund = s.Substr(17, 2).ToInt();
                return new DateTime(rok, miesiac, dzien, godz, minut, sekund);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public static string[] ToStringArray(this string s, string separator = "\r\n")
        {
            // Empty pieces are dropped, so blank lines vanish from the result.
            return s.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static bool IsInt(this string s)
        {
            // Unlike ToInt, inner spaces are not removed, so "1 234" fails here while ToInt reads
            // it as 1234; IsDecimal behaves the same way.
            return int.TryParse(s.Trim(), out int liczba);
        }

        public static bool IsInt64(this string s)
        {
            return Int64.TryParse(s.Trim(), out Int64 liczba);
        }

        public static bool IsLong(this string s)
        {
            return Int64.TryParse(s.Trim(), out Int64 liczba);
        }

        public static bool IsDecimal(this string s)
        {
            return decimal.TryParse(s.Replace(".", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)
                                                      .Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator)
                                                      .Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal liczba);
        }

        /// <summary>
        /// Substring that tolerates a start or length past the end. p_ile 0 means the rest of the
        /// string, a negative p_ile counts as 0, and a start beyond the end gives "". With
        /// p_dodaj_brakujace_spacje a short result is padded to p_ile: "abc".Substr(1, 5, true) is
        /// "bc   ".
        /// </summary>
        public static string Substr(this string s, int p_od, int p_ile = 0, bool p_dodaj_brakujace_spacje = false)
        {
            if (s == null)
            {
                return null;
            }
            String wynik = "";
            try
            {
                if (p_ile < 0)
                {
                    p_ile = 0;
                }
                if (s.Length < p_od + p_ile)
                {
                    if (s.Length > p_od)
                    {
                        wynik = s.Substring(p_od);
                    }
                    else
                    {
                        wynik = "";
                    }
                    if (p_dodaj_brakujace_spacje && p_ile > 0 && wynik.Length < p_ile)
                    {
                        wynik = wynik.PadRight(p_ile);
                    }
                }
                else
                {
                    if (p_ile == 0)
                    {
                        wynik = s.Substring(p_od);
                    }
                    else
                    {
                        wynik = s.Substring(p_od, p_ile);
                    }
                }
                return wynik;
            }
            catch (Exception e)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the text from p_od up to, not including, the first s_do, or to the end when s_do
        /// is absent. "key=val;x".Substr(0, ";") is "key=val", and an empty s_do is found at 0 and
        /// gives "".
        /// </summary>
        public static string Substr(this string s, int p_od, string s_do)
        {
            try
            {
                String wynik = ((p_od == 0) ? s : s.Substr(p_od)); ;
                int p = wynik.IndexOf(s_do);
                if (p == -1)
                {
                    return wynik;
                }
                else
                {
                    return wynik.Substr(0, p);
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Cuts out the text after the first p_od and before the first p_do following it. An empty
        /// marker means the string's start or end, and a marker not found gives "". p_Trim 1 trims
        /// both sides, 2 only the start, 3 only the end, and any other value none; "&lt;a&gt; x
        /// &lt;/a&gt;" with "&lt;a&gt;" and "&lt;/a&gt;" gives "x".
        /// </summary>
        public static string CopyRange(this string s, string p_od = "", string p_do = "", int p_Trim = 1)
        {
            string wynik = s;
            int p;
            if (p_od != "")
            {
                p = wynik.IndexOf(p_od);
                if (p == -1)
                {
                    return "";
                }
                else
                    wynik = wynik.Substring(p + p_od.Length);
            }
            if (p_do != "")
            {
                p = wynik.IndexOf(p_do);
                if (p == -1)
                {
                    return "";
                }
                else
                    wynik = wynik.Substring(0, p);
            }
            if (p_Trim == 1 || p_Trim == 2)
            {
                wynik = wynik.TrimStart();
            }
            if (p_Trim == 1 || p_Trim == 3)
            {
                wynik = wynik.TrimEnd();
            }
            return wynik;
        }

        public static void Fill(this string[] tab, string wartosc = "")
        {
            for (int i = 0; i < tab.Length; i++)
            {
                tab[i] = wartosc;
            }
        }

        public static Stream ToStream(this string str)
        {
            // StreamWriter writes UTF-8 without a byte order mark. The writer is flushed but not
            // disposed, because disposing it would close the stream. The position is reset so
            // reading starts at the beginning, and the caller owns the stream.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(str);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static String ToEscapedString(this String str)
        {
            // Percent-encodes reserved and non-ASCII chars; FromEscapedString reverses it.
            return Uri.EscapeDataString(str);
        }

        public static String FromEscapedString(this String str)
        {
            return Uri.UnescapeDataString(str);
        }
    }
}
