using System;
using System.Text;
using System.Windows.Forms;
using QuabeVo.Flow;

namespace QuabeVo.Lang
{
	/// <summary>
	/// Extension methods for strings
	/// </summary>
	public static class Strings
    {

        // Returns the rad substring of the token array, which base index is 1
        static string GetSplit(string[] elems, int index)
        {
            // The token index is one-based, so it is shifted to a zero-based array index first; 1
            // selects elems[0].
            index--;
            // Index 0 or a negative index selects no token and yields an empty string instead of
            // throwing.
            if (index < 0)
            {
                return "";
            }
            // An index past the last token also yields an empty string, so "a,b".Split(3, ',')
            // returns "".
            if (index >= elems.Length)
            {
                return "";
            }
            return elems[index];
        }

        // Returns index of token in on of the split strings
        static int GetSplitIndex(string[] elems, string token)
        {
            // The comparison is ordinal and case-sensitive, and the first match wins when the
            // token occurs more than once.
            for (int i = 0; i < elems.Length; i++)
            {
                if (string.Equals(elems[i], token))
                {
                    // The result is one-based; 0 means the token is not among the split parts.
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Value of the first character of the specified string. Used for reading special characters in Progress source code.
        /// </summary>
        /// <param name="s">String token</param>
        /// <returns>Char code value, or 0 for a null or empty string</returns>
        public static int Ascii(this string s)
        {
            if (s == null)
            {
                return 0;
            }
            if (s.Length == 0)
            {
                return 0;
            }
            // The full UTF-16 code unit is returned, so characters above 255 keep their code.
            return s[0];
        }

        /// <summary>
        /// Stub for CRC value from the specified string. 
        /// In this implementation the method always returns "00" string, so the code is 100% portable.
        /// </summary>
        /// <param name="s">string to pass the CRC function</param>
        /// <returns></returns>
        public static string CRC(this string s)
        {
            return "00";
        }

        /// <summary>
        /// Removes specified length of chars from the string, starting after the specified position.
        /// </summary>
        /// <param name="text">String to modify</param>
        /// <param name="start">Position of a character to start after, the base is 0</param>
        /// <param name="length">Number of characters to remove</param>
        /// <returns></returns>
        public static string Delete(this string text, int start, int length)
        {
            if (text == null)
            {
                return null;
            }
            // The start is exclusive, so Delete("abcdef", 1, 2) removes "cd" and returns "abef".
            // String.Remove throws when start + 1 + length runs past the end of the text.
            return text.Remove(start + 1, length);
        }

        public static string Format(string text, params string[] args) { return text; }
        public static string FormatStr(this string text, string format) { return text; }

        /// <summary>
        /// Return the position of the specified string in the current string. If the string is not found, 
        /// the function returns 0
        /// </summary>
        /// <param name="str">this</param>
        /// <param name="sub">string to search</param>
        /// <returns></returns>
        public static int SIndexOf(this string str, string sub)
        {
            if (str == null || sub == null)
            {
                return 0;
            }
            // IndexOf here is culture-sensitive, and its -1 for "not found" becomes 0, so every
            // result is one-based. An empty sub gives 1.
            return str.IndexOf(sub) + 1;
        }

        /// <summary>
        /// Inserts a substring into the string at the specified position and up to the specified length.
        /// </summary>
        /// <param name="inStr">this</param>
        /// <param name="repStr">extension</param>
        /// <param name="pos">Index of the position to insert the string after. Index base is 0</param>
        /// <param name="length">the length of the character substring to insert</param>
        /// <returns>Returns the string after the substring is inserted.</returns>
        public static string Insert(this string inStr, string repStr, int pos, int length)
        {
            // The prefix is clamped to the string length, so a pos past the end appends the
            // inserted text at the end. A pos below -1 makes Substring throw.
            pos++;
            string text1 = inStr.Substring(0, Math.Min(pos, inStr.Length));
            // At most length characters of repStr are inserted; a shorter repStr is inserted
            // whole. Both strings must be non-null.
            string text2 = repStr.Substring(0, Math.Min(length, repStr.Length));
            string text3 = "";
            // When pos reaches the end, the tail stays empty, because Substring(pos) would throw
            // for pos > Length.
            if (inStr.Length > pos)
            {
                text3 = inStr.Substring(pos);
            }
            return text1 + text2 + text3;
        }


        /// <summary>
        /// Gets a substring from the left (low-order) end of the string. 
        /// </summary>
        /// <param name="s">string to modify (this)</param>
        /// <param name="len">the number of characters to return</param>
        /// <returns></returns>
        public static string LeftSubstring(this string s, int len)
        {
            if (s == null)
            {
                return null;
            }
            // A negative length is treated as zero and gives an empty string rather than an
            // exception.
            if (len < 0)
            {
                len = 0;
            }
            return s.Substring(0, Math.Min(len, s.Length));
        }

        /// <summary>
        /// Returns the number of characters in the specified character string, or 0 for a null string.
        /// </summary>
        /// <param name="s">String to count</param>
        /// <returns></returns>
        public static int SLength(this string s)
        {
            if (s == null)
            {
                return 0;
            }
            return s.Length;
        }

        /// <summary>
        /// Returns the string with the left-most space characters trimmed off.
        /// All embedded space characters and all space characters on the right are unaffected.
        /// </summary>
        /// <param name="s">this</param>
        /// <returns>String without leading blanks.</returns>
        public static string LeftTrim(this string s)
        {
            if (s == null)
            {
                return null;
            }
            else
            {
                return s.TrimStart(new char[] { ' ' });
            }
        }

        /// <summary>
        /// Returns a character string consisting of the specified string replicated the specified number of times.
        /// </summary>
        /// <param name="s">this</param>
        /// <param name="rep">The number of times to replicate the string.The number can be 0 or any positive integer</param>
        /// <returns></returns>
        public static string Repeat(this string s, int rep)
        {
            StringBuilder sb = new StringBuilder();
            // A zero or negative count gives an empty string. A null s appends nothing, so the
            // result is also empty.
            while (rep-- > 0)
            {
                sb.Append(s);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Substitutes a string with a substring starting at a specified character position.
        /// This version put the complete destination string to the position without any truncate.
        /// </summary>
        /// <param name="source">this</param>
        /// <param name="dest">string to put</param>
        /// <param name="pos">one-based index to start</param>
        /// <returns></returns>
        public static string SReplace(this string source, string dest, int pos)
        {
            // Replacing with the full dest length grows the string where dest runs past the end of
            // source, so no character of dest is dropped.
            return SReplace(source, dest, pos, dest.Length);
        }

        /// <summary>
        /// Substitutes a string with a substring starting at a specified character position.
        /// This version put the complete destination string to the position or truncate to the maximum string length.
        /// </summary>
        /// <param name="source">this</param>
        /// <param name="dest">string to put</param>
        /// <param name="pos">one-based index to start</param>
        /// <param name="len">the maximum length of the destination string</param>
        /// <returns></returns>
        public static string SReplace(this string source, string dest, int pos, int len)
        {
            StringBuilder sb = new StringBuilder();
            // The overwrite length is capped by dest, so it can never read past the end of dest.
            len = Math.Min(len, dest.Length);
            int source_pos = pos - 1;
            // Source is padded with blanks up to the end of the overwrite, so dest is never cut at
            // the end of source. For example, SReplace("abcdef", "XY", 5) gives "abcdXY", and position
            // 6 gives "abcdeXY".
            source = source.PadRight(Math.Max(source.Length, source_pos + len));
            for (int i = 0; i < source.Length; i++)
            {
                char ch = source[i];
                // A zero or negative pos only overwrites the slots whose offset from pos lands
                // inside the string, so part of dest can be skipped.
                if (i >= source_pos && i < source_pos + len)
                {
                    ch = dest[i - source_pos];
                }
                sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// This function returns a string value with all instances 
        /// of a specified character string pattern replaced with another.
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="pattern">Specifies the character string to find in the source</param>
        /// <param name="newText">Specifies the character string to replace pattern</param>
        /// <returns></returns>
        public static string SReplace(this string text, string pattern, string newText)
        {
            if (text == null)
            {
                return null;
            }
            else
            {
                return text.Replace(pattern, newText);
            }
        }

        /// <summary>
        /// Reads the characters in a string from right to left.
        /// </summary>
        /// <param name="s">this</param>
        /// <returns></returns>
        public static string Reverse(this string s)
        {
            if (s == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = s.Length - 1; i >= 0; i--)
            {
                sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns a substring of the specified length from the right end of the string.
        /// </summary>
        /// <param name="s">this</param>
        /// <param name="index">the number of characters to return</param>
        /// <returns></returns>
        public static string RightSubstring(this string s, int index)
        {
            if (s == null)
            {
                return null;
            }
            // A negative count becomes 0, and a count above the length returns the whole string.
            index = Math.Max(index, 0);
            int len = Math.Min(index, s.Length);
            int start = s.Length - len;
            return s.Substring(start, len);
        }

        /// <summary>
        /// Returns the string, with the right-most space characters trimmed off. 
        /// </summary>
        /// <param name="s">this</param>
        /// <returns></returns>
        public static string RightTrim(this string s)
        {
            if (s == null)
            {
                return null;
            }
            else
            {
                return s.TrimEnd(new char[] { ' ' });
            }
        }

        public static string SoundEx(this string text) { return text; }

        /// <summary>
        /// Splits the string by a character delimeter and returns the specified substring.
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="index">The number that specifies which token in a character-string expression to return.</param>
        /// <param name="delimeter">The character expression within which the substring is separated.</param>
        /// <returns></returns>
        public static string Split(this string text, int index, char delimeter)
        {
            // Empty tokens are kept, so for "a,,b" the second token is "". A null text throws
            // here.
            string[] elems = text.Split(delimeter);
            return GetSplit(elems, index);
        }

        /// <summary>
        /// Splits the string by a string delimeter and returns the specified substring.
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="index">The number that specifies which token in a character-string expression to return.</param>
        /// <param name="delimeter">The character expression within which the substring is separated.</param>
        /// <returns></returns>
        public static string Split(this string text, int index, string delimeter)
        {
            string[] elems = text.Split(new string[] { delimeter }, StringSplitOptions.None);
            return GetSplit(elems, index);
        }

        /// <summary>
        /// Splits the string by a char delimeter tokens. 
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="delimeter">The character expression within which the substring is separated.</param>
        /// <returns></returns>
        public static int SplitCount(this string text, char delimeter)
        {
            // A string with no delimiter counts as one token, and an empty string also counts as
            // 1.
            return text.Split(new char[] { delimeter }).Length;
        }

        /// <summary>
        /// Splits the string by a string delimeter tokens.
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="delimeter">The character expression within which the substring is separated.</param>
        /// <returns></returns>
        public static int SplitCount(this string text, string delimeter)
        {
            return text.Split(new string[] { delimeter }, StringSplitOptions.None).Length;
        }

        /// <summary>
        /// Splits the string by a char delimeter and return the index of the token in the split strings.
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="token">The string expression to find in the source</param>
        /// <param name="delimeter">The character expression within which the substring is separated.</param>
        /// <returns></returns>
        public static int SplitIndex(this string text, string token, char delimeter)
        {
            return GetSplitIndex(text.Split(delimeter), token);
        }

        /// <summary>
        /// Splits the string by a string delimeter and return the index of the token in the split strings.
        /// </summary>
        /// <param name="text">this</param>
        /// <param name="token">The string expression to find in the source</param>
        /// <param name="delimeter">The character expression within which the substring is separated.</param>
        /// <returns></returns>
        public static int SplitIndex(this string text, string token, string delimeter)
        {
            return GetSplitIndex(text.Split(new string[] { delimeter }, StringSplitOptions.None), token);
        }

        /// <summary>
        /// Compares the two strings, trimming the right spaces
        /// </summary>
        /// <param name="s1">First string to compare</param>
        /// <param name="s2">Second string to compare</param>
        /// <returns>True if the strings are equal, false otherwise</returns>
        public static bool StrEquals(this string s1, string s2)
        {
            // Only trailing blanks are ignored; leading blanks and case still matter. Two nulls
            // compare equal, while null and "" do not.
            if (s1 != null)
            {
                s1 = s1.TrimEnd(new char[] { ' ' });
            }
            if (s2 != null)
            {
                s2 = s2.TrimEnd(new char[] { ' ' });
            }
            return string.Equals(s1, s2);
        }

        /// <summary>
        /// Extracts a substring from a character string.
        /// Parameters in this method version are 64-bit
        /// </summary>
        /// <param name="s">this</param>
        /// <param name="start">Index of the first character in the substring to be extracted. Base is 1.</param>
        /// <param name="end">Number of characters to extract</param>
        /// <returns></returns>
        public static string SSubstring(this string s, long start, long end)
        {
            // The casts truncate without checking, so values outside the int range wrap before
            // they reach the int overload.
            int istart = (int)start;
            int iend = (int)end;
            return SSubstring(s, istart, iend);
        }

        /// <summary>
        /// Extracts a substring from a character string.
        /// Parameters in this method version are mixed int and 64-bit
        /// </summary>
        /// <param name="s">this</param>
        /// <param name="start">Index of the first character in the substring to be extracted. Base is 1.</param>
        /// <param name="end">Number of characters to extract</param>
        /// <returns></returns>
        public static string SSubstring(this string s, int start, long end)
        {
            int iend = (int)end;
            return SSubstring(s, start, iend);
        }

        /// <summary>
        /// Extracts a substring from a character string.
        /// Parameters in this method version are 32-bit
        /// </summary>
        /// <param name="s">this</param>
        /// <param name="start">Index of the first character in the substring to be extracted. Base is 1.</param>
        /// <param name="end">Number of characters to extract</param>
        /// <returns></returns>
        public static string SSubstring(this string s, int start, int end)
        {
            if (s == null)
            {
                return "";
            }
            // A count of zero or less returns an empty string, never null, and a null source also
            // gives "".
            if (end <= 0)
            {
                return "";
            }
            // A start below 1 is treated as 1.
            start = Math.Max(start, 1);
            if (s.Length < (start - 1))
            {
                return "";
            }
            // The count is clamped to the characters left after start. For example,
            // SSubstring("abcde", 4, 10) gives "de".
            int len = Math.Min(s.Length - (start - 1), end);
            // A start exactly one past the end passes the previous check but leaves len at 0, so
            // an empty string is returned here.
            if (len <= 0)
            {
                return "";
            }
            return s.Substring(start - 1, len);
        }

        /// <summary>
        /// Returns a string with leading and trailing spaces removed.
        /// </summary>
        /// <param name="s">this</param>
        /// <returns></returns>
        public static string STrim(this string s)
        {
            if (s == null)
            {
                return null;
            }
            else
            {
                // Unlike LeftTrim and RightTrim, Trim() removes all whitespace, including tabs and
                // line breaks, not just spaces.
                return s.Trim();
            }
        }

    }
}
