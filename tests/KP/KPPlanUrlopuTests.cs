/*
 * Tests adding a holiday plan for person 7 through FrmPlanUrlopowDopisz, where a plan for 1–14
 * July 2024 already exists. Zatwierdz sets the dates and code control and presses OK. It returns
 * the single message collected, or null when the entry is accepted and placed in Wartosc.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP_RENREDOR.Widok;
using Infra.KP.Konfiguracja;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Plan urlopu osoby 7 (okno dopisania planu z UCPlanUrlopu): zaplanowany urlop 1-14 lipca 2024, kod urlopu
    /// wypoczynkowego UW w słowniku składników absencji.
    /// </summary>
    public class KPPlanUrlopuTests : KPBaza
    {
        public KPPlanUrlopuTests()
        {
            // Permissions are registered before any window of this class is built.
            RejestracjaInstancjiIoC.SetUprawnienia(upr);
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'A', 'Urlop wypoczynkowy', 'W')");
            // This existing plan is what the overlap check compares new periods against.
            new KPPlanUrlopu(7, 'P', new DateTime(2024, 7, 1), new DateTime(2024, 7, 14), "UW", '1', "U1", null, "JAN", null).Dopisz();
        }

        private string Zatwierdz(FrmPlanUrlopowDopisz okno, DateTime od, DateTime @do, bool zKodem)
        {
            komunikaty.Clear();
            ((DateTimePicker)okno.Controls.Find("dtpOd", false).Single()).Value = od;
            ((DateTimePicker)okno.Controls.Find("dtpDo", false).Single()).Value = @do;
            ((ComboBox)okno.Controls.Find("cmbKod", false).Single()).SelectedIndex = zKodem ? 0 : -1;
            ((Button)okno.Controls.Find("btnOK", false).Single()).PerformClick();
            // SingleOrDefault throws if OK produces more than one message, so each step must fail
            // on exactly one rule.
            return komunikaty.SingleOrDefault();
        }

        [Fact]
        public void DopisaniePlanu_WymaganyKod_OkresBezKolizji()
        {
            using (FrmPlanUrlopowDopisz okno = new FrmPlanUrlopowDopisz(upr, 7, TypUmowyOPraceEnum.Podstawowa, null))
            {
                okno.Show();
                Assert.Equal("Proszę wypełnić pole: Kod urlopu", Zatwierdz(okno, new DateTime(2024, 8, 1), new DateTime(2024, 8, 5), false));
                // 10–20 July overlaps the seeded 1–14 July plan.
                Assert.Contains("zachodzi na zaplanowany urlop", Zatwierdz(okno, new DateTime(2024, 7, 10), new DateTime(2024, 7, 20), true));
                Assert.Contains("późniejsza", Zatwierdz(okno, new DateTime(2024, 8, 5), new DateTime(2024, 8, 1), true));
                Assert.Null(okno.Wartosc);
                // 15–20 July starts the day after the seeded plan ends, so adjacent periods are
                // accepted. Only then is Wartosc filled and written through CntrlHarmonogramy.
                Assert.Null(Zatwierdz(okno, new DateTime(2024, 7, 15), new DateTime(2024, 7, 20), true));
                new CntrlHarmonogramy(upr).DopiszPlanUrlopu(okno.Wartosc);
            }
            // The new plan is looked up by person, type and its start date, 15 July.
            KPPlanUrlopu plan = KPPlanUrlopu.DajObiekt(7, 'P', new DateTime(2024, 7, 15));
            Assert.Equal("UW|2024-07-20", plan.kodAbsencji + "|" + plan.okresDo.Value.ToString("yyyy-MM-dd"));
        }
    }
}
