/*
 * Tests the interest-rate dictionary through its controller and the static XSlOdsetek lookups. The
 * constructor adds four rates: two of kind U with different starting days, one of kind P with a
 * nonzero threshold, and one of kind H. The tests open the window and edit and delete records.
 * They also check that a lookup for a day returns the latest rate not starting after it, that a
 * missing threshold gives 0, and that a duplicate key is rejected.
 */
using System;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Slowniki
{
    /// <summary>Słownik odsetek: stawki rodzaju obowiązujące od dnia; stawka i próg na dzień to ostatnia nie późniejsza.</summary>
    public class OdsetkiTests : SlownikiBaza
    {
        private readonly CntrlXSlOdsetek c;

        /// <summary>
        /// The third argument, 1, is the third key part used by GetByKey and CzyIstnieje. The
        /// description includes the starting day, and the window test reads it from column Opis.
        /// </summary>
        private static XSlOdsetek Stawka(char rodzaj, DateTime od, decimal stawka, decimal prog)
        {
            return new XSlOdsetek(rodzaj, od, 1, null, null, null, "stawka od " + od.ToString("yyyy-MM-dd"), true, false, stawka, prog, 2, null, null, null, null);
        }

        public OdsetkiTests()
        {
            c = (CntrlXSlOdsetek)Uchwyt(typeof(CntrlXSlOdsetek));
            c.DodajInt(Stawka('U', new DateTime(2023, 1, 1), 12.25m, 0m));
            c.DodajInt(Stawka('U', new DateTime(2023, 10, 5), 11.25m, 0m));
            c.DodajInt(Stawka('P', new DateTime(2023, 10, 5), 14.50m, 8.70m));
            c.DodajInt(Stawka('H', new DateTime(2024, 1, 1), 15.75m, 0m));
        }

        [Fact]
        public void PokazSlownik_RodzajOpisem_ZmienUsun()
        {
            // The kind column shows a description, not the bare code; the first row is the earlier
            // U rate.
            Tuple<int, string> okno = Uruchom<FrmXSlOdsetek>(c, "PokazSlownik", "RodzajStawekOpis", "Opis");

            Assert.Equal(4, okno.Item1);
            Assert.Equal("U - Ustawowe|stawka od 2023-01-01", okno.Item2);
            XSlOdsetek h = XSlOdsetek.GetByKey('H', new DateTime(2024, 1, 1), 1);
            h.stawka = 16m;
            c.ModyfikujInt(h);
            Assert.Equal(16m, XSlOdsetek.GetByKey('H', new DateTime(2024, 1, 1), 1).stawka);
            // After the delete, three of the four seeded rates remain.
            c.Usun(h);
            Assert.False(XSlOdsetek.CzyIstnieje('H', new DateTime(2024, 1, 1), 1));
            Assert.Equal(3, c.GetData(new DSXSlOdsetek()).XSlOdsetek.Count);
        }

        [Fact]
        public void StawkaNaDzien_OstatniaObowiazujacaDanegoRodzaju()
        {
            // The day before the second U rate starts still gives the first rate. From that day
            // on, including any later day, the newer rate applies.
            Assert.Equal(12.25m, XSlOdsetek.DajObiekt('U', new DateTime(2023, 10, 4)).stawka);
            Assert.Equal(11.25m, XSlOdsetek.DajObiekt('U', new DateTime(2023, 10, 5)).stawka);
            Assert.Equal(11.25m, XSlOdsetek.DajObiekt('U', new DateTime(2025, 6, 30)).stawka);
            // A day before any U rate, or a kind with no rates, gives null.
            Assert.Null(XSlOdsetek.DajObiekt('U', new DateTime(2022, 12, 31)));
            Assert.Null(XSlOdsetek.DajObiekt('M', new DateTime(2024, 6, 1)));
        }

        [Fact]
        public void ProgNaDzien_ZeroGdyBrakStawki()
        {
            Assert.Equal(8.70m, XSlOdsetek.DajProgDlaRodzajStawek("P", new DateTime(2024, 3, 1)));
            // Before the P rate starts, the threshold is 0, not null.
            Assert.Equal(0m, XSlOdsetek.DajProgDlaRodzajStawek("P", new DateTime(2023, 10, 4)));
            // U has two rates and M has none.
            Assert.Equal(2m, XSlOdsetek.IleStawekDlaRodzajuStawek("U"));
            Assert.Equal(0m, XSlOdsetek.IleStawekDlaRodzajuStawek("M"));
        }

        [Fact]
        public void TaSamaStawkaDwaRazy_Odrzucona()
        {
            Assert.True(XSlOdsetek.CzyIstnieje('U', new DateTime(2023, 10, 5), 1));
            // The key is (kind, day, number), so the same kind and day with number 2 is a
            // different, absent key.
            Assert.False(XSlOdsetek.CzyIstnieje('U', new DateTime(2023, 10, 5), 2));
            // Adding an existing key again must throw.
            Assert.ThrowsAny<Exception>(() => c.DodajInt(Stawka('U', new DateTime(2023, 10, 5), 9m, 0m)));
        }
    }
}
