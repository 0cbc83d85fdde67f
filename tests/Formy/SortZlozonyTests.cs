/*
 * Exercises the composite sort helpers in two ways: a BindingSource sort string is parsed into
 * columns and rebuilt, and a sort string is built from successive column clicks.
 */
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>Sortowanie złożone: tekst sortowania i kolejne kliknięcia kolumn.</summary>
    public class SortZlozonyTests
    {
        [Fact]
        public void TekstSortowania_TamIZPowrotem()
        {
            // Parsing drops the brackets, and a column with no direction reads as ascending. The
            // rebuilt string puts every name in brackets and spells out ASC.
            var kolumny = SortZlozonyNarzedzia.DajKolumnySortowaniaZSortStringa("[Nazwisko] DESC, NrEwid");
            Assert.Equal("Nazwisko", kolumny[0].Nazwa);
            Assert.Equal(SortOrder.Descending, kolumny[0].KierunekSortowania);
            Assert.Equal(SortOrder.Ascending, kolumny[1].KierunekSortowania);
            Assert.Equal("[Nazwisko] DESC, [NrEwid] ASC", SortZlozonyNarzedzia.DajSortStringBindingSource(kolumny.ToArray()));
        }

        [Fact]
        public void KliknieciaKolumn_DokladajaIOdwracajaKierunek()
        {
            // With true, a new column is appended, and a column already present has its direction
            // flipped in place. With false, only the clicked column remains, here flipped to DESC.
            string s = Infra.Formy.SortZlozonyCtrl.SortZlozonyCtrl.NoweSortowanie("", "Nazwisko", true);
            s = Infra.Formy.SortZlozonyCtrl.SortZlozonyCtrl.NoweSortowanie(s, "Imie", true);
            Assert.Equal("[Nazwisko] ASC, [Imie] ASC", s);
            s = Infra.Formy.SortZlozonyCtrl.SortZlozonyCtrl.NoweSortowanie(s, "Nazwisko", true);
            Assert.Equal("[Nazwisko] DESC, [Imie] ASC", s);
            Assert.Equal("[Imie] DESC", Infra.Formy.SortZlozonyCtrl.SortZlozonyCtrl.NoweSortowanie(s, "Imie", false));
        }
    }
}
