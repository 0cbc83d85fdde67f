// Stand-in for SQL Server (part of SqliteDostepBd): the SQL Server built-in functions that the project's
// SQL calls, registered as SQLite functions, and SQL Server's case-insensitive Polish collation.
// DialektSqlServera turns the calls SQLite cannot parse as they stand (type or date-part names as the first
// argument, LEFT/RIGHT, CAST) into calls of these.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    internal static class FunkcjeSqlServera
    {
        private static bool zarejestrowane;
        private static readonly CultureInfo polska = new CultureInfo("pl-PL");
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        /// <summary>Rejestruje funkcje (raz na proces); działają w połączeniach otwartych potem.</summary>
        public static void Zarejestruj()
        {
            lock (typeof(FunkcjeSqlServera))
            {
                if (zarejestrowane)
                    return;
                foreach (Type t in typeof(FunkcjeSqlServera).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
                    if (t.IsSubclassOf(typeof(SqliteFunction)))
                        SqliteFunction.RegisterFunction(t);
                zarejestrowane = true;
            }
        }

        private static bool Null(object v) { return v == null || v is DBNull; }
        private static int Calk(object v) { return Convert.ToInt32(v is string ? decimal.Parse((string)v, inv) : Convert.ToDecimal(v, inv)); }

        /// <summary>Nazwa bazy z pragma_database_list: główna nazywa się jak jej plik (BAZA.db), dołączona ma swoją nazwę.</summary>
        [SqliteFunction(Name = "sqlserver_nazwa_bazy", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class NazwaBazy : SqliteFunction
        {
            public override object Invoke(object[] a) { return Convert.ToString(a[0]) == "main" ? System.IO.Path.GetFileNameWithoutExtension(Convert.ToString(a[1])) : a[0]; }
        }

        #region daty

        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDate : SqliteFunction
        {
            public override object Invoke(object[] a) { return WartosciSqlite.Zapisz(DateTime.Now); }
        }

        /// <summary>Część daty SQL Servera po nazwie lub skrócie; dla dnia tygodnia liczy się DATEFIRST.</summary>
        private static string Czesc(object v)
        {
            switch (Convert.ToString(v, inv).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                case "iso_week": case "isowk": case "isoww": return "iso_week";
                default: throw new NotSupportedException("Nieznana część daty: " + v);
            }
        }

        /// <summary>Dzień tygodnia 1..7 od dnia DATEFIRST (1 = poniedziałek, 7 = niedziela).</summary>
        private static int DzienTygodnia(DateTime d, int dateFirst)
        {
            int iso = d.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)d.DayOfWeek;
            return (iso - dateFirst + 7) % 7 + 1;
        }

        [SqliteFunction(Name = "datepart", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class DatePart : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[1]))
                    return DBNull.Value;
                DateTime d = WartosciSqlite.Data(a[1]);
                // Without a third argument DATEFIRST is fixed at 7 (Sunday first) in this stub,
                // where SQL Server takes the session's SET DATEFIRST setting.
                int dateFirst = a.Length > 2 ? Convert.ToInt32(a[2]) : 7;
                switch (Czesc(a[0]))
                {
                    case "year": return (long)d.Year;
                    case "quarter": return (long)((d.Month - 1) / 3 + 1);
                    case "month": return (long)d.Month;
                    case "dayofyear": return (long)d.DayOfYear;
                    case "day": return (long)d.Day;
                    case "week":
                        int przesuniecie = DzienTygodnia(new DateTime(d.Year, 1, 1), dateFirst) - 1;
                        return (long)((d.DayOfYear - 1 + przesuniecie) / 7 + 1);
                    case "weekday": return (long)DzienTygodnia(d, dateFirst);
                    case "hour": return (long)d.Hour;
                    case "minute": return (long)d.Minute;
                    case "second": return (long)d.Second;
                    case "millisecond": return (long)d.Millisecond;
                    default: return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d.AddDays(3 - ((int)d.DayOfWeek + 6) % 7), CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                }
            }
        }

        [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[1]) || Null(a[2]))
                    return DBNull.Value;
                int n = Calk(a[1]);
                DateTime d = WartosciSqlite.Data(a[2]);
                switch (Czesc(a[0]))
                {
                    case "year": d = d.AddYears(n); break;
                    case "quarter": d = d.AddMonths(3 * n); break;
                    case "month": d = d.AddMonths(n); break;
                    case "week": d = d.AddDays(7 * n); break;
                    case "hour": d = d.AddHours(n); break;
                    case "minute": d = d.AddMinutes(n); break;
                    case "second": d = d.AddSeconds(n); break;
                    case "millisecond": d = d.AddMilliseconds(n); break;
                    default: d = d.AddDays(n); break;
                }
                return WartosciSqlite.Zapisz(d);
            }
        }

        /// <summary>Jak w SQL Serverze: liczba przekroczonych granic części daty, nie pełnych odstępów.</summary>
        [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
        private class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[1]) || Null(a[2]))
                    return DBNull.Value;
                DateTime od = WartosciSqlite.Data(a[1]), @do = WartosciSqlite.Data(a[2]);
                switch (Czesc(a[0]))
                {
                    case "year": return (long)(@do.Year - od.Year);
                    case "quarter": return (long)((@do.Year * 4 + (@do.Month - 1) / 3) - (od.Year * 4 + (od.Month - 1) / 3));
                    case "month": return (long)((@do.Year * 12 + @do.Month) - (od.Year * 12 + od.Month));
                    case "week": return (long)((@do.Date.AddDays(-(int)@do.DayOfWeek) - od.Date.AddDays(-(int)od.DayOfWeek)).Days / 7);
                    case "hour": return (Obetnij(@do, TimeSpan.TicksPerHour) - Obetnij(od, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                    case "minute": return (Obetnij(@do, TimeSpan.TicksPerMinute) - Obetnij(od, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                    case "second": return (Obetnij(@do, TimeSpan.TicksPerSecond) - Obetnij(od, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                    case "millisecond": return (Obetnij(@do, TimeSpan.TicksPerMillisecond) - Obetnij(od, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond;
                    default: return (long)(@do.Date - od.Date).Days;
                }
            }

            private static long Obetnij(DateTime d, long jednostka) { return d.Ticks - d.Ticks % jednostka; }
        }

        [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Year : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : (long)WartosciSqlite.Data(a[0]).Year; }
        }

        [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Month : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : (long)WartosciSqlite.Data(a[0]).Month; }
        }

        [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Day : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : (long)WartosciSqlite.Data(a[0]).Day; }
        }

        [SqliteFunction(Name = "eomonth", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class EoMonth : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]))
                    return DBNull.Value;
                DateTime d = WartosciSqlite.Data(a[0]).Date;
                if (a.Length > 1 && !Null(a[1]))
                    d = d.AddMonths(Calk(a[1]));
                return WartosciSqlite.Zapisz(new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)));
            }
        }

        #endregion

        #region CONVERT i CAST

        /// <summary>OBJECT_ID('[dbo].nazwa'): tu identyfikatorem obiektu jest jego nazwa (kolumna id sysobjects w DialektSqlServera).</summary>
        [SqliteFunction(Name = "object_id", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class ObjectId : SqliteFunction
        {
            /// <summary>
            /// This stub gives the bare name for any text, whether or not such an object exists,
            /// where SQL Server returns an int id, or NULL for an unknown object.
            /// </summary>
            public override object Invoke(object[] a)
            {
                if (Null(a[0]))
                    return DBNull.Value;
                string n = Convert.ToString(a[0], inv);
                return n.Substring(n.LastIndexOf('.') + 1).Trim('[', ']');
            }
        }

        /// <summary>
        /// CONVERT(typ, wartość[, styl]); DialektSqlServera podaje typ jako tekst, np. 'varchar(10)',
        /// i w tę postać zamienia też CAST(wartość AS typ).
        /// </summary>
        [SqliteFunction(Name = "convert", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class ConvertFn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                object v = a[1];
                if (Null(v))
                    return DBNull.Value;
                int styl = a.Length > 2 && !Null(a[2]) ? Convert.ToInt32(a[2]) : 0;
                string typ = Convert.ToString(a[0], inv).Trim().ToLowerInvariant();
                int nawias = typ.IndexOf('(');
                string nazwa = (nawias < 0 ? typ : typ.Substring(0, nawias)).Trim();
                string[] arg = nawias < 0 ? new string[0] : typ.Substring(nawias + 1).TrimEnd(')').Split(',');
                switch (nazwa)
                {
                    case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname":
                        string s = NaNapis(v, styl);
                        int dl = arg.Length > 0 && arg[0].Trim() != "max" ? int.Parse(arg[0].Trim(), inv) : (nawias < 0 && nazwa.EndsWith("char") ? 30 : int.MaxValue);
                        if (s.Length > dl)
                            s = s.Substring(0, dl);
                        if ((nazwa == "char" || nazwa == "nchar") && dl != int.MaxValue)
                            s = s.PadRight(dl);
                        return s;
                    case "int": case "integer": case "bigint": case "smallint": case "tinyint":
                        // Napis pusty (lub same spacje) daje 0, jak na SQL Server.
                        decimal c = v is string ? (((string)v).Trim().Length == 0 ? 0m : decimal.Parse(((string)v).Trim(), NumberStyles.Integer, inv)) : Math.Truncate(Convert.ToDecimal(v, inv));
                        long l = decimal.ToInt64(c);
                        if ((nazwa == "smallint" && (l < short.MinValue || l > short.MaxValue)) || (nazwa == "tinyint" && (l < 0 || l > 255))
                            || ((nazwa == "int" || nazwa == "integer") && (l < int.MinValue || l > int.MaxValue)))
                            throw new OverflowException("Przepełnienie przy konwersji na " + nazwa + ": " + v);
                        return l;
                    case "bit":
                        if (v is string)
                        {
                            string b = ((string)v).Trim().ToLowerInvariant();
                            return b == "true" ? 1L : b == "false" ? 0L : (decimal.Parse(b, inv) != 0 ? 1L : 0L);
                        }
                        return Convert.ToDouble(v, inv) != 0 ? 1L : 0L;
                    case "decimal": case "numeric": case "money": case "smallmoney":
                        int skala = nazwa.EndsWith("money") ? 4 : arg.Length > 1 ? int.Parse(arg[1].Trim(), inv) : 0;
                        decimal m = v is string ? decimal.Parse(((string)v).Trim(), NumberStyles.Float, inv) : Convert.ToDecimal(v, inv);
                        // Precision is not checked and the result is a double in this stub, where
                        // SQL Server keeps an exact decimal and raises an arithmetic overflow when
                        // the value has more integer digits than precision minus scale allows.
                        return (double)Math.Round(m, skala, MidpointRounding.AwayFromZero);
                    case "float": case "real":
                        return v is string ? double.Parse(((string)v).Trim(), NumberStyles.Float, inv) : Convert.ToDouble(v, inv);
                    case "datetime": case "datetime2": case "smalldatetime": case "date":
                        DateTime d = v is string ? DataZNapisu(((string)v).Trim(), styl) : WartosciSqlite.Data(v);
                        if (nazwa == "date")
                            d = d.Date;
                        else if (nazwa == "smalldatetime")
                            d = new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0).AddMinutes(d.Second >= 30 ? 1 : 0);
                        // datetime keeps full tick precision in this stub, where SQL Server's
                        // datetime rounds milliseconds to steps of .000, .003 or .007.
                        return WartosciSqlite.Zapisz(d);
                    case "uniqueidentifier":
                        return Guid.Parse(Convert.ToString(v, inv)).ToString("D").ToUpperInvariant();
                    default:
                        throw new NotSupportedException("CONVERT/CAST na typ " + typ + " nie jest obsługiwany");
                }
            }
        }

        /// <summary>Tekst wartości; data w stylu CONVERT (0: 'Jan  5 2020 12:00AM', 104: dd.mm.yyyy, ...).</summary>
        private static string NaNapis(object v, int styl)
        {
            string s = WartosciSqlite.Napis(v);
            if (!WartosciSqlite.CzyZapisanaData(s))
                return v is double ? ((double)v).ToString(inv) : s;
            DateTime d = WartosciSqlite.Data(s);
            string rok = styl > 0 && styl < 100 ? "yy" : "yyyy";
            switch (styl % 100)
            {
                case 1: return d.ToString("MM/dd/" + rok, inv);
                case 2: return d.ToString(rok + ".MM.dd", inv);
                case 3: return d.ToString("dd/MM/" + rok, inv);
                case 4: return d.ToString("dd.MM." + rok, inv);
                case 5: return d.ToString("dd-MM-" + rok, inv);
                case 6: return d.ToString("dd MMM " + rok, inv);
                case 7: return d.ToString("MMM dd, " + rok, inv);
                case 8: return d.ToString("HH:mm:ss", inv);
                case 10: return d.ToString("MM-dd-" + rok, inv);
                case 11: return d.ToString(rok + "/MM/dd", inv);
                case 12: return d.ToString(rok + "MMdd", inv);
                case 14: return d.ToString("HH:mm:ss:fff", inv);
                case 20: return d.ToString("yyyy-MM-dd HH:mm:ss", inv);
                case 21: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
                case 23: return d.ToString("yyyy-MM-dd", inv);
                case 26: case 27: return d.ToString(d.Millisecond == 0 ? "yyyy-MM-ddTHH:mm:ss" : "yyyy-MM-ddTHH:mm:ss.fff", inv);
                // Styles with no case here, such as 9, 13, 109 or 113, fall back to the style-0
                // layout, where SQL Server gives them their own layouts with seconds and
                // milliseconds.
                default:
                    int h = d.Hour % 12 == 0 ? 12 : d.Hour % 12;
                    return d.ToString("MMM", inv) + " " + d.Day.ToString(inv).PadLeft(2) + " " + d.ToString(rok, inv) + " "
                        + h.ToString(inv).PadLeft(2) + ":" + d.ToString("mm", inv) + (d.Hour < 12 ? "AM" : "PM");
            }
        }

        /// <summary>Tekst jako data: w stylu CONVERT, gdy podany, inaczej w postaci ISO lub bieżącej kultury.</summary>
        private static DateTime DataZNapisu(string s, int styl)
        {
            string f = null;
            switch (styl % 100)
            {
                case 1: f = "MM/dd/yyyy"; break;
                case 2: f = "yyyy.MM.dd"; break;
                case 3: f = "dd/MM/yyyy"; break;
                case 4: f = "dd.MM.yyyy"; break;
                case 5: f = "dd-MM-yyyy"; break;
                case 10: f = "MM-dd-yyyy"; break;
                case 11: f = "yyyy/MM/dd"; break;
                case 12: f = "yyyyMMdd"; break;
            }
            DateTime d;
            if (f != null && styl < 100)
                f = f.Replace("yyyy", "yy");
            if (f != null && DateTime.TryParseExact(s.Length > f.Length ? s.Substring(0, f.Length) : s, f, inv, DateTimeStyles.None, out d))
                return d;
            return WartosciSqlite.Data(s);
        }

        #endregion

        #region napisy

        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Len : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : (long)WartosciSqlite.Napis(a[0]).TrimEnd(' ').Length; }
        }

        [SqliteFunction(Name = "sqlserver_left", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class Left : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]) || Null(a[1]))
                    return DBNull.Value;
                string s = WartosciSqlite.Napis(a[0]);
                return s.Substring(0, Math.Min(Calk(a[1]), s.Length));
            }
        }

        [SqliteFunction(Name = "sqlserver_right", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class Right : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]) || Null(a[1]))
                    return DBNull.Value;
                string s = WartosciSqlite.Napis(a[0]);
                int n = Math.Min(Calk(a[1]), s.Length);
                return s.Substring(s.Length - n);
            }
        }

        /// <summary>Pozycja od 1, 0 gdy brak; bez rozróżniania wielkości liter, jak w porządku Polish_CI_AS.</summary>
        [SqliteFunction(Name = "charindex", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]) || Null(a[1]))
                    return DBNull.Value;
                string szukany = WartosciSqlite.Napis(a[0]), s = WartosciSqlite.Napis(a[1]);
                int od = a.Length > 2 && !Null(a[2]) ? Math.Max(Calk(a[2]), 1) - 1 : 0;
                if (szukany.Length == 0 || od >= s.Length)
                    return 0L;
                return (long)(polska.CompareInfo.IndexOf(s, szukany, od, CompareOptions.IgnoreCase) + 1);
            }
        }

        [SqliteFunction(Name = "upper", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Upper : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : WartosciSqlite.Napis(a[0]).ToUpper(polska); }
        }

        [SqliteFunction(Name = "lower", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Lower : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : WartosciSqlite.Napis(a[0]).ToLower(polska); }
        }

        [SqliteFunction(Name = "space", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Space : SqliteFunction
        {
            public override object Invoke(object[] a) { return Null(a[0]) || Calk(a[0]) < 0 ? (object)DBNull.Value : new string(' ', Calk(a[0])); }
        }

        /// <summary>STR(liczba[, długość = 10[, miejsca = 0]]): do prawej, gwiazdki, gdy się nie mieści.</summary>
        [SqliteFunction(Name = "str", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class Str : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]))
                    return DBNull.Value;
                int dl = a.Length > 1 ? Calk(a[1]) : 10, miejsca = a.Length > 2 ? Math.Min(Calk(a[2]), 16) : 0;
                string s = Math.Round(Convert.ToDecimal(a[0], inv), miejsca, MidpointRounding.AwayFromZero).ToString("F" + miejsca, inv);
                return s.Length > dl ? new string('*', dl) : s.PadLeft(dl);
            }
        }

        [SqliteFunction(Name = "stuff", Arguments = 4, FuncType = FunctionType.Scalar)]
        private class Stuff : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]) || Null(a[1]) || Null(a[2]))
                    return DBNull.Value;
                string s = WartosciSqlite.Napis(a[0]);
                int od = Calk(a[1]), dl = Calk(a[2]);
                if (od < 1 || od > s.Length || dl < 0)
                    return DBNull.Value;
                return s.Remove(od - 1, Math.Min(dl, s.Length - od + 1)).Insert(od - 1, WartosciSqlite.Napis(a[3]) ?? "");
            }
        }

        [SqliteFunction(Name = "reverse", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Reverse : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]))
                    return DBNull.Value;
                char[] z = WartosciSqlite.Napis(a[0]).ToCharArray();
                Array.Reverse(z);
                return new string(z);
            }
        }

        [SqliteFunction(Name = "ascii", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class Ascii : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                string s = WartosciSqlite.Napis(a[0]);
                // This stub returns the first character's UTF-16 code, where SQL Server gives its
                // code in the collation's code page, so the two differ for letters above 127.
                return string.IsNullOrEmpty(s) ? (object)DBNull.Value : (long)s[0];
            }
        }

        [SqliteFunction(Name = "nchar", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class NChar : SqliteFunction
        {
            /// <summary>
            /// In this stub, code points outside the Unicode range or in the surrogate range make
            /// ConvertFromUtf32 throw, where SQL Server's NCHAR returns NULL for them.
            /// </summary>
            public override object Invoke(object[] a) { return Null(a[0]) ? (object)DBNull.Value : char.ConvertFromUtf32(Calk(a[0])); }
        }

        /// <summary>FORMAT(wartość, wzorzec[, kultura]): wzorce .NET, jak w SQL Serverze.</summary>
        [SqliteFunction(Name = "format", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class Format : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]) || Null(a[1]))
                    return DBNull.Value;
                CultureInfo k = a.Length > 2 && !Null(a[2]) ? new CultureInfo(Convert.ToString(a[2], inv)) : CultureInfo.CurrentCulture;
                string wzor = Convert.ToString(a[1], inv);
                string s = a[0] as string;
                if (s != null)
                    return WartosciSqlite.CzyZapisanaData(s) ? WartosciSqlite.Data(s).ToString(wzor, k) : DBNull.Value;
                // An invalid .NET pattern throws FormatException in this stub, where SQL Server's
                // FORMAT returns NULL for a bad format string.
                return a[0] is long ? ((long)a[0]).ToString(wzor, k) : Convert.ToDecimal(a[0], inv).ToString(wzor, k);
            }
        }

        [SqliteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class NewId : SqliteFunction
        {
            public override object Invoke(object[] a) { return Guid.NewGuid().ToString("D").ToUpperInvariant(); }
        }

        #endregion

        #region liczby

        /// <summary>ROUND(x, n[, f]): połówki od zera, n ujemne zaokrągla do dziesiątek, setek...; f różne od 0 obcina.</summary>
        [SqliteFunction(Name = "round", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class Round : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]) || (a.Length > 1 && Null(a[1])))
                    return DBNull.Value;
                // With one argument the length defaults to 0 in this stub, where SQL Server's
                // ROUND requires two or three arguments.
                int n = a.Length > 1 ? Calk(a[1]) : 0;
                bool obetnij = a.Length > 2 && !Null(a[2]) && Convert.ToDouble(a[2], inv) != 0;
                decimal x = Convert.ToDecimal(a[0], inv);
                decimal skala = 1;
                for (int i = 0; i < Math.Abs(n); i++)
                    skala *= 10;
                decimal w = n >= 0 ? x * skala : x / skala;
                w = obetnij ? Math.Truncate(w) : Math.Round(w, 0, MidpointRounding.AwayFromZero);
                w = n >= 0 ? w / skala : w * skala;
                return a[0] is long ? (object)(long)w : (double)w;
            }
        }

        [SqliteFunction(Name = "isnumeric", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class IsNumeric : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (Null(a[0]))
                    return 0L;
                if (!(a[0] is string))
                    return 1L;
                double d;
                // The invariant culture's currency symbol is not '$', so text such as '$100' or a
                // lone '+', '-' or '$' gives 0 in this stub, where SQL Server's ISNUMERIC returns
                // 1 for them.
                return double.TryParse(((string)a[0]).Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, inv, out d) ? 1L : 0L;
            }
        }

        #endregion

        /// <summary>
        /// Porządek Polish_CI_AS: bez rozróżniania wielkości liter, z rozróżnianiem znaków diakrytycznych,
        /// końcowe spacje pominięte (jak porównania napisów w SQL Serverze).
        /// </summary>
        [SqliteFunction(Name = "Polish_CI_AS", FuncType = FunctionType.Collation)]
        private class PolishCiAs : SqliteFunction
        {
            public override int Compare(string x, string y)
            {
                return polska.CompareInfo.Compare(x.TrimEnd(' '), y.TrimEnd(' '), CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType);
            }
        }
    }
}
