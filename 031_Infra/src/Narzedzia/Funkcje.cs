/*
 * Holds one row of the Funkcje table and writes it. CzyIstnieje tests for a function name and
 * Dopisz inserts the instance's fields, both through the connection that SetBaza stores.
 */
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Funkcja (znacznik) wstawiana do dokumentu, w grupie funkcji; tablica oznacza znacznik
    /// z kolumnami (Kolumny). Tabela Funkcje.
    /// </summary>
    public class Funkcje
    {
        /// <summary>
        /// This connection is shared by all instances and the static check, so SetBaza must run
        /// first or the calls fail on a null reference.
        /// </summary>
        private static DostepBd baza;

        public string grupa = "";
        public string funkcja = "";
        public string funkcjaNazwa = "";
        public string opis = "";
        public bool tablica;
        public bool parametr;
        public bool kodKreskowy;
        public int lp;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public Funkcje(string grupa, string funkcja, string funkcjaNazwa, string opis, bool tablica, bool parametr, bool kodKreskowy, int lp)
        {
            this.grupa = grupa;
            this.funkcja = funkcja;
            this.funkcjaNazwa = funkcjaNazwa;
            this.opis = opis;
            this.tablica = tablica;
            this.parametr = parametr;
            this.kodKreskowy = kodKreskowy;
            this.lp = lp;
        }

        public static bool CzyIstnieje(string funkcja)
        {
            // Existence is checked on the function name alone, whatever its group.
            return baza.PolDajInt("select count(*) from Funkcje where funkcja=@0", funkcja, DbType.AnsiString, funkcja.Length) > 0;
        }

        public bool Dopisz()
        {
            // Each @n is followed by its value, DbType and size; text sizes are the current string
            // lengths, and booleans get size 1.
            baza.PolBezW("insert into Funkcje(funkcja, funkcjaNazwa, opis, grupa, tablica, parametr, kodKreskowy, lp) values (@0, @1, @2, @3, @4, @5, @6, @7)",
                funkcja, DbType.AnsiString, funkcja.Length, funkcjaNazwa, DbType.AnsiString, funkcjaNazwa.Length,
                opis, DbType.AnsiString, opis.Length, grupa, DbType.AnsiString, grupa.Length,
                tablica, DbType.Boolean, 1, parametr, DbType.Boolean, 1, kodKreskowy, DbType.Boolean, 1, lp, DbType.Int32, 4);
            // Returns true whenever the call comes back and carries no other result of the insert.
            return true;
        }
    }
}
