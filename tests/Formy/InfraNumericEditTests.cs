/*
 * Switches to Polish culture, then checks the numeric edit's rules: zero and range checks,
 * optional clamping to the range, digit-count limits and display formats. It also checks that the
 * date edit drops the time and validates against the calendar range.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraNumericEdit i InfraDateEdit: reguły wartości pól liczb i dat.</summary>
    public class InfraNumericEditTests
    {
        public InfraNumericEditTests()
        {
            // Set per test instance, so texts such as "999,99" and "1 234,50" parse and print with
            // a decimal comma.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        [Fact]
        public void ZeroIZakres_SaBledem_AlboWartoscJestPrzycinana()
        {
            using (var ned = new InfraNumericEdit { _NazwaPola = "Cena", _PozwalajNaWartoscZerowa = false, MinimalnaWartosc = 1m, MaksymalnaWartosc = 999m })
            {
                ned.Value = 0m;
                Assert.False(ned._IsOk());
                Assert.Contains("nie może być zerowa", ned._GetDialogBoxErrorMessage());

                // 1500 exceeds MaksymalnaWartosc 999 and fails. Switching clamping on makes it
                // pass and rewrites Value to 999.
                ned.Value = 1500m;
                Assert.False(ned._IsOk());

                ned.OgraniczWartoscDoMinimalnejIMaksymalnej = true;
                Assert.True(ned._IsOk());
                Assert.Equal(999m, ned.Value);
            }
        }

        [Fact]
        public void KontrolaDlugosci_LiczyCyfryPrzedIPoPrzecinku()
        {
            using (var ned = new InfraNumericEdit { _CyfrPrzedPrzecinkiem = 3, _CyfrPoPrzecinku = 2, _KontrolujDlugosc = true, _Wymagane = false })
            {
                // With 3 digits before and 2 after the comma, 999,99 and -100 fit, so the sign is
                // not counted. 1000 has four integer digits and 1,234 has three decimals, so both
                // fail.
                Assert.True(ned.DlugoscPoprawna("999,99"));
                Assert.True(ned.DlugoscPoprawna("-100"));
                Assert.False(ned.DlugoscPoprawna("1000"));
                Assert.False(ned.DlugoscPoprawna("1,234"));

                ned.Value = 100m;
                Assert.True(ned._IsOk());
                // 1234.5 has four integer digits, so validation fails while _KontrolujDlugosc is
                // on.
                ned.Value = 1234.5m;
                Assert.False(ned._IsOk());
            }
        }

        [Fact]
        public void FormatInfra_Kwota_ZSeparatoremTysiecyIDwomaMiejscami()
        {
            // Kwota maps to a grouped two-decimal pattern and x3 to three fixed decimals, while
            // XxYy with 0 gives a plain integer pattern.
            Assert.Equal("#,##0.00", InfraNumericEdit.FormatWyswietlania(InfraNumericEdit.InfraNumericFormatEnum.Kwota, 0));
            Assert.Equal("0.000", InfraNumericEdit.FormatWyswietlania(InfraNumericEdit.InfraNumericFormatEnum.x3, 0));
            Assert.Equal("0", InfraNumericEdit.FormatWyswietlania(InfraNumericEdit.InfraNumericFormatEnum.XxYy, 0));
            using (var ned = new InfraNumericEdit { _InfraFormat = InfraNumericEdit.InfraNumericFormatEnum.Kwota })
            {
                ned.Value = 1234.5m;
                // Polish culture groups thousands with a non-breaking space, replaced here so the
                // comparison can use a plain space.
                Assert.Equal("1 234,50", ned.Text.Replace('\u00a0', ' '));
            }
        }

        [Fact]
        public void Data_ObcinaCzas_IWymagaWartosciWZakresieKalendarza()
        {
            using (var de = new InfraDateEdit { _NazwaPola = "Data od", _WalidacjaDatWZakresieKalendarza = true })
            {
                Assert.False(de._IsOk());
                Assert.Equal("Data od : Pole Data od jest wymagane!", de._GetDialogBoxErrorMessage());

                // A 13:45 time is dropped and only the date part is stored.
                de.Value = new System.DateTime(2024, 3, 15, 13, 45, 0);
                Assert.Equal(new System.DateTime(2024, 3, 15), de.Value);
                Assert.True(de._IsOk());

                // Moving the calendar's MinDate past the stored date puts the value out of range.
                de.Calendar.MinDate = new System.DateTime(2024, 4, 1);
                Assert.False(de._IsOk());
            }
        }
    }
}
