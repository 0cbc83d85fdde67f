/*
 * Switches to Polish culture, then checks NumBox: picture parsing, rounding to the picture's
 * decimals, the range check and integer conversion. It also checks the hours field, which stores
 * hours and minutes as a decimal whose fractional part holds minutes.
 */
using System.Globalization;
using System.Threading;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>NumBox (obraz liczby, zakres) i WymiarGodzinTextBox (godziny.minuty).</summary>
    public class PolaLiczboweTests
    {
        public PolaLiczboweTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        [Fact]
        public void NumBox_ObrazLiczbyIZakres()
        {
            int przed, po; bool minus, tysiace;
            // The digits in "N#4,3C" give 4 places before and 3 after the comma, and its letters
            // turn on minus and grouping. In "###" each hash counts as one integer digit, with
            // none after the comma.
            NumBox.CzytajObraz("N#4,3C", out przed, out po, out minus, out tysiace);
            Assert.Equal(new object[] { 4, 3, true, true }, new object[] { przed, po, minus, tysiace });
            NumBox.CzytajObraz("###", out przed, out po, out minus, out tysiace);
            Assert.Equal(new object[] { 3, 0, false, false }, new object[] { przed, po, minus, tysiace });

            using (var nb = new NumBox { Picture = "#3,2", Min = 1, Max = 100 })
            {
                // Picture #3,2 rounds 12.345 to 12,35; 150 then falls outside Max 100.
                nb.Wartosc = 12.345m;
                Assert.Equal("12,35", nb.Text);
                Assert.Null(nb.Sprawdz());
                nb.Text = "150";
                Assert.NotNull(nb.Sprawdz());
                nb.Text = "7,9";
                // WartToInt gives 7 for 7,9, dropping the fraction rather than rounding it.
                Assert.Equal(7, nb.WartToInt());
            }
        }

        [Fact]
        public void WymiarGodzin_ZapisGodzinyMinutyIWalidacja()
        {
            // The fraction holds minutes, not a decimal hour: 7.30 prints 7:30 and 168.05 prints
            // 168:05.
            Assert.Equal("7:30", WymiarGodzinTextBox.TekstWartosci(7.30m));
            Assert.Equal("168:05", WymiarGodzinTextBox.TekstWartosci(168.05m));
            decimal? v;
            Assert.True(WymiarGodzinTextBox.Parsuj("8:15", out v));
            Assert.Equal(8.15m, v);
            // Minutes above 59 fail parsing.
            Assert.False(WymiarGodzinTextBox.Parsuj("8:75", out v));

            using (var w = new WymiarGodzinTextBox { _NazwaPola = "Czas pracy", _MaxWymiarCzasu = 8.00m })
            {
                Assert.False(w._IsOk());
                w._Wartosc = 7.45m;
                Assert.Equal("7:45", w.Text);
                Assert.True(w._IsOk());
                // 8.30 means 8:30, above the 8:00 maximum, and passes only once that check is off.
                w._Wartosc = 8.30m;
                Assert.False(w._IsOk());
                w._WalidacjaMaxWymiarCzasu = false;
                Assert.True(w._IsOk());

                // With Godzina presentation, a value of 25 fails validation.
                w._SposobPrezentaci = WymiarGodzinTextBox.SposobPrezentacji.Godzina;
                w._Wartosc = 25m;
                Assert.False(w._IsOk());
            }
        }
    }
}
