/*
 * Reads the database's own description: the version recorded in XWersjaDb and, from the
 * INFORMATION_SCHEMA views, the foreign keys that point at a table, the primary key columns and
 * the column definitions. Each method sends one query through the DostepBd given to the
 * constructor, with table and column names bound as @0/@1 parameters. It turns the rows into plain
 * values, DefPolTabeli objects or ArrayLists. No state is kept between calls, and ZmianaStruktur
 * uses DajWersjeDb to decide whether structures must change.
 */
using System;
using System.Collections;
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Analiza bazy danych SQL Server: wersja bazy (tabela XWersjaDb), klucze obce wskazujące tabelę
    /// i definicje kolumn (INFORMATION_SCHEMA).
    /// </summary>
    public class AnalizaBazySql
    {
        /// <summary>Wersja bazy, której wymaga ta wersja programu (główna, podrzędna, poprawka).</summary>
        public const int WERSJAL1 = 4;
        /// <summary>
        /// ZmianaStruktur records and compares only the first two parts; its third version argument
        /// appears just in its error message.
        /// </summary>
        public const int WERSJAL2 = 61;
        public const int WERSJAL3 = 0;

        /// <summary>Czy komunikaty analizy pokazywać w oknach (false: tylko ostatniKomunikat).</summary>
        public static bool pokazujKomunikaty = true;
        public static string ostatniKomunikat = "";

        private readonly DostepBd baza;

        public AnalizaBazySql(DostepBd baza)
        {
            this.baza = baza;
        }

        /// <summary>
        /// Najwyższa wersja zapisana w XWersjaDb; 0.0, gdy tabela jest pusta.
        /// </summary>
        public void DajWersjeDb(ref int numer1, ref int numer2)
        {
            // No ORDER BY is needed, because the loop below keeps the highest pair whatever order
            // the rows arrive in.
            DataTable dt = baza.PolDajDT_DA("select numer1, numer2 from XWersjaDb");
            // Whatever the caller passed in is discarded, so an empty table yields 0.0.
            numer1 = 0;
            numer2 = 0;
            foreach (DataRow w in dt.Rows)
            {
                int n1 = Convert.ToInt32(w["numer1"]);
                int n2 = Convert.ToInt32(w["numer2"]);
                // Compares as a two-part version, first number first. Rows (4,9), (4,61) and
                // (3,99) go 0.0 → 4.9 → 4.61, and 3.99 is skipped because 3 < 4.
                if (n1 > numer1 || (n1 == numer1 && n2 > numer2))
                {
                    numer1 = n1;
                    numer2 = n2;
                }
            }
        }

        /// <summary>
        /// Kolumny innych tabel, które kluczem obcym wskazują podaną tabelę, jako KluczeObce
        /// (tabela, pole), w kolejności kolumn klucza. Z bezZaleznosciWewnetrznych pomija klucze
        /// samej tabeli na siebie.
        /// </summary>
        public ArrayList DajFKDoTabeli(string tabela, bool bezZaleznosciWewnetrznych)
        {
            // The referencing constraint (rc) is joined to the unique or primary key it points at
            // (pk), filtered on the target table, and to its own columns (kcu). Ordering by
            // constraint, then ORDINAL_POSITION, keeps the columns of a multi-column key together
            // and in key order.
            DataTable dt = baza.PolDajDT_DA(
                "select kcu.TABLE_NAME, kcu.COLUMN_NAME " +
                "from INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS rc " +
                "join INFORMATION_SCHEMA.TABLE_CONSTRAINTS pk on pk.CONSTRAINT_NAME = rc.UNIQUE_CONSTRAINT_NAME " +
                "join INFORMATION_SCHEMA.KEY_COLUMN_USAGE kcu on kcu.CONSTRAINT_NAME = rc.CONSTRAINT_NAME " +
                "where pk.TABLE_NAME = @0 order by rc.CONSTRAINT_NAME, kcu.ORDINAL_POSITION",
                tabela, DbType.String, tabela.Length);
            ArrayList wynik = new ArrayList();
            foreach (DataRow w in dt.Rows)
            {
                string t = w["TABLE_NAME"].ToString();
                // The self-reference test ignores case, so it also drops keys whose table name
                // differs only in case.
                if (bezZaleznosciWewnetrznych && string.Equals(t, tabela, StringComparison.OrdinalIgnoreCase))
                    continue;
                // There is one entry per key column, so a two-column key gives two consecutive
                // entries; a table nobody references gives an empty list.
                wynik.Add(new KluczeObce(t, w["COLUMN_NAME"].ToString()));
            }
            return wynik;
        }

        /// <summary>Definicja kolumny tabeli; null, gdy jej nie ma.</summary>
        public DefPolTabeli DajDefKolumnyTabeli(string tabela, string kolumna)
        {
            // The row is matched on table and column name only, and just the first returned row is
            // read.
            DataTable dt = baza.PolDajDT_DA(
                "select DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE " +
                "from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @0 and COLUMN_NAME = @1",
                tabela, DbType.String, tabela.Length, kolumna, DbType.String, kolumna.Length);
            if (dt.Rows.Count == 0)
                return null;
            DataRow w = dt.Rows[0];
            DefPolTabeli def = new DefPolTabeli();
            def.nazwa = kolumna;
            def.typ = w["DATA_TYPE"].ToString();
            // INFORMATION_SCHEMA leaves these NULL where they don't apply, and they become 0. For
            // example, varchar(50) gives rozmiar 50 and precyzja 0, int gives rozmiar 0, precyzja
            // 10 and skala 0, and a (max) type reports -1.
            def.rozmiar = w["CHARACTER_MAXIMUM_LENGTH"] == DBNull.Value ? 0 : Convert.ToInt32(w["CHARACTER_MAXIMUM_LENGTH"]);
            def.precyzja = w["NUMERIC_PRECISION"] == DBNull.Value ? 0 : Convert.ToInt32(w["NUMERIC_PRECISION"]);
            def.skala = w["NUMERIC_SCALE"] == DBNull.Value ? 0 : Convert.ToInt32(w["NUMERIC_SCALE"]);
            def.czyNull = w["IS_NULLABLE"].ToString() == "YES";
            return def;
        }
            /// <summary>Nazwy kolumn klucza głównego tabeli, w kolejności klucza.</summary>
        public ArrayList DajPKTabeli(string tabela)
        {
            // Only the table's PRIMARY KEY constraint is taken, with its columns in key order; a
            // table without one gives an empty list.
            DataTable dt = baza.PolDajDT_DA(
                "select kcu.COLUMN_NAME " +
                "from INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc " +
                "join INFORMATION_SCHEMA.KEY_COLUMN_USAGE kcu on kcu.CONSTRAINT_NAME = tc.CONSTRAINT_NAME " +
                "where tc.TABLE_NAME = @0 and tc.CONSTRAINT_TYPE = 'PRIMARY KEY' order by kcu.ORDINAL_POSITION",
                tabela, DbType.String, tabela.Length);
            ArrayList wynik = new ArrayList();
            foreach (DataRow w in dt.Rows)
                wynik.Add(w["COLUMN_NAME"].ToString());
            return wynik;
        }

        /// <summary>Definicje wszystkich kolumn tabeli (DefPolTabeli), w ich kolejności w tabeli.</summary>
        public ArrayList DajDefPolTabeli(string tabela)
        {
            // COLUMNPROPERTY adds the identity flag that the COLUMNS view lacks. It gives 1 or 0,
            // or NULL when the object can't be resolved, and NULL is stored as 0.
            DataTable dt = baza.PolDajDT_DA(
                "select COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, IS_NULLABLE, " +
                "COLUMNPROPERTY(OBJECT_ID(TABLE_NAME), COLUMN_NAME, 'IsIdentity') as IS_IDENTITY " +
                "from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = @0 order by ORDINAL_POSITION",
                tabela, DbType.String, tabela.Length);
            ArrayList wynik = new ArrayList();
            foreach (DataRow w in dt.Rows)
            {
                DefPolTabeli def = new DefPolTabeli();
                def.nazwa = w["COLUMN_NAME"].ToString();
                def.typ = w["DATA_TYPE"].ToString();
                def.rozmiar = w["CHARACTER_MAXIMUM_LENGTH"] == DBNull.Value ? 0 : Convert.ToInt32(w["CHARACTER_MAXIMUM_LENGTH"]);
                def.precyzja = w["NUMERIC_PRECISION"] == DBNull.Value ? 0 : Convert.ToInt32(w["NUMERIC_PRECISION"]);
                def.skala = w["NUMERIC_SCALE"] == DBNull.Value ? 0 : Convert.ToInt32(w["NUMERIC_SCALE"]);
                def.czyNull = w["IS_NULLABLE"].ToString() == "YES";
                def.isIdentity = w["IS_IDENTITY"] == DBNull.Value ? 0 : Convert.ToInt32(w["IS_IDENTITY"]);
                wynik.Add(def);
            }
            return wynik;
        }
    }
}
