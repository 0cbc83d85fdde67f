/*
 * Tests the seniority-type dictionary through CtrlKPSlStaz. It adds, renames and deletes a type
 * while keeping the database and the controller's dataset in step, and it picks a dimension from
 * versioned tables of seniority thresholds. The other calendar tests share Przygotuj, so each of
 * them starts from a new empty database logged in as JAN.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.Kalendarze
{
    /// <summary>
    /// Słownik rodzajów stażu (CtrlKPSlStaz.WywolanieSlownikPelnaObsluga) i progi tabel wymiarów wg stażu.
    /// </summary>
    public class StazTests
    {
        /// <summary>
        /// Builds a new database from three schema scripts, logs in as JAN with the returned
        /// permissions, and prepares both assemblies with them.
        /// </summary>
        internal static Uprawnienia Przygotuj()
        {
            DostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql");
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*");
            BazaTestowa.Przygotuj(typeof(CtrlKPSlStaz).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(global::Infra.GarmeTor.XOkresy).Assembly, upr);
            return upr;
        }

        [Fact]
        public void SlownikStazuDopisujeZmieniaIUsuwaRodzaj()
        {
            Uprawnienia upr = Przygotuj();
            CtrlKPSlStaz ctrl = CtrlKPSlStaz.DajUchwyt(upr);

            KPStazNaglowki nowy = new KPStazNaglowki { nazwaSkr = "Staż pracy ogółem", syJeWymiaru = "L", dzienObliczWymiaruPlace = 'K' };
            // Saving a new record assigns its number.
            Assert.True(ctrl.ZapisanieDanychDoBazy(nowy));
            Assert.Equal(6, nowy.rodzStazu);   // pierwszy rodzaj użytkownika po wbudowanych 1..5
            // Reloads the dataset so that the lookup below can find the new row.
            Assert.True(ctrl.WczytanieDanychDataSet());
            Assert.Equal("Staż pracy ogółem", ctrl.RefKPSLSTAZDataSet.KPStazNaglowki.FindByRodzStazu(6).NazwaSkr);
            Assert.Equal("JAN", KPStazNaglowki.DajObiekt(6).oper);

            nowy.nazwaSkr = "Staż w zakładzie";
            Assert.True(ctrl.ZapisanieDanychDoBazy(nowy));
            // Copies the changed object into the dataset, which the next assert reads.
            ctrl.ZapamietanieDanychDataSet(nowy);
            Assert.Equal("Staż w zakładzie", KPStazNaglowki.DajObiekt(6).nazwaSkr);
            Assert.Equal("Staż w zakładzie", ctrl.RefKPSLSTAZDataSet.KPStazNaglowki.FindByRodzStazu(6).NazwaSkr);

            // The delete must remove the row both from the database and from the dataset.
            Assert.True(ctrl.UsuniecieZapisu(nowy, null));
            Assert.False(KPStazNaglowki.CzyIstnieje(6));
            Assert.Null(ctrl.RefKPSLSTAZDataSet.KPStazNaglowki.FindByRodzStazu(6));
        }

        /// <summary>
        /// Adds a threshold row to table nrTab of seniority type 6. The row is valid from zmiana
        /// and covers seniority from od up to doo, with the given dimension.
        /// </summary>
        private static void Prog(int nrTab, DateTime zmiana, decimal od, decimal doo, decimal wymiar)
        {
            new KPStazTWymiary(6, nrTab, zmiana, od, doo, "Dodatek stażowy", wymiar, "JAN", DateTime.Now).Dopisz();
        }

        [Fact]
        public void WymiarWgStazuZNajnowszejWersjiTabeliDolnyProgWlacznieGornyNie()
        {
            CtrlKPSlStaz ctrl = CtrlKPSlStaz.DajUchwyt(Przygotuj());
            Prog(1, new DateTime(2020, 1, 1), 0m, 5m, 0m);
            Prog(1, new DateTime(2020, 1, 1), 5m, 99m, 5m);
            // These three rows are a 2024 version of table 1, and they replace the 2020 version.
            Prog(1, new DateTime(2024, 1, 1), 0m, 5m, 0m);
            Prog(1, new DateTime(2024, 1, 1), 5m, 10m, 5m);
            Prog(1, new DateTime(2024, 1, 1), 10m, 99m, 10m);

            // 4.99 lies below the lower bound 5 of the second 2024 row, so it falls in the first
            // row and gives 0.
            Assert.Equal(0m, KPStazTWymiary.DajObiekt(6, 1, 4.99m).wymiar);
            // 5 is the lower bound of the second row, and it is included.
            Assert.Equal(5m, KPStazTWymiary.DajObiekt(6, 1, 5m).wymiar);
            Assert.Equal(10m, KPStazTWymiary.DajObiekt(6, 1, 12m).wymiar);   // starsza wersja (do 99 lat: 5%) pominięta
            // 99 is the upper bound of the last row, and it is excluded, so no row matches.
            Assert.Null(KPStazTWymiary.DajObiekt(6, 1, 99m));
            // Only table 1 exists for this type, so the next table number is 2.
            Assert.Equal(2, ctrl.DajNastepnyNumerTabeli(6));
            // The two distinct change dates, 2020 and 2024, are each counted once.
            Assert.Equal(2, ctrl.DajDatyZmianyDlaStazuTabeli(6, 1).Length);
        }
    }
}
