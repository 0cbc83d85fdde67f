/*
 * Drives the diagnostic repair of absence contract numbers through its window, as the menu would
 * run it. The constructor grants KP-NAPRAWCZE-ABSENCJE and seeds contracts U1 and U2, plus two
 * absences booked on U1. A 50 ms WinForms timer works the window while the blocking repair call
 * runs. It answers any confirmation form Yes. It records the grid rows on the first visit, clicks
 * Run, records them again on the next visit and closes the window. The asserts expect absence 2 to
 * move to U2 and absence 3, which spans both contracts, to stay on U1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Diagnostyczne;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Diagnostyczna - absencje o złym nr. umowy wg daty abs. (CntrlDiagnostyczne.NaprawczaNrUmowyAbsWgDat): osoba 7 ma
    /// umowę o pracę U1 do 31 marca 2024 i U2 od 1 kwietnia; absencja 2 (10-12 kwietnia) stoi na U1, absencja 3
    /// (29 marca - 2 kwietnia) zahacza o obie umowy; usługi "FENLANIX" z RejestracjaInstancjiIoC.
    /// </summary>
    public class KPDiagnostyczneTests : KPBaza
    {
        /// <summary>
        /// The right needed to open the repair function.
        /// </summary>
        public KPDiagnostyczneTests() : base("KP-NAPRAWCZE-ABSENCJE")
        {
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataUmowyDo) values ('1', 7, 'U1', 'P', '2024-01-01', '2024-03-31')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U2', 'P', '2024-04-01')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, TypSkPl) values ('UW', 'XSP', 'URL')");
            // Absence 2 lies wholly within U2's dates but is booked on U1.
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie) values ('1', 7, 2, 'U1', 'P', 'UW', '2024-04-10', '2024-04-12', 0, 0, 0)");
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie) values ('1', 7, 3, 'U1', 'P', 'UW', '2024-03-29', '2024-04-02', 0, 0, 0)");
        }

        [Fact]
        public void NaprawaNrUmowy_ZMenu_PrzenosiTylkoAbsencjeWCaloscinaInnejUmowie()
        {
            List<string> przed = new List<string>(), po = new List<string>();
            bool uruchomiona = false;
            // The repair call does not return until its window closes, so every interaction has to
            // happen in timer ticks on the UI thread.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // A confirmation shown as a real form is found by its type name. Setting
                // DialogResult closes it with Yes.
                Form pytanie = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (pytanie != null)
                {
                    pytanie.DialogResult = DialogResult.Yes;
                    return;
                }
                FrmZleNrAbsWgDaty okno = Application.OpenForms.OfType<FrmZleNrAbsWgDaty>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find("infraFlexGrid1", true).Single();
                // The first visit fills przed. Every visit after Run fills po.
                List<string> wiersze = uruchomiona ? po : przed;
                for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                    wiersze.Add(grid[r, "NrAbsencji"] + ":" + grid[r, "NrUmowy"] + ":" + grid[r, "NrUmowyWinienBycPoczAbs"] + "-" + grid[r, "NrUmowyWinienBycKoniecAbs"]);
                if (uruchomiona)
                {
                    // The timer stops before the close so that no later tick touches the closed
                    // window.
                    zegar.Stop();
                    okno.Close();
                    return;
                }
                // The flag is set before the click is posted, so the next visit counts as after
                // the run.
                uruchomiona = true;
                Button uruchom = (Button)okno.Controls.Find("btnUruchom", true).Single();
                // The click is posted with BeginInvoke so that it runs after this tick returns. A
                // confirmation it opens is then answered by a later tick.
                okno.BeginInvoke((Action)uruchom.PerformClick);
            };
            zegar.Start();
            CntrlDiagnostyczne.DajUchwyt(upr).NaprawczaNrUmowyAbsWgDat();
            zegar.Dispose();

            // Before the run, both absences are listed. Sorting removes any dependence on grid
            // order.
            Assert.Equal(new[] { "2:U1:U2-U2", "3:U1:U1-U2" }, przed.OrderBy(w => w));
            // After the run, only absence 3 is left, because no single contract covers it.
            Assert.Equal(new[] { "3:U1:U1-U2" }, po);
            // Nothing went through the replaced OknaDialogowe.PokazOkno.
            Assert.Empty(komunikaty);
            Assert.Equal("U2", baza.PolDajStr("select NrUmowy from KPAbsenc where NrAbsencji = 2"));
            Assert.Equal("U1", baza.PolDajStr("select NrUmowy from KPAbsenc where NrAbsencji = 3"));
        }
    }
}
