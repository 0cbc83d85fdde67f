using System.Data;

namespace Infra.NFK
{
    /// <summary>
    /// Funkcje CAS obrotów i sald kont, na których opiera się funkcja etykiety (kod, nazwa). NFK.dll nie ma w pierwszym
    /// zatwierdzeniu; to, czego używają funkcje etykiet, jest tu, w części, która tego używa.
    /// </summary>
    public static class FKObrotySaldaFunkcje
    {
        private static readonly string[,] Funkcje = {
            { "BOWn", "Bilans otwarcia Wn" },
            { "BOMa", "Bilans otwarcia Ma" },
            { "ObrotyWn", "Obroty Wn miesiąca" },
            { "ObrotyMa", "Obroty Ma miesiąca" },
            { "ObrotyNarWn", "Obroty Wn narastająco" },
            { "ObrotyNarMa", "Obroty Ma narastająco" },
            { "SaldoWn", "Saldo Wn" },
            { "SaldoMa", "Saldo Ma" },
            { "Saldo", "Saldo (Wn - Ma)" }
        };

        /// <summary>Funkcje obrotów i sald kont do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
        public static void DajFunkcjeCAS(DataTable tabela)
        {
            Dopisz(tabela, Funkcje);
        }

        private static void Dopisz(DataTable tabela, string[,] pozycje)
        {
            for (int i = 0; i < pozycje.GetLength(0); i++)
                tabela.Rows.Add(pozycje[i, 0], pozycje[i, 1]);
        }
    }
}
