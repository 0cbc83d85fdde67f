/*
 * Tests the payroll calendar dictionary through CtrlKPKalendarze. It covers saving a calendar with
 * its yearly norm, adding a norm period, generating the day schedule for a date range, splitting a
 * norm period in the edit window, and deleting the whole calendar definition. Each test builds a
 * fresh database with StazTests.Przygotuj. Holidays are entered with SwietaTests.Swieto before
 * KPKalenRozkladGeneruj runs, and the asserts depend on them. The edit window is modal and is
 * driven by a WinForms Timer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKPSlowniki;
using Xunit;

namespace Infra.Tests.GarmeTor.Kalendarze
{
    /// <summary>
    /// Słownik kalendarzy płac (CtrlKPKalendarze.WywolanieKPSlKalendarzePelnaObsluga): kalendarz z normą roku,
    /// okres normy i rozkład dni z normą miesiąca wg świąt.
    /// </summary>
    public class KalendarzeTests
    {
        /// <summary>
        /// Builds a yearly norm with a one-month settlement period ('M'). Its norms are 8 hours a
        /// day and 40 a week, its maximums 12 and 48, and its rest times 11 and 35 hours. The
        /// caller passes wolnyDT through unchanged.
        /// </summary>
        private static KPKalenNorRok NormaRoku(int rok, int wolnyDT)
        {
            return new KPKalenNorRok
            {
                rok = rok, dlugoscOkresuRoz = 1, jednOkresuRoz = 'M', srNorDobPelnyWym = 8m, srNorTygPelnyWym = 40m,
                maxNorDobPelnyWym = 12m, maxNorTygPelnyWym = 48m, odpoczynekDob = 11m, odpoczynekTyg = 35m, wolnyDT = wolnyDT
            };
        }

        /// <summary>
        /// Builds norm period 1, which covers the whole year. UstawNormyDobowe(8m, 6) sets the
        /// daily norms, and Sunday's daily norm is then set to zero.
        /// </summary>
        private static KPKalenNorOkres OkresNormy(int nrKal, int rok)
        {
            KPKalenNorOkres okres = new KPKalenNorOkres { nrKal = nrKal, rok = rok, okresNormy = 1, okresNOd = new DateTime(rok, 1, 1), okresNDo = new DateTime(rok, 12, 31), czyNDPodstawowa = true };
            okres.UstawNormyDobowe(8m, 6);
            okres.DailyNormSunday = 0m;
            return okres;
        }

        [Fact]
        public void SlownikKalendarzyZapisujeKalendarzZNormamiIGenerujeRozklad()
        {
            Uprawnienia upr = StazTests.Przygotuj();
            SwietaTests.Swieto(2025, 5, 1, "Święto Pracy", true);
            SwietaTests.Swieto(2025, 5, 3, "Święto Konstytucji 3 Maja", true);
            CtrlKPKalendarze ctrl = CtrlKPKalendarze.DajUchwyt(upr);
            // Loads the dictionary dataset, and the test stops here if loading fails.
            Assert.True(ctrl.WczytanieDanychKPKALENDDataSet());

            KPSlKalen kal = new KPSlKalen { wzor = true, nazwaSkr = "Podstawowy", systemCzasuPracy = 'P', odDnia = new DateTime(2025, 1, 1), doDnia = new DateTime(2025, 12, 31) };
            KPKalenNorRok norma = NormaRoku(2025, 6);
            // Saving assigns the calendar number, which is 1 for the first calendar, and writes
            // the same number into the norm. The logged-in operator is stored with the calendar.
            Assert.True(ctrl.ZapisanieDanychDoBazy(kal, norma));
            Assert.Equal(1, kal.nrKal);
            Assert.Equal(1, norma.nrKal);
            Assert.Equal("JAN", KPSlKalen.DajObiekt(1).oper);
            Assert.True(ctrl.ZapisanieDanychDoBazy(OkresNormy(1, 2025)));

            // Generates the schedule of calendar 1 for May 2025 only.
            Assert.True(ctrl.KPKalenRozkladGeneruj(2025, 1, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31), true, true));

            // Maj 2025: 22 dni od poniedziałku do piątku, 1 maja (czwartek) święto, 3 maja święto w sobotę.
            DataTable maj = KPKalenDaty.DajWierszeZaOkres(1, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31));
            // There is one row for each day of May, including weekends and holidays.
            Assert.Equal(31, maj.Rows.Count);
            // 21 is the 22 weekdays minus 1 May.
            Assert.Equal(21, KPKalenDaty.DajSumeDniNomDlaKalIOkresu(1, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31)));
            // 168 is 21 working days × 8 hours.
            Assert.Equal(168m, KPKalenDaty.DajSumeGodzNomDlaKalIOkresu(1, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31)));
            Assert.Equal("SS", KPKalenDaty.DajObiekt(1, new DateTime(2025, 5, 1)).rodzajDnia);
            // 10 May 2025 is a Saturday and gets W. 11 May is a Sunday and gets N.
            Assert.Equal("W", KPKalenDaty.DajObiekt(1, new DateTime(2025, 5, 10)).rodzajDnia);
            Assert.Equal("N", KPKalenDaty.DajObiekt(1, new DateTime(2025, 5, 11)).rodzajDnia);

            // Okres dopisany w oknie edycji okresów od 1 lipca dzieli okres całego roku: ten kończy się 30 czerwca.
            KPKalenNorOkres lipiec = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                KPKalenOkresyEdycja okno = Application.OpenForms.OfType<KPKalenOkresyEdycja>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                ((InfraDateEdit)okno.Controls.Find("infradatePoczatekOkresu", true).Single()).Value = new DateTime(2025, 7, 1);
                ((Button)okno.Controls.Find("buttonOK", true).Single()).PerformClick();
                // The OK click may already have closed the window, so it is closed here only if
                // still shown. Either way the modal call returns.
                if (okno.Visible)
                    okno.Close();
            };
            zegar.Start();
            // This call blocks until the edit window is closed and then returns the period added
            // there.
            lipiec = ctrl.OtworzOknoOkresyEdycja(1, 2025, 1, true, null);
            Assert.NotNull(lipiec);
            // The original period is cut to end on the day before the new start date.
            Assert.Equal(new DateTime(2025, 6, 30), KPKalenNorOkres.DajObiekt(1, 2025, 1).okresNDo);
            // The new period takes over the old end date of 31 December.
            Assert.Equal(new DateTime(2025, 12, 31), KPKalenNorOkres.DajObiekt(1, 2025, lipiec.okresNormy).okresNDo);

            // Deleting the full definition also removes the generated day rows, as the last assert
            // checks.
            Assert.True(ctrl.UsunPelnaDefKalen(kal));
            Assert.False(KPSlKalen.CzyIstnieje(1));
            Assert.Equal(0, KPKalenDaty.DajWierszeZaOkres(1, new DateTime(2025, 5, 1), new DateTime(2025, 5, 31)).Rows.Count);
        }

        [Fact]
        public void SwietoNieObnizajaceWymiaruMaNormeDobowa()
        {
            Uprawnienia upr = StazTests.Przygotuj();
            // Passing false makes this a holiday that does not lower working time.
            SwietaTests.Swieto(2025, 6, 19, "Boże Ciało", false);
            CtrlKPKalendarze ctrl = CtrlKPKalendarze.DajUchwyt(upr);
            Assert.True(ctrl.WczytanieDanychKPKALENDDataSet());
            Assert.True(ctrl.ZapisanieDanychDoBazy(new KPSlKalen { wzor = true, nazwaSkr = "Podstawowy", systemCzasuPracy = 'P', odDnia = new DateTime(2025, 1, 1), doDnia = new DateTime(2025, 12, 31) }, NormaRoku(2025, 6)));
            Assert.True(ctrl.ZapisanieDanychDoBazy(OkresNormy(1, 2025)));
            Assert.True(ctrl.KPKalenRozkladGeneruj(2025, 1, new DateTime(2025, 6, 19), new DateTime(2025, 6, 19), true, true));
            // 19 June 2025 is a Thursday, so a holiday that does not lower working time keeps the
            // full 8-hour daily norm.
            Assert.Equal(8m, KPKalenDaty.DajObiekt(1, new DateTime(2025, 6, 19)).godzNomNorma);
        }
    }
}
