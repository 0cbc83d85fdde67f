/*
 * Works against a SQLite test database with the schemas the counterparty catalogue needs, logged
 * in and seeded with two counterparties in dictionary K and one in D. The tests check that a typed
 * symbol resolves only to a catalogue entry of the filtered dictionary. They also check that the
 * list search matches name, NIP and address.
 */
using System;
using System.Linq;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy.KatalogKth;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraKthCombo: symbol wskazuje kontrahenta z katalogu kontrahentów GarmeTor, wyszukiwanie na liście.</summary>
    public class InfraKthComboTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance per test, so each test gets a fresh database, released in
        /// Dispose.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql");

        public InfraKthComboTests()
        {
            BazaTestowa.Przygotuj(typeof(Infra.GarmeTor.Counterparty).Assembly, BazaTestowa.Zaloguj(baza, "JAN"));
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NIP, Ulica, NrDomu, KodPoczt) values ('K', 'ABC', 'Abc sp. z o.o.', '525-000-11-22', 'Warszawska', '1', '00-001')");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NIP, Ulica, NrDomu, KodPoczt) values ('K', 'XYZ', 'Xyz SA', '6760002233', 'Krakowska', '2', '30-001')");
            // QQQ is in dictionary D, so a combo filtered to K does not find it.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth) values ('D', 'QQQ', 'Dostawca')");
        }

        public void Dispose() { baza.Dispose(); }

        [Fact]
        public void Symbol_WskazujeKontrahenta_NieznanyZostajeTekstem()
        {
            using (var cmb = new InfraKthCombo { _FiltrSySlow = "K", _NazwaPola = "Kontrahent" })
            {
                // Lower-case "abc" resolves to symbol ABC once UpdateValueWithCurrentText runs, so
                // the symbol lookup ignores case.
                cmb.Text = "abc";
                cmb.UpdateValueWithCurrentText();
                Assert.Equal("ABC", ((Kontrahent)cmb.Value).SyKth);

                cmb.WybierzKth("K", "XYZ");
                Assert.Equal("XYZ", cmb.Text);
                Assert.Equal("Xyz SA", ((Kontrahent)cmb.Value).NazwaSkr);

                // Kontrahent innego słownika niż _FiltrSySlow nie jest w katalogu pola.
                cmb.WybierzKth("K", "QQQ");
                // The text stays as given while Value is DB null, and the field then fails
                // validation.
                Assert.Equal("QQQ", cmb.Text);
                Assert.True(cmb.ValueIsDbNull);
                Assert.False(cmb._IsOk());
            }
        }

        [Fact]
        public void Lista_ZawezaSiePoNazwieNipIAdresie()
        {
            // The catalogue of a K-filtered combo holds ABC and XYZ, which is why the empty query
            // below returns 2.
            Kontrahent[] katalog = new InfraKthCombo { _FiltrSySlow = "K" }.Katalog;
            // Adres z kodu, ulicy i numeru; NIP bez kresek.
            Assert.Equal("30-001, Krakowska 2", InfraKthComboForm.Pasujacy(katalog, "krakowska 2").Single().Adres);
            // "5250" matches ABC only after the dashes are removed from 525-000-11-22, giving
            // 5250001122.
            Assert.Equal("ABC", InfraKthComboForm.Pasujacy(katalog, "5250").Single().SyKth);
            Assert.Equal(2, InfraKthComboForm.Pasujacy(katalog, "").Count);
        }
    }
}
