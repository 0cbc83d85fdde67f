/*
 * Exercises the module's printouts by driving its real windows. The constructor seeds print
 * support data, a company record, parameters, a city, two debtors and two decisions, and each test
 * adds whatever its report needs. Drukuj then runs a start function, mostly a controller method
 * called through Uruchom, and takes a map from window type to the action to perform in that
 * window. It polls open windows with a WinForms timer, runs each mapped action once, confirms
 * print settings, captures the text of the first preview document it finds and closes the windows.
 * Tests assert on that text and, for FrmWydruk, on the rendered document kept in the dokument
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.Decyzje;
using Infra.Tests.Bazy;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Wydruki modułu z okien, z których drukuje użytkownik: wykazy przez okno wydruków Wydruki (FrmWydruk, układy
    /// rptRapWyboru, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale z .resx formy wydruku) i dokumenty drukowane
    /// własnym raportem w podglądzie (upomnienia, specyfikacja kar). Tekst wydruku to strony wyrenderowane przez raport.
    /// </summary>
    public class WydrukiTests : MandatyBaza
    {
        public WydrukiTests() : base("JAN", "MDT-SLOW-DECYZJE-DRUK", "MDT-SLOW-UPOMNIENIA-DRUK", "MDT-SLOW-DECYZJEW-DRUK", "MDT-SLOW-UPOMNIENIAW-DRUK", "MDT-SLOW-UPOMNIENIAWITD-DRUK")
        {
            // Besides the base class setup, BazaTestowa.Przygotuj is also run for the assembly
            // that defines XWydrukiWykJez.
            BazaTestowa.Przygotuj(typeof(global::Wydruki.Podstawy.XWydrukiWykJez).Assembly, upr);
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, KodPoczt, Ulica, NrDomu, NrLokalu, Aktywny)"
                + " values (1, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', '00-950', 'Polna', '7', '', 1)");
            // Each entry is "symbol=text" split at '='. 05NumDec is set to False here, and the
            // ważenie reminder test depends on that.
            foreach (string p in new[] { "900COVID19_=False", "05NumDec=False", "50Miasto=KRAKÓW", "10KomDiag=False", "01MagicWord=False" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p.Split('=')[0], System.Data.DbType.AnsiString, p.Split('=')[0].Length, p.Split('=')[1], System.Data.DbType.AnsiString, p.Split('=')[1].Length);
            // City 1 is the NrMiasta that both debtors below refer to.
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, SyKraj) values (1, 'Kraków', 'PL')");
            baza.PolBezW("insert into MDTDluznicy(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, NrMiasta, Ulica, NrDomu, NrLokalu, Kod, Poczta, Oper) values (1, 'NOWAK', '0', 'Anna', 'Nowak', '', 1, 'Lipowa', '3', '', '30-001', 'KRAKÓW', 'JAN')");
            baza.PolBezW("insert into MDTDluznicy(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, NrMiasta, Ulica, NrDomu, NrLokalu, Kod, Poczta, Oper) values (2, 'WOLSKI', '0', 'Piotr', 'Wolski', '', 1, 'Długa', '8', '2', '31-002', 'KRAKÓW', 'JAN')");
            // Decision n belongs to debtor n and is for 1000 × n + 0.5, which is why the printouts
            // must show 1000.50 and 2000.50 in the "#,##0.00" format of the current culture. Its
            // dates go back 30n, 28n and 14n days, so decision 2 is older than decision 1.
            foreach (int n in new[] { 1, 2 })
                new MDTDecyzje(n, "GITD/" + n + "/2024", n.ToString(), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-28 * n),
                    DateTime.Today.AddDays(-14 * n), 1000m * n + 0.5m, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Reads an instance field, public or not, from the object's runtime type. GetField returns
        /// null for an unknown name, so a wrong name ends in a NullReferenceException and a wrong T
        /// ends in an InvalidCastException.
        /// </summary>
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(obiekt);
        }

        /// <summary>Dokument ostatniego wydruku okna wydruków (FrmWydruk).</summary>
        private C1.C1Preview.C1PrintDocument dokument;

        /// <summary>
        /// The text comes from exporting the document to a temporary file and reading it back; the
        /// file is deleted only if the read succeeds.
        /// </summary>
        private static string Tekst(C1.C1Preview.C1PrintDocument dokument)
        {
            string plik = System.IO.Path.GetTempFileName();
            dokument.ExportText(plik);
            string tekst = System.IO.File.ReadAllText(plik);
            System.IO.File.Delete(plik);
            return tekst;
        }

        /// <summary>
        /// Funkcja menu (start); okno na wierzchu, gdy już chwilę jest pokazane, obsługuje akcja jego typu (raz), okno
        /// ustawień wydruku - OK; tekst daje okno wydruków (FrmWydruk) albo podgląd raportu. Potem okna są zamykane.
        /// </summary>
        private string Drukuj(Action start, Dictionary<Type, Action<Form>> akcje)
        {
            // wydruk and blad end the session: once either is set, every later tick closes
            // whichever window is on top, until start returns.
            string wydruk = null;
            Exception blad = null;
            // Tick counts are kept per window. A window's mapped action fires on its fourth tick,
            // about 200 ms after it is first seen on top, and a window still on top after 400
            // ticks (about 20 s at 50 ms) raises a timeout carrying the collected messages.
            Dictionary<Form, int> widoczne = new Dictionary<Form, int>();
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Application.OpenForms lists windows in opening order, so the last visible
                // top-level one is treated as the current window; with none shown the tick does
                // nothing.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.TopLevel);
                if (okno == null)
                    return;
                int tyki;
                // TryGetValue leaves tyki at 0 for a window not seen before, so its first tick
                // records 1.
                widoczne.TryGetValue(okno, out tyki);
                widoczne[okno] = ++tyki;
                try
                {
                    // The branch order matters. Closing comes first, then capture from either
                    // preview, so a document is taken as soon as it exists; actions come last.
                    if (wydruk != null || blad != null)
                        okno.Close();
                    else if (tyki >= 400)
                        throw new TimeoutException(okno.Text + ": " + string.Join(" / ", komunikaty));
                    else if (okno.GetType().Name == "FrmWydruk" && Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document != null)
                        wydruk = Tekst(dokument = (C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document);
                    else if (okno is Infra.Formy.C1PrintPreviewForm && ((Infra.Formy.C1PrintPreviewForm)okno).Podglad.Document != null)
                        wydruk = Tekst((C1.C1Preview.C1PrintDocument)((Infra.Formy.C1PrintPreviewForm)okno).Podglad.Document);
                    else if (tyki == 4 && okno.GetType().Name == "FrmWyborUstawien")
                        Pole<Button>(okno, "btnOK").PerformClick();
                    else if (tyki == 4 && akcje.ContainsKey(okno.GetType()))
                    {
                        // An exception thrown by the queued action is stored in blad, which turns
                        // the following ticks into closing ticks and fails the Assert.Null after
                        // start returns.
                        Action<Form> akcja = akcje[okno.GetType()];
                        // Przyciski otwierające okna klikane przez BeginInvoke (wyjątek z takiego kliknięcia Mono by przemilczał).
                        okno.BeginInvoke(new Action(() => { try { akcja(okno); } catch (Exception ex) { blad = ex; } }));
                    }
                }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            // Exceptions reported through Application.ThreadException are not rethrown; their text
            // is added to komunikaty, which appears in the timeout and missing-print messages.
            ThreadExceptionEventHandler wyjatek = (s, e) => komunikaty.Add(e.Exception.ToString());
            Application.ThreadException += wyjatek;
            // The timer starts before start so that windows opened by start are polled. WinForms
            // timer ticks arrive only while a message loop runs on this thread. Disposing the
            // timer and removing the handler afterwards keeps one Drukuj call from acting during
            // the next.
            zegar.Start();
            start();
            zegar.Dispose();
            Application.ThreadException -= wyjatek;
            Assert.Null(blad);
            Assert.True(wydruk != null, string.Join(" / ", komunikaty));
            // A captured print that contains "BŁĄD" fails the call even when the windows behaved.
            Assert.DoesNotContain("BŁĄD", wydruk);
            return wydruk;
        }

        [Fact]
        public void Wykazy_ZOknaIMenu_WierszeINaglowkiKolumn()
        {
            // The decision window's Drukuj button leads to FrmDecyzjeWydrukWybor, where the second
            // RadioButton in Controls order is chosen and the AcceptButton pressed. The settings
            // window and FrmWydruk are handled inside Drukuj itself.
            string wydruk = Drukuj(() => Uruchom(typeof(CntrlDecyzje), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmDecyzje), okno => Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick() },
                { typeof(FrmDecyzjeWydrukWybor), okno => { okno.Controls.OfType<RadioButton>().ElementAt(1).Checked = true; okno.AcceptButton.PerformClick(); } },
            });
            Assert.Contains("Decyzje za okres od", wydruk);
            foreach (string naglowek in new[] { "Dłużnik", "Nr decyzji", "Kwota decyzji", "Termin płatności" })
                Assert.Contains(naglowek, wydruk);
            Assert.Contains("GITD/1/2024", wydruk);
            Assert.Contains("GITD/2/2024", wydruk);
            Assert.Contains("Anna Nowak", wydruk);
            Assert.Contains("Piotr Wolski", wydruk);
            // These amounts are the constructor's 1000 × n + 0.5 for both decisions.
            Assert.Contains(1000.5m.ToString("#,##0.00"), wydruk);
            Assert.Contains(2000.5m.ToString("#,##0.00"), wydruk);

            // "Wykaz tytułów wykonawczych WITD" (menu): tytuły za okres, pod każdym korespondencja jego decyzji (podraport
            // Podraport na relacji FK_Decyzje_Korespondencja).
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Oper) values (7, 'KOWALSKI', '0', 'Jan', 'Kowalski', '', 'Długa', '5', '', '31-100', 'Kraków', 'JAN')");
            // Both WITD decisions belong to debtor 7 added just above. Title n is for 500 × n +
            // 0.25 (500.25 and 1000.25) and is issued ten days back; each decision gets one
            // correspondence row whose topic ends in n.
            foreach (int n in new[] { 1, 2 })
            {
                new Infra.Mandaty.MDTDecyzjeWITD(7, null, null, "WITD/" + n + "/2024", n.ToString(), DateTime.Today.AddDays(-90), DateTime.Today.AddDays(-90), DateTime.Today.AddDays(-88),
                    DateTime.Today.AddDays(-70), 500m * n, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                    null, null, null, null, true, 500m * n + 0.25m, DateTime.Today.AddDays(-10), "TW/" + n + "/2024", null, false, null, null, "JAN", DateTime.Now).Dopisz();
                // The sizes 11 and 17 are the lengths of "WITD/n/2024" and "Pismo do tytułu n" for
                // a one-digit n.
                baza.PolBezW("insert into MDTKorespondencjaWITD(NrDec, NrKol, Podmiot, Data, Kierunek, Temat, Tekst) values (@0, 1, 'Urząd Skarbowy', '2024-03-01', 'W', @1, 'Treść')",
                    "WITD/" + n + "/2024", System.Data.DbType.AnsiString, 11, "Pismo do tytułu " + n, System.Data.DbType.AnsiString, 17);
            }
            // This report starts from the controller's PokazRaport. Its selection window gets the
            // period option and the "all" option before btnOK.
            string tytuly = Drukuj(() => Uruchom(typeof(Infra.Mandaty.DecyzjeWITD.CntrlDecyzjeWITD), "PokazRaport"), new Dictionary<Type, Action<Form>>
            {
                { typeof(Infra.Mandaty.DecyzjeWITD.FrmRaportTytulyWybor), okno =>
                    {
                        Pole<RadioButton>(okno, "rdbTytułyZaOkres").Checked = true;
                        Pole<RadioButton>(okno, "rdbWszystkie").Checked = true;
                        Pole<Button>(okno, "btnOK").PerformClick();
                    } },
            });
            foreach (string tekst in new[] { "Tytuły wykonawcze za okres", "Nr tytułu", "Nr decyzji", "Kwota tytułu", "Do zapłaty" })
                Assert.Contains(tekst, tytuly);
            // The export is split into lines. A title's own line must show its decision and
            // amount, and the line after it must show that decision's letter, so a subreport that
            // repeats the first decision's correspondence fails for title 2.
            string[] wiersze = tytuly.Split('\n');
            for (int n = 1; n <= 2; n++)
            {
                int w = Array.FindIndex(wiersze, l => l.StartsWith("TW/" + n + "/2024"));
                Assert.True(w >= 0, tytuly);
                Assert.Contains("WITD/" + n + "/2024", wiersze[w]);
                Assert.Contains((500m * n + 0.25m).ToString("#,##0.00"), wiersze[w]);
                // Pod tytułem korespondencja jego decyzji (nie pierwszej z wykazu).
                Assert.Contains("Pismo do tytułu " + n, wiersze[w + 1]);
            }
        }

        /// <summary>
        /// "Wykaz decyzji za okres": nagłówek "Data wystawienia" (komórka nierosnąca) łamie się na trzy linie, z których
        /// mieszczą się dwie; na stronie (96 dpi) są tylko one, wyśrodkowane (pierwsza nie przylega do górnej krawędzi komórki).
        /// </summary>
        [Fact]
        public void WykazZaOkres_NaglowekDluzszyNizKomorka_TylkoMieszczaceSieLinie()
        {
            // Same path as the list test; only the rendered document kept in dokument is examined.
            Drukuj(() => Uruchom(typeof(CntrlDecyzje), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmDecyzje), okno => Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick() },
                { typeof(FrmDecyzjeWydrukWybor), okno => { okno.Controls.OfType<RadioButton>().ElementAt(1).Checked = true; okno.AcceptButton.PerformClick(); } },
            });
            // Single requires exactly one item on the first page with this text, so a header split
            // into separate items or repeated fails here.
            System.Drawing.RectangleF pole = dokument.Pages[0].Single(i => i.Text == "Data wystawienia").Bounds;
            // Wiersze pikseli wnętrza komórki z ciemnym punktem.
            List<int> tusz;
            // Dividing the item bounds by 15 gives pixel positions on the 96-dpi bitmap. The scan
            // starts one row below the top edge and skips two pixels at each side to stay off the
            // cell borders, and a row counts as inked when any pixel has brightness below 0.5.
            using (System.Drawing.Bitmap strona = dokument.RenderPage(0, 96))
                tusz = Enumerable.Range((int)(pole.Top / 15) + 1, (int)(pole.Height / 15) - 1).Where(y => Enumerable.Range((int)(pole.Left / 15) + 2, (int)(pole.Width / 15) - 4)
                    .Any(x => strona.GetPixel(x, y).GetBrightness() < 0.5f)).ToList();
            // Counting inked rows whose row above is not inked counts separate text lines: rows 5,
            // 6, 7, 12 and 13 have starts at 5 and 12, giving 2.
            Assert.Equal(2, tusz.Count(y => !tusz.Contains(y - 1)));
            // The first inked row must be more than two pixels below the cell's top edge; text
            // drawn from the top instead of centred would fail this.
            Assert.True(tusz[0] > (int)(pole.Top / 15) + 2, "tusz tuż pod górną krawędzią komórki: " + string.Join(",", tusz));
        }

        /// <summary>
        /// "Słownik decyzji", widok "Przeterminowane - tytuły wykonawcze", Drukuj: decyzje po terminie upomnienia, obie bez uwag
        /// (Uwagi NULL, jak je zapisuje import z arkusza).
        /// </summary>
        [Fact]
        public void PrzeterminowaneDoTytulow_ZOknaDecyzji_DecyzjeBezUwag()
        {
            // Both reminders carry the same issue, receipt and payment date ten days back, so
            // their payment term has passed when the window is opened.
            foreach (int n in new[] { 1, 2 })
                baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values (@0, @1, @1, @1, @2, 11.60, 1)",
                    "U/" + n + "/2024", System.Data.DbType.AnsiString, 8, DateTime.Today.AddDays(-10), System.Data.DbType.DateTime, 4, "GITD/" + n + "/2024", System.Data.DbType.AnsiString, 11);
            string wydruk = Drukuj(() => Uruchom(typeof(CntrlDecyzje), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmDecyzje), okno =>
                    {
                        // Index 3 of cmbTryb is selected before Drukuj is clicked, so the printout
                        // follows that view rather than the default one.
                        Pole<ToolStripComboBox>(okno, "cmbTryb").SelectedIndex = 3;
                        Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick();
                    } },
            });
            // This header fragment is how the print of that view is recognised.
            Assert.Contains("do tyt. wykonawczych", wydruk);
            Assert.Contains("GITD/1/2024", wydruk);
            Assert.Contains("GITD/2/2024", wydruk);
        }

        /// <summary>Wykaz decyzji ważenia za okres (wydruk poziomy) z okna decyzji: strona pozioma, ostatnia kolumna na stronie.</summary>
        [Fact]
        public void WykazPoziomy_ZOknaDecyzjiW_NaStroniePoziomej()
        {
            // 80WspDluz is added only in this test, next to the constructor's parameters. The
            // ważenie decision below is written with Dopisz(false) for debtor 1 of MDTDluznicyW.
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('80WspDluz', 'T', '80WspDluz', 'False', 1)");
            baza.PolBezW("insert into MDTDluznicyW(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'TRANS', '0', 'Trans', 'Sp. z o.o.', '', 'KRAKÓW', 'JAN')");
            new DebtDecisionRecord(1, "W/1/2024", "1", DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-28), DateTime.Today.AddDays(-14), 1000m, null,
                "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, null, false, false, null, null, null, null, false, null, null, null, null,
                true, null, null, null, "JAN", DateTime.Now).Dopisz(false);
            string wydruk = Drukuj(() => Uruchom(typeof(Infra.Mandaty.DecyzjeW.CntrlDecyzjeW), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(Infra.Mandaty.DecyzjeW.FrmDecyzjeW), okno => Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick() },
                { typeof(FrmDecyzjeWydrukWybor), okno => { okno.Controls.OfType<RadioButton>().ElementAt(1).Checked = true; okno.AcceptButton.PerformClick(); } },
            });
            Assert.Contains("W/1/2024", wydruk);
            // Width greater than height means a landscape page. The rightmost item edge over every
            // page must not pass the page width, so no column runs off the sheet.
            Assert.True(dokument.PageSize.Width > dokument.PageSize.Height);
            Assert.True(dokument.Pages.SelectMany(p => p).Max(i => i.Bounds.Right) <= dokument.PageSize.Width, wydruk);
        }

        [Fact]
        public void KaucjeKorespondencjaUpomnieniaNiedostarczone_ZMenuIOknaKorespondencji_WierszeDwochDecyzji()
        {
            foreach (int n in new[] { 1, 2 })
            {
                string nrDec = "GITD/" + n + "/2024";
                // The amount is built by concatenation: n followed by "00.25" gives 100.25 and
                // 200.25. Dluznik n ties each deposit to debtor n, whose short name must then
                // appear.
                baza.PolBezW("insert into MDTKaucje(Decyzja, DataWplaty, DokumentWplaty, NumerProtokolu, Kwota, Dluznik, Oper) values (@0, '2024-03-05', 'KP/" + n + "', 'P-" + n + "', " + n + "00.25, " + n + ", 'JAN')",
                    nrDec, System.Data.DbType.AnsiString, 11);
                // Two letters per decision, numbered by NrKol 1 and 2, with topics "Pismo k
                // <decision number>".
                foreach (int k in new[] { 1, 2 })
                    baza.PolBezW("insert into MDTKorespondencja(NrDec, NrKol, Podmiot, Data, Kierunek, Temat, Tekst) values (@0, @1, 'Urząd Skarbowy', '2024-03-01', 'W', @2, 'Treść')",
                        nrDec, System.Data.DbType.AnsiString, 11, k, System.Data.DbType.Int32, 4, "Pismo " + k + " " + nrDec, System.Data.DbType.AnsiString, 20);
                // Upomnienia z ostatnich dni (w okresie, który proponuje okno) i jedno sprzed dwóch miesięcy.
                baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, NrDec, Koszt, Aktywne) values (@0, @1, @2, 11.60, 1)",
                    "U/" + n + "/2024", System.Data.DbType.AnsiString, 8, DateTime.Today.AddDays(-3 * n), System.Data.DbType.DateTime, 8, nrDec, System.Data.DbType.AnsiString, 11);
            }
            // This extra reminder is issued 60 days back for decision 1 and must stay outside the
            // proposed period.
            baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, NrDec, Koszt, Aktywne) values ('U/9/2024', @0, 'GITD/1/2024', 11.60, 1)", DateTime.Today.AddDays(-60), System.Data.DbType.DateTime, 8);

            // The deposit print needs no window actions; with an empty map Drukuj only confirms
            // the settings and captures the preview.
            string kaucje = Drukuj(() => Uruchom(typeof(CntrlMDTKaucje), "Wydruk"), new Dictionary<Type, Action<Form>>());
            foreach (string tekst in new[] { "GITD/1/2024", "GITD/2/2024", "NOWAK", "WOLSKI", "P-1", "P-2", "KP/1", "KP/2", 100.25m.ToString("#,##0.00"), 200.25m.ToString("#,##0.00") })
                Assert.Contains(tekst, kaucje);

            // Okno decyzji: Korespondencja bieżącej decyzji, w jej oknie Drukuj.
            string korespondencja = Drukuj(() => Uruchom(typeof(CntrlDecyzje), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmDecyzje), okno => Pole<Button>(okno, "btnKorespondencja").PerformClick() },
                { typeof(FrmMDTKorespondencja), okno => okno.Controls.OfType<Button>().Single(b => b.Text == "Drukuj").PerformClick() },
            });
            // The test does not fix which decision is current when the window opens, so the
            // current one is read from the print and the other decision's number must be absent.
            string dec = korespondencja.Contains("Pismo 1 GITD/1/2024") ? "GITD/1/2024" : "GITD/2/2024";
            foreach (string tekst in new[] { "Korespondencja z urzędem dla decyzji " + dec, "Pismo 1 " + dec, "Pismo 2 " + dec, "Urząd Skarbowy" })
                Assert.Contains(tekst, korespondencja);
            Assert.DoesNotContain(dec == "GITD/1/2024" ? "GITD/2/2024" : "GITD/1/2024", korespondencja);

            string niedostarczone = Drukuj(() => Uruchom(typeof(CntrlMDTUpomnienia), "WydrukNiedostarczonych"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmWyborOkresu), okno => okno.AcceptButton.PerformClick() },
            });
            // The debtors and amounts come from the constructor's decisions, reached through the
            // reminders' NrDec.
            foreach (string tekst in new[] { "Upomnienia niedostarczone za miesiąc", "U/1/2024", "U/2/2024", "Anna Nowak", "Piotr Wolski", 1000.5m.ToString("#,##0.00"), 2000.5m.ToString("#,##0.00") })
                Assert.Contains(tekst, niedostarczone);
            Assert.DoesNotContain("U/9/2024", niedostarczone);
        }

        /// <summary>
        /// Okno upomnień ważenia (05NumDec nie 'True'): zaznaczone upomnienie decyzji z odsetkami, Drukuj, "zaznaczone
        /// upomnienia" - tekst o odsetkach w podglądzie z dniem wystawienia upomnienia.
        /// </summary>
        [Fact]
        public void UpomnieniaWZOdsetkami_BezPelnegoNumeru_TekstOdsetekZDniem()
        {
            baza.PolBezW("insert into MDTDluznicyW(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'TRANS', '0', 'Trans', 'Sp. z o.o.', '', 'KRAKÓW', 'JAN')");
            new DebtDecisionRecord(1, "W/1/2024", "1", DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-28), DateTime.Today.AddDays(-14), 1000m,
                null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, null, false, false, null, null, null, null, false, null, null, null,
                null, true, null, null, null, "JAN", DateTime.Now).Dopisz(false);
            // This reminder's issue day, not today, is the day the expected interest text must
            // name.
            baza.PolBezW("insert into MDTUpomnieniaW(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('UW/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'W/1/2024', 11.60, 1)");
            string upomnienia = Drukuj(() => Uruchom(typeof(CntrlMDTUpomnieniaW), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmMDTUpomnieniaW), okno =>
                    {
                        Infra.Formy.InfraFlexGrid dg = Pole<Infra.Formy.InfraFlexGrid>(okno, "dg");
                        // Rows.Fixed serves as the index of the first row under the header, and
                        // setting its Druk cell marks the only reminder for printing.
                        dg[dg.Rows.Fixed, "Druk"] = true;
                        Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick();
                    } },
                { typeof(FrmWydrukUpomWWybor), okno => { Pole<RadioButton>(okno, "rdb2").Checked = true; Pole<Button>(okno, "btnOK").PerformClick(); } },
            });
            // The expected text carries the reminder's issue day in the current culture's short
            // date format.
            Assert.Contains("naliczane na dzień " + new DateTime(2024, 2, 1).ToShortDateString(), upomnienia);
        }

        /// <summary>Okno upomnień WITD (05NumDec_ nie 'True'): jak wyżej, tekst o odsetkach z dniem wystawienia upomnienia.</summary>
        [Fact]
        public void UpomnieniaWITDZOdsetkami_BezPelnegoNumeru_TekstOdsetekZDniem()
        {
            // This test adds 05NumDec_ as False itself; the constructor only sets 05NumDec,
            // without the underscore.
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('05NumDec_', 'T', '05NumDec_', 'False', 1)");
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'KOWALSKI', '0', 'Jan', 'Kowalski', '', 'KRAKÓW', 'JAN')");
            new MDTDecyzjeWITD(1, null, null, "WITD/1/2024", "1", DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-28), DateTime.Today.AddDays(-14),
                1000m, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false, null, null, null, null, false, null, null, null,
                null, true, null, null, "JAN", DateTime.Now).Dopisz();
            baza.PolBezW("insert into MDTUpomnieniaWITD(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'WITD/1/2024', 11.60, 1)");
            string upomnienia = Drukuj(() => Uruchom(typeof(CntrlMDTUpomnieniaWITD), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmMDTUpomnieniaWITD), okno =>
                    {
                        Infra.Formy.InfraFlexGrid dg = Pole<Infra.Formy.InfraFlexGrid>(okno, "dg");
                        dg[dg.Rows.Fixed, "Druk"] = true;
                        Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick();
                    } },
                { typeof(FrmWydrukUpomWITDWybor), okno => { Pole<RadioButton>(okno, "rdb2").Checked = true; Pole<Button>(okno, "btnOK").PerformClick(); } },
            });
            Assert.Contains("naliczane na dzień " + new DateTime(2024, 2, 1).ToShortDateString(), upomnienia);
        }

        [Fact]
        public void Dokumenty_ZOkien_UpomnieniaZOdsetkamiISpecyfikacjaKar()
        {
            // Math.Max keeps the declared parameter size at least 1, because the entry for
            // 10NumWITD has empty text.
            foreach (string p in new[] { "10Wierz1=Gmina Kraków", "20Wierz2=Straż Miejska", "30Tresc=Przypomina się o obowiązku wpłaty.", "40BankUpom=Bank Polski",
                "50OstrzUp=Grozi egzekucja.", "50TermPlatUp=7", "70InfOdsN=True", "10NumWITD=", "20NumTel=12 345 67 89" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p.Split('=')[0], System.Data.DbType.AnsiString, p.Split('=')[0].Length, p.Split('=')[1], System.Data.DbType.AnsiString, Math.Max(1, p.Split('=')[1].Length));
            foreach (int n in new[] { 1, 2 })
                baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values (@0, '2024-02-01', '2024-02-05', '2024-02-12', @1, 11.60, 1)",
                    "U/" + n + "/2024", System.Data.DbType.AnsiString, 8, "GITD/" + n + "/2024", System.Data.DbType.AnsiString, 11);
            // Okno upomnień: zaznaczone do druku oba, Drukuj, "zaznaczone upomnienia" - upomnienia z odsetkami (rptUpomOds) w podglądzie.
            string upomnienia = Drukuj(() => Uruchom(typeof(CntrlMDTUpomnienia), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmMDTUpomnienia), okno =>
                    {
                        Infra.Formy.InfraFlexGrid dg = Pole<Infra.Formy.InfraFlexGrid>(okno, "dg");
                        // Every data row below the fixed rows is marked, so both reminders are
                        // printed.
                        for (int r = dg.Rows.Fixed; r < dg.Rows.Count; r++)
                            dg[r, "Druk"] = true;
                        Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDrukuj.PerformClick();
                    } },
                { typeof(FrmWydrukUpomWybor), okno => { Pole<RadioButton>(okno, "rdb2").Checked = true; Pole<Button>(okno, "btnOK").PerformClick(); } },
            });
            // "Bank Polski 12 3456" joins the 40BankUpom parameter with the decisions' account
            // number, and 11.60 is the reminder cost inserted above.
            foreach (string tekst in new[] { "UPOMNIENIE nr U/1/2024", "UPOMNIENIE nr U/2/2024", "Anna Nowak", "Piotr Wolski", "GITD/1/2024", "GITD/2/2024",
                "Należność główna", "Koszt upomnienia", 11.6m.ToString("#,##0.00"), "Gmina Kraków", "Bank Polski 12 3456" })
                Assert.Contains(tekst, upomnienia);

            // Adres e-mail specyfikacji zapamiętany w parametrach użytkownika (UtilParams, biblioteka Infralib).
            baza.WykonajSkrypt(System.IO.Path.Combine(BazaTestowa.Repo, "031_Infra/schema.sql"));
            BazaTestowa.Przygotuj(typeof(Infra.Automaty.UtilParams).Assembly, upr);
            // Okno decyzji: Wydruki / Specyfikacja kar nałożonych (papierowa): okres, e-mail, podgląd z decyzjami okresu.
            string specyfikacja = Drukuj(() => Uruchom(typeof(CntrlDecyzje), "PokazSlownik"), new Dictionary<Type, Action<Form>>
            {
                { typeof(FrmDecyzje), okno => Pole<ToolStripMenuItem>(okno, "specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem").PerformClick() },
                { typeof(FrmWyborOkresu), okno => okno.AcceptButton.PerformClick() },
                { typeof(Infra.Formy.FrmTextInputForm), okno => { okno.Controls.OfType<TextBox>().First().Text = "jan@example.pl"; okno.AcceptButton.PerformClick(); } },
            });
            // The typed address must reappear in the print, along with both decisions of the
            // proposed period.
            foreach (string tekst in new[] { "Specyfikacja kar nałożonych", "Dłużnik", "Nr decyzji", "Kwota", "Anna Nowak", "Piotr Wolski", "GITD/1/2024", "GITD/2/2024",
                1000.5m.ToString("#,##0.00"), 2000.5m.ToString("#,##0.00"), "jan@example.pl" })
                Assert.Contains(tekst, specyfikacja);
        }
    }
}
