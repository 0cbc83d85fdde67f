/*
 * Exercises the PPK module against a test database. The constructor seeds a company row, an active
 * institution "PKO" and persons 7 and 8. Each test then adds events, payroll components and
 * payroll registers through the helpers before calling CntrlPPK or related classes. The window
 * tests start a Windows Forms timer that fills in or clicks the newest visible window while the
 * menu call that opened the first window is still running. Their results are stored in locals and
 * asserted once that call returns. The other tests call controller and data methods directly and
 * check DSPPK rows, DataSet tables or the XML files written to a per-test temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Infra.KP.PPK;
using Infra.KP.PPK.ExportImport;
using Infra.KP.PPK.PlikiWymiany;
using Infra.Tests.Bazy;
using Infra.Typy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// PPK przez CntrlPPK na bazie zastępczej: funkcje menu (słownik instytucji, uczestnicy), przekazanie zdarzeń
    /// dwóch osób do pliku GRUPA_PPK, składki PPK z list płac (TworzSkladki) i ich plik.
    /// </summary>
    public class PPKEksportTests : KPBaza
    {
        /// <summary>
        /// A new GUID makes a separate folder for each test instance, so files written by one test
        /// cannot satisfy another test's file-name lookups.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ppk-" + Guid.NewGuid().ToString("N"));

        public PPKEksportTests()
        {
            Directory.CreateDirectory(folder);
            // The company record supplies the employer NIP, which the registration file must carry
            // with the dashes removed.
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NIP, Regon, Aktywny) values (1, 'XFC', 'F1', '525-000-00-00', '010000000', 1)");
            // Every test addresses contributions and events by this institution id, "PKO".
            new XFirmaCechyPPK { idPPK = "PKO", nazwaPPK = "Fundusz PKO", nrUmowyPPK = "U/1", firmaKontakt = "Jan Kadrowy", aktywny = true, dataUruchomienia = new DateTime(2024, 1, 1) }.Dopisz();
            Osoba(7, "Kowalski", "Jan", "80010112345", "M");
            Osoba(8, "Nowak", "Anna", "85020254321", "K");
        }

        /// <summary>
        /// Inserts a minimal person card with fixed address fields, so exports that read personal
        /// data find every column filled.
        /// </summary>
        private void Osoba(int nrEwid, string nazwisko, string imie, string pesel, string plec)
        {
            // Each parameter is passed as a value, a DbType and a size, in the order of @0, @1 and
            // so on, with string sizes taken from the value's length.
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL, Plec, DataUrodz, AdStKraj, AdStNrMiasta, AdStNrPoczta, AdKNrMiasta, AdNrKPoczta, AdStUlica, AdStNrDomu)"
                + " values ('XKP', @0, 'P', @1, @2, '', @3, @4, '1980-01-01', 'PL', 0, 0, 0, 0, 'Polna', '1')",
                nrEwid, System.Data.DbType.Int32, 4, nazwisko, System.Data.DbType.AnsiString, nazwisko.Length, imie, System.Data.DbType.AnsiString, imie.Length,
                pesel, System.Data.DbType.AnsiString, 11, plec, System.Data.DbType.AnsiString, 1);
        }

        /// <summary>
        /// The event is always dated 2024-02-01, which falls after the 2024-01-01 start date used
        /// by the export window and before the March payroll.
        /// </summary>
        private static void Rejestracja(int nrEwid, bool zgloszono)
        {
            new CntrlPPK(null).StworzKPKOP_PPKRejestracja(nrEwid, "PKO", new DateTime(2024, 2, 1)).Dopisz();
            if (zgloszono)
                Zglos(nrEwid);
        }

        private static void Zglos(int nrEwid)
        {
            // The latest change for the person and institution is cloned, so ModyfikujWpisPPK
            // receives both the unchanged record and the copy with zgloszono set.
            KPKOP_PPK w = KPKOP_PPK.DajOstatniaZmiane(nrEwid, "PKO");
            KPKOP_PPK n = (KPKOP_PPK)w.Clone();
            n.zgloszono = true;
            new CntrlPPK(null).ModyfikujWpisPPK(w, n);
        }

        private void Skladnik(int id, int nrEwid, string kod, decimal kwota)
        {
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, KodSkPl, WartoscLP, WartoscBilansowa)"
                + " values (1, 'P', 2024, 3, 1, @0, @1, @2, @3, @3)",
                id, System.Data.DbType.Int32, 4, nrEwid, System.Data.DbType.Int32, 4, kod, System.Data.DbType.AnsiString, kod.Length, kwota, System.Data.DbType.Currency, 8);
        }

        [Fact]
        public void FunkcjeMenuPPK_SlownikInstytucjiPokazujeInstytucje()
        {
            // The menu is read from the repository's kpnet.xml. Only nodes bound to CntrlPPK
            // count, and they must list exactly these two methods in this order.
            XDocument menu = XDocument.Load(Path.Combine(BazaTestowa.Repo, "030_Infra/kpnet.xml"));
            string[] funkcje = menu.Descendants("Node").Where(n => (string)n.Attribute("ClassName") == typeof(CntrlPPK).FullName)
                .Select(n => (string)n.Attribute("Method")).ToArray();
            Assert.Equal(new[] { "PokazSlownik", "PokazUczestnicyPPK" }, funkcje);
            // The expected row joins IdPPK and NazwaPPK with '|', so the institution dictionary
            // must show exactly the one seeded institution.
            Assert.Equal(new[] { "PKO|Fundusz PKO" }, WierszeOkna<FrmPPK>(typeof(CntrlPPK), "PokazSlownik", "grid", "IdPPK", "NazwaPPK"));
        }

        /// <summary>Usunięcie instytucji, którą w międzyczasie usunięto gdzie indziej: komunikat o nieudanym usunięciu, bez wyjątku z przycisku.</summary>
        [Fact]
        public void SlownikInstytucji_UsunWpisUsunietyGdzieIndziej_KomunikatONiepowodzeniu()
        {
            // Every dialog is redirected: its text is recorded in komunikaty and Yes is returned,
            // so the delete confirmation is accepted without a user.
            Infra.Standardy.OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.Yes; };
            using (FrmPPK okno = new FrmPPK(upr, CntrlPPK.DajUchwyt(upr)))
            {
                okno.Show();
                // The row is removed after the window has loaded it, so the window still shows the
                // institution while the delete finds nothing to remove.
                baza.PolBezW("delete from XFirmaCechyPPK");
                // The private click handler is invoked by reflection with a null sender. Any
                // exception it throws would surface from Invoke and fail the test.
                typeof(FrmPPK).GetMethod("infraForm4Buttons_UsunClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal("Usunięcie nie powiodło się.", komunikaty.Last());
        }

        [Fact]
        public void UczestnicyPPK_OknoZFunkcjiMenuPokazujeUczestnikowIchZdarzenia()
        {
            Rejestracja(7, true);
            Rejestracja(8, false);
            // The rows are sorted because the tree's order is not asserted. Zgloszono is True only
            // for person 7, whose registration Rejestracja marked as reported.
            Assert.Equal(new[] { "7|Kowalski Jan |True", "8|Nowak Anna |False" },
                WierszeOkna<FrmUczestnicyPPK>(typeof(CntrlPPK), "PokazUczestnicyPPK", "dgTree", "NrEwid", "NazwiskoImie", "Zgloszono").OrderBy(w => w).ToArray());
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Reads a private instance field by name. If the name is not found, GetField returns null
        /// and the call throws, and the timer handler records that as blad.
        /// </summary>
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        [Fact]
        public void PrzekazanieZdarzen_ZMenuUczestnikow_DwieOsoby_PlikRejestracjiZgodnyZeSchematem()
        {
            Rejestracja(7, false);
            Rejestracja(8, false);

            // Uczestnicy PPK z menu, "Eksport zdarzeń do pliku", folder i daty zmiany od 2024, OK; w raporcie eksportu
            // "Poprawnie wczytane", plików nie usuwamy.
            WynikiKonstrukcjiPlikow wynik = null;
            Exception blad = null;
            // Keeps the windows already acted on, so each dialog is filled or clicked only once
            // even though the timer sees it on many ticks.
            var obsluzone = new System.Collections.Generic.HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so the handler can touch the windows
            // directly while the modal menu call is pumping messages.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The last visible form in OpenForms is the most recently opened one, which is the
                // dialog currently waiting for input.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // A window seen before is skipped. The exception is the participants window once a
                // result exists, so that a later tick can close it and end the menu call.
                if (okno == null || !obsluzone.Add(okno) && !(okno is FrmUczestnicyPPK && wynik != null))
                    return;
                try
                {
                    // BeginInvoke queues the click until after the tick returns. The click opens
                    // the next window modally, and later ticks then handle that window.
                    if (okno is FrmUczestnicyPPK && wynik == null)
                        okno.BeginInvoke((Action)(() => Pole<ToolStripMenuItem>(okno, "eksportZdarzeńDoPlikuToolStripMenuItem").PerformClick()));
                    else if (okno is FrmUczestnicyPPK)
                    {
                        zegar.Stop();
                        okno.Close();
                    }
                    else if (okno is FrmPPKExportZdarzen)
                    {
                        // A start date of 2024-01-01 covers the events dated 2024-02-01.
                        Pole<TextBox>(okno, "txtFolder").Text = folder;
                        Pole<DateTimePicker>(okno, "dtpOd").Value = new DateTime(2024, 1, 1);
                        okno.BeginInvoke((Action)(() => okno.AcceptButton.PerformClick()));
                    }
                    else if (okno is FrmPPKExportRaport raport)
                    {
                        // The report's data is copied before the confirm button closes the report,
                        // because the asserts run after all windows are gone.
                        wynik = raport.DaneWprowadzone;
                        raport.BeginInvoke((Action)(() => Pole<Button>(raport, "btnPoprawnieWczytane").PerformClick()));
                    }
                    else if (okno.GetType().Name == "MessageBoxForm") // "Czy usunąć utworzone pliki?": Nie
                        okno.BeginInvoke((Action)(() => okno.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "No").PerformClick()));
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); okno.Close(); }
            };
            zegar.Start();
            CntrlPPK.DajUchwyt(upr).PokazUczestnicyPPK();

            // A non-null blad means some step of the dialog sequence threw, for example a missing
            // field or button.
            Assert.Null(blad);
            Assert.NotNull(wynik);
            Assert.True(wynik.CzyUtworzono, string.Join("\n", wynik.BledyIUwagiKonstrukcji));
            Assert.DoesNotContain(wynik.BledyIUwagiKonstrukcji, b => b.Contains("błąd XML"));
            // Exactly one exported file may start with "01-Rejestracja-". Its full path is then
            // parsed as XML.
            string nazwa = Assert.Single(wynik.NazwaPlikow, n => Path.GetFileName(n).StartsWith("01-Rejestracja-"));
            XDocument xml = XDocument.Load(nazwa);
            Assert.Equal(new[] { "80010112345", "85020254321" }, xml.Descendants("NR_PESEL").Select(e => e.Value).OrderBy(p => p).ToArray());
            // The seeded NIP '525-000-00-00' must appear in the file as "5250000000".
            Assert.Equal("5250000000", xml.Descendants("PRACODAWCA").Elements("NIP").Single().Value);
            // Zdarzenia są oznaczone jako przekazane (eksport nr 1), dane osób zapisane do KPKOP_PPKInfo z kartoteki.
            Assert.True(KPKOP_PPK.DajOstatniaZmiane(7, "PKO").zgloszono.Value);
            // Person 8's event now carries export number 1, the first export made in this test
            // database.
            Assert.Equal(1, KPKOP_PPK.DajOstatniaZmiane(8, "PKO").nrEksportu);
            Assert.Equal("Nowak", KPKOP_PPKInfo.DajObiekt(8).nazwisko);
        }

        /// <summary>Lista płac P 2024/03 nr 1 wypłacona w marcu; klucz podstawy składek ZUSCW.</summary>
        private void ListaMarzec()
        {
            // The global parameter GFKZUSCW names the contribution-base key ZUSCW, and that key is
            // then defined in KPSlKlZal.
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'GFKZUSCW', 'ZUSCW')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr, Prywatny, NrTablicyKP) values ('ZUSCW', 'Podstawa ZUS', 0, 2)");
            // The register row pays list P 2024/03 no. 1 on 2024-03-28, in the settlement month,
            // so no shifted-payment warning arises.
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataWyplaty) values (1, 'P', 2024, 3, 1, '2024-03-28')");
        }

        [Fact]
        public void PrzekazanieSkladek_ZMenuUczestnikow_PlikZeSkladkamiObuOsob()
        {
            ListaMarzec();
            // Both persons are registered and reported, so contribution creation is not blocked.
            Rejestracja(7, true);
            Rejestracja(8, true);
            // Składki PPK podstawowe pracodawcy (S3PPK1) i pracownika (S3PPK2) z listy płac za marzec.
            Skladnik(1, 7, "S3PPK1", 60.00m);
            Skladnik(2, 7, "S3PPK2", 80.00m);
            Skladnik(3, 8, "S3PPK1", 45.00m);
            Skladnik(4, 8, "S3PPK2", 60.00m);

            // Uczestnicy PPK z menu, "Eksport składek do pliku", rejestr P, miesiąc 03/2024, przekazanie 2024-04-10, OK;
            // folderu nie zapisujemy w parametrach, raport zamykamy, plików nie usuwamy.
            WynikiKonstrukcjiPlikow wynik = null;
            Exception blad = null;
            var obsluzone = new System.Collections.Generic.HashSet<Form>();
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (okno == null || !obsluzone.Add(okno) && !(okno is FrmUczestnicyPPK && wynik != null))
                    return;
                try
                {
                    if (okno is FrmUczestnicyPPK && wynik == null)
                        okno.BeginInvoke((Action)(() => Pole<ToolStripMenuItem>(okno, "eksportSkładekDoPlikuToolStripMenuItem").PerformClick()));
                    else if (okno is FrmUczestnicyPPK)
                    {
                        zegar.Stop();
                        okno.Close();
                    }
                    else if (okno is FrmPPKExportSkladek)
                    {
                        Pole<TextBox>(okno, "txtFolder").Text = folder;
                        // Index 0 is the first register in the combo box, which the comment above
                        // says is P.
                        Pole<ComboBox>(okno, "cmbRejestr").SelectedIndex = 0;
                        // Only the year and month of 2024-03-01 are meant, which selects the March
                        // payroll.
                        Pole<Infra.Formy.InfraDateEdit>(okno, "ideRokMiesiac").Value = new DateTime(2024, 3, 1);
                        Pole<Infra.Formy.InfraDateEdit>(okno, "ideDataPrzekazania").Value = new DateTime(2024, 4, 10);
                        okno.BeginInvoke((Action)(() => okno.AcceptButton.PerformClick()));
                    }
                    else if (okno is FrmPPKExportRaport raport)
                    {
                        wynik = raport.DaneWprowadzone; // plik składek: bez przycisków potwierdzenia, okno się zamyka
                        raport.BeginInvoke((Action)raport.Close);
                    }
                    else if (okno.GetType().Name == "MessageBoxForm")
                        okno.BeginInvoke((Action)(() => okno.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "No").PerformClick()));
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); okno.Close(); }
            };
            zegar.Start();
            CntrlPPK.DajUchwyt(upr).PokazUczestnicyPPK();

            Assert.Null(blad);
            // The empty komunikaty shows that no message went through the redirected dialog hook
            // during the export.
            Assert.Empty(komunikaty);
            Assert.NotNull(wynik);
            Assert.True(wynik.CzyUtworzono, string.Join("\n", wynik.BledyIUwagiKonstrukcji));
            XDocument xml = XDocument.Load(wynik.NazwaPlikow.Single(n => Path.GetFileName(n).StartsWith("10-Skladki-P-")));
            // ".00" is stripped from the amounts, so the stored 60.00 is compared as "60". Rows
            // are sorted by PESEL, so the order of the file does not matter.
            Assert.Equal(new[] { "80010112345|60|80", "85020254321|45|60" }, xml.Descendants("UCZESTNIK")
                .Select(u => string.Join("|", new[] { "NR_PESEL", "FIR_WAR_POD", "UCZ_WAR_POD" }.Select(e => u.Descendants(e).Single().Value.Replace(".00", "")))).OrderBy(w => w).ToArray());
        }

        /// <summary>
        /// Funkcja menu "Eksport składek do PPK": okno eksportu składek, rejestr P, miesiąc 03/2024, przekazanie 29 marca.
        /// Lista płac za luty wypłacona w marcu (wzorzec wypłaty podstawowej) daje ostrzeżenie o przesuniętym terminie
        /// wypłaty (miesiąc wypłaty zaraz po miesiącu obrachunkowym: funkcje bazy PoczatekMc, KoniecMc, DataZRokMcDz);
        /// po "OK" plik składek obu osób z list wypłaconych w marcu.
        /// </summary>
        [Fact]
        public void EksportSkladek_ZFunkcjiMenu_OstrzezenieOPrzesunietejWyplacie_PlikSkladek()
        {
            ListaMarzec();
            baza.PolBezW("insert into KPWyplatyWzorce(WzorzecLP, RejestrLP, TytulLP, JakZSS_typU, JakZSA) values ('PODST', 'P', 'Wypłata', '1', '1')");
            // The February list is paid on 2024-03-05, in the month right after its settlement
            // month, which triggers the shifted-payment warning. Its payment in March also puts it
            // in the March export.
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, Wzorzec, DataWyplaty) values (1, 'P', 2024, 2, 1, 'Luty', 'PODST', '2024-03-05')");
            Rejestracja(7, true);
            Rejestracja(8, true);
            Skladnik(1, 7, "S3PPK1", 60.00m);
            Skladnik(2, 7, "S3PPK2", 80.00m);
            Skladnik(3, 8, "S3PPK1", 45.00m);
            Skladnik(4, 8, "S3PPK2", 60.00m);

            WynikiKonstrukcjiPlikow wynik = null;
            Exception blad = null;
            var pytania = new System.Collections.Generic.List<string>();
            var obsluzone = new System.Collections.Generic.HashSet<Form>();
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // Unlike the two tests above, the export window opens first and no participants
                // window has to be closed, so any window seen before is skipped.
                if (okno == null || !obsluzone.Add(okno))
                    return;
                try
                {
                    if (okno is FrmPPKExportSkladek && wynik == null)
                    {
                        Pole<TextBox>(okno, "txtFolder").Text = folder;
                        Pole<ComboBox>(okno, "cmbRejestr").SelectedIndex = 0;
                        Pole<Infra.Formy.InfraDateEdit>(okno, "ideRokMiesiac").Value = new DateTime(2024, 3, 1);
                        Pole<Infra.Formy.InfraDateEdit>(okno, "ideDataPrzekazania").Value = new DateTime(2024, 3, 29);
                        okno.BeginInvoke((Action)(() => okno.AcceptButton.PerformClick()));
                    }
                    else if (okno is FrmPPKExportSkladek)
                    {
                        zegar.Stop();
                        okno.Close();
                    }
                    else if (okno is FrmPPKExportRaport raport)
                    {
                        wynik = raport.DaneWprowadzone;
                        raport.BeginInvoke((Action)raport.Close);
                    }
                    else if (okno.GetType().Name == "MessageBoxForm")
                    {
                        // Ostrzeżenie o przesuniętej wypłacie: OK (dalej); zapis folderu w parametrach, usunięcie plików: Nie.
                        string tekst = (string)okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
                        // Only the first line of each question is kept. The assertion below looks
                        // for the warning's headline among these lines.
                        pytania.Add(tekst.Split('\n')[0].Trim());
                        // The warning is answered with OK so the export continues. Every other
                        // question, such as saving the folder or deleting the files, gets No.
                        string przycisk = tekst.Contains("przesunięty") ? "OK" : "No";
                        okno.BeginInvoke((Action)(() => okno.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == przycisk).PerformClick()));
                    }
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); okno.Close(); }
            };
            zegar.Start();
            // The export is started from the export/import menu rather than from the participants
            // window.
            CntrlExportImport.DajUchwyt(upr).PPK_Skladki();
            zegar.Stop(); // okno składek zamknięte po raporcie: zegar nie obsługuje okien następnego testu

            Assert.Null(blad);
            Assert.Empty(komunikaty);
            Assert.Contains("Wykryto przesunięty termin wypłaty na kolejny miesiąc.", pytania);
            Assert.NotNull(wynik);
            Assert.True(wynik.CzyUtworzono, string.Join("\n", wynik.BledyIUwagiKonstrukcji));
            XDocument xml = XDocument.Load(wynik.NazwaPlikow.Single(n => Path.GetFileName(n).StartsWith("10-Skladki-P-")));
            Assert.Equal(new[] { "80010112345|60|80", "85020254321|45|60" }, xml.Descendants("UCZESTNIK")
                .Select(u => string.Join("|", new[] { "NR_PESEL", "FIR_WAR_POD", "UCZ_WAR_POD" }.Select(e => u.Descendants(e).Single().Value.Replace(".00", "")))).OrderBy(w => w).ToArray());
        }

        [Fact]
        public void SkladkiPPK_ZListPlac_DodatnieDoSkladekUjemneDoKorektNiezgloszonyBlokuje()
        {
            ListaMarzec();
            Rejestracja(7, true);
            // Person 8's registration stays unreported, so the first TworzSkladki call below must
            // refuse the whole month.
            Rejestracja(8, false);
            Skladnik(1, 7, "S3PPK1", 60.00m);
            Skladnik(2, 7, "S3PPK2", 80.00m);
            // The negative S3PPK3 amount is expected to become a correction row, not a
            // contribution.
            Skladnik(3, 7, "S3PPK3", -20.00m);
            Skladnik(4, 8, "S3PPK1", 45.00m);
            Skladnik(5, 8, "S3PPK2", 60.00m);
            CntrlPPK cntrl = CntrlPPK.DajUchwyt(upr);
            RokMiesiac marzec = new RokMiesiac(2024, 3);

            // Osoba z nieprzekazaną rejestracją wstrzymuje składki całego miesiąca.
            InvalidOperationException blad = Assert.Throws<InvalidOperationException>(() => cntrl.TworzSkladki("PKO", 'P', marzec, new DateTime(2024, 4, 10), "2"));
            Assert.Contains("nieprzekazane zdarzenie", blad.Message);
            DSPPK ds = new DSPPK();
            cntrl.DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW("PKO", marzec, 'P', ds);
            // After the refused call, no contribution rows exist for March, so the refusal stored
            // nothing for person 7 either.
            Assert.Empty(ds.PPKSkladki);

            // Once person 8 is reported, the same call succeeds with the same arguments.
            Zglos(8);
            cntrl.TworzSkladki("PKO", 'P', marzec, new DateTime(2024, 4, 10), "2");
            ds = new DSPPK();
            cntrl.DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW("PKO", marzec, 'P', ds);
            // The "0.##" format drops zero decimals, so 60.00 prints as "60" and 0 as "0".
            // Additional contributions are zero because only the basic codes were positive.
            Assert.Equal(new[] { "7|60|80|0|0", "8|45|60|0|0" }, ds.PPKSkladki.OrderBy(r => r.NrEwid)
                .Select(r => $"{r.NrEwid}|{r.SkladkaPodZak:0.##}|{r.SkladkaPodUcz:0.##}|{r.SkladkaDodZak:0.##}|{r.SkladkaDodUcz:0.##}").ToArray());
            // The single correction belongs to person 7 and carries the -20.00 from S3PPK3 as the
            // employer's additional amount.
            DSPPK.PPKKorektyRow korekta = Assert.Single(ds.PPKKorekty);
            Assert.Equal(7, korekta.NrEwid);
            Assert.Equal(-20.00m, korekta.SkladkaDodZak);

            // Plik składek GRUPA_PPK za marzec: obie osoby ze swoimi składkami.
            WynikiKonstrukcjiPlikow wynik = new Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML.PlikWymiany(upr, cntrl).UtworzPlikiSkladek(folder, "PKO", 'P', marzec);
            Assert.True(wynik.CzyUtworzono, string.Join("\n", wynik.BledyIUwagiKonstrukcji));
            Assert.DoesNotContain(wynik.BledyIUwagiKonstrukcji, b => b.Contains("błąd XML"));
            XDocument xml = XDocument.Load(wynik.NazwaPlikow.Single(n => Path.GetFileName(n).StartsWith("10-Skladki-P-")));
            // The rows are compared unsorted, so the file must list person 7 before person 8. The
            // period must be written as 2024-03.
            Assert.Equal(new[] { "60|80|2024-03", "45|60|2024-03" }, xml.Descendants("UCZESTNIK")
                .Select(u => string.Join("|", new[] { "FIR_WAR_POD", "UCZ_WAR_POD", "SKL_ZA_OKRES" }.Select(e => u.Descendants(e).Single().Value.Replace(".00", "")))).ToArray());
        }

        /// <summary>
        /// Osoba 9 ze składnikami S3PPK na liście płac za marzec nie ma żadnego zdarzenia w instytucji PKO: składki
        /// tworzone są dla uczestników PKO, a osoba 9 jest pomijana (nie przerywa tworzenia składek).
        /// </summary>
        [Fact]
        public void SkladkiPPK_OsobaBezZdarzenWInstytucji_PomijanaSkladkiUczestnikow()
        {
            ListaMarzec();
            // Person 9 has a card and March components but no event at PKO.
            Osoba(9, "Wiśniewski", "Piotr", "90030312345", "M");
            Rejestracja(7, true);
            Skladnik(1, 7, "S3PPK1", 60.00m);
            Skladnik(2, 7, "S3PPK2", 80.00m);
            Skladnik(3, 9, "S3PPK1", 45.00m);
            Skladnik(4, 9, "S3PPK2", 60.00m);
            CntrlPPK cntrl = CntrlPPK.DajUchwyt(upr);
            RokMiesiac marzec = new RokMiesiac(2024, 3);

            cntrl.TworzSkladki("PKO", 'P', marzec, new DateTime(2024, 4, 10), "2");
            DSPPK ds = new DSPPK();
            cntrl.DajSkladkiIKorektyDoEksportuDoPlikuScaloneDlaW("PKO", marzec, 'P', ds);
            // Only person 7 appears, and no exception was thrown for person 9.
            Assert.Equal(new[] { "7|60|80" }, ds.PPKSkladki.Select(r => $"{r.NrEwid}|{r.SkladkaPodZak:0.##}|{r.SkladkaPodUcz:0.##}").ToArray());
        }

        /// <summary>
        /// Osoba 7 ma w PKO dwa aktywne zapisy z tego samego, ostatniego dnia (rejestracja i zmiana danych kontaktowych):
        /// jej składki i korekty PPK z list płac za marzec liczone są raz, nie po razie na każdy zapis.
        /// </summary>
        [Fact]
        public void SkladkiIKorektyZListPlac_DwaZapisyOsobyTegoSamegoDnia_LiczoneRaz()
        {
            Rejestracja(7, false);
            // The second record has the same date as the registration and differs only in the
            // event type, which gives two current records for person 7.
            KPKOP_PPK zmiana = new CntrlPPK(null).StworzKPKOP_PPKRejestracja(7, "PKO", new DateTime(2024, 2, 1));
            zmiana.zdarzenie = "ZMIANAKONTAKTU";
            zmiana.Dopisz();
            Skladnik(1, 7, "S3PPK1", 60.00m);
            Skladnik(2, 7, "S3PPK3", -20.00m);

            System.Data.DataSet ds = new System.Data.DataSet();
            // Contributions are fetched for the month, and corrections for the institution and
            // month, into one DataSet whose tables are named after the queries.
            KPKOP_PPK.DajSkladkiDlaRokMies(2024, 3, ds);
            KPKOP_PPK.DajKorektyDlaIdPPKRokMies("PKO", 2024, 3, ds);
            // A single row with 60.00 shows that the two records did not double the component. A
            // join on both records would give two rows.
            Assert.Equal(60.00m, Convert.ToDecimal(ds.Tables["KPKOP_PPK_Skladki"].Rows.Cast<System.Data.DataRow>().Single()["WartoscLP"]));
            Assert.Equal(-20.00m, Convert.ToDecimal(ds.Tables["KPKOP_PPK_Korekty"].Rows.Cast<System.Data.DataRow>().Single()["WartoscLP"]));
        }

        /// <summary>
        /// Osoba 7 (ur. 1980) na umowie o pracę od 1 stycznia 2024, bez zdarzeń PPK: na 3 czerwca ma 155 dni stażu, 90 dni
        /// minęło 30 marca, więc do PPK trzeba ją zgłosić do 10 kwietnia (10. dzień po końcu miesiąca, dzień roboczy).
        /// </summary>
        [Fact]
        public void PracownicyDoPPK_OsobaPo90DniachStazuBezZdarzen_DataWymaganegoZgloszenia()
        {
            // Contract type '1' from 2024-01-01 is the only employment record, and person 7 has no
            // PPK events.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd) values ('1', 7, 'U1', 'P', '01', @0)",
                new DateTime(2024, 1, 1), System.Data.DbType.DateTime, 4);
            DSPPK ds = new DSPPK();
            // 2024-06-03 is the reference date for counting the service days described above.
            CntrlPPK.DajUchwyt(upr).DajPracownikowDoPPK("PKO", new DateTime(2024, 6, 3), ds);

            DSPPK.PracDoAkcjiZbiorczejRow osoba = Assert.Single(ds.PracDoAkcjiZbiorczej);
            Assert.True(osoba.CzyMusiPrzystapic);
            Assert.Equal(new DateTime(2024, 3, 30), osoba.DataOtrzymaniaUprawnienDoPPK);
            // The typed row is checked for null first, because reading a null column of a typed
            // DataSet row throws instead of returning a default.
            Assert.False(osoba.IsDataWymaganegoZgloszeniaNull());
            Assert.Equal(new DateTime(2024, 4, 10), osoba.DataWymaganegoZgloszenia);
        }
    }
}
