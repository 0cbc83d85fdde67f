/*
 * Tests the document dictionary by driving its WinForms list and edit windows from a polling timer
 * while the blocking PokazSlownik call runs. The constructor seeds numbering group MAG and the
 * operations ZAK and SPR, and Dokument stores ledger documents directly, without the windows.
 * WSlowniku runs list steps and edit-window steps in turn, and Przycisk builds list steps that
 * select a grid row and click one of the form's buttons. Each test then checks the saved records
 * and the messages the base class captured in komunikaty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Slowniki
{
    /// <summary>"Słownik dokumentów" (DocumentDictionaryController.PokazSlownik): rodzaje dokumentów okresu z operacjami XParDok.</summary>
    public class DokumentyTests : SlownikiBaza
    {
        public DokumentyTests()
        {
            // Numbering group MAG for period 1; the documents inserted here point to it, and the
            // WZ step picks it in pskGrNrDok.
            baza.PolBezW("insert into XGrNrDok(OkresO, SyGrNr, NrTyp, NrAuto, Aktywny) values (1, 'MAG', 'R', 1, 1)");
            // ZAK and SPR differ only in the two flags after the name; the tests expect ZAK to
            // offer income actions and SPR expense actions.
            new DocumentParameter(1, "ZAK", 1, "Zakup", true, false, false, true, false, false, false, "Zakup towaru", true, "001", null, null).Dopisz();
            new DocumentParameter(1, "SPR", 2, "Sprzedaż", false, true, false, true, false, false, false, "Sprzedaż towaru", true, "001", null, null).Dopisz();
        }

        /// <summary>
        /// Stores the document under key (1, syDok, NEM), which is the key LedgerDocument.GetByKey
        /// reads back; przychFun and rozchFun set the action that the edit window displays.
        /// </summary>
        private static void Dokument(string syDok, string syOperacji, char przychFun, char rozchFun, string auto, string partSyDok)
        {
            new LedgerDocument(1, syDok, "NEM", "MAG", syOperacji, syDok, przychFun, rozchFun, false, auto, partSyDok, false, "Opis", true, "001", "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Otwiera słownik i wykonuje kroki na przemian: na liście (Action&lt;FrmXSDok&gt;, otwiera okno dokumentu) i w
        /// oknie dokumentu (Action&lt;FrmXSDokDM&gt;, zapis musi je zamknąć); na końcu zamyka listę. Zwraca błąd kroku.
        /// </summary>
        private Exception WSlowniku(params Delegate[] kroki)
        {
            // Even values of krok are list steps and odd values are edit-window steps.
            int krok = 0;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmXSDok lista = Application.OpenForms.OfType<FrmXSDok>().FirstOrDefault(f => f.Visible);
                FrmXSDokDM okno = Application.OpenForms.OfType<FrmXSDokDM>().FirstOrDefault(f => f.Visible);
                // The tick waits until the list is visible and the edit window's presence matches
                // the step's parity. Example: at krok 1 it waits for the window that step 0
                // opened, and at krok 2 it waits for that window to close.
                if (lista == null || (okno != null) != (krok % 2 == 1))
                    return;
                try
                {
                    // With every step done, closing the list lets PokazSlownik return; stopping
                    // the timer first prevents later ticks from touching closed forms.
                    if (krok == kroki.Length)
                    {
                        zegar.Stop();
                        lista.Close();
                    }
                    else if (okno == null)
                    {
                        // A step of the wrong delegate type makes this cast throw, and the catch
                        // below records it as the step error.
                        Action<FrmXSDok> naLiscie = (Action<FrmXSDok>)kroki[krok];
                        // The click is queued with BeginInvoke so this tick returns before the
                        // edit window opens. If that window is modal, a direct call would block
                        // here until it closed. krok still advances at once, and the next tick
                        // waits for the window.
                        lista.BeginInvoke((Action)(() => naLiscie(lista)));
                    }
                    else
                    {
                        ((Action<FrmXSDokDM>)kroki[krok])(okno);
                        // A successful save must close the window. If it is still visible, the
                        // error carries the captured messages so the validation text shows in the
                        // failure.
                        if (okno.Visible)
                            throw new InvalidOperationException("Zapis nie zamknął okna: " + string.Join("; ", komunikaty));
                    }
                    krok++;
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); okno?.Close(); lista.Close(); }
            };
            // The timer starts before PokazSlownik because that call blocks until the list closes;
            // the ticks run on its message loop.
            zegar.Start();
            DocumentDictionaryController.DajUchwyt(upr).PokazSlownik();
            // Runs only after the list has closed, when no more ticks are needed.
            zegar.Dispose();
            return blad;
        }

        /// <summary>
        /// Builds a list step. wiersz counts data rows from 0, below the fixed header rows. The
        /// button comes from the single InfraForm4Buttons in the form's single Panel, and Single
        /// throws if the layout differs.
        /// </summary>
        private static Action<FrmXSDok> Przycisk(int wiersz, Func<InfraForm4Buttons, Button> przycisk)
        {
            return lista =>
            {
                InfraFlexGrid siatka = Siatka(lista);
                // Example: with one fixed row, wiersz 1 selects grid row 2, the second data row.
                siatka.Row = siatka.Rows.Fixed + wiersz;
                przycisk(lista.Controls.OfType<Panel>().Single().Controls.OfType<InfraForm4Buttons>().Single()).PerformClick();
            };
        }

        /// <summary>
        /// Zmień na PZ (operacja ZAK) zapisuje nową nazwę; Dopisz WZ (operacja SPR, działanie z listy operacji) zapisuje
        /// dokument; Dopisz bez nazwy zostawia okno z jego komunikatem i nic nie zapisuje.
        /// </summary>
        [Fact]
        public void ZmienPZ_DopiszWZ_BezNazwyKomunikat()
        {
            // The '+' income function is why the Zmień step expects "Zwiększa przychody".
            Dokument("PZ", "ZAK", '+', ' ', " ", "");
            // A shared fill step. Combining it with + builds a multicast delegate, so the fields
            // are filled first and the save step runs after.
            Action<FrmXSDokDM> wz = okno =>
            {
                Pole<InfraTextBox>(okno, "txtSyDok").Text = "WZ";
                Pole<ProstySlownikKontrolka>(okno, "pskSyOperacji").Text = "SPR";
                Pole<InfraCombo>(okno, "cmbDzialanie").Text = "Zwiększa rozchody";
                Pole<ProstySlownikKontrolka>(okno, "pskGrNrDok").Text = "MAG";
                Pole<InfraTextBox>(okno, "txtOpis").Text = "Do odbiorcy";
            };
            string[] bezNazwy = null;

            // The steps are: change row 0 (PZ, the only document) and save, add WZ and save, then
            // add WZ again without a name, which fails.
            Exception blad = WSlowniku(
                Przycisk(0, p => p.BtnZmien),
                (Action<FrmXSDokDM>)(okno =>
                {
                    // Zmień shows the action stored with the document.
                    Assert.Equal("Zwiększa przychody", Pole<InfraCombo>(okno, "cmbDzialanie").Text);
                    Pole<InfraTextBox>(okno, "txtNaDok").Text = "Przyjęcie zewnętrzne";
                    Pole<Button>(okno, "btnOK").PerformClick();
                }),
                Przycisk(0, p => p.BtnDopisz),
                wz + (okno =>
                {
                    Pole<InfraTextBox>(okno, "txtNaDok").Text = "Wydanie zewnętrzne";
                    Pole<Button>(okno, "btnOK").PerformClick();
                }),
                Przycisk(0, p => p.BtnDopisz),
                wz + (okno =>
                {
                    Pole<Button>(okno, "btnOK").PerformClick();
                    // The messages are copied right after the failed save; the test then expects
                    // exactly one, so the two earlier saves produced none.
                    bezNazwy = komunikaty.ToArray();
                    // The failed save leaves the window open, so the step closes it itself;
                    // otherwise WSlowniku would report it as an error.
                    okno.Close();
                }));

            Assert.Null(blad);
            Assert.Equal("Przyjęcie zewnętrzne", LedgerDocument.GetByKey(1, "PZ", "NEM").DocumentName);
            LedgerDocument dok = LedgerDocument.GetByKey(1, "WZ", "NEM");
            // The chosen "Zwiększa rozchody" is saved as a blank income function and a '+' expense
            // function.
            Assert.Equal("SPR|Wydanie zewnętrzne| |+|MAG", string.Join("|", dok.syOperacji, dok.DocumentName, dok.przychFun, dok.ExpenseFunction, dok.NumberingGroupSymbol));
            Assert.Contains("Nazwa dokumentu : Pole Nazwa dokumentu jest wymagane!", bezNazwy.Single());
            // Only PZ and WZ exist, so the failed save wrote nothing.
            Assert.Equal(2, Convert.ToInt32(Skalar("select count(*) from XSDok")));
        }

        /// <summary>
        /// Zmień pokazuje zapisane działanie, nie pierwsze z listy operacji (ZW zmniejsza przychody), i zapisuje dokument z
        /// automatycznym dokumentem partnerskim bez ponownego sprawdzania partnera (pole partnera jest w zmianie zablokowane).
        /// </summary>
        [Fact]
        public void Zmien_ZachowujeDzialanieIPartnera()
        {
            new DocumentParameter(1, "PRZMAG", 3, "Przesunięcie", true, true, false, true, false, false, false, "MM", true, "001", null, null).Dopisz();
            // No MMR document is inserted, so the final check shows the save keeps auto and a
            // partner symbol that has no matching record.
            Dokument("MMP", "PRZMAG", '+', ' ', "MM", "MMR");
            // ZW uses ZAK with the '-' income function, so the window must show "Zmniejsza
            // przychody" rather than the list's first action.
            Dokument("ZW", "ZAK", '-', ' ', " ", "");
            Action<FrmXSDokDM> zapisz = okno => Pole<Button>(okno, "btnOK").PerformClick();
            string dzialanieZW = null;

            // Rows 0 and 1 are taken to be MMP and ZW, in insertion order.
            Exception blad = WSlowniku(
                Przycisk(0, p => p.BtnZmien), zapisz,
                Przycisk(1, p => p.BtnZmien), (Action<FrmXSDokDM>)(okno => dzialanieZW = Pole<InfraCombo>(okno, "cmbDzialanie").Text) + zapisz);

            Assert.Null(blad);
            Assert.Equal("Zmniejsza przychody", dzialanieZW);
            Assert.Equal('-', LedgerDocument.GetByKey(1, "ZW", "NEM").przychFun);
            LedgerDocument mmp = LedgerDocument.GetByKey(1, "MMP", "NEM");
            Assert.Equal("MM|MMR", mmp.auto + "|" + mmp.partSyDok);
        }
    }
}
