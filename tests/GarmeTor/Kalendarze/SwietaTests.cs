/*
 * Tests the holiday dictionary through CtrlXSwieta. It covers adding, renaming and deleting a
 * holiday, computing Easter for a year, generating a year's fixed and movable holidays, finding a
 * date without holidays that lower working time, and choosing a holiday in the modal pick window.
 * Swieto is a shared helper that writes a holiday straight to the database with kind SS. The
 * calendar tests use it to set up holidays before generating schedules.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;
using Xunit;

namespace Infra.Tests.GarmeTor.Kalendarze
{
    /// <summary>
    /// Słownik świąt (CtrlXSwieta.WywolanieSlXSwietaPelnaObsluga), data Wielkanocy i święta generowane na rok.
    /// </summary>
    public class SwietaTests
    {
        /// <summary>
        /// obniza sets whether the holiday lowers working time, and oper defaults to JAN, the test
        /// login.
        /// </summary>
        internal static void Swieto(int r, int m, int d, string nazwa, bool obniza, string oper = "JAN")
        {
            new XSwieta(new DateTime(r, m, d), nazwa, "SS", obniza, true, true, oper, DateTime.Now).Dopisz();
        }

        [Fact]
        public void SlownikSwiatDopisujeZmieniaIUsuwaSwieto()
        {
            Uprawnienia upr = StazTests.Przygotuj();
            CtrlXSwieta ctrl = CtrlXSwieta.DajUchwyt(upr);

            // The operator is left empty here, and the save stores the logged-in user JAN, as
            // checked below.
            XSwieta swieto = new XSwieta(new DateTime(2025, 11, 11), "Święto Niepodległości", "SS", true, true, true, "", DateTime.Now);
            Assert.True(ctrl.ZapisanieDanychDoBazy(swieto));
            // Reloads the dataset so that it holds the new row.
            ctrl.WczytanieDanychDataSet();
            Assert.Equal("Święto Niepodległości", ctrl.RefKPKALENDDataSet.XSwieta.FindByDataDD(new DateTime(2025, 11, 11)).NazwaSwieta);
            Assert.Equal("JAN", XSwieta.DajObiekt(new DateTime(2025, 11, 11)).oper);

            swieto.nazwaSwieta = "Narodowe Święto Niepodległości";
            Assert.True(ctrl.ZapisanieDanychDoBazy(swieto));
            // Copies the renamed object into the dataset held by the controller.
            ctrl.ZapamietanieDanychDataSet(swieto);
            Assert.Equal("Narodowe Święto Niepodległości", XSwieta.DajObiekt(new DateTime(2025, 11, 11)).nazwaSwieta);

            Assert.True(ctrl.UsuniecieZapisu(swieto, null));
            Assert.False(XSwieta.CzyIstnieje(new DateTime(2025, 11, 11)));
            Assert.Null(ctrl.RefKPKALENDDataSet.XSwieta.FindByDataDD(new DateTime(2025, 11, 11)));
        }

        /// <summary>
        /// The expected dates are Western Easter Sundays, including a March date in 2024. 1981 and
        /// 2049 are years in which the basic Gauss rule gives 26 and 25 April and needs its known
        /// corrections.
        /// </summary>
        [Theory]
        [InlineData(2024, 3, 31)]
        [InlineData(2025, 4, 20)]
        [InlineData(2026, 4, 5)]
        [InlineData(1981, 4, 19)]
        [InlineData(2049, 4, 18)]
        public void DataWielkanocy(int rok, int m, int d)
        {
            Assert.Equal(new DateTime(rok, m, d), CtrlXSwieta.DajUchwyt(StazTests.Przygotuj()).WyliczDateWielkanocy(rok));
        }

        [Fact]
        public void WielkanocPozaLatami1900Do2099NieJestLiczona()
        {
            // 2100 lies outside the supported years, so the call throws ArgumentException instead
            // of returning a date.
            Assert.Throws<ArgumentException>(() => CtrlXSwieta.DajUchwyt(StazTests.Przygotuj()).WyliczDateWielkanocy(2100));
        }

        [Fact]
        public void DzienBezSwiatObnizajacych_SwietoNieobnizajaceWDzienRoboczyZostaje()
        {
            StazTests.Przygotuj();
            Swieto(2025, 12, 24, "Wigilia", false);
            // The call runs on a worker task with a 30-second limit, so a search that never ends
            // fails the test instead of hanging it.
            Task<DateTime> dzien = Task.Run(() => XSwieta.DajDateBezSwiatSobotNiedzielDoPrzoduTylkoObnizaWymCZP(new DateTime(2025, 12, 24)));
            Assert.True(dzien.Wait(TimeSpan.FromSeconds(30)));
            // 24 December 2025 is a Wednesday, and its holiday does not lower working time, so the
            // same date comes back.
            Assert.Equal(new DateTime(2025, 12, 24), dzien.Result);
        }

        [Fact]
        public void GenerowanieRokuPrzenosiStaleZPoprzedniegoIDopisujeRuchomeOdWielkanocy()
        {
            CtrlXSwieta ctrl = CtrlXSwieta.DajUchwyt(StazTests.Przygotuj());
            // The 2025 holidays are written by ADAM, while the generated 2026 copies are expected
            // under JAN.
            Swieto(2025, 5, 1, "Święto Pracy", true, "ADAM");
            Swieto(2025, 5, 3, "Święto Konstytucji 3 Maja", true, "ADAM");
            // This holiday is already present for 2026, so generation must keep its name.
            Swieto(2026, 5, 1, "Święto Pracy (już wpisane)", true, "ADAM");

            // Fixed holidays are carried over from 2025. Movable ones are counted from Easter
            // 2026, which is 5 April.
            Assert.True(ctrl.XSWIETAGenerujStaleRuchome(2026));
            // Drugie generowanie tego roku w tym samym oknie niczego nie dubluje.
            Assert.True(ctrl.XSWIETAGenerujStaleRuchome(2026));

            Assert.Equal("Święto Pracy (już wpisane)", XSwieta.DajObiekt(new DateTime(2026, 5, 1)).nazwaSwieta);
            XSwieta maj3 = XSwieta.DajObiekt(new DateTime(2026, 5, 3));
            Assert.Equal("JAN", maj3.oper);
            Assert.False(maj3.obnizaWymCZP);                  // w niedzielę nie obniża wymiaru czasu pracy
            Assert.False(XSwieta.DajObiekt(new DateTime(2026, 4, 5)).obnizaWymCZP);   // Wielkanoc (niedziela)
            Assert.True(XSwieta.DajObiekt(new DateTime(2026, 4, 6)).obnizaWymCZP);    // Poniedziałek Wielkanocny
            // 24 May 2026 is 49 days after 5 April.
            Assert.Equal("SR", XSwieta.DajObiekt(new DateTime(2026, 5, 24)).rodzajSwieta);  // Zielone Świątki
            // 4 June 2026 is 60 days after Easter.
            Assert.Equal("Boże Ciało", XSwieta.DajObiekt(new DateTime(2026, 6, 4)).nazwaSwieta);
            // Six rows are expected: 1 and 3 May plus Easter, Easter Monday, Pentecost and Corpus
            // Christi. The second run added none.
            Assert.Equal(6, ctrl.RefKPKALENDDataSet.XSwieta.Count);
        }

        [Fact]
        public void WyborSwieta_OknoZamknieteBezWyboruNieZwracaPoprzedniego()
        {
            CtrlXSwieta ctrl = CtrlXSwieta.DajUchwyt(StazTests.Przygotuj());
            Swieto(2025, 11, 11, "Święto Niepodległości", true);
            // Runs the pick window twice on the same controller. The first pass chooses the first
            // data row, and the second closes the window without choosing.
            foreach (bool wybierz in new[] { true, false })
            {
                Timer zegar = new Timer { Interval = 50 };
                zegar.Tick += (s, e) =>
                {
                    Form okno = Application.OpenForms.OfType<SlXSwieta>().FirstOrDefault(f => f.Visible);
                    if (okno == null) return;
                    zegar.Stop();
                    if (!wybierz) { okno.Close(); return; }
                    InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("grid", true).Single();
                    // Rows.Fixed is the number of header rows, so this index is the first data
                    // row.
                    siatka.Row = siatka.Rows.Fixed;
                    ((Button)okno.Controls.Find("btnOk", true).Single()).PerformClick();
                };
                zegar.Start();
                XSwieta wybrane = ctrl.WywolanieSlownikPomoc(2025, null);
                // Closing without a choice must give null and must not return the holiday picked
                // in the first pass.
                Assert.Equal(wybierz ? "Święto Niepodległości" : null, wybrane?.nazwaSwieta);
            }
        }
    }
}
