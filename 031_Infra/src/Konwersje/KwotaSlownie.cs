/*
 * Spells amounts in Polish words. DajKwoteSlownie rounds to grosze, spells the whole part through
 * LiczbaSlownie, and appends the currency and grosze as xx/100. LiczbaSlownie splits the number
 * into three-digit groups, lowest first. GrupaSlownie spells each group, and FormaRzedu picks the
 * grammatical form of that group's order name.
 */
using System;
using System.Collections.Generic;

namespace Infra.Konwersje
{
    /// <summary>Kwota zapisana słownie po polsku, np. "tysiąc dwieście trzydzieści cztery PLN 56/100".</summary>
    public static class KwotaSlownie
    {
        private static readonly string[] Jednosci = { "zero", "jeden", "dwa", "trzy", "cztery", "pięć", "sześć", "siedem", "osiem", "dziewięć" };
        private static readonly string[] Nastki = { "dziesięć", "jedenaście", "dwanaście", "trzynaście", "czternaście", "piętnaście", "szesnaście", "siedemnaście", "osiemnaście", "dziewiętnaście" };
        private static readonly string[] Dziesiatki = { "", "", "dwadzieścia", "trzydzieści", "czterdzieści", "pięćdziesiąt", "sześćdziesiąt", "siedemdziesiąt", "osiemdziesiąt", "dziewięćdziesiąt" };
        private static readonly string[] Setki = { "", "sto", "dwieście", "trzysta", "czterysta", "pięćset", "sześćset", "siedemset", "osiemset", "dziewięćset" };
        private static readonly string[][] Rzedy =
        {
            new[] { "", "", "" },
            new[] { "tysiąc", "tysiące", "tysięcy" },
            new[] { "milion", "miliony", "milionów" },
            new[] { "miliard", "miliardy", "miliardów" },
            new[] { "bilion", "biliony", "bilionów" }
        };

        /// <summary>Kwota słownie z symbolem waluty i groszami w postaci xx/100.</summary>
        public static string DajKwoteSlownie(decimal kwota, string waluta)
        {
            // Rounding first keeps grosze within two digits. For example, -12.345 becomes -12.35,
            // then 12.35 with the sign remembered, so calosc is 12 and grosze is 35, giving "minus
            // dwanaście PLN 35/100".
            kwota = Math.Round(kwota, 2, MidpointRounding.AwayFromZero);
            bool ujemna = kwota < 0;
            kwota = Math.Abs(kwota);
            decimal calosc = Math.Truncate(kwota);
            int grosze = (int)((kwota - calosc) * 100);
            string slownie = LiczbaSlownie(calosc);
            if (ujemna)
                slownie = "minus " + slownie;
            string wynik = slownie;
            if (!string.IsNullOrWhiteSpace(waluta))
                wynik += " " + waluta.Trim();
            return wynik + " " + grosze.ToString("00") + "/100";
        }

        /// <summary>Nieujemna liczba całkowita słownie.</summary>
        public static string LiczbaSlownie(decimal liczba)
        {
            liczba = Math.Truncate(Math.Abs(liczba));
            if (liczba == 0)
                return Jednosci[0];
            var czesci = new List<string>();
            int rzad = 0;
            while (liczba > 0)
            {
                // Rzedy has five rows, so any number of 10^15 or more reaches the sixth group and
                // throws.
                if (rzad >= Rzedy.Length)
                    throw new ArgumentOutOfRangeException("liczba", "Liczba zbyt duża do zapisu słownego.");
                int grupa = (int)(liczba % 1000);
                liczba = Math.Truncate(liczba / 1000);
                if (grupa > 0)
                {
                    // A group of 1 uses form 0. A last digit of 2 to 4, outside 12 to 14, uses
                    // form 1, and everything else uses form 2. So 22 gives "tysiące", while 12 and
                    // 25 give "tysięcy".
                    string nazwaRzedu = Rzedy[rzad][FormaRzedu(grupa)];
                    // A group equal to 1 above the units gives only the order name, so 1234
                    // becomes "tysiąc dwieście trzydzieści cztery" rather than "jeden tysiąc …".
                    string tekst = grupa == 1 && rzad > 0 ? nazwaRzedu : (GrupaSlownie(grupa) + (rzad > 0 ? " " + nazwaRzedu : ""));
                    // Groups arrive lowest first, so each one is inserted at the front. Zero
                    // groups are skipped, so 1000000 becomes just "milion".
                    czesci.Insert(0, tekst);
                }
                rzad++;
            }
            return string.Join(" ", czesci);
        }

        private static int FormaRzedu(int grupa)
        {
            if (grupa == 1)
                return 0;
            int j = grupa % 10, d = grupa % 100;
            return j >= 2 && j <= 4 && (d < 12 || d > 14) ? 1 : 2;
        }

        private static string GrupaSlownie(int grupa)
        {
            var slowa = new List<string>();
            int s = grupa / 100, d = grupa / 10 % 10, j = grupa % 10;
            if (s > 0)
                slowa.Add(Setki[s]);
            // A tens digit of 1 selects the teen word by the units digit. For example, 215 gives
            // "dwieście piętnaście".
            if (d == 1)
                slowa.Add(Nastki[j]);
            else
            {
                if (d > 1)
                    slowa.Add(Dziesiatki[d]);
                if (j > 0)
                    slowa.Add(Jednosci[j]);
            }
            return string.Join(" ", slowa);
        }
    }
}
