namespace Infra.GarmeTor
{
    public partial class DSXKontaBankowe
    {
        /// <summary>
        /// Budowa numeru konta (IBAN bez kodu kraju) w krajach, z których bywają konta: znak "9" -
        /// cyfra, "L" - litera, "A" - litera lub cyfra; pierwsze dwie cyfry to cyfry kontrolne IBAN.
        /// Okno konta robi z niej maskę pola numeru, a domyślny bank kraju - wzór konta.
        /// </summary>
        private static readonly string[,] formaty =
        {
            { "AD", "9999999999AAAAAAAAAAAA" }, { "AT", "999999999999999999" }, { "BE", "99999999999999" },
            { "BG", "99LLLL999999AAAAAAAA" }, { "CH", "9999999AAAAAAAAAAAA" }, { "CY", "9999999999AAAAAAAAAAAAAAAA" },
            { "CZ", "9999999999999999999999" }, { "DE", "99999999999999999999" }, { "DK", "9999999999999999" },
            { "EE", "999999999999999999" }, { "ES", "9999999999999999999999" }, { "FI", "9999999999999999" },
            { "FR", "99999999999AAAAAAAAAAA99" }, { "GB", "99LLLL99999999999999" }, { "GR", "999999999AAAAAAAAAAAAAAAA" },
            { "HR", "9999999999999999999" }, { "HU", "99999999999999999999999999" }, { "IE", "99LLLL99999999999999" },
            { "IS", "999999999999999999999999" }, { "IT", "99L9999999999AAAAAAAAAAAA" }, { "LI", "9999999AAAAAAAAAAAA" },
            { "LT", "999999999999999999" }, { "LU", "999999AAAAAAAAAAAAA" }, { "LV", "99LLLLAAAAAAAAAAAAA" },
            { "MC", "99999999999AAAAAAAAAAA99" }, { "MT", "99LLLL99999AAAAAAAAAAAAAAAAAA" }, { "NL", "99LLLL9999999999" },
            { "NO", "9999999999999" }, { "PL", "99999999999999999999999999" }, { "PT", "99999999999999999999999" },
            { "RO", "99LLLLAAAAAAAAAAAAAAAA" }, { "SE", "9999999999999999999999" }, { "SI", "99999999999999999" },
            { "SK", "9999999999999999999999" }, { "SM", "99L9999999999AAAAAAAAAAAA" }, { "UA", "99999999AAAAAAAAAAAAAAAAAAA" },
        };

        /// <summary>Wypełnia tabelę Formaty budową numerów kont według kraju.</summary>
        public void FillFormaty()
        {
            Formaty.Clear();
            for (int i = 0; i < formaty.GetLength(0); i++)
                Formaty.AddFormatyRow(formaty[i, 0], formaty[i, 1]);
        }
    }
}
