// Stand-in for SQL Server (part of SqliteDostepBd): how SQL Server's values are kept in SQLite.
// A datetime is kept as text of one fixed width, so that text order is time order and SQL Server's
// comparisons of dates keep working.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Infra.Bazy
{
    internal static class WartosciSqlite
    {
        /// <summary>Postać daty w bazie: rosnąca jak czas, z milisekundami jak datetime SQL Servera.</summary>
        public const string FormatDaty = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly Regex zapisanaData = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$", RegexOptions.Compiled);

        /// <summary>Postaci tekstu daty, które SQL Server bierze niezależnie od języka sesji.</summary>
        private static readonly string[] formatyIso =
        {
            FormatDaty, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF"
        };

        public static string Zapisz(DateTime data)
        {
            return data.ToString(FormatDaty, CultureInfo.InvariantCulture);
        }

        /// <summary>Czy tekst jest datą w postaci, w jakiej ta baza ją trzyma.</summary>
        public static bool CzyZapisanaData(string s)
        {
            return s != null && s.Length == 23 && zapisanaData.IsMatch(s);
        }

        /// <summary>
        /// Wartość SQLite jako data: tekst daty (postać bazy, ISO, potem bieżąca kultura) albo liczba
        /// dni od 1900-01-01, jak przy zamianie liczby na datetime w SQL Serverze.
        /// </summary>
        public static bool ProbujData(object v, out DateTime data)
        {
            data = DateTime.MinValue;
            if (v == null || v is DBNull)
                return false;
            if (v is DateTime)
            {
                data = (DateTime)v;
                return true;
            }
            if (v is long || v is int || v is double || v is decimal)
            {
                data = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                return true;
            }
            string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
            return DateTime.TryParseExact(s, formatyIso, CultureInfo.InvariantCulture, DateTimeStyles.None, out data)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out data)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out data);
        }

        public static DateTime Data(object v)
        {
            DateTime d;
            if (!ProbujData(v, out d))
                throw new FormatException("Konwersja na datę nie powiodła się: " + v);
            return d;
        }

        /// <summary>Wartość .NET jako wartość do związania z poleceniem SQLite.</summary>
        public static object DoBazy(object v)
        {
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (v is DateTime)
                return Zapisz((DateTime)v);
            if (v is bool)
                return (bool)v ? 1L : 0L;
            if (v is Guid)
                return ((Guid)v).ToString("D").ToUpperInvariant();
            if (v is decimal || v is float)
                return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            if (v is char)
                return v.ToString();
            if (v is TimeSpan)
                return Zapisz(new DateTime(1900, 1, 1).Add((TimeSpan)v));
            if (v is Enum)
                return Convert.ToInt64(v);
            if (v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint)
                return Convert.ToInt64(v);
            return v;
        }

        /// <summary>Wartość SQLite jako tekst (null dla NULL).</summary>
        public static string Napis(object v)
        {
            if (v == null || v is DBNull)
                return null;
            if (v is double)
                return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is byte[])
                return System.Text.Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
