using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.NFK
{
    /// <summary>
    /// Rozrachunki dekretów (tabela FKRDekrety): strona WN/MA dekretu z saldem rozliczenia, terminem zapłaty i parą.
    /// </summary>
    [InitDb]
    public class FKRDekrety
    {
        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Nierozliczone rozrachunki strony WN (należności) kontrahenta w okresie: dekrety, których konto WN
        /// ma analitykę pSyKth słownika pSySlow, z saldem WN - MA różnym od zera, według terminu zapłaty.
        /// </summary>
        public static DataTable DajRDekretyDoRozliczenWN(int okresO, string pSySlow, string pSyKth)
        {
            return baza.PolDajDT_DA(@"select r.* from FKRDekrety r
inner join FKDekrety d on d.OkresO = r.OkresO and d.Rok = r.Rok and d.Mies = r.Mies and d.DowodNr = r.DowodNr
    and d.NrPozycjiKs = r.NrPozycjiKs and d.NrDekretu = r.NrDekretu
inner join XTPKOpis tpk on tpk.OkresO = r.OkresO and tpk.Konto = d.KontoWN
where r.OkresO = @0 and r.ZStrony = 'WN' and tpk.SySlow = @1 and tpk.Analityka = @2 and r.SaldoRozlWN - r.SaldoRozlMA <> 0
order by r.DekretTermZapl",
                new object[] { okresO, DbType.Int16, 2, pSySlow, DbType.AnsiString, pSySlow.Length, pSyKth, DbType.AnsiString, pSyKth.Length });
        }
    }
}
