// Stand-in for SQL Server (part of SqliteDostepBd): the constraints T-SQL adds to an existing table, which SQLite's
// ALTER TABLE cannot add. ALTER TABLE t ADD [CONSTRAINT n] DEFAULT (..) FOR c puts the default after column c's
// definition in the table's CREATE TABLE text; ALTER TABLE t [WITH CHECK | WITH NOCHECK] ADD [CONSTRAINT n] FOREIGN KEY
// (..) REFERENCES r (..) [ON DELETE ..] [ON UPDATE ..] adds the key at its end. The text is rewritten in sqlite_master
// (writable_schema, with the schema version raised), which SQLite's documentation allows where the stored rows stay as
// they are; WITH CHECK (SQL Server's default) then checks the rows against the new key and puts the old text back when
// one fails. ALTER TABLE t [WITH CHECK] CHECK CONSTRAINT n (switching a constraint on) does nothing: constraints here
// are always in force.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Infra.Bazy
{
    public sealed partial class SqliteDostepBd
    {
        private static readonly Regex zmianaTabeli = new Regex(
            @"^\s*ALTER\s+TABLE\s+(?<t>\S+)\s+(?:WITH\s+(?<spr>CHECK|NOCHECK)\s+)?(?:(?:CHECK|NOCHECK)\s+CONSTRAINT\s+\S+"
            + @"|ADD\s+(?:CONSTRAINT\s+(?<n>\S+)\s+)?(?:DEFAULT\s*(?<d>.+?)\s+FOR\s+(?<k>\S+)|(?<fk>FOREIGN\s+KEY\s*\(.+)))\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>Schemat dbo przed nazwą: "[dbo]." albo "dbo.".</summary>
        private static readonly Regex schematDbo = new Regex(@"\[?dbo\]?\s*\.\s*", RegexOptions.IgnoreCase);

        /// <summary>Nazwa bez schematu dbo i nawiasów: "[dbo].[Typy]" -> "Typy".</summary>
        private static string BezSchematu(string nazwa)
        {
            return schematDbo.Replace(nazwa, "").Trim('[', ']', '"');
        }

        /// <summary>ALTER TABLE dodające DEFAULT albo FOREIGN KEY lub włączające ograniczenie, wykonane tu; false, gdy to inne polecenie.</summary>
        private bool ZmienTabele(string szPolecenieSQL)
        {
            Match m = zmianaTabeli.Match(szPolecenieSQL);
            if (!m.Success)
                return false;
            if (!m.Groups["d"].Success && !m.Groups["fk"].Success)
                return true;
            string tabela = BezSchematu(m.Groups["t"].Value);
            Wykonaj(szPolecenieSQL, false, new object[0], k =>
            {
                k.CommandText = "select sql from sqlite_master where type = 'table' and name = @0 collate nocase";
                k.Parameters.Add(new SqliteParameter("@0", tabela));
                string stary = (string)k.ExecuteScalar();
                if (stary == null)
                    throw new SqliteException("no such table: " + tabela);
                int otw = stary.IndexOf('('), zam = stary.LastIndexOf(')');
                string nowy;
                if (m.Groups["d"].Success)
                {
                    // Definicja kolumny: element listy w nawiasach (przecinki poza nawiasami i napisami), zaczęty jej nazwą.
                    List<int> przecinki = new List<int> { otw };
                    for (int i = otw + 1, g = 0; i < zam; i++)
                        if (stary[i] == '\'') i = stary.IndexOf('\'', i + 1);
                        else if (stary[i] == '(') g++;
                        else if (stary[i] == ')') g--;
                        else if (stary[i] == ',' && g == 0) przecinki.Add(i);
                    przecinki.Add(zam);
                    string kolumna = BezSchematu(m.Groups["k"].Value);
                    int koniec = -1;
                    for (int j = 0; j + 1 < przecinki.Count && koniec < 0; j++)
                    {
                        string element = stary.Substring(przecinki[j] + 1, przecinki[j + 1] - przecinki[j] - 1).Trim();
                        if (Regex.IsMatch(element, @"^[\[""]?" + Regex.Escape(kolumna) + @"[\]""]?\s", RegexOptions.IgnoreCase))
                            koniec = przecinki[j + 1];
                    }
                    if (koniec < 0)
                        throw new SqliteException("no such column: " + kolumna);
                    nowy = stary.Substring(0, koniec).TrimEnd() + " DEFAULT " + m.Groups["d"].Value + stary.Substring(koniec);
                }
                else
                    nowy = stary.Substring(0, zam).TrimEnd() + ",\r\n " + (m.Groups["n"].Success ? "CONSTRAINT " + m.Groups["n"].Value + " " : "")
                        + schematDbo.Replace(m.Groups["fk"].Value, "") + stary.Substring(zam);
                Zapisz(k, tabela, nowy);
                if (m.Groups["fk"].Success && !m.Groups["spr"].Value.Equals("NOCHECK", StringComparison.OrdinalIgnoreCase))
                {
                    k.Parameters.Clear();
                    k.CommandText = "PRAGMA foreign_key_check([" + tabela + "])";
                    using (SqliteDataReader r = k.ExecuteReader())
                        if (r.Read())
                        {
                            r.Close();
                            Zapisz(k, tabela, stary);
                            throw new SqliteException("The ALTER TABLE statement conflicted with the FOREIGN KEY constraint on table " + tabela);
                        }
                }
                return 0;
            });
            return true;
        }

        /// <summary>Nowy tekst CREATE TABLE tabeli w sqlite_master, z podniesioną wersją schematu, by połączenia go przeczytały.</summary>
        private static void Zapisz(SqliteCommand k, string tabela, string sql)
        {
            k.Parameters.Clear();
            k.CommandText = "PRAGMA schema_version";
            int wersja = Convert.ToInt32(k.ExecuteScalar());
            k.CommandText = "PRAGMA writable_schema = ON";
            k.ExecuteNonQuery();
            k.CommandText = "update sqlite_master set sql = @0 where type = 'table' and name = @1 collate nocase";
            k.Parameters.Add(new SqliteParameter("@0", sql));
            k.Parameters.Add(new SqliteParameter("@1", tabela));
            k.ExecuteNonQuery();
            k.Parameters.Clear();
            k.CommandText = "PRAGMA schema_version = " + (wersja + 1);
            k.ExecuteNonQuery();
            k.CommandText = "PRAGMA writable_schema = OFF";
            k.ExecuteNonQuery();
        }
    }
}
