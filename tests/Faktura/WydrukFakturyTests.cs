/*
 * Tests printing an invoice through a Word template stored in the document database. The
 * constructor writes a temporary .docx whose bookmarks name invoice fields. The test registers
 * that file as template FV1 through the template-definition window, calls Wystaw, then prints to
 * the screen and reads the preview text. Dialog handlers are queued with GdyOkno before each
 * feature runs, and the functions they return must yield null afterwards. Dispose closes the
 * document database, deletes the template file and then runs base cleanup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Faktura;
using Infra.Tests.SyvaTia;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Wydruk faktury z jej okna (FrmWydrukFaktury, funkcja "FAKTURA: Wydruk faktury") wzorcem Word z bazy dokumentów
    /// SyvaTia (parametr 10ConStr), zapisanym funkcją "FAKTURA: Definicje wzorców dokumentów".
    /// </summary>
    public class WydrukFakturyTests : FakturaBaza, IDisposable
    {
        private readonly BazaDokumentow dokumenty;
        /// <summary>
        /// A unique name in the temp folder; Dispose deletes the file.
        /// </summary>
        private readonly string plikWzorca = Path.Combine(Path.GetTempPath(), "FV-" + Guid.NewGuid().ToString("N") + ".docx");

        public WydrukFakturyTests()
        {
            dokumenty = new BazaDokumentow(baza, 1);
            // Four paragraphs. The first is the heading with bookmark FNNRFAKT, the second the
            // line net + VAT = gross, and one paragraph each holds FPOZ and FPOZVAT. The bookmarks
            // are numbered 1 to 6.
            WzorzecWord.Zapisz(plikWzorca, "<w:p><w:r><w:t xml:space=\"preserve\">Faktura VAT nr </w:t></w:r>" + WzorzecWord.Zakladka(1, "FNNRFAKT", "0") + "</w:p><w:p>"
                + WzorzecWord.Zakladka(2, "FNNETTO", "0") + "<w:r><w:t xml:space=\"preserve\"> + </w:t></w:r>" + WzorzecWord.Zakladka(3, "FNVAT", "0")
                + "<w:r><w:t xml:space=\"preserve\"> = </w:t></w:r>" + WzorzecWord.Zakladka(4, "FNBRUTTO", "0") + "</w:p>"
                + "<w:p>" + WzorzecWord.Zakladka(5, "FPOZ", "0") + "</w:p><w:p>" + WzorzecWord.Zakladka(6, "FPOZVAT", "0") + "</w:p>");
        }

        public new void Dispose()
        {
            dokumenty.Dispose();
            File.Delete(plikWzorca);
            base.Dispose();
        }

        [Fact]
        public void WydrukFaktury_ZOkna_WzorcemZapisanymWFunkcjiWzorcow_NumerSumyIWszystkiePozycje()
        {
            // Wzorzec dopisany w oknie wzorców faktur ("Dodaj": symbol, opis, plik dokumentu).
            Func<Exception> bladWzorcow = GdyOkno<global::SyvaTia.WzorceFrm>(f => BazaDokumentow.Kliknij(f, "Dodaj"));
            // Fills the three fields in order (symbol, description, template file path) and
            // confirms.
            Func<Exception> bladDodania = GdyOkno<global::SyvaTia.WzorceFrmDM>(f =>
            {
                TextBox[] pola = BazaDokumentow.Pola(f);
                pola[0].Text = "FV1";
                pola[1].Text = "Faktura VAT";
                pola[2].Text = plikWzorca;
                BazaDokumentow.Kliknij(f, "OK");
            });
            // Funkcja dla użytkownika z prawem definiowania wzorców (FAKT-WZORCEDOK-DEF).
            CntrlFaktDok.DajUchwyt(Infra.Tests.Bazy.BazaTestowa.Zaloguj(baza, "JAN", "FAKT-WZORCEDOK-DEF")).DefiniujWzorce();
            Assert.Null(bladWzorcow());
            Assert.Null(bladDodania());

            // Wystaw provides the invoice that is printed below, and its totals appear in the
            // preview.
            Wystaw();
            string podglad = null;
            bool odmowaBezNumeru = false;
            Func<Exception> bladWydruku = GdyOkno<FrmWydrukFaktury>(f =>
            {
                Control[] k = f.Controls.Cast<Control>().ToArray();
                k.Single(c => c.Name == "nbxMiesiac").Text = "3";
                k.Single(c => c.Name == "nbxRok").Text = "2024";
                ((Infra.Formy.InfraC1Combo)k.Single(c => c.Name == "cbWzorzec")).SelectedValue = "FV1";
                ((RadioButton)k.Single(c => c.Name == "rbEkran")).Checked = true;
                // Bez numeru faktury (pole wymagane) okno odmawia.
                ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
                // The refusal counts only if the window is still visible and a "jest wymagane"
                // message was recorded.
                odmowaBezNumeru = f.Visible && komunikaty.Any(m => m.Contains("jest wymagane"));
                k.Single(c => c.Name == "cbxNrFaktury").Text = "1";
                ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
            });
            Func<Exception> bladPodgladu = GdyOkno<global::SyvaTia.Druk>(f => podglad = f.Controls.OfType<TextBox>().Single().Text);
            // Starting the print function shows FrmWydrukFaktury and then the SyvaTia preview,
            // which the two handlers above handle.
            Uruchom(typeof(CntrlWydruki), "DrukujFakture");

            Assert.Null(bladWydruku());
            Assert.Null(bladPodgladu());
            Assert.True(odmowaBezNumeru);
            string[] wiersze = podglad.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Amounts are formatted with n2 in the current culture, so the expected text follows
            // the machine's separators. 70.43 + 10.20 = 80.63. By rate, 30.45 × 23% = 7.00 and
            // 39.98 × 8% = 3.20. The invoice number is built from 1, FV, 3 and 2024.
            Assert.Equal(new[] { "Faktura VAT nr 1/FV/3/2024", 70.43m.ToString("n2") + " + " + 10.20m.ToString("n2") + " = " + 80.63m.ToString("n2") }, wiersze.Take(2));
            // Każda pozycja (FPOZ) i każda stawka (FPOZVAT) to osobny wiersz, w kolejności podania: lp|cennik|nazwa, netto|stawka|VAT.
            Assert.Equal(new[] { "1|C1|Papier A4", "2|C1|Książka", 30.45m.ToString("n2") + "|23|" + 7.00m.ToString("n2"), 39.98m.ToString("n2") + "|8|" + 3.20m.ToString("n2"), "" },
                wiersze.Skip(2).Select(w => string.Join("|", w.Split('|').Take(3))));
            // Printing also records the template used, FV1, in the invoice's additional header
            // data.
            Assert.Equal("FV1", FAFaktNagDodInfo.DajObiekt("FV", 1, 2024, 3).uzytyWzorzec);
        }
    }
}
