/*
 * Holds one column of a table-type function in the Kolumny table, keyed by function and column
 * number. CzyIstnieje and Dopisz use the connection that SetBaza stores for all instances.
 */
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>Kolumna funkcji-tablicy dokumentu, identyfikowana funkcją i numerem. Tabela Kolumny.</summary>
    public class Kolumny
    {
        private static DostepBd baza;

        public string funkcja = "";
        /// <summary>
        /// This field is nullable, but the constructor always fills it; Dopisz reads .Value, which
        /// throws if it is later set to null.
        /// </summary>
        public int? kolumnaNr;
        public string kolumnaNazwa = "";

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public Kolumny(string funkcja, int kolumnaNr, string kolumnaNazwa)
        {
            this.funkcja = funkcja;
            this.kolumnaNr = kolumnaNr;
            this.kolumnaNazwa = kolumnaNazwa;
        }

        public static bool CzyIstnieje(string funkcja, int kolumnaNr)
        {
            // The column number goes out as a 2-byte Int16 parameter, here and in Dopisz.
            return baza.PolDajInt("select count(*) from Kolumny where funkcja=@0 and kolumnaNr=@1",
                funkcja, DbType.AnsiString, funkcja.Length, kolumnaNr, DbType.Int16, 2) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into Kolumny(funkcja, kolumnaNr, kolumnaNazwa) values (@0, @1, @2)",
                funkcja, DbType.AnsiString, funkcja.Length, kolumnaNr.Value, DbType.Int16, 2,
                kolumnaNazwa, DbType.AnsiString, kolumnaNazwa.Length);
            return true;
        }
    }
}
