/*
 * Holds one Kategorie row. CzyIstnieje checks a category name and Dopisz inserts it with opis and
 * lp, both using the static connection that SetBaza must set first.
 */
using System.Data;
using Infra.Bazy;

namespace Infra.Narzedzia
{
    /// <summary>Kategoria znaczników dokumentów (wzorców Worda), np. FAKTURA. Tabela Kategorie.</summary>
    public class Kategorie
    {
        private static DostepBd baza;

        public string kategoria = "";
        public string opis = "";
        public int lp;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public Kategorie(string kategoria, string opis, int lp)
        {
            this.kategoria = kategoria;
            this.opis = opis;
            this.lp = lp;
        }

        public static bool CzyIstnieje(string kategoria)
        {
            // Any count above zero means present, so duplicate rows still answer true.
            return baza.PolDajInt("select count(*) from Kategorie where kategoria=@0",
                kategoria, DbType.AnsiString, kategoria.Length) > 0;
        }

        public bool Dopisz()
        {
            baza.PolBezW("insert into Kategorie(kategoria, opis, lp) values (@0, @1, @2)",
                kategoria, DbType.AnsiString, kategoria.Length, opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
            // Returns true whenever the insert call comes back.
            return true;
        }
    }
}
