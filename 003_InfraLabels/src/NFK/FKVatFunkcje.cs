using System.Data;

namespace Infra.NFK
{
    /// <summary>
    /// Funkcje CAS rejestrów VAT, na których opiera się funkcja etykiety (kod, nazwa). NFK.dll nie ma w pierwszym
    /// zatwierdzeniu; to, czego używają funkcje etykiet, jest tu, w części, która tego używa.
    /// </summary>
    public static class FKVatFunkcje
    {
        private static readonly string[,] Funkcje = {
            { "1", "Wartość netto" },
            { "2", "Kwota VAT" },
            { "3", "Wartość brutto" }
        };

        /// <summary>Funkcje rejestrów VAT do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
        public static void DajFunkcjeCAS(DataTable tabela)
        {
            Dopisz(tabela, Funkcje);
        }

        private static readonly string[,] Wzorce = {
            { "S", "Rejestr sprzedaży" },
            { "Z", "Rejestr zakupu" }
        };

        /// <summary>Rodzaje wzorców rejestrów VAT do wskazania w funkcji etykiety: dopisuje wiersze (kod, nazwa) do tabeli.</summary>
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
