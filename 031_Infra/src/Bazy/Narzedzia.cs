using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Infra.Bazy
{
    /// <summary>
    /// Helpers for moving data between DataRow, DataTable and plain objects, plus a debug dump of
    /// command parameters.
    /// </summary>
    public static class Narzedzia
    {
        /// <summary>
        /// Kopiuje DataRowy między tabelami, mapowanie w oparciu o nazwy kolumn
        ///   wartości null przepisuje jako DBNull.Value
        /// </summary>
        /// <param name="zrodlo">DataRow źródłowy</param>
        /// <param name="cel">DataRow docelowy</param>
        public static void KopiujWiersz(DataRow zrodlo, DataRow cel)
        {
            DataTable tSource = zrodlo.Table;
            DataTable tDest = cel.Table;

            foreach (DataColumn cKol in tSource.Columns)
            {
                // Columns are matched by name, so a source column missing from the target is
                // skipped silently and extra target columns keep their values.
                DataColumn c = tDest.Columns[cKol.ColumnName];
                if (c != null)
                {
                    // Null source values are written as DBNull.Value, so the target column must
                    // allow nulls.
                    if (zrodlo.IsNull(cKol))
                        cel[c] = DBNull.Value;
                    else
                        cel[c] = zrodlo[cKol];
                }
            }
        }

        /// <summary>
        /// Konwertuje tabelę danych na tablicę obiektów o zadanym typie
        /// </summary>
        /// <typeparam name="T">Dowolny typ obiektu</typeparam>
        /// <param name="dt">Tabela danych do konwersji</param>
        /// <param name="konwersja">Funkcja konwertująca wiersz tabeli danych w obiekt o typie T (np. konstruktor obiektu)</param>
        /// <returns>Tablica obiektów o zadanym typie zawierająca kolejne wiersze tabeli danych</returns>
        public static T[] DataTable2Obiekt<T>(DataTable dt, Func<DataRow, T> konwersja)
        {
            DataRowCollection drs = dt.Rows;
            // The array has one slot per row, so an empty table gives an empty array, not null.
            T[] tWynik = new T[drs.Count];
            for (int iDr = 0; iDr < tWynik.Length; iDr++)
                tWynik[iDr] = konwersja(drs[iDr]);
            return tWynik;
        }
        /// <summary>
        /// Konwertuje tabelę danych na tablicę obiektów o zadanym typie
        /// </summary>
        /// <typeparam name="T">Dowolny typ obiektu</typeparam>
        /// <param name="ds">DataSet na podstawie, którego zostanie utworzona tablica</param>
        /// <param name="konwersja">Funkcja konwertująca wiersz tabeli danych w obiekt o typie T (np. konstruktor obiektu)</param>
        /// <returns>Tablica obiektów o zadanym typie zawierająca kolejne wiersze tabeli danych</returns>
        public static T[] DataTable2Obiekt<T>(DataSet ds, Func<DataRow, T> konwersja)
        {
            // Only the first table of the DataSet is read; any further tables are ignored, and a
            // DataSet with no tables throws.
            DataRowCollection drs = ds.Tables[0].Rows;
            T[] tWynik = new T[drs.Count];
            for (int iDr = 0; iDr < tWynik.Length; iDr++)
                tWynik[iDr] = konwersja(drs[iDr]);
            return tWynik;
        }
        /// <summary>
        /// Builds a DECLARE/SET script, one line per parameter, so a command can be replayed by
        /// hand in a SQL editor.
        /// </summary>
        public static string CommandParametersAsSQLScriptString(DbCommand command)
        {
            // Only SqlCommand parameters carry SqlDbType, so other providers get a message string
            // back instead of a script.
            if (!(command is SqlCommand) )
                return "Ta funkcja działa wyłacznie dla komend typu SqlCommand, przesłany obiekt ma typ: " + command.GetType().Name;

            List<string> parameters = new List<string>();
            foreach (SqlParameter parm in ((SqlCommand)command).Parameters)
            {
                string type = parm.SqlDbType.ToString();
                // SqlValue text is the fallback; it is what a DBNull parameter ends up printing.
                string val = parm.SqlValue.ToString();
                if (parm.Value != System.DBNull.Value)
                {
                    switch (parm.SqlDbType)
                    {
                        case SqlDbType.Bit:
                            // Bit is written as 1 or 0 because SQL has no true/false literals.
                            val = (bool)parm.Value ? "1" : "0";
                            break;
                        case SqlDbType.BigInt:
                        case SqlDbType.Int:
                        case SqlDbType.SmallInt:
                        case SqlDbType.TinyInt:
                            val = parm.Value.ToString();
                            break;

                        case SqlDbType.Char:
                        case SqlDbType.NChar:
                        case SqlDbType.NText:
                        case SqlDbType.NVarChar:
                        case SqlDbType.Text:
                        case SqlDbType.VarChar:
                            // Single quotes are doubled so text containing an apostrophe still
                            // parses as one literal, e.g. O'Neil becomes 'O''Neil'.
                            val = "'" + parm.Value.ToString().Replace("'", "''") + "'";
                            // Size is added to the type, e.g. NVarChar(50), because a bare
                            // character type declares length 1.
                            type += "(" + parm.Size.ToString() + ")";
                            break;

                        case SqlDbType.Date:
                        case SqlDbType.DateTime:
                        case SqlDbType.DateTime2:
                        case SqlDbType.SmallDateTime:
                            // Seconds and fractions are dropped, e.g. 2020-01-31 14:05:59 prints
                            // as '2020-01-31 14:05'.
                            val = "'" + ((DateTime)parm.Value).ToString("yyyy-MM-dd HH:mm") + "'";
                            break;
                        case SqlDbType.Decimal:
                        case SqlDbType.Float:
                        case SqlDbType.Money:
                        case SqlDbType.Real:
                            val = parm.SqlValue.ToString();
                            // Precision and scale are appended, e.g. Decimal(18, 2), for Decimal
                            // only in this group.
                            if (parm.SqlDbType == SqlDbType.Decimal)
                                type += "(" + parm.Precision.ToString() + ", " + parm.Scale.ToString() + ")";
                            break;

                        case SqlDbType.Binary:
                        case SqlDbType.Image:
                        case SqlDbType.UniqueIdentifier:
                        case SqlDbType.SmallMoney:
                        case SqlDbType.Time:
                        case SqlDbType.Timestamp:
                        case SqlDbType.VarBinary:
                        case SqlDbType.Variant:
                        case SqlDbType.Xml:
                        case SqlDbType.Udt:
                        case SqlDbType.Structured:
                        case SqlDbType.DateTimeOffset:
                        default:
                            val = parm.SqlValue.ToString();
                            break;
                    }
                }
                // The parameter name is used as is, so it must already carry its @ prefix for the
                // script to be valid SQL.
                parameters.Add("DECLARE " + parm.ParameterName + " " + type + " SET " + parm.ParameterName + " = " + val);
            }
            return String.Join(Environment.NewLine, parameters);
        }
    }
}
