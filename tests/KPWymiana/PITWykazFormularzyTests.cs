using System.Linq;
using Infra.KP.ExportPIT;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// "PIT- Wykaz formularzy" (CntrlExpPit.KPSlFormView) z funkcji menu, jak uruchamia ją Infra.exe, na bazie zastępczej.
    /// </summary>
    public class PITWykazFormularzyTests : KPBaza
    {
        public PITWykazFormularzyTests() : base("KP-PLA-USPIT")
        {
        }

        /// <summary>
        /// Okno pokazuje formularze roku okresu firmy (2024) z ich wzorami; formularz z przypisanymi polami przychodów
        /// jest zdefiniowany, formularz innego roku nie jest pokazany.
        /// </summary>
        [Fact]
        public void WykazFormularzy_ZMenu_FormularzeRokuIIchDefinicje()
        {
            foreach (string sql in new[] {
                "insert into XSlFormularzePodatkowe(SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi) values ('PIT-11', 2024, 29, 1, 'Informacja o dochodach', 'ePodatnik')",
                "insert into XSlFormularzePodatkowe(SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi) values ('PIT-4R', 2024, 12, 1, 'Deklaracja roczna', 'ePodatnik')",
                "insert into XSlFormularzePodatkowe(SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi) values ('PIT-11', 2023, 28, 1, 'Informacja o dochodach', 'ePodatnik')",
                "insert into KPSlRodzPrzy(KodPrzych, Nazwa, RejestrLP, TypKUP, TypPodatku) values ('A', 'Umowa o pracę', 'P', 'P', 'Z')",
                "insert into KPTPrzychPIT(Rok, KodPrzych, SymbPit, NrPolaPrzych, NumerWzoru) values (2024, 'A', 'PIT-11', '29', 29)" })
                baza.PolBezW(sql);

            Assert.Equal(new[] { "PIT-11|29|True", "PIT-4R|12|False" },
                WierszeOkna<FrmSlPitView>(typeof(CntrlExpPit), "KPSlFormView", "fxGridFormularze", "SymbDeklaracji", "NumerWzoru", "Zdefiniowany").OrderBy(w => w).ToArray());
            Assert.Empty(komunikaty);
        }
    }
}
