// Stand-in for SQL Server (part of SqliteDostepBd): the result of a command read in full and handed on
// with the .NET types SqlClient would give for the same SQL Server columns (int -> Int32, datetime ->
// DateTime, decimal -> Decimal...). For a computed column, which SQLite gives no declared type, the type
// follows its values: whole numbers -> Int32 (Int64 when too big), fractions -> Decimal, dates kept as
// text -> DateTime, 'True'/'False' with 0/1 (a CASE between a bit column and 'True'/'False', which SQL
// Server types bit) -> Boolean, other text -> String; but an expression over a decimal column, such as
// SUM(kwota) (DialektSqlServera.KolumnyDziesietne), is Decimal whatever its numbers, as SQL Server types it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    /// <summary>
    /// Runs the command once in the constructor and reads every result set into memory. It picks
    /// one .NET type per column, from the declared SQLite type or, when there is none, from the
    /// column's values, and converts every cell to that type. It then answers IDataReader calls
    /// from those lists, using a result-set cursor and a row cursor. Unlike SqlDataReader, nothing
    /// is streamed: the SQLite reader is already closed before the first Read.
    /// </summary>
    internal class WynikSqlite : IDataReader
    {
        private class Zbior
        {
            public string[] nazwy;
            public string[] typyBazy;
            public Type[] typy;
            public List<object[]> wiersze = new List<object[]>();
        }

        private readonly List<Zbior> zbiory = new List<Zbior>();
        private int biezacyZbior;
        private int biezacyWiersz = -1;
        private bool zamkniety;
        private readonly int zmienione;

        public WynikSqlite(SqliteCommand k)
        {
            HashSet<string> dziesietne = DialektSqlServera.KolumnyDziesietne(k.CommandText);
            SqliteDataReader rd = k.ExecuteReader();
            try
            {
                do
                {
                    if (rd.FieldCount == 0)
                        continue;
                    Zbior z = new Zbior();
                    z.nazwy = new string[rd.FieldCount];
                    z.typyBazy = new string[rd.FieldCount];
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        z.nazwy[i] = rd.GetName(i);
                        z.typyBazy[i] = rd.GetDataTypeName(i) ?? "";
                    }
                    while (rd.Read())
                    {
                        object[] w = new object[rd.FieldCount];
                        for (int i = 0; i < w.Length; i++)
                            w[i] = rd.IsDBNull(i) ? DBNull.Value : rd.GetValue(i);
                        z.wiersze.Add(w);
                    }
                    z.typy = new Type[z.nazwy.Length];
                    for (int i = 0; i < z.typy.Length; i++)
                    {
                        z.typy[i] = Typ(z, i, dziesietne.Contains(z.nazwy[i]));
                        foreach (object[] w in z.wiersze)
                            w[i] = Wartosc(w[i], z.typy[i]);
                    }
                    zbiory.Add(z);
                }
                while (rd.NextResult());
                zmienione = rd.RecordsAffected;
            }
            finally
            {
                rd.Close();
            }
        }

        /// <summary>Typ .NET kolumny: z typu zadeklarowanego w tabeli, a bez niego z wartości.</summary>
        private static Type Typ(Zbior z, int i, bool dziesietna)
        {
            string t = z.typyBazy[i].ToLowerInvariant().Trim();
            int nawias = t.IndexOf('(');
            if (nawias >= 0)
                t = t.Substring(0, nawias).Trim();
            if (t.Contains(" "))
                t = t.Substring(0, t.IndexOf(' '));
            switch (t)
            {
                case "int": case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "datetime": case "datetime2": case "smalldatetime": case "date": return typeof(DateTime);
                case "decimal": case "numeric": case "money": case "smallmoney": return typeof(decimal);
                case "float": return typeof(double);
                case "real": return typeof(float);
                case "uniqueidentifier": return typeof(Guid);
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": case "blob": return typeof(byte[]);
                case "": break;
                default: return typeof(string);
            }
            bool calkowite = false, ulamki = false, daty = false, teksty = false, bajty = false, duze = false, logiczne = true;
            foreach (object[] w in z.wiersze)
            {
                object v = w[i];
                logiczne &= v is DBNull || v is long && ((long)v == 0 || (long)v == 1) || v is string && bool.TryParse((string)v, out bool b);
                if (v is long) { calkowite = true; duze |= (long)v > int.MaxValue || (long)v < int.MinValue; }
                else if (v is double) ulamki = true;
                else if (v is byte[]) bajty = true;
                else if (v is string) { if (WartosciSqlite.CzyZapisanaData((string)v)) daty = true; else teksty = true; }
                else if (v is DateTime) daty = true;
                else if (!(v is DBNull)) return v.GetType();
            }
            if (logiczne && teksty && calkowite)
                return typeof(bool);
            if (teksty || (daty && (calkowite || ulamki)))
                return typeof(string);
            if (daty) return typeof(DateTime);
            if (bajty) return typeof(byte[]);
            if (ulamki || dziesietna) return typeof(decimal);
            if (calkowite) return duze ? typeof(long) : typeof(int);
            return typeof(string);
        }

        private static object Wartosc(object v, Type typ)
        {
            if (v is DBNull || v.GetType() == typ)
                return v;
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (typ == typeof(DateTime)) return WartosciSqlite.Data(v);
            if (typ == typeof(Guid)) return v is byte[] ? new Guid((byte[])v) : Guid.Parse(Convert.ToString(v, inv));
            if (typ == typeof(bool)) return v is string ? ((string)v == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToBoolean(v, inv);
            if (typ == typeof(string)) return v is DateTime ? WartosciSqlite.Zapisz((DateTime)v) : WartosciSqlite.Napis(v);
            if (typ == typeof(byte[])) return v is string ? System.Text.Encoding.UTF8.GetBytes((string)v) : v;
            if (v is string && (typ == typeof(decimal) || typ == typeof(double) || typ == typeof(float)))
                return Convert.ChangeType(decimal.Parse((string)v, NumberStyles.Float, inv), typ, inv);
            return Convert.ChangeType(v, typ, inv);
        }

        private Zbior Z { get { return zbiory[biezacyZbior]; } }
        private object[] W
        {
            get
            {
                if (biezacyWiersz < 0 || biezacyWiersz >= Z.wiersze.Count)
                    throw new InvalidOperationException("Brak bieżącego wiersza");
                return Z.wiersze[biezacyWiersz];
            }
        }

        /// <summary>Pierwsza kolumna pierwszego wiersza (null, gdy brak wierszy), jak ExecuteScalar.</summary>
        public object Skalar()
        {
            return zbiory.Count == 0 || zbiory[0].wiersze.Count == 0 ? null : zbiory[0].wiersze[0][0];
        }

        /// <summary>
        /// Close only sets a flag, so Read then throws but GetValue and the typed getters still
        /// return the buffered row, whereas SqlDataReader throws on any read after Close.
        /// </summary>
        public void Close() { zamkniety = true; }
        public void Dispose() { Close(); }
        public int Depth { get { return 0; } }
        public bool IsClosed { get { return zamkniety; } }
        public int RecordsAffected { get { return zmienione; } }
        public int FieldCount { get { return zbiory.Count == 0 ? 0 : Z.nazwy.Length; } }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public bool NextResult()
        {
            if (biezacyZbior + 1 >= zbiory.Count)
                return false;
            biezacyZbior++;
            biezacyWiersz = -1;
            return true;
        }

        public bool Read()
        {
            if (zamkniety)
                throw new InvalidOperationException("Czytnik jest zamknięty");
            if (zbiory.Count == 0 || biezacyWiersz + 1 >= Z.wiersze.Count)
            {
                biezacyWiersz = zbiory.Count == 0 ? 0 : Z.wiersze.Count;
                return false;
            }
            biezacyWiersz++;
            return true;
        }

        public DataTable GetSchemaTable()
        {
            // Only seven schema columns are filled, with ColumnSize -1, AllowDBNull true and IsKey
            // false for every column, while SqlDataReader's schema table has many more columns
            // taken from server metadata.
            DataTable dt = new DataTable("SchemaTable");
            dt.Columns.Add("ColumnName", typeof(string));
            dt.Columns.Add("ColumnOrdinal", typeof(int));
            dt.Columns.Add("ColumnSize", typeof(int));
            dt.Columns.Add("DataType", typeof(Type));
            dt.Columns.Add("DataTypeName", typeof(string));
            dt.Columns.Add("AllowDBNull", typeof(bool));
            dt.Columns.Add("IsKey", typeof(bool));
            for (int i = 0; i < FieldCount; i++)
                dt.Rows.Add(Z.nazwy[i], i, -1, Z.typy[i], Z.typyBazy[i], true, false);
            return dt;
        }

        public string GetName(int i) { return Z.nazwy[i]; }
        public string GetDataTypeName(int i) { return Z.typyBazy[i]; }
        public Type GetFieldType(int i) { return Z.typy[i]; }
        public object GetValue(int i) { return W[i]; }
        public int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(W, values, n);
            return n;
        }
        public int GetOrdinal(string name)
        {
            // Only a case-insensitive match is tried, so of two names that differ only in case the
            // first one wins; SqlDataReader tries a case-sensitive match first.
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(Z.nazwy[i], name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }
        public bool IsDBNull(int i) { return W[i] is DBNull; }
        public bool GetBoolean(int i) { return (bool)W[i]; }
        public byte GetByte(int i) { return (byte)W[i]; }
        /// <summary>
        /// Returns the first character of a text value, whereas SqlDataReader.GetChar throws
        /// NotSupportedException.
        /// </summary>
        public char GetChar(int i) { return ((string)W[i])[0]; }
        public DateTime GetDateTime(int i) { return (DateTime)W[i]; }
        // Wyrażenie (np. SUM funkcji użytkownika) nie ma w SQLite typu decimal: liczba zamieniona jak w SQL Serverze.
        public decimal GetDecimal(int i) { return W[i] is decimal ? (decimal)W[i] : Convert.ToDecimal(W[i], System.Globalization.CultureInfo.InvariantCulture); }
        public double GetDouble(int i) { return (double)W[i]; }
        public float GetFloat(int i) { return (float)W[i]; }
        public Guid GetGuid(int i) { return (Guid)W[i]; }
        public short GetInt16(int i) { return (short)W[i]; }
        public int GetInt32(int i) { return (int)W[i]; }
        public long GetInt64(int i) { return (long)W[i]; }
        public string GetString(int i) { return (string)W[i]; }
        public IDataReader GetData(int i) { throw new NotSupportedException(); }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            byte[] b = (byte[])W[i];
            if (buffer == null)
                return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - fieldOffset));
            Array.Copy(b, fieldOffset, buffer, bufferoffset, n);
            return n;
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            string s = (string)W[i];
            if (buffer == null)
                return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - fieldoffset));
            s.CopyTo((int)fieldoffset, buffer, bufferoffset, n);
            return n;
        }
    }
}
