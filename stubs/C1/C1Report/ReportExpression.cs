// Stand-in for the ComponentOne report engine: evaluates the expressions of calculated fields and groups against the
// current record: field names ([Name] or Name), text in quotes, numbers, & and + joining, arithmetic, comparisons,
// Page, Pages, Now, Date, ReportName, and the functions Format, IIf, Sum, Count, Avg, Min, Max, Len, Trim, UCase,
// LCase, Left, Right, Mid, Str, Val, CStr.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace C1.C1Report
{
    public sealed class ReportExpression
    {
        /// <summary>Text standing for the page count until the rendering knows it.</summary>
        public const string PagesMarker = "\u0001PAGES\u0001";

        private readonly string text;
        private readonly Func<string, object> lookup;
        private readonly Func<string, string, object> aggregate;
        private int pos;

        private ReportExpression(string text, Func<string, object> lookup, Func<string, string, object> aggregate)
        {
            this.text = text;
            this.lookup = lookup;
            this.aggregate = aggregate;
        }

        /// <summary>Evaluates an expression; lookup gives names (fields, Page...), aggregate gives Sum(...) and the like.</summary>
        public static object Evaluate(string expression, Func<string, object> lookup, Func<string, string, object> aggregate)
        {
            if (string.IsNullOrWhiteSpace(expression)) return "";
            var e = new ReportExpression(expression, lookup, aggregate);
            try
            {
                object v = e.Comparison();
                e.Skip();
                return e.pos < e.text.Length ? expression : v;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is IndexOutOfRangeException || ex is OverflowException)
            {
                return "#Error";
            }
        }

        private void Skip()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
        }

        private bool Take(string op)
        {
            Skip();
            if (string.Compare(text, pos, op, 0, op.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
            if (char.IsLetter(op[0]) && pos + op.Length < text.Length && char.IsLetterOrDigit(text[pos + op.Length])) return false;
            pos += op.Length;
            return true;
        }

        private object Comparison()
        {
            object a = Concat();
            while (true)
            {
                string op = Take("<=") ? "<=" : Take(">=") ? ">=" : Take("<>") ? "<>" : Take("=") ? "=" : Take("<") ? "<" : Take(">") ? ">" : null;
                if (op == null) return a;
                object b = Concat();
                int c = Compare(a, b);
                switch (op)
                {
                    case "=": a = c == 0; break;
                    case "<>": a = c != 0; break;
                    case "<": a = c < 0; break;
                    case ">": a = c > 0; break;
                    case "<=": a = c <= 0; break;
                    default: a = c >= 0; break;
                }
            }
        }

        private static int Compare(object a, object b)
        {
            if (IsNumber(a) && IsNumber(b)) return ToDouble(a).CompareTo(ToDouble(b));
            return string.Compare(ToText(a), ToText(b), StringComparison.CurrentCulture);
        }

        private object Concat()
        {
            object a = Sum();
            while (Take("&")) a = ToText(a) + ToText(Sum());
            return a;
        }

        private object Sum()
        {
            object a = Product();
            while (true)
            {
                if (Take("+"))
                {
                    object b = Product();
                    // A number plus a text joins them as text here, so 1 + "2" gives "12", where
                    // VBScript adds a numeric text to a number and gives 3.
                    a = IsNumber(a) && IsNumber(b) ? (object)(ToDouble(a) + ToDouble(b)) : ToText(a) + ToText(b);
                }
                else if (Take("-")) a = ToDouble(a) - ToDouble(Product());
                else return a;
            }
        }

        private object Product()
        {
            object a = Unary();
            while (true)
            {
                // A zero divisor makes the quotient 0 in this stub, where VBScript raises a
                // division-by-zero error.
                if (Take("*")) a = ToDouble(a) * ToDouble(Unary());
                else if (Take("/")) { double d = ToDouble(Unary()); a = d == 0 ? 0 : ToDouble(a) / d; }
                else return a;
            }
        }

        private object Unary()
        {
            if (Take("-")) return -ToDouble(Unary());
            // Not is recognised only when a space follows it, so Not(x) is read as a call to an
            // unknown function and the whole expression gives "#Error", unlike VBScript, which
            // accepts Not(x).
            if (Take("not ")) return !ToBool(Unary());
            return Primary();
        }

        private object Primary()
        {
            Skip();
            if (pos >= text.Length) throw new FormatException("Expression ends early.");
            char ch = text[pos];
            if (ch == '(')
            {
                pos++;
                object v = Comparison();
                Expect(')');
                return v;
            }
            // A single quote opens a text here just as a double quote does, while in VBScript a
            // single quote starts a comment.
            if (ch == '"' || ch == '\'')
            {
                pos++;
                var sb = new StringBuilder();
                while (pos < text.Length)
                {
                    if (text[pos] == ch)
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == ch) { sb.Append(ch); pos += 2; continue; }
                        pos++;
                        return sb.ToString();
                    }
                    sb.Append(text[pos++]);
                }
                return sb.ToString();
            }
            if (char.IsDigit(ch))
            {
                int start = pos;
                while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.')) pos++;
                return double.Parse(text.Substring(start, pos - start), CultureInfo.InvariantCulture);
            }
            if (ch == '[')
            {
                int end = text.IndexOf(']', pos);
                string name = text.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return lookup(name);
            }
            if (char.IsLetter(ch) || ch == '_')
            {
                int start = pos;
                while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_' || text[pos] == '.')) pos++;
                string name = text.Substring(start, pos - start);
                Skip();
                if (pos < text.Length && text[pos] == '(') return Call(name);
                switch (name.ToLowerInvariant())
                {
                    case "true": return true;
                    case "false": return false;
                    case "null": return null;
                    case "now": return DateTime.Now;
                    case "date": return DateTime.Today;
                }
                return lookup(name);
            }
            throw new FormatException("Unexpected character in expression.");
        }

        private void Expect(char c)
        {
            Skip();
            if (pos >= text.Length || text[pos] != c) throw new FormatException("'" + c + "' expected.");
            pos++;
        }

        private object Call(string name)
        {
            string fn = name.ToLowerInvariant();
            pos++;
            if (fn == "sum" || fn == "count" || fn == "avg" || fn == "min" || fn == "max")
            {
                int start = pos, depth = 0;
                while (pos < text.Length && (text[pos] != ')' || depth > 0))
                {
                    if (text[pos] == '(') depth++;
                    if (text[pos] == ')') depth--;
                    pos++;
                }
                string inner = text.Substring(start, pos - start);
                Expect(')');
                return aggregate(fn, inner);
            }
            var args = new List<object>();
            Skip();
            if (pos < text.Length && text[pos] != ')')
            {
                do args.Add(Comparison()); while (Take(","));
            }
            Expect(')');
            switch (fn)
            {
                case "format":
                    if (args.Count < 2) return ToText(args.Count > 0 ? args[0] : null);
                    var f = args[0] as IFormattable;
                    string fmt = C1.Common.NamedFormats.ToNetFormat(ToText(args[1]));
                    return f != null ? f.ToString(fmt, CultureInfo.CurrentCulture) : ToText(args[0]);
                case "iif": return ToBool(args[0]) ? args[1] : args[2];
                case "len": return (double)ToText(args[0]).Length;
                case "trim": return ToText(args[0]).Trim();
                case "ucase": return ToText(args[0]).ToUpper();
                case "lcase": return ToText(args[0]).ToLower();
                case "left": { string s = ToText(args[0]); return s.Substring(0, Math.Min(s.Length, (int)ToDouble(args[1]))); }
                case "right": { string s = ToText(args[0]); int n = Math.Min(s.Length, (int)ToDouble(args[1])); return s.Substring(s.Length - n); }
                case "mid":
                    {
                        string s = ToText(args[0]);
                        int st = Math.Max(0, (int)ToDouble(args[1]) - 1);
                        if (st >= s.Length) return "";
                        int n = args.Count > 2 ? Math.Min(s.Length - st, (int)ToDouble(args[2])) : s.Length - st;
                        return s.Substring(st, n);
                    }
                case "str":
                case "cstr": return ToText(args[0]);
                case "val": return ToDouble(args[0]);
                case "round": return Math.Round(ToDouble(args[0]), args.Count > 1 ? (int)ToDouble(args[1]) : 0);
                case "isnull": return args[0] == null || args[0] is DBNull;
                default: throw new FormatException("Unknown function " + name + ".");
            }
        }

        public static bool IsNumber(object v) => v is double || v is decimal || v is int || v is long || v is short || v is float || v is byte;

        public static double ToDouble(object v)
        {
            if (v == null || v is DBNull) return 0;
            if (v is string)
            {
                double d;
                return double.TryParse((string)v, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0;
            }
            if (v is bool) return (bool)v ? -1 : 0;
            return Convert.ToDouble(v, CultureInfo.CurrentCulture);
        }

        private static bool ToBool(object v)
        {
            if (v is bool) return (bool)v;
            if (v == null || v is DBNull) return false;
            if (IsNumber(v)) return ToDouble(v) != 0;
            return ToText(v).Length > 0;
        }

        public static string ToText(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is double && Math.Abs((double)v - Math.Round((double)v)) < 1e-9 && Math.Abs((double)v) < 1e15) return ((long)Math.Round((double)v)).ToString(CultureInfo.CurrentCulture);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }
}
