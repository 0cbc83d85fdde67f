using System;
using Infra.Formy;
using Infra.Standardy.KatalogKth;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraKthCombo: symbol wskazuje kontrahenta z katalogu, wyszukiwanie na liście.</summary>
    public class InfraKthComboTests : IDisposable
    {
        private readonly Func<string, Kontrahent[]> oryginal = InfraKthCombo.DostawcaKatalogu;
        private string filtr;

        public InfraKthComboTests()
        {
            InfraKthCombo.DostawcaKatalogu = f =>
            {
                filtr = f;
                return new[]
                {
                    new Kontrahent { SySlow = "K", SyKth = "ABC", NazwaSkr = "Abc sp. z o.o.", NIP = "5250001122", Adres = "Warszawa" },
                    new Kontrahent { SySlow = "K", SyKth = "XYZ", NazwaSkr = "Xyz SA", NIP = "6760002233", Adres = "Kraków" }
                };
            };
        }

        public void Dispose() { InfraKthCombo.DostawcaKatalogu = oryginal; }

        [Fact]
        public void Symbol_WskazujeKontrahenta_NieznanyZostajeTekstem()
        {
            using (var cmb = new InfraKthCombo { _FiltrSySlow = "K", _NazwaPola = "Kontrahent" })
            {
                cmb.Text = "abc";
                cmb.UpdateValueWithCurrentText();
                Assert.Equal("ABC", ((Kontrahent)cmb.Value).SyKth);
                Assert.Equal("K", filtr);

                cmb.WybierzKth("K", "XYZ");
                Assert.Equal("XYZ", cmb.Text);
                Assert.Equal("Xyz SA", ((Kontrahent)cmb.Value).NazwaSkr);

                cmb.WybierzKth("K", "QQQ");
                Assert.Equal("QQQ", cmb.Text);
                Assert.True(cmb.ValueIsDbNull);
                Assert.False(cmb._IsOk());
            }
        }

        [Fact]
        public void Lista_ZawezaSiePoNazwieNipIAdresie()
        {
            var katalog = InfraKthCombo.DostawcaKatalogu("K");
            Assert.Single(InfraKthComboForm.Pasujacy(katalog, "kraków"));
            Assert.Single(InfraKthComboForm.Pasujacy(katalog, "5250"));
            Assert.Equal(2, InfraKthComboForm.Pasujacy(katalog, "").Count);
        }
    }
}
