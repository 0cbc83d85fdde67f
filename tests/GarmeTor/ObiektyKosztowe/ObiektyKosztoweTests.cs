/*
 * Runs the menu functions for structure segments, cost workstations and register-object headers.
 * It uses the data the constructor seeds: two elements of segment SDZ and workstation ST01. The
 * tests read from Uruchom a row count and a '|'-joined string of the requested columns. GdyOkno
 * answers an intermediate dictionary-choice window by clicking its accept button. A further test
 * checks that the functions refuse to run without the matching rights.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.ObiektyKosztowe
{
    /// <summary>Funkcje menu segmentów struktury, stanowisk kosztów i nagłówków obiektów ewidencyjnych.</summary>
    public class ObiektyKosztoweTests : ObiektyKosztoweBaza
    {
        public ObiektyKosztoweTests()
        {
            // The counts expected below come from these rows: two SDZ elements and one
            // workstation.
            new XSlowSO("SDZ", 1, "01", "Zarząd", "", false, "JAN", DateTime.Now).Dopisz();
            new XSlowSO("SDZ", 1, "02", "Produkcja", "", false, "JAN", DateTime.Now).Dopisz();
            new XStanKosz(1, "XST", "Z1", "ST01", "Tokarnia", "Hala A", false, "", true, "A", "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>Wybór słownika segmentu (pierwszy - XSO), potem wykaz jego elementów.</summary>
        [Theory]
        [InlineData("PokazSlownik")]
        [InlineData("PokazSlownikWykazD")]
        public void SegmentyStruktury_WyborSlownikaIWykazElementow(string metoda)
        {
            // The dictionary-choice window appears before the list, so its handler must be armed
            // before Uruchom runs; accepting the preselected entry leads to the list of the two
            // seeded elements.
            Func<Exception> wybor = GdyOkno<FrmXNagObEwWyborSySlow>(o => ((Button)o.AcceptButton).PerformClick());
            Tuple<int, string> okno = Uruchom<FrmXSlowSO>(UchwytSO(typeof(CntrlXSlowSO)), metoda, "Kod", "NazwaSkr");
            Assert.Null(wybor());
            Assert.Equal(2, okno.Item1);
            Assert.Equal("01|Zarząd", okno.Item2);
        }

        /// <summary>Kolejny numer elementu segmentu: kody liczbowe porównane jako liczby (po "9" i "10" jest 11), pusty słownik daje 1.</summary>
        [Fact]
        public void SegmentyStruktury_NumerKolejny()
        {
            Assert.Equal(1, XSlowSO.DajNumerKolejny(1, "SDX"));
            new XSlowSO("SDZ", 1, "9", "Magazyn", "", false, "JAN", DateTime.Now).Dopisz();
            new XSlowSO("SDZ", 1, "10", "Sprzedaż", "", false, "JAN", DateTime.Now).Dopisz();
            Assert.Equal(11, XSlowSO.DajNumerKolejny(1, "SDZ"));
        }

        [Fact]
        public void StanowiskaKosztow_WykazIDopisanie()
        {
            CntrlXStanKosz c = (CntrlXStanKosz)UchwytSO(typeof(CntrlXStanKosz));
            Tuple<int, string> okno = Uruchom<FrmXStanKosz>(c, "PokazSlownik", "SyStan", "NaStan");
            Assert.Equal(1, okno.Item1);
            Assert.Equal("ST01|Tokarnia", okno.Item2);
            // Adding ST02 through the same handle gives two workstations; the fragment search with
            // arguments 1 and 3 then finds "02" but not "03".
            c.DodajInt(new XStanKosz(1, "XST", "Z1", "ST02", "Frezarka", "Hala B", false, "", true, "A", "JAN", DateTime.Now));
            Assert.Equal(2, c.GetData(new DSXStanKosz(), 1).XStanKosz.Count);
            Assert.True(c.CzyIstniejeFragmentXStanKosz("02", 1, 3));
            Assert.False(c.CzyIstniejeFragmentXStanKosz("03", 1, 3));
        }

        /// <summary>Kolejny numer stanowiska: kody liczbowe porównane jako liczby (po "9" i "10" jest 11), kod ST01 pominięty.</summary>
        [Fact]
        public void StanowiskaKosztow_NumerKolejny()
        {
            new XStanKosz(1, "XST", "Z1", "9", "Wiertarka", "", false, "", true, "A", "JAN", DateTime.Now).Dopisz();
            new XStanKosz(1, "XST", "Z1", "10", "Szlifierka", "", false, "", true, "A", "JAN", DateTime.Now).Dopisz();
            Assert.Equal(11, XStanKosz.DajNumerKolejny(1));
        }

        [Theory]
        [InlineData("PokazSlownik", 2)]
        [InlineData("XSOSEGMKreator", 1)]
        [InlineData("XKOPKreator", 0)]
        public void NaglowkiObiektowEwidencyjnych(string metoda, int wierszy)
        {
            // The inline data expects different row counts from the same two seeded headers: 2 for
            // the full list, 1 for the segment creator and 0 for the register-object creator.
            Tuple<int, string> okno = Uruchom<FrmXNagObEw>(UchwytSO(typeof(CntrlXNagObEw)), metoda, "SySlow");
            Assert.Equal(wierszy, okno.Item1);
        }

        /// <summary>Bez prawa funkcji: komunikat i żadnego okna (ukryte listy rozwijane pól z testów wcześniejszych nie liczą się).</summary>
        [Fact]
        public void BezUprawnienia_KomunikatBezOkna()
        {
            Form[] przed = Application.OpenForms.Cast<Form>().ToArray();
            ((CntrlXNagObEw)Uchwyt(typeof(CntrlXNagObEw))).XKOPKreator();
            ((CntrlXSlowSO)Uchwyt(typeof(CntrlXSlowSO))).PokazSlownik();
            ((CntrlXStanKosz)Uchwyt(typeof(CntrlXStanKosz))).PokazSlownik();
            // Each of the three refused calls is expected to record exactly one message.
            Assert.Equal(3, komunikaty.Count);
            Assert.Empty(Application.OpenForms.Cast<Form>().Except(przed));
        }
    }
}
