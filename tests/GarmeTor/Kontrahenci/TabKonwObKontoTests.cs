/*
 * Checks the object-to-account conversion tables. The menu window lists the tables of the current
 * period with derived labels. Updating an analytic table follows the counterparty dictionary: it
 * adds symbols, refreshes their names and removes symbols whose counterparty is gone.
 */
using System;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.TabKonwObKonto;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Tablica konwersji obiekty - konto: okno z menu z tablicami bieżącego okresu; aktualizacja symboli ze słownika kontrahentów.</summary>
    public class TabKonwObKontoTests : KontrahenciBaza
    {
        /// <summary>
        /// Adds analytic table K01A1 for dictionary K01 in period 1 and returns it, so it can be
        /// passed to Aktualizacja.
        /// </summary>
        private XTabKonwWyk Tablica(CntrlTabKonwObKonto c)
        {
            XTabKonwWyk wyk = new XTabKonwWyk(1, "K01A1", "K01", "Odbiorcy - analityka", 'A', 1, "K01", "", "JAN", DateTime.Now, "JAN", DateTime.Now);
            c.DopiszWykInt(wyk);
            return wyk;
        }

        [Fact]
        public void TablicaKonwersji_OknoPokazujeTabliceOkresu()
        {
            CntrlTabKonwObKonto c = CntrlTabKonwObKonto.DajUchwyt(upr);
            Tablica(c);
            // A second table, K01K1 of kind 'K' with no dictionary, so the window has two rows.
            c.DopiszWykInt(new XTabKonwWyk(1, "K01K1", "K01", "Odbiorcy - konta", 'K', 1, null, "", "JAN", DateTime.Now, "JAN", DateTime.Now));

            Uruchom<FrmTabKonwObKonto>(typeof(CntrlTabKonwObKonto), "PokazSlownik", okno =>
            {
                InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(okno).First();
                // Both tables of period 1 appear in the grid.
                Assert.Equal(2, siatka._LiczbaRekordow);
            });

            DSTabKonwObKonto ds = new DSTabKonwObKonto();
            c.GetData(ds);
            // RodzKonw is derived from the kind and dictionary, and NzSlow comes from the K01
            // header name, Odbiorcy.
            Assert.Equal("Słownik K01 - konta", ds.XTabKonwWyk.FindByOkresOSyTabKonw(1, "K01K1").RodzKonw);
            Assert.Equal("Odbiorcy", ds.XTabKonwWyk.FindByOkresOSyTabKonw(1, "K01K1").NzSlow);
        }

        [Fact]
        public void Aktualizacja_DopisujeSymboleZmieniaNazwyUsuwaNieistniejace()
        {
            CntrlTabKonwObKonto c = CntrlTabKonwObKonto.DajUchwyt(upr);
            Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46").Dopisz();
            Kontrahent("XYZ", "XYZ SA", "123-456-32-18").Dopisz();
            XTabKonwWyk wyk = Tablica(c);

            // The first update adds one symbol per counterparty without showing any message.
            c.Aktualizacja(wyk);
            Assert.Empty(komunikaty);
            Assert.Equal("ABC sp. z o.o.", XTabKonwSymbole.DajObiekt(1, "K01A1", "ABC").nzSymbolSySlow);
            Assert.NotNull(XTabKonwSymbole.DajObiekt(1, "K01A1", "XYZ"));

            // Changes ABC's short name and deletes XYZ, so the second update must rename ABC's
            // symbol and drop XYZ's.
            baza.PolBezW("update XSlKth set NaSkrKth='ABC' where SyKth='ABC'");
            baza.PolBezW("delete from XSlKth where SyKth='XYZ'");
            c.Aktualizacja(wyk);
            Assert.Equal("ABC", XTabKonwSymbole.DajObiekt(1, "K01A1", "ABC").nzSymbolSySlow);
            Assert.Null(XTabKonwSymbole.DajObiekt(1, "K01A1", "XYZ"));
        }
    }
}
