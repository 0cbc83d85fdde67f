using System.Data;

namespace Infra.NFK
{
    /// <summary>
    /// Funkcje CAS rozrachunków, na których opiera się funkcja etykiety (kod, nazwa). NFK.dll nie ma w pierwszym
    /// zatwierdzeniu; to, czego używają funkcje etykiet, jest tu, w części, która tego używa.
    /// </summary>
    public static class FKRozrachunkiFunkcje
    {
        private static readonly string[,] Funkcje = {
            { "1", "Kwota rozrachunków" },
            { "2", "Kwota rozliczona" },
            { "3", "Kwota pozostała do rozliczenia" },
            { "4", "Kwota przeterminowana" }
        };

        /// <summary>Funkcje rozrachunków do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
        public static void DajFunkcjeCAS(DataTable tabela)
        {
            Dopisz(tabela, Funkcje);
        }

        private static readonly string[,] Wzorce = {
            { "N", "Należności" },
            { "Z", "Zobowiązania" }
        };

        /// <summary>Rodzaje wzorców rozrachunków do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
        public static void DajWzorceCAS(DataTable tabela)
        {
            Dopisz(tabela, Wzorce);
        }

        private static void Dopisz(DataTable tabela, string[,] pozycje)
        {
            for (int i = 0; i < pozycje.GetLength(0); i++)
                tabela.Rows.Add(pozycje[i, 0], pozycje[i, 1]);
        }
    }
}
