/*
 * Tests the cash-module menu functions behind login and the cash-report rules for balance,
 * turnover, numbering, closing, booking and printing. Tests through windows arm GdyOkno handlers
 * before Uruchom, because the menu method blocks in a modal window. Handlers for windows opened
 * from inside a window are armed within the outer handler's action, just before the click that
 * opens them. The other tests call the controller's methods directly on data made with the base
 * class's Raport and Dokument helpers, then read the stored rows back to check what was saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Kasa;
using Infra.Tests.Bazy;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.Kasa
{
    /// <summary>Funkcje menu Kasa.xml za logowaniem (okna z wierszami z bazy) i reguły raportu kasowego: saldo, obroty, numeracja, zamknięcie.</summary>
    public class KasaTests : KasaBaza
    {
        /// <summary>
        /// Reads the menu XML into a tree; its second-level nodes are the functions, each tagged
        /// with class name, method, system and description.
        /// </summary>
        [Fact]
        public void Menu_FunkcjeToMetodyKlasKasy()
        {
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, "004_InfraKasa/Kasa.xml"), drzewo);
            var liscie = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => (global::Infra.MethodInfoClass)n.Tag).ToList();
            // The menu is expected to hold exactly five functions.
            Assert.Equal(5, liscie.Count);
            foreach (var f in liscie)
            {
                Type klasa = typeof(CntrlKasa).Assembly.GetType(f.ClassName);
                Assert.NotNull(klasa.GetMethod("DajUchwyt"));
                // The parameterless menu method must carry exactly one InfraExecutable attribute,
                // whose system and description must match the menu entry.
                InfraExecutable ie = (InfraExecutable)klasa.GetMethod(f.Method, new Type[0]).GetCustomAttributes(typeof(InfraExecutable), false).Single();
                Assert.Equal(ie.system + "|" + ie.opis, f.System + "|" + f.Description);
            }
        }

        [Fact]
        public void ObslugaRaportow_OknoZRaportamiKasy()
        {
            // One report in register K1, so the grid should show one data row.
            Raport(1, 1000);
            int wiersze = -1;
            string kasa = null;
            Func<Exception> blad = GdyOkno<Form>(okno =>
            {
                kasa = Kontrolka<ComboBox>(okno, "cbRejestry").Text;
                // Rows.Fixed is subtracted so header rows are not counted.
                wiersze = Kontrolka<InfraFlexGrid>(okno, "dgMain").Rows.Count - Kontrolka<InfraFlexGrid>(okno, "dgMain").Rows.Fixed;
            });
            Uruchom(typeof(CntrlObslugaKas), "PokazSlownik");
            Assert.Null(blad());
            Assert.Equal("K1", kasa);
            Assert.Equal(1, wiersze);
        }

        [Fact]
        public void ObslugaRaportowDlaFK_OknoZRaportamiKasy()
        {
            Raport(1, 1000);
            string tytul = null;
            // The window type name and the data-row count are joined into one string so a single
            // assertion checks both.
            Func<Exception> blad = GdyOkno<Form>(okno => tytul = okno.GetType().Name + "|" + (Kontrolka<InfraFlexGrid>(okno, "dgMain").Rows.Count - Kontrolka<InfraFlexGrid>(okno, "dgMain").Rows.Fixed));
            Uruchom(typeof(CntrlObslugaKasDlaFK), "PokazRaporty");
            Assert.Null(blad());
            Assert.Equal("FrmObslugaKas|1", tytul);
        }

        [Fact]
        public void BilansOtwarcia_ZapisujeParametryKasy()
        {
            // Each action below runs in order on the UI thread inside the dialog's message loop.
            Func<Exception> blad = GdyOkno<Form>(okno =>
            {
                // ToString uses the current culture, so the decimal separator matches what the
                // form parses.
                Kontrolka<TextBox>(okno, "tbBOWn").Text = 1500.50m.ToString();
                // An invalid report number makes the first Save fail with one recorded message;
                // the second Save with "3" then succeeds.
                Kontrolka<TextBox>(okno, "tbNrpierwszegoraportu").Text = "abc";
                okno.Controls.OfType<Button>().Single(b => b.Text == "Zapisz").PerformClick();
                Kontrolka<TextBox>(okno, "tbNrpierwszegoraportu").Text = "3";
                okno.Controls.OfType<Button>().Single(b => b.Text == "Zapisz").PerformClick();
            });
            Uruchom(Klasa("CntrlParamBO"), "PokazSlownik");
            Assert.Null(blad());
            KASAParametry p = KASAParametry.DajObiekt(1, "K1");
            // Only the invalid-number message is recorded, so the second Save raised none.
            Assert.Equal(new[] { "Błędna liczba: abc" }, komunikaty);
            Assert.Equal(1500.50m, p.bOWn);
            Assert.Equal(3, p.nr1Raportu);
        }

        [Fact]
        public void ZakresEwidencji_ZapisujeNumeracjeKPKW()
        {
            Func<Exception> blad = GdyOkno<Form>(okno =>
            {
                Kontrolka<TextBox>(okno, "tbOstatninrKP").Text = "12";
                Kontrolka<TextBox>(okno, "tbOstatninrKW").Text = "7";
                okno.Controls.OfType<Button>().Single(b => b.Text == "Zapisz").PerformClick();
            });
            Uruchom(Klasa("CntrlParamZakEwid"), "PokazSlownik");
            Assert.Null(blad());
            KASAParametry p = KASAParametry.DajObiekt(1, "K1");
            // Both last numbers are nullable ints on the stored parameters.
            Assert.Equal(new int?[] { 12, 7 }, new[] { p.nrOstatniKP, p.nrOstatniKW });
        }

        [Fact]
        public void SlownikRodzajowDokumentow_OknoZKasamiOkresu()
        {
            string[] kasy = null;
            Func<Exception> blad = GdyOkno<Form>(okno =>
            {
                // The private field ds of the window is read by reflection to see the rows it
                // loaded.
                DSSlowRodzDokum ds = (DSSlowRodzDokum)okno.GetType().GetField("ds", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(okno);
                // Pumps messages and waits until registers appear, for at most 40 rounds of 50 ms,
                // then reads whatever is there.
                for (int i = 0; i < 40 && ds.FKRejestry.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                kasy = ds.FKRejestry.Select(r => r.SyRejestru + "|" + r.NzRejestru).ToArray();
            });
            Uruchom(Klasa("CntrlSlowRodzajeDokumentow"), "PokazSlownik");
            Assert.Null(blad());
            Assert.Equal(new[] { "K1|Kasa główna" }, kasy);
        }

        [Fact]
        public void RodzajeDokumentowKasy_NazwyDzialanZSlownika()
        {
            // No window here: the controller gets its register through the public field and fills
            // a new data set directly.
            object cntrl = Klasa("CntrlSlowRodzajeDokumentow").GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            cntrl.GetType().GetField("syRejestru").SetValue(cntrl, "K1");
            DSSlowRodzDokum ds = new DSSlowRodzDokum();
            cntrl.GetType().GetMethod("DajDaneDoGrida").Invoke(cntrl, new object[] { ds });
            // The actions 'P' and 'R' stored for KP and KW are expected as the names Przychód and
            // Rozchód. The rows are sorted so the order they are loaded in does not matter.
            Assert.Equal(new[] { "KP|Przychód|K1|True", "KW|Rozchód|K1|True" },
                ds.KASASlowRodzajeDok.Select(r => r.SyRodzDokumentu + "|" + r.Dzialanie + "|" + r.SyRejestru + "|" + r.NumeracjaWlasna).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void RaportZDwomaDokumentami_SaldoIObroty()
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            cntrl.kasaRaportyObroty = Raport(1, 1000);
            Dokument(1, 1, "KP", 1, 250.25m);
            Dokument(1, 2, "KW", 1, 100m);

            // Stan kasy: stan początkowy + przychody - rozchody.
            Assert.Equal(1150.25m, cntrl.DajRazemRaport());

            // Writes the report's turnover and position counts to the database; the row is read
            // back to check them.
            cntrl.ZliczObrotyKasy();
            KASARaportyObroty r = KASARaportyObroty.DajObiekt(1, "K1", 1, "", "");
            // One receipt and one payout give Wn 250.25 with count 1, and Ma 100 with count 1.
            Assert.Equal(new decimal?[] { 250.25m, 100m }, new[] { r.obrotyWn, r.obrotyMa });
            Assert.Equal(new int?[] { 1, 1 }, new[] { r.iloscPozWn, r.iloscPozMa });
        }

        [Fact]
        public void ObslugaRaportow_RaportZDwomaDokumentami_StanKasyWOknieDokumentu()
        {
            Raport(1, 1000);
            Dokument(1, 1, "KP", 1, 250.25m);
            Dokument(1, 2, "KW", 1, 100m);
            string stan = null;
            int dokumenty = -1;
            Func<Exception> bladRaportu = null, bladDokumentu = null;
            // Raport z listy kasy (OK), w nim "Dopisz": okno nowego dokumentu pokazuje stan kasy.
            Func<Exception> blad = GdyOkno<FrmObslugaKas>(o =>
            {
                // Armed inside the list window's action, just before OK opens the report window.
                bladRaportu = GdyOkno<FrmRaportWprowadzanie>(r =>
                {
                    dokumenty = Kontrolka<InfraFlexGrid>(r, "dgMain").Rows.Count - Kontrolka<InfraFlexGrid>(r, "dgMain").Rows.Fixed;
                    // Armed before Dopisz is clicked, because that click opens the new-document
                    // window modally.
                    bladDokumentu = GdyOkno<FrmDokumentWprowadzanie>(d => stan = Kontrolka<TextBox>(d, "tbxStanKasy").Text);
                    Kontrolka<InfraForm5Buttons>(r, "infraForm5Buttons").BtnDopisz.PerformClick();
                });
                Kontrolka<Button>(o, "btnOk").PerformClick();
            });
            Uruchom(typeof(CntrlObslugaKas), "PokazSlownik");
            Assert.Null(blad());
            Assert.Empty(komunikaty);
            Assert.Null(bladRaportu());
            Assert.Null(bladDokumentu());
            // Both helper documents appear as data rows in the report window.
            Assert.Equal(2, dokumenty);
            // Stan początkowy 1000 + KP 250,25 - KW 100.
            Assert.Equal(1150.25m.ToString("n2"), stan);
        }

        /// <summary>"Drukuj raport" w obsłudze kasy, wydruk pełny: raport kasowy (FrmWydruk) z oboma dokumentami, ich pozycjami, obrotami i stanem końcowym.</summary>
        [Fact]
        public void ObslugaRaportow_DrukujRaport_DokumentyIStanKoncowy()
        {
            Raport(1, 1000);
            Dokument(1, 1, "KP", 1, 250.25m);
            Dokument(1, 2, "KW", 1, 100m);
            // Both the expected strings and the preview text use the current culture's number
            // format.
            string tekst = DrukujRaport();
            // The strings include the opening balance 1000 and the closing balance 1150.25 with
            // currency, the document numbers, the payee and both position texts.
            foreach (string s in new[] { "RAPORT KASOWY nr", "Przychód", "Rozchód", "K1-Kasa główna", "Otwarty", "KP 1", "KW 1", "Jan Nowak", "Wpłata/wypłata 1", "Wpłata/wypłata 2",
                250.25m.ToString("#,##0.00"), 100m.ToString("#,##0.00"), 1000m.ToString("n2") + " PLN", 1150.25m.ToString("n2") + " PLN", "Otworzył: JAN" })
                Assert.Contains(s, tekst);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// "Drukuj raport", wydruk pełny: nazwa odbiorcy KW (pole rosnące na jedną linię) na podglądzie (96 dpi) łamie się na
        /// dwie linie; pole wiersza mieści obie, druga nie jest ucięta u jego dołu.
        /// </summary>
        [Fact]
        public void ObslugaRaportow_DrukujRaport_DlugaNazwaOdbiorcyCalaWPolu()
        {
            const string nazwa = "Szkoła Podstawowa nr 7 im. Jana Pawła II w Krakowie - sekretariat";
            Raport(1, 1000);
            Dokument(1, 1, "KP", 1, 250.25m);
            Dokument(1, 2, "KW", 1, 100m);
            // The payout (position 2) gets a payee name long enough to need two lines.
            baza.PolBezW("update KASADokumentyNaglowki set NazwaKthOsoby='" + nazwa + "' where LpPozycjiRaportu=2");
            C1.C1Preview.C1PrintDocument dokument = null;
            DrukujRaport(d => dokument = d);
            // Finds the preview element that holds exactly the long name and takes its bounds.
            System.Drawing.RectangleF pole = dokument.Pages[0].Single(i => i.Text == nazwa).Bounds;
            // Wiersze pikseli wnętrza pola z ciemnym punktem.
            int dol = (int)(pole.Bottom / 15) - 1;
            List<int> tusz;
            using (System.Drawing.Bitmap strona = dokument.RenderPage(0, 96))
                tusz = Enumerable.Range((int)(pole.Top / 15) + 1, dol - (int)(pole.Top / 15)).Where(y => Enumerable.Range((int)(pole.Left / 15), (int)(pole.Width / 15))
                    .Any(x => strona.GetPixel(x, y).GetBrightness() < 0.5f)).ToList();
            // A row with ink whose previous row has none starts a text line; for example, ink in
            // rows 10-20 and 25-35 gives two starts, so two lines.
            Assert.Equal(2, tusz.Count(y => !tusz.Contains(y - 1)));
            // The last inked row must lie above dol, so the second line ends inside the field.
            Assert.True(tusz.Last() < dol, "tusz do dołu pola: " + string.Join(",", tusz) + " / " + dol);
        }

        /// <summary>Raport kasy K1 z obsługi kas (jego obroty zliczone, jak po zapisie dokumentów w oknie), "Drukuj raport", wydruk pełny: tekst podglądu.</summary>
        private string DrukujRaport(Action<C1.C1Preview.C1PrintDocument> dokument = null)
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            // The report is reloaded from the database before the turnover is counted, so the
            // print sees stored totals.
            cntrl.kasaRaportyObroty = KASARaportyObroty.DajObiekt(1, "K1", 1, "", "");
            cntrl.ZliczObrotyKasy();
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            // The callback is optional and receives the preview document; the returned function
            // gives the preview text once printing ends.
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst(dokument);
            Func<Exception> bladOpcji = null;
            Func<Exception> blad = GdyOkno<FrmObslugaKas>(o =>
            {
                // The print-options dialog opens from the Print click, so its handler is armed
                // first and confirms with OK.
                bladOpcji = GdyOkno<FrmRaportWydrukOpcje>(f => Kontrolka<Button>(f, "btnOK").PerformClick());
                Kontrolka<Button>(o, "btnDrukuj").PerformClick();
            });
            Uruchom(typeof(CntrlObslugaKas), "PokazSlownik");
            Assert.Null(blad());
            Assert.Null(bladOpcji());
            string tekst = wydruk();
            Assert.NotNull(tekst);
            return tekst;
        }

        [Fact]
        public void OtwarcieRaportu_DwaDokumentyWpisaneWOknie_StanKasy()
        {
            // Kasa bez podrejestrów (bez słownika obiektów ewidencji).
            baza.PolBezW("update FKRejestry set SySlow = null");
            string stan = null;
            Func<Exception> bladBO = null, bladPytania = null, bladRaportu = null, bladKP = null, bladKW = null;
            // "Otwórz raport": bilans otwarcia kasy 1000, "Tak" na przejście do dokumentów, w raporcie dwa dokumenty.
            Func<Exception> blad = GdyOkno<FrmObslugaKas>(o =>
            {
                // Opening a report first shows the opening-balance form; a balance of 1000 is
                // saved there.
                bladBO = GdyOkno<FrmParamKasy>(bo =>
                {
                    Kontrolka<TextBox>(bo, "tbBOWn").Text = "1000";
                    bo.Controls.OfType<Button>().Single(b => b.Text == "Zapisz").PerformClick();
                });
                // The confirmation box is found by its type name; setting DialogResult to Yes
                // answers it before GdyOkno closes it.
                bladPytania = GdyOkno<Form>(p => p.DialogResult = DialogResult.Yes, p => p.GetType().Name == "MessageBoxForm");
                bladRaportu = GdyOkno<FrmRaportWprowadzanie>(r =>
                {
                    // Each Dopisz click blocks until its document window closes, so the KP and KW
                    // handlers are armed one at a time, each just before its click.
                    bladKP = GdyOkno<FrmDokumentWprowadzanie>(d => WpiszDokument(d, "KP", "250", "Wpłata"));
                    Kontrolka<InfraForm5Buttons>(r, "infraForm5Buttons").BtnDopisz.PerformClick();
                    bladKW = GdyOkno<FrmDokumentWprowadzanie>(d => WpiszDokument(d, "KW", "100", "Wypłata"));
                    Kontrolka<InfraForm5Buttons>(r, "infraForm5Buttons").BtnDopisz.PerformClick();
                    // Read after both documents are saved: 1000 + 250 - 100 = 1150.
                    stan = Kontrolka<TextBox>(r, "tbWKasie").Text;
                });
                Kontrolka<Button>(o, "btnOtworz").PerformClick();
            });
            Uruchom(typeof(CntrlObslugaKas), "PokazSlownik");
            Assert.Null(blad());
            Assert.Empty(komunikaty);
            // An array of five nulls, so every handler reported no exception.
            Assert.Equal(new Exception[5], new[] { bladBO(), bladPytania(), bladRaportu(), bladKP(), bladKW() });
            // Stan początkowy 1000 + KP 250 - KW 100.
            Assert.Equal(1150m.ToString("n2"), stan);
            // The join matches positions to headers by report number and position; results are
            // sorted by position, so KP comes before KW.
            Assert.Equal(new[] { "KP|250|0|Wpłata", "KW|0|100|Wypłata" }, baza.PolDajDS_DA(
                "select n.SyRodzDokumentu, p.KwotaWn, p.KwotaMa, p.TrescOperacji from KASADokumentyNaglowki n join KASADokumentyPozycje p"
                + " on p.NrKolejnyRK = n.NrKolejnyRK and p.LpPozycjiRaportu = n.LpPozycjiRaportu order by n.LpPozycjiRaportu").Tables[0].Rows.Cast<DataRow>()
                .Select(w => w[0] + "|" + Convert.ToDecimal(w[1]).ToString("0.##") + "|" + Convert.ToDecimal(w[2]).ToString("0.##") + "|" + w[3]).ToArray());
        }

        /// <summary>Dokument wpisany w oknie jak przez kasjera: rodzaj, kwota i treść w wierszu nowej pozycji, komu, O.K.</summary>
        private static void WpiszDokument(FrmDokumentWprowadzanie d, string rodzaj, string kwota, string tresc)
        {
            Kontrolka<ComboBox>(d, "cbxRodzajDokumentu").SelectedValue = rodzaj;
            InfraFlexGrid dg = Kontrolka<InfraFlexGrid>(d, "dgMain");
            DataGridView siatka = dg;
            // The last grid row is the new-position row; its index is taken once, so both fields
            // go into the same row even after the first edit turns it into a real row.
            int wiersz = siatka.RowCount - 1;
            foreach (var pole in new[] { Tuple.Create("KwotaWn", kwota), Tuple.Create("TrescOperacji", tresc) })
            {
                // Kliknięcie komórki i pierwszy znak: edycja, w wierszu nowej pozycji z dopisaniem wiersza.
                siatka.CurrentCell = siatka.Rows[wiersz].Cells[dg.Cols[pole.Item1].Index];
                // BeginEdit(true) opens the editor with its text selected, and DoEvents lets the
                // editor appear before its text is set.
                siatka.BeginEdit(true);
                Application.DoEvents();
                dg.Editor.Text = pole.Item2;
                // Committing the edit in the new-position row adds the row, as when a cashier
                // types the first character.
                dg.FinishEditing();
            }
            Kontrolka<TextBox>(d, "tbxNazwa").Text = "Jan Nowak";
            Kontrolka<Button>(d, "btnOK").PerformClick();
        }

        /// <summary>Zmiana dokumentu: jego pozycje w tabeli siatki okna, do której siatka dopisuje wiersz nowej pozycji (bez klucza raportu).</summary>
        [Fact]
        public void ZmianaDokumentu_PozycjeDoSiatki_DopisanieNowejPozycji()
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            cntrl.kasaRaportyObroty = Raport(1, 0);
            Dokument(1, 1, "KP", 1, 40m);
            Dokument(1, 2, "KP", 2, 60m);
            DSObslugaKas ds = new DSObslugaKas();

            // Loads only the positions of document 2, its single position of 60.
            cntrl.DajPozycjeDoGrida(2, ds);
            // Adding a row with LpOperacji 2 shows the table takes a new position without report
            // key columns.
            ds.Pozycje.AddPozycjeRow(2, 15m, "", "", "Dopłata");

            Assert.Equal(new[] { "1|60|Wpłata/wypłata 2", "2|15|Dopłata" }, ds.Pozycje.Select(p => p.LpOperacji + "|" + p.KwotaWn.ToString("0.##") + "|" + p.TrescOperacji).ToArray());
        }

        [Fact]
        public void UsuniecieDokumentu_ObrotyINumeracjaWracaja()
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            cntrl.kasaRaportyObroty = Raport(1, 0);
            Dokument(1, 1, "KP", 1, 40m);
            Dokument(1, 2, "KP", 2, 60m);
            // The turnover is counted first, so deleting the document must lower stored totals,
            // not zero values.
            cntrl.ZliczObrotyKasy();
            cntrl.kasaRaportyObroty = KASARaportyObroty.DajObiekt(1, "K1", 1, "", "");

            // Deletes the second KP (number 2, amount 60); true means it was deleted.
            Assert.True(cntrl.DokumentUsun(KASADokumentyNaglowki.DajObiekt(1, "K1", 1, 2)));

            // Only the remaining KP of 40 is left in the Wn turnover.
            Assert.Equal(40m, KASARaportyObroty.DajObiekt(1, "K1", 1, "", "").obrotyWn);
            // Numeracja własna rodzaju: ostatni numer wraca do najwyższego pozostałego.
            Assert.Equal(1, KASARodzajeDok.DajObiekt(1, "K1", "KP").nrOstatniDokumentu);
            // The next number after the highest stored KP number is 2 again.
            Assert.Equal(2, KASADokumentyNaglowki.DajOstatniNrDokumentu(1, "K1", "KP", 0) + 1);
        }

        /// <summary>Zamknięcie raportu bez zliczonych obrotów (data w oknie zamknięcia): obroty z dokumentów zapisane w raporcie i w stanie początkowym następnego.</summary>
        [Fact]
        public void ZamkniecieRaportu_ObrotyZDokumentowIStanNastepnego()
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            cntrl.kasaRaportyObroty = Raport(1, 1000);
            // A second, empty report whose opening balance closing is expected to fill.
            Raport(2, 0);
            Dokument(1, 1, "KP", 1, 250m);
            Dokument(1, 2, "KW", 1, 100m);
            // A PLN row in the currency list is added before closing runs.
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, Aktywny) values ('PLN', 'złoty', 1, 1)");
            // The close window is confirmed with a date equal to the documents' date.
            Func<Exception> blad = GdyOkno<FrmZamknijRaport>(z => z.Zatwierdz(new DateTime(2024, 3, 2)));

            // Blocks in the close window until the handler confirms it.
            cntrl.Zamknij(null);

            Assert.Null(blad());
            KASARaportyObroty r1 = KASARaportyObroty.DajObiekt(1, "K1", 1, "", ""), r2 = KASARaportyObroty.DajObiekt(1, "K1", 2, "", "");
            Assert.True(r1.wskaznikZamkniecia);
            // The next report opens with Wn 1000 + 250 = 1250 and Ma 100 from the payout.
            Assert.Equal(new object[] { 250m, 100m, 1, 1, 1250m, 100m }, new object[] { r1.obrotyWn, r1.obrotyMa, r1.iloscPozWn, r1.iloscPozMa, r2.stanPoczWn, r2.stanPoczMa });
        }

        /// <summary>Dekretacja zamkniętego raportu, którego schemat nie ma pozycji: bez dekretów dowód nie jest zapisany, raport zostaje niezadekretowany.</summary>
        [Fact]
        public void DekretacjaRaportu_SchematBezPozycji_RaportNiezadekretowany()
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            cntrl.kasaRaportyObroty = Raport(1, 1000);
            Dokument(1, 1, "KP", 1, 250m);
            cntrl.ZliczObrotyKasy();
            // The report is marked closed directly in SQL, since booking applies to closed
            // reports.
            baza.PolBezW("update KASARaportyObroty set WskaznikZamkniecia = 1, DataZamkniecia = '2024-03-02'");
            baza.PolBezW("insert into FKOkresySprawozdawcze(OkresO, Rok, Mies, Status) values (1, 2024, 3, 'O')");
            baza.PolBezW("insert into FKRejestryDokumenty(OkresO, SyRejestru, SyDokumentu) values (1, 'K1', 'RK')");
            baza.PolBezW("insert into FKSchematyWykaz(OkresO, SySchematu, NzSchematu) values (1, 'KASA-KP', 'Przychód kasy')");
            // Every document kind uses a schema that has no positions inserted, so no booking
            // entries are made.
            baza.PolBezW("update KASARodzajeDok set SySchematu = 'KASA-KP'");
            cntrl.kasaRaportyObroty = KASARaportyObroty.DajObiekt(1, "K1", 1, "", "");
            // Komunikaty dekretacji (MessageBox) zapisane i zamknięte.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The box text is read from its private field msgbox_text by reflection.
                    komunikaty.Add((string)okno.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(okno));
                    okno.Close();
                }
            };
            zegar.Start();

            cntrl.Dekretuj(null);

            // Disposed once booking returns, so it stops polling.
            zegar.Dispose();
            KASARaportyObroty r = KASARaportyObroty.DajObiekt(1, "K1", 1, "", "");
            // The report stays unbooked with an empty document number.
            Assert.Equal(new object[] { false, "" }, new object[] { r.wskaznikDekretacji, r.nrDowoduFK });
            Assert.Contains("Dekretacja nie powiodła się", komunikaty);
        }

        [Fact]
        public void ZamkniecieRaportu_DataNieWczesniejszaNizOperacje()
        {
            CntrlObslugaKas cntrl = CntrlObslugaKas.DajUchwyt(upr);
            cntrl.SyRejestru = "K1";
            cntrl.kasaRaportyObroty = Raport(1, 0);
            Dokument(1, 1, "KP", 1, 40m);
            DataSet ds = new DataSet();
            // Loads the report's documents into the data set the close window checks dates
            // against.
            KASADokumentyNaglowki.DajDokumentyRaportu(1, "K1", 1, ds);
            FrmZamknijRaport frm = new FrmZamknijRaport(upr, cntrl, ds);
            // A closing date one day before the document's date is rejected.
            frm.Zatwierdz(new DateTime(2024, 3, 1));
            Assert.False(frm.frmOK);
            // The document's own date is accepted and kept as the closing date.
            frm.Zatwierdz(new DateTime(2024, 3, 2));
            Assert.True(frm.frmOK);
            Assert.Equal(new DateTime(2024, 3, 2), frm.frmDataZamkniecia);
        }
    }
}
