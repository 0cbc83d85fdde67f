/*
 * Holds one row of the Grupy table, with a single static database connection for all instances.
 * SetBaza must be called before Dopisz.
 */
using System.Data;
using Infra.Bazy;

namespace SyvaTia
{
    /// <summary>
    /// Grupa funkcji (znaczników) wzorców (tabela Grupy: grupa, opis, lp).
    /// </summary>
    public class Grupy
    {
        private static DostepBd baza;
        public string grupa = "";
        public string opis = "";
        public int lp;

        public static void SetBaza(DostepBd pBaza)
        {
            baza = pBaza;
        }

        public Grupy(string pGrupa, string pOpis, int pLp)
        {
            grupa = pGrupa;
            opis = pOpis;
            lp = pLp;
        }

        public bool Dopisz()
        {
            // Parameters go as value, type and size triples for @0, @1 and @2; the sizes are
            // string lengths, so a null grupa or opis throws before the query.
            baza.PolBezW("insert into Grupy(grupa, opis, lp) values (@0, @1, @2)",
                grupa, DbType.AnsiString, grupa.Length, opis, DbType.AnsiString, opis.Length, lp, DbType.Int32, 4);
            // Always true; database errors come out as exceptions from PolBezW.
            return true;
        }
    }
}
