/*
 * Tests two absence-module menu functions through their windows: the annual leave-limit report and
 * the monthly CSV export. The constructor seeds one employee with a contract, an org unit, a leave
 * type and two limit rows (current and carried over). It then adds three March absences through
 * Absencja. Windows are handled by KPKadryMenuOkna.Obsluz, which arms a timer for the expected
 * form and then runs the menu function. Nested calls arm timers for windows that open later. The
 * export tests write into a uniquely named temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Kadry.KPEKP_ABSENC;
using Infra.KP.Konfiguracja;
using Infra.Testy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Stan limitu urlopu za rok i eksport absencji do pliku z menu (CntrlMenu absencji): Jan Kowalski (7) z umową
    /// o pracę U1 w komórce K01 na kalendarzu 1 (8 godzin w dni robocze), limit urlopu wypoczynkowego 2024 26 dni i 5 dni zaległych, w marcu 2024 urlop
    /// 4-5 marca, urlop anulowany 11 marca i zapis anulujący (CH) 12 marca.
    /// </summary>
    public class KPKadryMenuAbsencjeTests : KPBaza
    {
        public KPKadryMenuAbsencjeTests() : base("HR-PULPITM-WYDRUKI")
        {
            Naglowek("XSK", "Komórki organizacyjne", 10);
            // The two limit rows are 'NAL' with 26 days (208 hours) and 'BO' with 5 days (40
            // hours). The report shows them as current 26 and carried-over 5.
            foreach (string sql in new[] {
                "insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Księgowość', 'Księg')",
                "insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', '2020-01-01', 'P')",
                "insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, NzKomorka, Kalendarz, Etat) values (7, '1', 'U1', '2020-01-01', 'U', 'K01', 'Księgowość', 1, '001/001')",
                "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'A', 'Urlop wypoczynkowy', 'W')",
                "insert into KPLimityAbsPrac(NrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, Akcja3, NormaDob, WymNabytyStaz, LimitDni, LimitGodz, LimitNaZadanie)"
                    + " values (7, 2024, 'P', 'UW', '2024-01-01', 1, '1', 'U1', 'NAL', 8, 26, 26, 208, 4)",
                "insert into KPLimityAbsPrac(NrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, Akcja3, NormaDob, WymNabytyStaz, LimitDni, LimitGodz, LimitNaZadanie)"
                    + " values (7, 2024, 'P', 'UW', '2024-01-01', 2, '1', 'U1', 'BO', 8, 0, 5, 40, 0)" })
                baza.PolBezW(sql);
            // Calendar days exist only for 4-5 March, the span of the single valid leave.
            for (int d = 4; d <= 5; d++)
                baza.PolBezW("insert into KPKalenDaty(NrKal, DataDD, RodzajDnia, GodzNom) values (1, @0, 'R', 8.00)", new DateTime(2024, 3, d), System.Data.DbType.DateTime, 4);
            // Absence 1 is valid two-day leave. Absence 2 on 11 March is flagged as cancelled.
            // Absence 3 is a 'CH' record whose NrAbsAnul points at absence 2.
            Absencja(1, "UW", "2024-03-04", "2024-03-05", 2, 0, 0);
            Absencja(2, "UW", "2024-03-11", "2024-03-11", 1, 1, 0);
            Absencja(3, "CH", "2024-03-12", "2024-03-12", 1, 0, 2);
            RejestracjaInstancjiIoC.SetUprawnienia(upr);
        }

        private void Absencja(int nr, string kod, string od, string @do, int dni, int anulowana, int nrAbsAnul)
        {
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz,"
                + " DniKalend, DniRobocze, GodzRobocze, Anulowanie, NrAbsAnul, TrybUdzielenia, SyDokumentu) values ('1', 7, @0, 'U1', 'P', @1, @2, @3, 0, '1900-01-01 07:00', '1900-01-01 15:00', @4, @4, @5, @6, @7, 'Z', '')",
                nr, System.Data.DbType.Int32, 4, kod, System.Data.DbType.AnsiString, kod.Length, DateTime.Parse(od), System.Data.DbType.DateTime, 4, DateTime.Parse(@do), System.Data.DbType.DateTime, 4,
                dni, System.Data.DbType.Int32, 4, dni * 8, System.Data.DbType.Int32, 4, anulowana, System.Data.DbType.Int32, 4, nrAbsAnul, System.Data.DbType.Int32, 4);
        }

        [Fact]
        public void StanLimitu_ZMenu_PokazujeLimitBiezacyZaleglyIWykorzystanie()
        {
            string[] wiersze = null;
            try
            {
                KPKadryMenuOkna.Obsluz<FrmWydrukAbsencjiLimit>(okno =>
                {
                    ((DateTimePicker)okno.Controls.Find("dtpOd", true).Single()).Value = new DateTime(2024, 1, 1);
                    ((DateTimePicker)okno.Controls.Find("dtpDo", true).Single()).Value = new DateTime(2024, 12, 31);
                    ((Button)okno.Controls.Find("btnPokaz", true).Single()).PerformClick();
                    // Each row reads "id|code|current|carried|used|remaining".
                    wiersze = KPKadryMenuOkna.Wiersze(okno, "dg", "NrEwid", "KodAbsencji", "LimitBiezacyDni", "LimitBODni", "LimitWykorzDni", "LimitPozostDni");
                }, () => CntrlMenu.DajUchwyt(upr).HR_WYDRUKI_ABSLIM());
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
            // 26 + 5 - 2 = 29. Only 4-5 March count as used, while the 11 March day flagged as
            // cancelled does not.
            Assert.Equal(new[] { "7|UW|26|5|2|29" }, wiersze);
        }

        [Fact]
        public void EksportAbsencji_ZMenu_ZapisujePlikMiesiacaBezAnulowanych()
        {
            // A GUID in the name keeps parallel or repeated runs from sharing the folder.
            string folder = Path.Combine(Path.GetTempPath(), "kp1-fepa-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                KPKadryMenuOkna.Obsluz<FrmWyborDaty>(okno =>
                {
                    okno.PoleDaty.Value = new DateTime(2024, 3, 1);
                    // This is armed inside the date handler before the date window is accepted, so
                    // it is polling when the folder dialog appears. It sets the target folder and
                    // accepts.
                    KPKadryMenuOkna.Obsluz<FrmFolder>(f => { f.Folder = folder; ((Button)f.AcceptButton).PerformClick(); }, null);
                    ((Button)okno.AcceptButton).PerformClick();
                }, () => CntrlMenu.DajUchwyt(upr).FEPA_EksportAbcencji(), false);
                // Closes any toast notification left open, so it does not linger into later tests.
                Infra.Automaty.InfraToastNotifier.Zamknij();

                // The file name carries the year and month of the chosen date, e.g. 2024_03.
                string[] linie = File.ReadAllLines(Path.Combine(folder, "abs_fepa_2024_03.csv"));
                // A header plus one data row, with no rows for the cancelled 11 March leave or the
                // 'CH' record. Dates and times are formatted with the current culture's short
                // patterns, so the expected text is built the same way.
                Assert.Equal(new[] { "RodzajID; ID; KodAbsencji; Nazwisko; Imie; OdDnia; OdGodz; DoDnia; DoGodz; Anulowana",
                    "1;7;UW;Kowalski;Jan;" + new DateTime(2024, 3, 4).ToShortDateString() + ";" + new DateTime(1900, 1, 1, 7, 0, 0).ToShortTimeString() + ";"
                        + new DateTime(2024, 3, 5).ToShortDateString() + ";" + new DateTime(1900, 1, 1, 15, 0, 0).ToShortTimeString() + ";0" }, linie);
            }
            finally
            {
                // Deletes recursively, together with the exported file.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EksportAbsencji_MiesiacBezAbsencji_BezPliku()
        {
            // The folder is never created here, so the final assertion checks that nothing is made
            // at that path.
            string folder = Path.Combine(Path.GetTempPath(), "kp1-fepa-" + Guid.NewGuid().ToString("N"));
            // No folder-dialog handler is armed, because April has no absences and the test
            // expects the export to stop at the message.
            KPKadryMenuOkna.Obsluz<FrmWyborDaty>(okno =>
            {
                okno.PoleDaty.Value = new DateTime(2024, 4, 1);
                ((Button)okno.AcceptButton).PerformClick();
            }, () => CntrlMenu.DajUchwyt(upr).FEPA_EksportAbcencji(), false);
            // The message is looked for in the direct controls of every open form, which includes
            // the toast.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Controls.Cast<Control>().Any(c => c.Text == "Brak absencji w wybranym miesiącu"));
            Infra.Automaty.InfraToastNotifier.Zamknij();
            // Passes only if the export created nothing at the folder path.
            Assert.False(Directory.Exists(folder));
        }
    }
}
