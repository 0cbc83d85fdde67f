using System.Data;

namespace Infra.NFK
{
    /// <summary>
    /// Funkcje CAS pism, na których opiera się funkcja etykiety (kod, nazwa). NFK.dll nie ma w pierwszym
    /// zatwierdzeniu; to, czego używają funkcje etykiet, jest tu, w części, która tego używa.
    /// </summary>
    public static class FKDokPismaFunkcje
    {
        private static readonly string[,] Funkcje = {
            { "1", "Liczba pism" },
            { "2", "Kwota z pism" }
        };

        /// <summary>Funkcje pism do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
        public static void DajFunkcjeCAS(DataTable tabela)
        {
            Dopisz(tabela, Funkcje);
        }

        private static readonly string[,] Wzorce = {
            { "W", "Pisma wychodzące" },
            { "P", "Pisma przychodzące" }
        };

        /// <summary>Rodzaje wzorców pism do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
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
