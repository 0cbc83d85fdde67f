/*
 * Supplies static runtime helpers for loosely typed values: arithmetic and comparison on boxed
 * int, long and decimal; picture-mask formatting and parsing of numbers, strings, booleans and
 * times; day-number date conversions; multi-way Switch lookups; and a set of fixed-result
 * functions. Picture strings first pass through UnpackPicture, which expands repeat counts into
 * one character per position. Str, StrNum and the Val family then walk that expanded mask. Shared
 * static state is limited to DefaultDateFormat, the lazily built CharMap and the per-seed randMap.
 * Cases with no handling go to ReportMissingImplementation, and the caller gets back a neutral
 * value instead of an exception.
 */
using System;
using System.Collections.Generic;
using QuabeVo.Report;
using System.Configuration;
using System.Windows.Forms;
using QuabeVo.Auth;
using System.Drawing.Drawing2D;
using QuabeVo.Db;
using System.Text;
using System.Globalization;

namespace QuabeVo.Lang
{
    public static class Language
    {
        /// <summary>
        /// Fallback pattern for DVal when the caller's format does not match. It is a public
        /// mutable static, so changing it affects every later DVal call in the process.
        /// </summary>
        public static string DefaultDateFormat = "dd/MM/yyyy";

        /// <summary>
        /// Adds two boxed numbers with widening: int plus long gives long, and any pair involving
        /// decimal gives decimal, while int plus int stays int. For example, AddObj(2, 3L) returns
        /// a boxed long 5. Any other pairing, including null, double or string operands, is
        /// reported and the first operand comes back unchanged.
        /// </summary>
        public static object AddObj(object a, object b)
        {
            if (a is int)
            {
                if (b is int)
                    return (int)a + (int)b;
                else if (b is long)
                    return (int)a + (long)b;
                else if (b is decimal)
                    return (decimal)(int)a + (decimal)b;
            }
            else if (a is long)
            {
                if (b is int)
                    return (long)a + (int)b;
                else if (b is long)
                    return (long)a + (long)b;
                else if (b is decimal)
                    return (decimal)(long)a + (decimal)b;
            }
            else if (a is decimal)
            {
                if (b is int)
                    return (decimal)a + (int)b;
                else if (b is long)
                    return (decimal)a + (long)b;
                else if (b is decimal)
                    return (decimal)a + (decimal)b;
            }

            // Reached only when no type pair above matched. Returning a lets the caller's
            // expression continue instead of throwing.
            ReportMissingImplementation("AddObj");
            return a;
        }

#region Comparison

        /// <summary>
        /// Three-way comparison shared by ObjEquals and ObjCompare. Numeric pairs are widened to
        /// the larger of int, long and decimal before CompareTo, so 5 and 5L compare as equal.
        /// Strings compare only with strings, through string.CompareTo, which is culture-sensitive.
        /// </summary>
        private static int ObjCmp(object a, object b)
        {
            if (a is int)
            {
                if (b is int)
                    return ((int)a).CompareTo((int)b);
                else if (b is long)
                    return ((long)(int)a).CompareTo((long)b);
                else if (b is decimal)
                    return ((decimal)(int)a).CompareTo((decimal)b);
            }
            else if (a is long)
            {
                if (b is int)
                    return ((long)a).CompareTo((long)(int)b);
                else if (b is long)
                    return ((long)a).CompareTo((long)b);
                else if (b is decimal)
                    return ((decimal)(long)a).CompareTo((decimal)b);
            }
            else if (a is decimal)
            {
                if (b is int)
                    return ((decimal)a).CompareTo((int)b);
                else if (b is long)
                    return ((decimal)a).CompareTo((long)b);
                else if (b is decimal)
                    return ((decimal)a).CompareTo((decimal)b);
            }
            else if (a is string)
            {
                // Trailing spaces are ignored on both sides, so fixed-width padded values such as
                // "ab  " and "ab" compare as equal. Leading spaces still count.
                string aa = ((string)a).TrimEnd(' ');
                if (b is string)
                {
                    string bb = ((string)b).TrimEnd(' ');
                    return aa.CompareTo(bb);
                }
            }
            // int.MaxValue is the sentinel for an unsupported pair, and callers must test for it
            // before treating the result as an ordering.
            return int.MaxValue;
        }

        /// <summary>
        /// First tries the numeric and string rules of ObjCmp. For pairs ObjCmp cannot compare, it
        /// falls back to null checks and object.Equals. So ObjEquals(1, 1L) is true, two nulls are
        /// equal, a null against a value is false, and two DateTime values use their own Equals.
        /// </summary>
        public static bool ObjEquals(object a, object b)
        {
            int cmp = ObjCmp(a, b);
            if (cmp == int.MaxValue)
            {
                if(a == null && b == null) return true;
                if(a == null && b != null) return false;
                // a is non-null here. A mixed pair such as an int against a string reaches Equals
                // and yields false.
                return a.Equals(b);
            }
            else
                return cmp == 0;
        }

        /// <summary>
        /// Ordering used by ObjGreater and ObjLess. An unsupported pair is reported and treated as
        /// equal (0), so neither ObjGreater nor ObjLess is true for it.
        /// </summary>
        public static int ObjCompare(object a, object b)
        {
            int cmp = ObjCmp(a, b);
            if (cmp == int.MaxValue)
            {
                ReportMissingImplementation("ObjCompare");
                return 0;
            }
            else
                return cmp;
        }

        public static bool ObjGreater(object a, object b)
        {
            // Tests for exactly 1 rather than any positive value, so it depends on the CompareTo
            // calls in ObjCmp returning -1, 0 or 1.
            return ObjCompare(a, b) == 1;
        }

        public static bool ObjLess(object a, object b)
        {
            // The same exact-value test as ObjGreater, here for -1.
            return ObjCompare(a, b) == -1;
        }
#endregion


        /// <summary>
        /// Yields val when condition is true and null otherwise, so a conditional can sit inside a
        /// single expression.
        /// </summary>
        public static object CondValue(bool condition, object val)
        {
            return condition ? val : null;
        }

        public static bool Contains(string element, params string[] args)
        {
            return false;
        }

        /// <summary>
        /// Lazily built lookup from a byte value to the Unicode code of that byte under the system
        /// default encoding. It stays null until the first ToCharacter call, and entries left at 0
        /// mean no mapping.
        /// </summary>
        static int[] CharMap = null;

        /// <summary>
        /// Converts a single-byte character code into its Unicode char. On the first call it
        /// decodes every byte once through Encoding.Default and caches the results in CharMap;
        /// later calls only index the table. Codes of 0, negative codes, codes at or above the
        /// table length and codes whose entry stayed 0 are cast to char unchanged.
        /// </summary>
        public static char ToCharacter(int i)
        {
            if (CharMap == null)
            {
                int max = 254; // tylko 8 bit
                // The table is assigned before the try block. If decoding throws, CharMap stays
                // non-null and all zero, so every later call falls back to the plain cast without
                // retrying.
                CharMap = new int[max];
                try {

                    System.IO.MemoryStream ms = new System.IO.MemoryStream(new byte[max], true);

                    for (int x = 0; x < max; x++)
                        ms.WriteByte((byte)x);

                    ms.Flush();
                    ms.Position = 0;

                    // On .NET Framework, Encoding.Default is the machine's active code page, so
                    // the resulting table depends on the regional settings of the machine running
                    // the code.
                    System.IO.StreamReader reader = new System.IO.StreamReader(ms,
                        System.Text.Encoding.Default);

                    string s = reader.ReadToEnd();

                    for (int x = 0; x < s.Length; x++)
                    {
                        // Keeps writes inside the table if the decoded string is longer than it.
                        if (x < CharMap.Length)
                        {
                            int ch = s[x];
                            CharMap[x] = ch;
                        }
                    }

                    reader.Close();
                    ms.Close();

                } catch(Exception)
                {
                    Console.WriteLine("Error in generating characters from a stream ToOldChar");
                }
            }

            // Only codes 1 through 253 are looked up; everything else is cast directly.
            if (i > 0 && i < CharMap.Length && CharMap[i]!=0)
                i = CharMap[i];

            return (char)i;
        }

        /// <summary>
        /// Casts the code straight to a char with no code-page translation. ToOldChar is the
        /// variant that goes through the CharMap table.
        /// </summary>
        public static string ToChar(int i)
        {
            return ((char)i).ToString();
        }

        public static string ToOldChar(int i)
        {
            return ToCharacter(i).ToString();
        }

        /// <summary>
        /// Parses a date string against a legacy-style format. If that fails, it retries with
        /// DefaultDateFormat, and if that also fails it returns DateTime.MinValue. Both attempts
        /// use the invariant culture and exact matching, so separators and field widths must match
        /// the pattern.
        /// </summary>
        public static DateTime DVal(string v, string format)
        {
            DateTime date = Users.LoggedUserDate;
            // Upper-case Y and D are lowered to the .NET year and day specifiers and every Z is
            // removed. M is left alone, so it still means month. A format such as "DD/MM/YYYY"
            // becomes "dd/MM/yyyy".
            string f = format.Replace('Y', 'y')
                             .Replace('D', 'd')
                             .Replace("Z", "");

            // Space-padded fields become zero-padded, so that two-digit specifiers such as dd
            // still match a value written with a leading blank. Spaces used as separators are
            // turned into zeros as well.
            v = v.Replace(' ', '0');

            if (DateTime.TryParseExact(v, f, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            else
            {
                Console.WriteLine("DVal parse error: '" + v + "' with format '" + format + "'");
                // The failure is logged before the retry, so a successful fallback still leaves a
                // console line.
                if (DateTime.TryParseExact(v, DefaultDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    return date;
                else
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Blocks the calling thread for i milliseconds and returns true so the call can sit inside
        /// a boolean expression. On a UI thread, the window stops responding for that time.
        /// </summary>
        public static bool Delay(int i)
        {
            System.Threading.Thread.Sleep(i);
            return true;
        }

        public static bool EmptyDataView(int i)
        {
            return false;
        }

        public static decimal NumberPart(decimal val, int dec, int round)
        {
            ReportMissingImplementation("NumberPart");
            return val;
        }

        public static object ToBlob(string fileName)
        {
            ReportMissingImplementation("ToBlob");
            return "";
        }

        /// <summary>
        /// Formats as upper-case hexadecimal without padding. Negative values come out in two's
        /// complement, so -1 gives "FFFFFFFF".
        /// </summary>
        public static string HStr(int i)
        {
            return i.ToString("X");
        }

        public static Int64 HVal(string hex)
        {
            // Parses base-16 text, so "FF" gives 255. Convert.ToInt64 accepts an optional 0x
            // prefix and throws FormatException for non-hex characters.
            return Convert.ToInt64(hex, 16);
        }

        public static string GlobalTranslate(string text)
        {
            return text;
        }

        public static bool IsDefault(Object o)
        {
            return false;
        }

        /// <summary>
        /// Treats a value as empty when it is null, the day-zero date DaysToDate(0) (that is,
        /// DateTime.MinValue), an int or long zero, or a string that is empty or all whitespace.
        /// Decimal zero, double zero and false are not treated as empty.
        /// </summary>
        public static bool IsNull(Object o)
        {
            if (o == null)
                return true;
            if (o is DateTime && (DateTime)o == DaysToDate(0))
                return true;
            if (o is int && (int)o == 0)
                return true;
            if (o is Int64 && (Int64)o == 0)
                return true;
            if (o is string)
            {
                string s = (string)o;
                if (String.IsNullOrEmpty(s))
                    return true;
                // Trim removes all whitespace, not only spaces, so a string made only of tabs also
                // counts as empty.
                s = s.Trim();
                if (String.IsNullOrEmpty(s))
                    return true;
            }
            return false;
        }

        public static int Line(int a, int b)
        {
            // Unknown
            ReportMissingImplementation("Line");
            return 0;
        }

        /// <summary>
        /// Logical NOT for a boxed bool. Any other value, including null, logs a type mismatch and
        /// yields false.
        /// </summary>
        public static bool NotObj(object o)
        {
            if (o is bool)
                return !(bool)o;

            Console.WriteLine("Type mismatch for NOT operation.");
            return false;
        }

        public static object Null()
        {
            return null;
        }

        /// <summary>
        /// One Random per seed, kept for the life of the process, so each seed continues its own
        /// sequence across calls.
        /// </summary>
        static IDictionary<int, System.Random> randMap = new Dictionary<int, System.Random>();

        /// <summary>
        /// Returns the next value from the generator tied to seed, creating that generator on first
        /// use. Calling NextRand(7) twice gives the first and second numbers of the seed-7 sequence
        /// rather than the same number twice. Random.Next keeps results non-negative and below
        /// int.MaxValue.
        /// </summary>
        public static int NextRand(int seed)
        {
            if (!randMap.ContainsKey(seed))
                randMap.Add(seed, new System.Random(seed));

            return randMap[seed].Next();
        }

        public static int ReportPage(int ignore1, int ignore2)
        {
            // CALSALOR trigger function
            if (FormPrinter.CurrentPageNumber != 0)
                return FormPrinter.CurrentPageNumber;
            else return 0;
        }

        /// <summary>
        /// Only a boolean uses range, which supplies the texts for true and false; every other
        /// value ignores it.
        /// </summary>
        public static string Str(object data, string picture, string[] range)
        {
            if (data is bool)
                return Str((bool)data, picture, range);
            else
                return Str(data, picture);
        }

        /// <summary>
        /// Dispatches on the runtime type to the typed Str overloads. A boxed nullable is either
        /// its underlying value or null, so the nullable branches receive the same values as the
        /// plain ones. A null data falls through every test to the empty-string return. Types not
        /// listed use their own ToString.
        /// </summary>
        public static string Str(object data, string picture)
        {
            if (data is string)
                return Str((string)data, picture);
            if (data is int)
                return Str((int)data, picture);
            if (data is int?)
                return Str((int?)data, picture);
            if (data is long)
                return Str((long)data, picture);
            if (data is long?)
                return Str((long?)data, picture);
            if (data is double)
                return Str((double)data, picture);
            if (data is double?)
                return Str((double?)data, picture);
            if (data is decimal)
                return Str((decimal)data, picture);
            if (data is decimal?)
                return Str((decimal?)data, picture);
            if (data is DateTime)
                return Dates.DateToString((DateTime)data, picture);
            if (data is DateTime?)
                return Dates.DateToString((DateTime?)data, picture);
            if (data is TimeSpan)
                return Dates.TimeToString((TimeSpan)data, picture);
            if (data is TimeSpan?)
                return Dates.TimeToString((TimeSpan?)data, picture);

            if (data == null)
                return "";

            return data.ToString();
        }

        /// <summary>
        /// range must hold exactly two entries: the text for true, then the text for false.
        /// Otherwise the value is rendered as "True" or "False". Either way, the text then goes
        /// through the string picture.
        /// </summary>
        public static string Str(bool value, string format, string[] range)
        {
            if (range == null || range.Length != 2)
                return Str(value.ToString(), format);

            return Str(value ? range[0] : range[1], format);
        }

        public static string Str(int? value, string format)
        {
            if (!value.HasValue)
                return "";
            return Str((decimal)value.Value, format);
        }

        public static string Str(int value, string format)
        {
            return Str((decimal)value, format);
        }

        public static string Str(long? value, string format)
        {
            if (!value.HasValue)
                return "";
            return Str((decimal)value.Value, format);
        }

        public static string Str(long value, string format)
        {
            return Str((decimal)value, format);
        }

        public static string Str(double? value, string format)
        {
            if (!value.HasValue)
                return "";
            return Str((decimal)value.Value, format);
        }

        /// <summary>
        /// The cast to decimal throws OverflowException for NaN, infinities and magnitudes beyond
        /// the decimal range.
        /// </summary>
        public static string Str(double value, string format)
        {
            return Str((decimal)value, format);
        }

        public static string Str(decimal? value, string format)
        {
            if (!value.HasValue)
                return "";

            return Str((decimal)value.Value, format);
        }

        /// <summary>
        /// Formats a number with a picture after UnpackPicture has expanded its counts into '#'
        /// positions. The picture is scanned right to left to build a .NET custom format whose
        /// units position is '0', so at least one digit always prints. Example: picture "5.2"
        /// expands to "#####.##", giving 5 integer and 2 decimal positions, the mask "####0.00" and
        /// a width of 8. The value 1234.5 then prints as " 1234.50", while 123456 needs 6 integer
        /// digits and returns "********".
        /// </summary>
        public static string Str(decimal value, string format)
        {
            format = UnpackPicture(typeof(decimal), format);

            // A 'P' followed by a character selects the fill used for leading blanks.
            char fillChar = '\0';
            int x = format.IndexOf('P');
            if (x >= 0 && format.Length > x + 1)
                fillChar = format[x + 1];

            bool withThousands = format.Contains("C");
            bool withDecimal = format.Contains(".");
            bool withSign = format.StartsWith("N");

            // A picture that does not start with N is unsigned: the absolute value is printed, so
            // -12 and 12 give the same text.
            if (!withSign)
                value = Math.Abs(value);

            bool realDecimal = withDecimal;
            int intPart = 0;
            int decPart = 0;
            int thousandsPart = 0;
            bool addFinalZero = false;

            StringBuilder sb = new StringBuilder();

            // Walking from the end, each '#' before the '.' is a decimal place, written as '0' so
            // trailing zeros are kept. After the '.', each '#' is an integer position. Characters
            // other than '#', '.' and a leading 'N' add nothing to the mask, which is built
            // reversed and flipped later.
            for (x = format.Length - 1; x >= 0; x--)
            {
                switch (format[x])
                {
                    case '#':
                        if (realDecimal)
                        {
                            sb.Append('0');
                            decPart++;
                        }
                        else
                        {
                            // The first integer position met, the units digit, becomes '0'. With
                            // grouping, a ',' is appended right after it in this reversed text.
                            // After the flip, the ',' sits before the units digit, which turns on
                            // .NET group separators for the whole integer part.
                            sb.Append(intPart == 0 ? '0' : '#');

                            if (withThousands && intPart == 0)
                                sb.Append(',');

                            intPart++;
                        }
                        break;
                    case '.':
                        realDecimal = false;
                        sb.Append('.');
                        break;
                    // A leading N takes one integer position, which holds the minus sign when the
                    // value is negative. An N anywhere else is ignored.
                    case 'N':
                        if (x == 0)
                        {
                            intPart++;
                            sb.Append('#');
                        }
                        break;
                }
            }

            // Each group separator takes one extra character. Without a sign, 7 integer positions
            // give (7 - 1) / 3 = 2 separators and a width of 9. With a sign, the N position is
            // also left out, so (7 - 2) / 3 = 1.
            if (withThousands)
            {
                int size = withSign ? 2 : 1;
                thousandsPart = (intPart - size) / 3;
                // Signed layouts whose integer positions leave a remainder of one after division
                // by three get any '.' in the first three output characters removed after
                // formatting.
                if (withSign && intPart % 3 == 1)
                    addFinalZero = true;
                intPart += thousandsPart;
            }

            // Total width is the integer positions plus separators, plus the decimal places, plus
            // one more for the decimal point only when there are decimals.
            int fullSize = intPart + decPart + (decPart > 0 ? 1 : 0);

            // Overflow check on the integer digits alone, with separator slots excluded.
            // Math.Round uses banker's rounding, and the string includes a minus sign, so a signed
            // picture must leave a position for it. Too many digits yield fullSize asterisks
            // instead of a truncated number.
            decimal roundedValue = Math.Round(value);
            if (roundedValue.ToString().Length > intPart - thousandsPart)
            {
                StringBuilder ret = new StringBuilder(fullSize);
                for (int y = 0; y < fullSize; y++)
                    ret.Append('*');
                return ret.ToString();
            }

            // For an exact zero, a 'Z' in the picture blanks the whole field with the character
            // after it, or with spaces when Z is the last character. The result has the same width
            // as a normal value.
            if (value == Decimal.Zero)
            {
                int z = format.IndexOf('Z');
                if (z >= 0)
                {
                    char zChar = ' ';
                    if (format.Length > z + 1)
                        zChar = format[z + 1];
                    StringBuilder retz = new StringBuilder(fullSize);
                    for (int y = 0; y < fullSize; y++)
                        retz.Append(zChar);
                    return retz.ToString();
                }
            }

            StringBuilder sb2 = new StringBuilder(sb.Length);
            for (int x2 = sb.Length - 1; x2 >= 0; x2--)
                sb2.Append(sb[x2]);

            string newMask = sb2.ToString();

            StringBuilder sb3 = new StringBuilder(fullSize);
            // Right-aligns the value in fullSize characters. AppendFormat uses the current
            // culture, so the decimal point and group separator follow regional settings.
            sb3.AppendFormat("{0," + fullSize.ToString() + ":" + newMask + "}", value);
            if (addFinalZero)
                sb3 = sb3.Replace(".", "", 0, 3);

            // Only spaces inside the integer area are replaced, so the fill never lands in the
            // decimals. With fill '0' and 5 integer positions, " 1234.50" becomes "01234.50".
            if (fillChar > '\0')
            {
                for (int y = 0; y < intPart; y++)
                {
                    if (sb3[y] == ' ')
                        sb3[y] = fillChar;
                }
            }

            return sb3.ToString();
        }

        /// <summary>
        /// Applies a numeric picture to text one character at a time. Each '#' position, and an 'N'
        /// in the first position, takes the next character of text; any other mask character is
        /// copied as a literal. Output stops when either the mask or the text runs out. ValLong and
        /// ValInt run their input through this before parsing.
        /// </summary>
        private static string StrNum(string text, string picture)
        {
            if (text == null)
                return "";

            picture = UnpackPicture(typeof(int), picture);

            int i = 0; int t = 0;
            StringBuilder sb = new StringBuilder();

            // A trailing 'A' is dropped before the walk and never appears in the output.
            if (picture.EndsWith("A"))
                picture = picture.Substring(0, picture.Length - 1);

            while (i < picture.Length && t < text.Length)
            {
                // && binds tighter than ||, so 'N' counts as a placeholder only at index 0.
                if (picture[i] == '#' || picture[i] == 'N' && i == 0)
                {
                    sb.Append(text[t]);
                    t++;
                }
                else
                    sb.Append(picture[i]);

                i++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Applies a string picture. X and # copy the next character; U and L copy it in upper or
        /// lower case under the current culture; other characters are inserted as literals without
        /// consuming text. Example: picture "U3" expands to "UUU", so "abcd" becomes "ABC".
        /// Characters past the mask are dropped, and output ends as soon as the text runs out, even
        /// mid-mask.
        /// </summary>
        public static string Str(string text, string picture)
        {
            if (text == null)
                return "";

            picture = UnpackPicture(typeof(string), picture);

            int i = 0; int t = 0;
            StringBuilder sb = new StringBuilder();

            if (picture.EndsWith("A"))
                picture = picture.Substring(0, picture.Length - 1);

            while (i < picture.Length && t < text.Length)
            {
                if (picture[i] == '#' || picture[i] == 'X')
                {
                    sb.Append(text[t]);
                    t++;
                }
                else if (picture[i] == 'U')
                {
                    sb.Append(Char.ToUpper(text[t]));
                    t++;
                }
                else if (picture[i] == 'L')
                {
                    sb.Append(Char.ToLower(text[t]));
                    t++;
                }
                else
                    sb.Append(picture[i]);

                i++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the result paired with the first value that inValue.Equals matches, or defResult
        /// when none match or inValue is null. The overloads for one through fourteen pairs share
        /// this logic, and with duplicate values the earliest pair wins. Equals is called on
        /// inValue, so when P is object a boxed 1 does not match a boxed 1L.
        /// </summary>
        public static R Switch<P, R>(P inValue, P value1, R result1, R defResult)
        {
            if(inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            
            return defResult;
            
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
                return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
                return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, P value9, R result9, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            if (inValue.Equals(value9))
                return result9;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, P value9, R result9, P valueA, R resultA, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            if (inValue.Equals(value9))
                return result9;
            if (inValue.Equals(valueA))
                return resultA;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, P value9, R result9, P valueA, R resultA, P valueB, R resultB, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            if (inValue.Equals(value9))
                return result9;
            if (inValue.Equals(valueA))
                return resultA;
            if (inValue.Equals(valueB))
                return resultB;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, P value9, R result9, P valueA, R resultA, P valueB, R resultB, P valueC, R resultC, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            if (inValue.Equals(value9))
                return result9;
            if (inValue.Equals(valueA))
                return resultA;
            if (inValue.Equals(valueB))
                return resultB;
            if (inValue.Equals(valueC))
                return resultC;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, P value9, R result9, P valueA, R resultA, P valueB, R resultB, P valueC, R resultC, P valueD, R resultD, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            if (inValue.Equals(value9))
                return result9;
            if (inValue.Equals(valueA))
                return resultA;
            if (inValue.Equals(valueB))
                return resultB;
            if (inValue.Equals(valueC))
                return resultC;
            if (inValue.Equals(valueD))
                return resultD;
            return defResult;
        }
        public static R Switch<P, R>(P inValue, P value1, R result1, P value2, R result2, P value3, R result3, P value4, R result4, P value5, R result5, P value6, R result6, P value7, R result7, P value8, R result8, P value9, R result9, P valueA, R resultA, P valueB, R resultB, P valueC, R resultC, P valueD, R resultD, P valueE, R resultE, R defResult)
        {
            if (inValue == null)
                return defResult;
            if (inValue.Equals(value1))
                return result1;
            if (inValue.Equals(value2))
                return result2;
            if (inValue.Equals(value3))
                return result3;
            if (inValue.Equals(value4))
                return result4;
            if (inValue.Equals(value5))
                return result5;
            if (inValue.Equals(value6))
                return result6;
            if (inValue.Equals(value7))
                return result7;
            if (inValue.Equals(value8))
                return result8;
            if (inValue.Equals(value9))
                return result9;
            if (inValue.Equals(valueA))
                return resultA;
            if (inValue.Equals(valueB))
                return resultB;
            if (inValue.Equals(valueC))
                return resultC;
            if (inValue.Equals(valueD))
                return resultD;
            if (inValue.Equals(valueE))
                return resultE;
            return defResult;
        }

        /// <summary>
        /// Shorthand that returns a zero TimeSpan when time does not parse.
        /// </summary>
        public static TimeSpan TVal(string time, string format)
        {
            return TVal(time, format, new TimeSpan());
        }

        /// <summary>
        /// Parses a time of day with a legacy-style format and keeps only the hours, minutes and
        /// seconds of the parsed DateTime. If parsing fails, it returns defValue. Upper-case M and
        /// S become minutes and seconds, so "HH:MM:SS" is read as "HH:mm:ss". Leading, trailing and
        /// inner whitespace is allowed.
        /// </summary>
        public static TimeSpan TVal(string time, string format, TimeSpan defValue)
        {
            string f = format;
                f = f.Replace('M', 'm');
                f = f.Replace('S', 's');

            DateTime date = new DateTime();
            TimeSpan result = defValue;

            if (DateTime.TryParseExact(time, f, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date))
                result = new TimeSpan(date.Hour, date.Minute, date.Second);

            return result;
        }

        public static object UnknownFunction(params object[] o)
        {
            return null;
        }

        public static int UnknownIntFunction(params object[] o)
        {
            return 0;
        }

        public static bool UnknownBoolFunction(params object[] o)
        {
            return true;
        }

        public static DateTime UnknownDateFunction(params object[] o)
        {
            return DateTime.Now;
        }

        public static string UnknownStringFunction(params object[] o)
        {
            return "";
        }

        /// <summary>
        /// Reads the leading decimal digits of mask as a count: "12X" gives 12, and a string
        /// starting with a non-digit gives 0. The caller's string is not changed; UnpackPicture
        /// removes the digits itself.
        /// </summary>
        private static int ParseMaskInt(string mask)
        {
            int r = 0;
            while (mask.Length > 0 && Char.IsDigit(mask[0]))
            {
                r = 10 * r + Int32.Parse(mask[0].ToString());
                mask = mask.Substring(1);
            }
            return r;
        }

        /// <summary>
        /// Expands a compact picture into one character per position. A count repeats the current
        /// placeholder, which is X for strings and # otherwise until a letter changes it. After U,
        /// X or #, the count includes that letter, so "U3" becomes "UUU" and "#5" becomes "#####".
        /// After '.', ',' or N, the count adds '#' positions, so decimal "5.2" becomes "#####.##".
        /// P0 and Z0 are copied as two-character markers; any other character is copied and becomes
        /// the repeated placeholder. A null picture yields null.
        /// </summary>
        public static string UnpackPicture(Type dataType, string pic)
        {
            if (pic == null)
                return null;

            StringBuilder sb = new StringBuilder();
            string mask = "";
            string v = dataType == typeof(string) ? "X" : "#";
            bool loop = false;

            while (pic.Length > 0)
            {
               int rep = ParseMaskInt(pic);
                if (rep > 0)
                {
                    int l = rep.ToString().Length;
                    // The letter itself was already appended, so one repetition is subtracted. The
                    // loop flag stays set for later counts until the next non-digit resets it.
                    if (loop)
                        rep--;
                    for (int i = 0; i < rep; i++)
                        sb.Append(v);

                    if (pic.Length < l)
                        Console.WriteLine("Picture parse error");

                    pic = pic.Substring(l);
                }
                else
                {
                    mask = pic.Substring(0, 1);
                    v = null;
                    loop = false;
                    if (pic.StartsWith("U"))
                        loop = true;
                    else if (pic.StartsWith("X"))
                        loop = true;
                    else if (pic.StartsWith("#"))
                        loop = true;
                    else if (pic.StartsWith("."))
                        v = "#";
                    else if (pic.StartsWith(","))
                        v = "#";
                    else if (pic.StartsWith("P0"))
                        mask = "P0";
                    else if (pic.StartsWith("Z0"))
                        mask = "Z0";
                    else if (pic.StartsWith("N"))
                        v = "#";

                    if (v == null)
                        v = mask;

                    sb.Append(mask);
                    pic = pic.Substring(mask.Length);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Parses text as a decimal, returning zero when it does not parse; the picture takes no
        /// part.
        /// </summary>
        public static decimal Val(string text, string picture)
        {
            return ValDec(text, picture, Decimal.Zero);
        }

        /// <summary>
        /// ValDec with zero for text that fails to parse.
        /// </summary>
        public static decimal ValDec(string text, string picture)
        {
            return ValDec(text, picture, Decimal.Zero);
        }

        /// <summary>
        /// decimal.TryParse reads text under the current culture, so the decimal separator follows
        /// regional settings. Null or unparsable text returns defaultVal.
        /// </summary>
        public static decimal ValDec(string text, string picture, decimal defaultVal)
        {
            decimal retv;
            if (!decimal.TryParse(text, out retv))
                return defaultVal;
            return retv;
        }

        /// <summary>
        /// Reads a boolean. With a range, the text (first reshaped by the string picture when one
        /// is given) is matched case-insensitively as a prefix of each entry. A match on the first
        /// entry means true, a match on any later entry means false, and no match returns
        /// defaultVal; for example, range {"Yes", "No"} maps "n" to false. Without a range, only
        /// forms that bool.TryParse accepts, such as "true", are recognised.
        /// </summary>
        public static bool ValBool(string text, string picture, string[] range, bool defaultVal)
        {
            bool ret = false;
            string str = picture != null ? Str(text, picture) : text;
            if (range != null)
            {
                for (int i = 0; i < range.Length; i++)
                {
                    if (range[i].StartsWith(str, StringComparison.OrdinalIgnoreCase))
                        return (i == 0);
                }
                return defaultVal;
            }
            if (!bool.TryParse(text, out ret))
                return defaultVal;
            return ret;
        }

        /// <summary>
        /// Reads a long after StrNum applies the picture. With a range, it returns the 1-based
        /// index of the first entry that starts with the text, case-insensitively; range {"Low",
        /// "Mid", "High"} maps "m" to 2, and no match returns defaultVal. Without a range, the text
        /// must parse as Int64 under the current culture.
        /// </summary>
        public static Int64 ValLong(string text, string picture, string[] range, Int64 defaultVal)
        {
            Int64 retv = 0;
            string pt = StrNum(text, picture);
            if (range != null)
            {
                for (int i = 0; i < range.Length; i++)
                {
                    if (range[i].StartsWith(pt, StringComparison.OrdinalIgnoreCase))
                        return (i + 1);
                }
                return defaultVal;
            }
            if (!Int64.TryParse(pt, out retv))
                return defaultVal;
            return retv;
        }

        /// <summary>
        /// Works like ValLong but for int, except that a range is used only when it has at least
        /// two entries. A one-entry range falls through to plain parsing.
        /// </summary>
        public static int ValInt(string text, string picture, string[] range, int defaultVal)
        {
            int retv = 0;
            string pt = StrNum(text, picture);
            if (range != null && range.Length > 1)
            {
                for (int i = 0; i < range.Length; i++)
                {
                    if (range[i].StartsWith(pt, StringComparison.OrdinalIgnoreCase))
                        return (i + 1);
                }
                return defaultVal;
            }
            if (!Int32.TryParse(pt, out retv))
                return defaultVal;
            return retv;
        }

        /// <summary>
        /// ValInt without a range, with zero for text that fails to parse.
        /// </summary>
        public static int ValInt(string text, string picture)
        {
            return ValInt(text, picture, null, 0);
        }

        /// <summary>
        /// Keeps the characters of text that sit at placeholder positions (#, X, U or L) of mask
        /// and drops those under literals, padding with spaces where text is shorter. Example: mask
        /// "XX-XX" with "AB-CD" gives "ABCD". Letter case is not changed.
        /// </summary>
        public static string ValStr(string text, string mask)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < mask.Length; i++)
            {
                if (mask[i] == '#' || mask[i] == 'X' | mask[i] == 'U' | mask[i] == 'L')
                {
                    if (i < text.Length)
                        sb.Append(text[i]);
                    else
                        sb.Append(' ');
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fits text to a fixed width equal to the number of U, L, X and # characters in picture as
        /// written. Longer text is cut, and shorter text is left-aligned and padded with spaces.
        /// Example: picture "XXX" gives "ab " for "ab" and "abc" for "abcd".
        /// </summary>
        public static string ZeroStr(string text, string picture)
        {
            if (text == null)
                return "";

            StringBuilder sb = new StringBuilder();
            string mask = picture;

            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                if (c == 'U' || c == 'L' || c == 'X' || c == '#')
                    sb.Append(c);
            }

            if (text.Length > sb.Length)
                text = text.Substring(0, sb.Length);

            text = String.Format("{0,-" + sb.Length + "}", text);

            return text;
        }

        /// <summary>
        /// Converts a date to a day number where DateTime.MinValue is 0 and later dates count whole
        /// days from it plus one; the time of day is discarded. DaysToDate reverses it, so the date
        /// one day after MinValue maps to 2 and back.
        /// </summary>
        public static int DateToDays(DateTime date)
        {
            if (date == System.DateTime.MinValue)
                return 0;

            return date.Subtract(DateTime.MinValue).Days + 1;
        }

        /// <summary>
        /// Day number counted from the 1900 base date in the code, where that date is 1. Anything
        /// earlier is clamped to 0.
        /// </summary>
        public static int SmallDateToDays(DateTime date)
        {
            return Math.Max(date.Subtract(new DateTime(1900, 1, 1)).Days + 1, 0);
        }

        public static int DateToDays(DateTime? date)
        {
            if (date.HasValue)
                return DateToDays(date.Value);
            return 0;
        }
        
        /// <summary>
        /// Inverse of DateToDays: 0 gives DateTime.MinValue, and n gives MinValue plus n - 1 days,
        /// so 1 also lands on MinValue. A negative count makes AddDays throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static System.DateTime DaysToDate(long days)
        {
            if (days == 0)
                return DateTime.MinValue;

            DateTime date = DateTime.MinValue;
            return date.AddDays(days - 1);
        }

        /// <summary>
        /// Nullable form: a missing day count stays null instead of becoming DateTime.MinValue.
        /// </summary>
        public static DateTime? DaysToNDate(int? days)
        {
            if (!days.HasValue)
                return null;
                return DaysToDate(days.Value);

        }

        public static DateTime? DaysToNDate(long? days)
        {
            if (!days.HasValue)
                return null;
            return DaysToDate(days.Value);

        }

        /// <summary>
        /// Logs the name to the console. When the DebugSQL app setting is exactly "true"
        /// (case-sensitive), it also shows a modal error box that blocks until the user closes it.
        /// </summary>
        public static void ReportMissingImplementation(string name)
        {
            Console.WriteLine("Error: Function " + name + " -- missing implementation");

            bool showMessageBox = false;
            try
            {
                // Errors while reading configuration are swallowed, so a settings failure only
                // suppresses the message box.
                if (System.Configuration.ConfigurationManager.AppSettings["DebugSQL"] != null)
                    if (System.Configuration.ConfigurationManager.AppSettings["DebugSQL"].Equals("true"))
                        showMessageBox = true;
            }
            catch (Exception) { }

            if (showMessageBox)
                MessageBox.Show("Błąd w funkcji: " + name + "", "Błąd funkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
