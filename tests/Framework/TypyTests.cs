/*
 * Tests the period value types. It covers RokMiesiac and RokKwartal arithmetic, bounds and
 * comparisons, and PrzedzialCzasu intersections, merging and differences over day ranges with
 * inclusive ends.
 */
using System;
using System.Linq;
using Infra.Typy;
using Xunit;

namespace Infra.Tests.Framework
{
    public class RokMiesiacTests
    {
        [Fact]
        public void DodajMiesiace_PrzechodziPrzezGraniceRoku()
        {
            // Month arithmetic carries into the year: November plus 3 gives February of the next
            // year. RoznicaMiesiecy counts from the argument to the instance, so 12 + 2 = 14.
            Assert.Equal(new RokMiesiac(2024, 2), new RokMiesiac(2023, 11).DodajMiesiace(3));
            Assert.Equal(new RokMiesiac(2022, 12), new RokMiesiac(2023, 1).DodajMiesiace(-1));
            Assert.Equal(new RokMiesiac(2021, 1), new RokMiesiac(2023, 1).DodajMiesiace(-24));
            Assert.Equal(14, new RokMiesiac(2024, 3).RoznicaMiesiecy(new RokMiesiac(2023, 1)));
        }

        [Fact]
        public void GraniceMiesiaca_UwzgledniajaRokPrzestepny()
        {
            var luty = new RokMiesiac(new DateTime(2024, 2, 17));
            Assert.Equal(new DateTime(2024, 2, 1), luty.PoczatekMiesiaca);
            // ZawieraDate accepts 23:00 on the last day, so containment is checked by date. The
            // interval from JakoPrzedzialCzasu spans first to last day, 28 days in a 29-day month.
            Assert.Equal(new DateTime(2024, 2, 29), luty.KoniecMiesiaca);
            Assert.Equal(28, new RokMiesiac(2023, 2).LiczbaDni);
            Assert.True(luty.ZawieraDate(new DateTime(2024, 2, 29, 23, 0, 0)));
            Assert.False(luty.ZawieraDate(new DateTime(2023, 2, 10)));
            Assert.Equal(28, luty.JakoPrzedzialCzasu().WyliczDlugosc().Days);
        }

        [Fact]
        public void Porownania_IPetlaPoMiesiacach()
        {
            Assert.True(new RokMiesiac(2023, 12) < new RokMiesiac(2024, 1));
            // An uninitialised default value equals Pusty.
            Assert.True(RokMiesiac.Pusty.Equals(default(RokMiesiac)));
            int n = 0;
            // The inclusive loop from November to February runs 4 times. Month 13 is rejected by
            // the constructor.
            for (var r = new RokMiesiac(2023, 11); r <= new RokMiesiac(2024, 2); r = r.DodajMiesiace(1))
                n++;
            Assert.Equal(4, n);
            Assert.Throws<ArgumentOutOfRangeException>(() => new RokMiesiac(2024, 13));
        }
    }

    public class RokKwartalTests
    {
        [Fact]
        public void Kwartaly_ZDatyIPrzesuniecieWstecz()
        {
            // A May date falls in quarter 2. Three quarters back lands in quarter 3 of the
            // previous year, and three forward in quarter 1 of the next.
            var k = new RokKwartal(new DateTime(2024, 5, 20));
            Assert.Equal(2, k.Kwartal);
            Assert.Equal(new DateTime(2024, 6, 30), k.KoniecKwartalu);
            Assert.Equal(new RokKwartal(2023, 3), k.DodajKwartaly(-3));
            Assert.Equal(new RokKwartal(2025, 1), k.DodajKwartaly(3));
        }
    }

    public class PrzedzialCzasuTests
    {
        private static readonly DateTime D = new DateTime(2024, 1, 1);

        /// <summary>
        /// Builds an interval from day offsets relative to D.
        /// </summary>
        private static PrzedzialCzasu P(int od, int @do)
        {
            return new PrzedzialCzasu(D.AddDays(od), D.AddDays(@do));
        }

        [Fact]
        public void CzescWspolna_IPrzecinanie()
        {
            var w = P(0, 10).CzescWspolna(P(5, 20));
            Assert.Equal(D.AddDays(5), w.DataOd);
            Assert.Equal(D.AddDays(10), w.DataDo);
            // Ranges 0–4 and 5–20 share no day, so CzescWspolna returns null rather than an empty
            // interval.
            Assert.Null(P(0, 4).CzescWspolna(P(5, 20)));
            // styk końców to jeden wspólny dzień
            Assert.True(P(0, 5).PrzecinaSieZ(P(5, 9)));
            // przedział otwarty z prawej
            var otwarty = new PrzedzialCzasu(D.AddDays(3), null);
            // A null end makes the interval open: it contains the latest representable date, and
            // an intersection with it keeps the bounded side's end.
            Assert.True(otwarty.Zawiera(DateTime.MaxValue.Date));
            Assert.Equal(D.AddDays(10), P(0, 10).CzescWspolna(otwarty).DataDo);
            // The end day counts toward containment: 2–10 fits inside 0–10, but 2–11 does not.
            Assert.True(P(0, 10).Zawiera(P(2, 10)));
            Assert.False(P(0, 10).Zawiera(P(2, 11)));
        }

        [Fact]
        public void Scal_LaczyZachodzaceIZwracaPosortowane()
        {
            // The input is unsorted. 0–5, 3–10 and 10–12 overlap or share day 10, so they merge
            // into 0–12, while 20–25 stays separate.
            var wynik = PrzedzialCzasu.Scal(new[] { P(20, 25), P(0, 5), P(3, 10), P(10, 12) });
            Assert.Equal(2, wynik.Length);
            Assert.Equal(D, wynik[0].DataOd);
            Assert.Equal(D.AddDays(12), wynik[0].DataDo);
            Assert.Equal(D.AddDays(20), wynik[1].DataOd);
        }

        [Fact]
        public void RoznicaBezBrzeguDni_UsuwaDniBrzegowe_RoznicaNie()
        {
            // Removing 10–19 from 0–30 leaves 0–9 and 20–30, which are 10 and 11 inclusive days.
            // Roznica instead keeps the boundary days 10 and 19.
            var r = PrzedzialCzasu.RoznicaBezBrzeguDni(new[] { P(0, 30) }, new[] { P(10, 19) });
            Assert.Equal(new[] { 10, 11 }, r.Select(p => p.WyliczDlugosc().Days + 1).ToArray());
            Assert.Equal(D.AddDays(9), r[0].DataDo);
            Assert.Equal(D.AddDays(20), r[1].DataOd);

            var b = PrzedzialCzasu.Roznica(new[] { P(0, 30) }, new[] { P(10, 19) });
            Assert.Equal(D.AddDays(10), b[0].DataDo);
            Assert.Equal(D.AddDays(19), b[1].DataOd);

            // różnica symetryczna dni: 1-10 zmienione na 5-12 daje 1-4 i 11-12
            Assert.Equal(D.AddDays(3), P(0, 9).RoznicaBezBrzeguDni(P(4, 11)).Single().DataDo);
            Assert.Equal(D.AddDays(10), P(4, 11).RoznicaBezBrzeguDni(P(0, 9)).Single().DataOd);

            // odjęcie całości nie zostawia nic; przedział do DateTime.MaxValue nie przepełnia dat
            Assert.Empty(PrzedzialCzasu.RoznicaBezBrzeguDni(new[] { P(3, 5) }, new[] { P(0, 30) }));
            var doKonca = PrzedzialCzasu.RoznicaBezBrzeguDni(new[] { new PrzedzialCzasu(D, DateTime.MaxValue) }, new[] { new PrzedzialCzasu(D.AddDays(5), DateTime.MaxValue) });
            Assert.Equal(D.AddDays(4), doKonca.Single().DataDo);
        }

        [Fact]
        public void Roznica_Instancji_LiczyGodzinyPozaPoraNocna()
        {
            // This constructor takes a start and a duration. The night runs from 22:00 to 6:00, so
            // 8 hours remain, from 14:00 to 22:00.
            var praca = new PrzedzialCzasu(D.AddHours(14), TimeSpan.FromHours(10)); // 14:00 - 24:00
            var noc = new[] { new PrzedzialCzasu(D.AddHours(22), D.AddHours(30)) };
            var poza = praca.Roznica(noc);
            Assert.Equal(TimeSpan.FromHours(8), TimeSpan.FromTicks(poza.Sum(p => p.WyliczDlugosc().Ticks)));
        }
    }
}
