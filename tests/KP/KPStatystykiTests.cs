/*
 * Tests for employment statistics through CntrlKPStatystyki. Fixture rows are inserted straight
 * into the tables with baza.PolBezW, each parameter given as a value, DbType and size triple.
 * Menu-driven tests go through ZMenu, which invokes a controller method by reflection while a
 * Timer hands the topmost visible form to a list of step delegates until each has reported done.
 * Printout tests capture the preview text through KPKadryMenuWydrukiTests.TekstPodgladu and assert
 * on fragments of it. The remaining tests call the summing methods directly and check
 * DSStatystykiPrezentacja rows, a captured presentation, or a spreadsheet file read back with
 * NPOI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.KP.Statystyki;
using Infra.KP.Statystyki.DataSety;
using Infra.KP.Statystyki.KlasyUlotne;
using Infra.KP.Statystyki.Prezentacja;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Statystyki zatrudnienia (CntrlKPStatystyki): okna naliczeń dziennych, średniomiesięcznych (zwykłych i imiennych)
    /// i punktowych z menu; sumowanie stanów dziennych, średnich miesięcznych i średniej chronologicznej punktów pomiaru.
    /// </summary>
    public class KPStatystykiTests : KPBaza
    {
        /// <summary>
        /// Reference day shared by the daily tests.
        /// </summary>
        private static readonly DateTime Dzien = new DateTime(2024, 3, 31);

        public KPStatystykiTests() : base("HR-PULPITM-STATYS")
        {
            // Inserts five KPKOP rows. Only number 3 gets "E" in EmRen, matching the single person
            // the daily summing test expects in SumaIloscOER.
            for (int nr = 1; nr <= 5; nr++)
                baza.PolBezW("insert into KPKOP(SySlow, NrEwid, EmRen) values ('XKP', @0, @1)",
                    nr, System.Data.DbType.Int32, 4, nr == 3 ? "E" : "", System.Data.DbType.AnsiString, 1);
        }

        /// <summary>Stan dzienny osoby (KPStZatrD), jak zapisuje go procedura naliczenia.</summary>
        private void StanDzienny(DateTime dzien, int nrEwid, string typUmowy, string status, string plec, decimal etat, int wiek)
        {
            // Writes one row per person and day. The etat fraction goes into EtatDec through
            // Paczka while the text Etat column stays empty, and NrUmowy is always '1'.
            baza.PolBezW("insert into KPStZatrD(SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, StatusZatrudn, KodZawiesz, Wiek, Plec, Etat, EtatDec, PodstDodat, Oper, DataCzas)"
                + " values ('XKP', @0, @1, @2, '1', @3, '', @4, @5, '', @6, 'P', 'JAN', '2024-01-01')",
                dzien, System.Data.DbType.DateTime, 4, typUmowy, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4,
                status, System.Data.DbType.AnsiString, 1, wiek, System.Data.DbType.Int16, 2, plec, System.Data.DbType.AnsiStringFixedLength, 1,
                new Paczka(etat, 8, 6), System.Data.DbType.Decimal, 5);
        }

        private void ArchiwumDzienne(DateTime dzien)
        {
            // Marks a day as calculated in KPStArchD; the daily selection window lists these days.
            baza.PolBezW("insert into KPStArchD(SySlow, DataStanu, Oper, DataCzas) values ('XKP', @0, 'JAN', @1)",
                dzien, System.Data.DbType.DateTime, 4, DateTime.Now, System.Data.DbType.DateTime, 4);
        }

        private void ArchiwumMiesieczne(int rok, int miesiac)
        {
            // LpNaliczenia is rok * 100 + miesiac, so 2024 and 3 give 202403, the number used by
            // the monthly fixture rows below.
            baza.PolBezW("insert into KPStArchS(SySlow, LpNaliczenia, RokStanu, McStanu, Oper, DataCzas) values ('XKP', @0, @1, @2, 'JAN', @3)",
                rok * 100 + miesiac, System.Data.DbType.Int32, 4, rok, System.Data.DbType.Int16, 2, miesiac, System.Data.DbType.Int16, 2,
                DateTime.Now, System.Data.DbType.DateTime, 4);
        }

        /// <summary>
        /// Funkcja menu jak z Infra.exe (DajUchwyt(upr), potem metoda); kolejne kroki dostają najwyższe widoczne okno
        /// i zwracają true, gdy zrobiły swoje. Po ostatnim kroku, albo po czasie, okna są zamykane.
        /// </summary>
        private void ZMenu(string metoda, params Func<Form, bool>[] kroki)
        {
            // krok counts finished steps, tiki bounds the run, and blad keeps the first exception
            // a step throws.
            int krok = 0, tiki = 0;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Each step gets the last visible form in OpenForms, normally the most recently
                // opened window.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // After 400 ticks or a failed step, every visible form is closed newest first so
                // nested modal loops end and the invoked method returns. The failure is then
                // reported by the asserts below.
                if (++tiki > 400 || blad != null)
                {
                    zegar.Stop();
                    Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList().ForEach(f => f.Close());
                    return;
                }
                try
                {
                    // A step that returns false is retried on the next tick with whichever form is
                    // on top at that time.
                    if (okno != null && krok < kroki.Length && kroki[krok](okno))
                        krok++;
                }
                catch (Exception ex) { blad = ex; }
            };
            zegar.Start();
            // DajUchwyt is static, so it is invoked with a null target before the menu function
            // runs on the returned handle.
            object uchwyt = typeof(CntrlKPStatystyki).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Blocks until the steps, or the timeout, close the forms.
            typeof(CntrlKPStatystyki).GetMethod(metoda).Invoke(uchwyt, new object[0]);
            zegar.Stop();
            Assert.Null(blad);
            // Every step must have run; the failure message shows where the run stopped and any
            // collected messages.
            Assert.True(kroki.Length == krok, "krok " + krok + ": " + string.Join("; ", komunikaty));
        }

        /// <summary>
        /// Reads the single DataGridView placed directly on the form. Each row becomes its cells,
        /// except the last two, joined with "|", with dates as yyyy-MM-dd.
        /// </summary>
        private static string[] Wiersze(Form okno)
        {
            DataGridView siatka = okno.Controls.OfType<DataGridView>().Single();
            return siatka.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(siatka.ColumnCount - 2).Select(c => Convert.ToString(c.Value is DateTime ? ((DateTime)c.Value).ToString("yyyy-MM-dd") : c.Value))))
                .ToArray();
        }

        private static void Kliknij(Form okno, string tekst)
        {
            // The toolbar item is matched by its exact text. BeginInvoke queues the click so it
            // runs after the step returns rather than inside the tick.
            ToolStripItem przycisk = okno.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(p => p.Text == tekst);
            okno.BeginInvoke((Action)przycisk.PerformClick);
        }

        private static string Tekst(Form okno, string kontrolka)
        {
            return okno.Controls.Find(kontrolka, true).Single().Text;
        }

        [Fact]
        public void StanyDzienne_ZMenu_NaliczeniaOkresuFirmy_PokazOtwieraWarunkiDnia()
        {
            // Two days are archived, but only Dzien is expected in the list.
            ArchiwumDzienne(Dzien);
            ArchiwumDzienne(new DateTime(2023, 12, 31));
            string[] wiersze = null;
            string stanNa = null;
            // Three steps: read the list and press Pokaż, read the label and day in the conditions
            // window and close it, then close the list window it returns to.
            ZMenu("StatystykiDzienneXKP",
                okno => { if (!(okno is FrmStatystykiDzienneWybor)) return false; wiersze = Wiersze(okno); Kliknij(okno, "Pokaż statystyki"); return true; },
                okno => { if (!(okno is FrmWarunkiPrezentacji)) return false; stanNa = Tekst(okno, "lblStanNaDzienMiesiac") + " " + Tekst(okno, "txtDzienMiesiac"); okno.Close(); return true; },
                okno => { if (!(okno is FrmStatystykiDzienneWybor)) return false; okno.Close(); return true; });
            Assert.Equal(new[] { "2024-03-31" }, wiersze);
            // Label and day text are joined with one space, and the day uses the current culture's
            // short date.
            Assert.Equal("Stan na dzień: " + Dzien.ToShortDateString(), stanNa);
        }

        [Fact]
        public void StanyDzienne_ZMenu_WydrukPokazujeOsobyDnia()
        {
            StanDzienny(Dzien, 1, "1", "P", "K", 1m, 30);
            StanDzienny(Dzien, 2, "1", "P", "M", 0.5m, 17);
            ArchiwumDzienne(Dzien);
            Wydruki();
            Infra.KP.Konfiguracja.RejestracjaInstancjiIoC.SetUprawnienia(upr);
            string tekst = null;
            Timer podglad = null;
            try
            {
                ZMenu("StatystykiDzienneXKP",
                    okno => { if (!(okno is FrmStatystykiDzienneWybor)) return false; Kliknij(okno, "Pokaż statystyki"); return true; },
                    okno =>
                    {
                        // The first entries of the status and summing-unit combos and criterion
                        // value "2" are chosen before printing.
                        if (!(okno is FrmWarunkiPrezentacji)) return false;
                        ((ComboBox)okno.Controls.Find("cmdStatusZatrudnionych", true).Single()).SelectedIndex = 0;
                        ((ComboBox)okno.Controls.Find("cmbJednostkaSumowania", true).Single()).SelectedIndex = 0;
                        ((ComboBox)okno.Controls.Find("cmbKryteriaPodstawowe", true).Single()).SelectedValue = "2";
                        // TekstPodgladu returns a timer that hands the preview text to the
                        // callback; the timer is disposed in finally even when a step fails.
                        podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                        // The print click is queued; the next step waits until tekst is set before
                        // closing the conditions window.
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("btnWydruk", true).Single()).PerformClick);
                        return true;
                    },
                    okno => { if (!(okno is FrmWarunkiPrezentacji) || tekst == null) return false; okno.Close(); return true; },
                    okno => { if (!(okno is FrmStatystykiDzienneWybor)) return false; okno.Close(); return true; });
            }
            finally
            {
                podglad?.Dispose();
                // Runs in finally so the object source under this symbol is removed even when
                // ZMenu fails.
                Infra.Testy.IoC.UsunZrodloObiektow("FENLANIX");
            }
            // Osoba 1: kobieta na pełnym etacie; osoba 2: mężczyzna na pół etatu, młodociany (17 lat).
            Assert.Contains("Jednostka sumowania:  Osoby\n", tekst);
            // Both persons fall under the key umowa o pracę. The Ogółem line repeats the same
            // eight counts because no other key has rows.
            Assert.Contains("umowa o pracę  1  1  0  1  0  1  1  0\nOgółem  1  1  0  1  0  1  1  0\n", tekst);
        }

        [Fact]
        public void StanySrednie_ZMenu_NaliczeniaMiesiecyOkresu_PokazOtwieraWarunkiMiesiaca()
        {
            // Two monthly calculations exist, but only the first is expected in the list, shown as
            // year and month.
            ArchiwumMiesieczne(2024, 3);
            ArchiwumMiesieczne(2023, 12);
            string[] wiersze = null;
            string etykieta = null;
            ZMenu("StatystykiSredniomiesieczneXKP",
                okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; wiersze = Wiersze(okno); Kliknij(okno, "Pokaż statystyki"); return true; },
                okno => { if (!(okno is FrmWarunkiPrezentacji)) return false; etykieta = Tekst(okno, "lblStanNaDzienMiesiac"); okno.Close(); return true; },
                okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; okno.Close(); return true; });
            Assert.Equal(new[] { "2024|3" }, wiersze);
            // On the monthly path the conditions window labels its period as a month, unlike the
            // daily path.
            Assert.Equal("Miesiąc naliczenia:", etykieta);
        }

        [Fact]
        public void StanySrednieImienne_ZMenu_PokazOtwieraWarunkiImienne()
        {
            ArchiwumMiesieczne(2024, 3);
            string tytul = null;
            ZMenu("StatystykiSredniomiesieczneImienneXKP",
                okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; Kliknij(okno, "Pokaż statystyki"); return true; },
                okno => { if (!(okno is FrmWarunkiPrezentacjiImienne)) return false; tytul = okno.Text + ": " + Tekst(okno, "lblStanNaDzienMiesiac"); okno.Close(); return true; },
                okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; okno.Close(); return true; });
            // The imienne conditions window opens from the same selection window; its caption and
            // period label are checked together.
            Assert.Equal("Statystyka miesięczna - imienna: Miesiąc naliczenia:", tytul);
        }

        /// <summary>Stan średni marca 2024 osoby z umową U (etat, cały miesiąc) w komórce K01 modelu struktury 1.</summary>
        private void StanSredni(int nrEwid, string nazwisko, string imie, string etat)
        {
            // Inserts four rows for one person, all sharing one parameter list: @0 number, @1
            // surname, @2 first name, @3 etat text and @4 the change date. Each statement uses
            // only the parameters it names. 'U' || @0 concatenates in SQL, so person 1 gets
            // contract U1.
            foreach (string sql in new[] {
                "insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', @0, @1, @2, '')",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U' || @0, 'P', 'UP', '2024-01-01', 'P')",
                "insert into KPStZatrS(SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, StatusZatrudn, Komorka, Etat, DniEtatoPrac, DniEtatoChoroby, PodstDodat) values ('XKP', 202403, @0, 'U' || @0, '1', @4, 'P', 'K01', @3, 31, 0, 'P')",
                "insert into KPStZatrSoS(SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, NrDef, LpPrez, SySlowElem, KodElem, AdresPop) values ('XKP', 202403, @0, 'U' || @0, '1', @4, 1, 1, 'XSK', 'K01', '')" })
                baza.PolBezW(sql, nrEwid, System.Data.DbType.Int32, 4, nazwisko, System.Data.DbType.String, nazwisko.Length, imie, System.Data.DbType.String, imie.Length,
                    etat, System.Data.DbType.AnsiString, etat.Length, new DateTime(2024, 3, 1), System.Data.DbType.DateTime, 8);
        }

        [Fact]
        public void StanySrednieImienne_ZMenu_WydrukPokazujeEtatyOsobWezla()
        {
            ArchiwumMiesieczne(2024, 3);
            // Sets up the XSK dictionary, entry K01 and structure model 1 whose segment uses XSK.
            // StanSredni's KPStZatrSoS rows point at that model and at K01.
            Naglowek("XSK", "Komórki organizacyjne", 10);
            Wydruki();
            foreach (string sql in new[] {
                "insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Księgowość', 'Księg')",
                "insert into KPSlKalen(NrKal, Wzor, NazwaSkr) values (1, 1, 'Wzorcowy')",
                "insert into XSOWykaz(NrDef, OkresO, SymbolModZal, NzDefSO, Status) values (1, 1, 'FENLANIX', 'Struktura', 'S')",
                "insert into XSOUser(OkresO, NrDef, TypModulUser, SymbolModulu) values (1, 1, '0', 'FENLANIX')",
                "insert into XSOModel(NrDef, OkresO, NrSegm, SySlowSegm) values (1, 1, 1, 'XSK')" })
                baza.PolBezW(sql);
            // The etat texts "001/001" and "001/002" are expected in the printout as 1 and 0.5.
            StanSredni(1, "Kowalski", "Jan", "001/001");
            StanSredni(2, "Nowak", "Anna", "001/002");
            string tekst = null;
            Timer podglad = null;
            try
            {
                ZMenu("StatystykiSredniomiesieczneImienneXKP",
                    okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; Kliknij(okno, "Pokaż statystyki"); return true; },
                    okno =>
                    {
                        if (!(okno is FrmWarunkiPrezentacjiImienne)) return false;
                        ((ComboBox)okno.Controls.Find("cmdStatusZatrudnionych", true).Single()).SelectedIndex = 0;
                        podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("btnWydruk", true).Single()).PerformClick);
                        return true;
                    },
                    okno => { if (!(okno is FrmWarunkiPrezentacjiImienne) || tekst == null) return false; okno.Close(); return true; },
                    okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; okno.Close(); return true; });
            }
            finally { podglad?.Dispose(); }
            // Marzec: 31 dni kalendarzowych; pełny etat przez cały miesiąc to 1, pół etatu 0,5.
            Assert.Contains("Lp  Nr ewid.  Nazwisko i imię  Etat  Dni kalendarzowe  Dni pracy", tekst);
            // Numbers are formatted with ToString("0.0000") in the current culture, matching the
            // decimal separator of the printout.
            Assert.Contains("K01 - Księg\n1  1  Kowalski Jan  " + 1m.ToString("0.0000") + "  31  31  ", tekst);
            Assert.Contains("2  2  Nowak Anna  " + 0.5m.ToString("0.0000") + "  31  31  ", tekst);
            // Razem is the sum of both etats: 1 + 0.5 = 1.5.
            Assert.Contains("Razem:  " + 1.5m.ToString("0.0000"), tekst);
            Assert.Contains("Liczba osób:  2", tekst);
        }

        /// <summary>
        /// Naliczenie marca 2024 z menu ("Nowe naliczenie", procedury KPGenStanZatrMc i KPGenStanSOMc), potem wydruk
        /// imienny z korektą etatu o absencje chorobowe: 15 dni zwolnienia to pół etatu mniej (1/30 za dzień).
        /// </summary>
        [Fact]
        public void StanySrednieImienne_ZNaliczeniaZMenu_EtatKorygowanyOChorobowe()
        {
            Naglowek("XSK", "Komórki organizacyjne", 10);
            Wydruki();
            // Unlike the test above, no stan rows are inserted; the menu's new calculation builds
            // them from persons, contracts, KPKHP history and one absence.
            foreach (string sql in new[] {
                "insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Księgowość', 'Księg')",
                "insert into KPSlKalen(NrKal, Wzor, NazwaSkr) values (1, 1, 'Wzorcowy')",
                "insert into XSOWykaz(NrDef, OkresO, SymbolModZal, NzDefSO, Status) values (1, 1, 'FENLANIX', 'Struktura', 'S')",
                "insert into XSOUser(OkresO, NrDef, TypModulUser, SymbolModulu) values (1, 1, '0', 'FENLANIX')",
                "insert into XSOModel(NrDef, OkresO, NrSegm, SySlowSegm) values (1, 1, 1, 'XSK')",
                "insert into XSODef(OkresO, NrDef, LpPoz, NrSegmPop, SySlowPop, KodPop, SySlowSegm, KodElem, AdresPop, LpPrez) values (1, 1, 1, 0, '', '', 'XSK', 'K01', '', 1)",
                "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('CH', 'A', 'Zwolnienie lekarskie', 'C')",
                "insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Anulowanie) values ('1', 1, 1, 'U1', 'P', 'CH', '2024-03-11', '2024-03-25', 0)" })
                baza.PolBezW(sql);
            // Each entry holds number, surname and etat text separated by single spaces.
            foreach (string osoba in new[] { "1 Kowalski 001/001", "2 Nowak 001/002" })
            {
                int nr = int.Parse(osoba.Split(' ')[0]);
                // Both persons get the same first name, so their printout lines differ by number
                // and surname.
                baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec, Status) values ('XKP', @0, @1, 'Jan', '', 'M', 'P')", nr, System.Data.DbType.Int32, 4, osoba.Split(' ')[1], System.Data.DbType.AnsiString, 20);
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', '2020-01-01', 'P')", nr, System.Data.DbType.Int32, 4);
                // KPKHP places each person in K01 with calendar 1 and the given etat from the
                // start of the contract.
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Zaklad, StanowPr, SysWynagr, Kalendarz, Etat) values (@0, '1', 'U1', '2020-01-01', 'U', 'K01', '', '', 'W01', 1, @1)", nr, System.Data.DbType.Int32, 4, osoba.Split(' ')[2], System.Data.DbType.AnsiString, 7);
            }
            string tekst = null;
            Timer podglad = null;
            try
            {
                ZMenu("StatystykiSredniomiesieczneImienneXKP",
                    okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; Kliknij(okno, "Nowe naliczenie"); return true; },
                    okno =>
                    {
                        // The calculation month is chosen in the date dialog and confirmed through
                        // its AcceptButton.
                        if (!(okno is FrmWyborDaty)) return false;
                        ((FrmWyborDaty)okno).PoleDaty.Value = new DateTime(2024, 3, 1);
                        okno.BeginInvoke((Action)((Button)okno.AcceptButton).PerformClick);
                        return true;
                    },
                    okno => { if (!(okno is FrmStatystykiMiesieczneWybor) || Wiersze(okno).Length == 0) return false; Kliknij(okno, "Pokaż statystyki"); return true; },
                    okno =>
                    {
                        // This step is reached only after the selection window lists the new
                        // calculation; the correction checkbox is turned on before printing.
                        if (!(okno is FrmWarunkiPrezentacjiImienne)) return false;
                        ((ComboBox)okno.Controls.Find("cmdStatusZatrudnionych", true).Single()).SelectedIndex = 0;
                        ((CheckBox)okno.Controls.Find("cbCzyKorektaOChorobowe", true).Single()).Checked = true;
                        podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("btnWydruk", true).Single()).PerformClick);
                        return true;
                    },
                    okno => { if (!(okno is FrmWarunkiPrezentacjiImienne) || tekst == null) return false; okno.Close(); return true; },
                    okno => { if (!(okno is FrmStatystykiMiesieczneWybor)) return false; okno.Close(); return true; });
            }
            finally { podglad?.Dispose(); }
            // The calculation and the printout must not raise any message.
            Assert.Empty(komunikaty);
            // The absence runs from the 11th to the 25th inclusive, 15 days; at 1/30 per day that
            // is 0.5. Person 1 therefore drops from 1 to 0.5 with a correction of −0.5, while
            // person 2, on half etat with no absence, keeps 0.5 with a correction of 0.
            Assert.Contains("K01 - Księg\n1  1  Kowalski Jan  " + 0.5m.ToString("0.0000") + "  31  31  " + (-0.5m).ToString("0.0000") + "\n"
                + "2  2  Nowak Jan  " + 0.5m.ToString("0.0000") + "  31  31  " + 0m.ToString("0.0000") + "\n", tekst);
        }

        /// <summary>Dwie osoby na pełnym etacie od 2020 r.: osoba 1 bez orzeczenia o niepełnosprawności (KPKOPInwal), osoba 2 ze stopniem 2.</summary>
        private void OsobyBezOrzeczeniaIZeStopniem2()
        {
            // Both persons get the same data except the KPKOPInwal row, which only number 2
            // receives.
            foreach (int nr in new[] { 1, 2 })
            {
                baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec, DataUrodz, Status) values ('XKP', @0, 'Kowalska', 'Anna', '', 'K', '1984-05-01', 'P')", nr, System.Data.DbType.Int32, 4);
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', '2020-01-01', 'P')", nr, System.Data.DbType.Int32, 4);
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Kalendarz, Etat) values (@0, '1', 'U1', '2020-01-01', 'U', 'K01', 1, '001/001')", nr, System.Data.DbType.Int32, 4);
            }
            baza.PolBezW("insert into KPKOPInwal(NrEwid, DataPrzyznania, StopNiepelnospr) values (2, '2020-01-01', '2')");
        }

        /// <summary>
        /// Naliczenie dzienne procedurą KPGenStanZatrData z umów (OsobyBezOrzeczeniaIZeStopniem2): statystyka wg kodu
        /// niepełnosprawności liczy osobę bez orzeczenia pod kodem pustym, osobę ze stopniem 2 pod kodem 2.
        /// </summary>
        [Fact]
        public void NaliczenieDzienne_WgKoduNiepelnosprawnosci_OsobaBezOrzeczeniaPodKodemPustym()
        {
            OsobyBezOrzeczeniaIZeStopniem2();
            CntrlKPStatystyki cntrl = CntrlKPStatystyki.DajUchwyt(upr);
            // Runs the daily calculation for Dzien before the statistic is read.
            cntrl.NoweNaliczenieDzienne("XKP", Dzien);
            // Criterion "13" with status "P". Keys are sorted, so the empty code comes before "2",
            // and each key counts one person in SumaIloscOOK.
            DSStatystykiPrezentacja wgKodu = cntrl.DajNaliczonaStatystykeDzienna(Dzien, "13", "", "P", null, null);
            Assert.Equal(new[] { "|1", "2|1" }, wgKodu.KluczePodst.OrderBy(k => k.KluczPodst).Select(k => k.KluczPodst + "|" + k.SumaIloscOOK).ToArray());
        }

        /// <summary>
        /// Wydruk PFRON za marzec 2024 z menu, z naliczenia miesięcznego, które wydruk wykonuje procedurą KPGenStanZatrMc:
        /// osoby OsobyBezOrzeczeniaIZeStopniem2.
        /// </summary>
        [Fact]
        public void SredniStanNiepelnosprawnych_ZMenu_WydrukPFRONEtatowOsobMiesiaca()
        {
            // The printout runs its own monthly calculation, so no stan rows are inserted.
            Wydruki();
            OsobyBezOrzeczeniaIZeStopniem2();
            string tekst = null;
            Timer podglad = null;
            try
            {
                // A single step sets the month, starts the preview capture and queues OK.
                ZMenu("SredniStanZatrOsNiepXKP", okno =>
                {
                    if (!(okno is Infra.KP.PFRON.FrmSredniStanZatrOsNiepWarunki)) return false;
                    ((Infra.Formy.InfraDateEdit)okno.Controls.Find("ideRokMesiac", true).Single()).Value = new DateTime(2024, 3, 1);
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    okno.BeginInvoke((Action)((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick);
                    return true;
                });
            }
            finally { podglad?.Dispose(); }
            Assert.Contains("Stan na miesiąc / rok: 03/2024", tekst);
            // Najpierw stopień 2 (osoba 2), grupa bez stopnia (osoba 1) na końcu: po etacie i osobie.
            string jeden = 1m.ToString("0.0000");
            Assert.Contains("Etaty  Osoby\n2  " + jeden + "  " + jeden + "\n" + jeden + "  " + jeden + "\n", tekst);
            // Row [1] counts both full-time persons, giving 2; row [4] holds only person 2's etat.
            Assert.Contains("1  Zatrudnienie ogółem bez osób zawieszonych  " + 2m.ToString("0.0000"), tekst);
            Assert.Contains("4  Rzeczywista ilość etatów osób niepełnosprawnych  " + 1m.ToString("0.0000"), tekst);
        }

        /// <summary>
        /// Wydruk PFRON za marzec 2024: osoba 1 na świadczeniu rehabilitacyjnym (składnik o kodzie ZUS 321) 4 i 5 marca.
        /// Obniżenie [2] w osobach liczy oba dni: 2 dni kalendarzowe / 31 dni miesiąca.
        /// </summary>
        [Fact]
        public void SredniStanNiepelnosprawnych_ZMenu_SwiadczenieRehabilitacyjneDniObuKoncow()
        {
            Wydruki();
            OsobyBezOrzeczeniaIZeStopniem2();
            // The component's ZUS code 321 ties the absence to row [2]. The absence covers two
            // whole days and is not hourly.
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, KodZusP) values ('SR', 'XSP', 'Świadczenie rehabilitacyjne', '321')");
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, Anulowanie) values ('1', 1, 1, 'U1', 'P', 'SR', '2024-03-04', '2024-03-05', 0, 0)");
            string tekst = null;
            Timer podglad = null;
            try
            {
                ZMenu("SredniStanZatrOsNiepXKP", okno =>
                {
                    if (!(okno is Infra.KP.PFRON.FrmSredniStanZatrOsNiepWarunki)) return false;
                    ((Infra.Formy.InfraDateEdit)okno.Controls.Find("ideRokMesiac", true).Single()).Value = new DateTime(2024, 3, 1);
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    okno.BeginInvoke((Action)((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick);
                    return true;
                });
            }
            finally { podglad?.Dispose(); }
            // Etaty i osoby: 2 dni / 31 = 0,0645; próg osób 6% z (2 - 0,0645).
            string obnizenie = (2m / 31).ToString("0.0000");
            // 2 / 31 = 0.064516…, printed as 0.0645 in both the etat and person columns.
            Assert.Contains("2  Obniżenie etatu z tyt. św. rehabilit. i rodz. (kod ZUS = 321 i 319)  " + obnizenie + "  " + obnizenie + "\n", tekst);
            // 6% of (2 − 0.064516) = 0.06 × 1.935484 = 0.116129, printed as 0.1161 in both
            // columns.
            Assert.Contains("3  Próg zatrudnienia osób niepełnosprawnych (6% z [1] - [2])  " + 0.1161m.ToString("0.0000") + "  " + 0.1161m.ToString("0.0000") + "\n", tekst);
        }

        [Fact]
        public void StanyPunktowe_ZMenu_PoczatekIKoniecBiezacegoMiesiaca()
        {
            // Period 2 spans the whole current year, so the expected points depend on today's
            // date.
            DateTime dzis = DateTime.Today;
            new Infra.GarmeTor.XOkresy(2, new DateTime(dzis.Year, 1, 1), new DateTime(dzis.Year, 12, 31), "Rok bieżący", "JAN", DateTime.Now, "JAN", DateTime.Now).Dodaj();
            string[] punkty = null;
            ZMenu("StatystykiPunktoweXKP",
                okno =>
                {
                    if (!(okno is FrmStatystykiPunktoweWybor)) return false;
                    ListBox lista = (ListBox)okno.Controls.Find("lstPunktyPomiarowe", true).Single();
                    punkty = lista.Items.Cast<object>().Select(p => lista.GetItemText(p)).ToArray();
                    okno.Close();
                    return true;
                });
            DateTime poczatek = new DateTime(dzis.Year, dzis.Month, 1);
            // AddMonths(1).AddDays(-1) gives the last day of the current month, whatever its
            // length.
            Assert.Equal(new[] { poczatek.ToShortDateString() + " (początek okresu)", poczatek.AddMonths(1).AddDays(-1).ToShortDateString() + " (koniec okresu)" }, punkty);
        }

        [Fact]
        public void SumowanieDzienne_PlecWymiarEmeryciMlodociani_CywilnoprawneTylkoWgTypuUmowy()
        {
            // Persons 1–3 and 5 have contract type "1" and person 4 has type "2". Person 5 has
            // status "U" while the queries ask for "P".
            StanDzienny(Dzien, 1, "1", "P", "K", 1m, 30);
            StanDzienny(Dzien, 2, "1", "P", "M", 0.5m, 17);
            StanDzienny(Dzien, 3, "1", "P", "K", 1m, 70);
            StanDzienny(Dzien, 4, "2", "P", "M", 1m, 40);
            StanDzienny(Dzien, 5, "1", "U", "M", 1m, 19);
            CntrlKPStatystyki cntrl = CntrlKPStatystyki.DajUchwyt(upr);

            // Criterion "2" groups by contract type; FindByKluczPodst returns the row for a key.
            DSStatystykiPrezentacja wgTypu = cntrl.DajNaliczonaStatystykeDzienna(Dzien, "2", "", "P", null, null);
            DSStatystykiPrezentacja.KluczePodstRow uop = wgTypu.KluczePodst.FindByKluczPodst("1");
            Assert.Equal("umowa o pracę", uop.OpisKluczPodst);
            // Key 1 adds up persons 1 to 3: two women full-time (1 and 3), one man part-time with
            // etat 0.5 (2), one with EmRen E (3) and one juvenile, person 2 at 17.
            Assert.Equal(new[] { 2m, 1m, 0.5m, 1m, 1m }, new[] { uop.SumaIloscOKPZ, uop.SumaIloscOMNZ, uop.SumaIloscEMNZ, uop.SumaIloscOER, uop.SumaIloscOMlod });
            Assert.Equal("umowa zlecenie", wgTypu.KluczePodst.FindByKluczPodst("2").OpisKluczPodst);
            // The overall sum counts three full-time persons: persons 1 and 3 plus person 4 from
            // key 2.
            Assert.Equal(3m, wgTypu.SumaOgolna[0].IloscOKPZ + wgTypu.SumaOgolna[0].IloscOMPZ);

            // Defines one age range, 18–65, with id 1; ages outside it fall under Inny.
            DSPrzedzialWieku przedzialy = new DSPrzedzialWieku();
            przedzialy.PrzedzialyWieku.AddPrzedzialyWiekuRow(1, 18, 65);
            DSStatystykiPrezentacja wgWieku = cntrl.DajNaliczonaStatystykeDzienna(Dzien, "3", "", "P", przedzialy, null);
            // Only person 1 (30) is within 18–65, while persons 2 (17) and 3 (70) go to Inny.
            // Person 4 under contract type 2 and person 5 with status U appear in neither group.
            Assert.Equal(new[] { "18-65|od 18 do 65 lat|1", "Inny|Inny|2" },
                wgWieku.KluczePodst.OrderBy(k => k.KluczPodst).Select(k => k.KluczPodst + "|" + k.OpisKluczPodst + "|" + (k.SumaIloscOOK + k.SumaIloscOOM)).ToArray());
        }

        [Fact]
        public void SumowanieMiesieczne_EtatWazonyDniamiPrzezDniMiesiaca()
        {
            // April rows: person 1 is a woman on full etat for 15 etat days, and person 2 a man on
            // half etat for 30.
            foreach (var o in new[] { new { Nr = 1, Plec = "K", Etat = "  8/  8", Dni = 15m }, new { Nr = 2, Plec = "M", Etat = "  4/  8", Dni = 30m } })
                baza.PolBezW("insert into KPStZatrS(SySlow, LpNaliczenia, NrEwid, NrUmowy, TypUmowy, DataZmiany, StatusZatrudn, KodZawiesz, StatusUmowy, Wiek, Plec, Etat, DniEtatoPrac, PodstDodat, DniEtatoChoroby, Oper, DataCzas)"
                    + " values ('XKP', 202404, @0, '1', '1', '2024-04-01', 'P', '', 'W', 40, @1, @2, @3, 'P', 0, 'JAN', '2024-01-01')",
                    o.Nr, System.Data.DbType.Int32, 4, o.Plec, System.Data.DbType.AnsiStringFixedLength, 1, o.Etat, System.Data.DbType.AnsiString, o.Etat.Length,
                    new Paczka(o.Dni, 10, 6), System.Data.DbType.Decimal, 5);

            // The result is indexed first by key "1" and then by the empty secondary key.
            StatystykiSuma suma = CntrlKPStatystyki.DajUchwyt(upr).SumujStatystykiMiesieczne(202404, "2", "", "P", null)["1"][""];

            // Counts are weighted by days over the month's 30. Person 1 gives 15/30 = 0.5 persons
            // and 1 × 0.5 = 0.5 etat; person 2 gives 30/30 = 1 person and 0.5 × 1 = 0.5 etat.
            Assert.Equal(new[] { 0.5m, 0.5m, 1m, 0.5m }, new[] { suma.IloscOKPZ, suma.IloscEKPZ, suma.IloscOMNZ, suma.IloscEMNZ });
        }

        /// <summary>
        /// Stores the dataset instead of displaying it, so the test can read what
        /// PokazStatystykiPunktowe produced.
        /// </summary>
        private class PrezentacjaZapamietana : IStatystykiPrezentacja
        {
            public DSStatystykiPrezentacja Dane;
            public void Pokaz(DSStatystykiPrezentacja ds, IWin32Window oknoRodzica) { Dane = ds; }
        }

        [Fact]
        public void StanyPunktowe_SredniaChronologiczna_SkrajnePunktyZWagaPolowy()
        {
            // Three month-end points with 1, 2 and 3 persons.
            DateTime[] daty = { new DateTime(2024, 1, 31), new DateTime(2024, 2, 29), new DateTime(2024, 3, 31) };
            for (int i = 0; i < daty.Length; i++)
            {
                ArchiwumDzienne(daty[i]);
                for (int nr = 1; nr <= i + 1; nr++)
                    StanDzienny(daty[i], nr, "1", "P", "K", 1m, 30);
            }
            PrezentacjaZapamietana prezentacja = new PrezentacjaZapamietana();

            // Passing this presentation keeps the result off screen.
            CntrlKPStatystyki.DajUchwyt(upr).PokazStatystykiPunktowe(daty, "2", "19", "P", null, -1, prezentacja, null);

            DSStatystykiPrezentacja.KluczePodstRow uop = prezentacja.Dane.KluczePodst.FindByKluczPodst("1");
            // One child row per measuring point under the key.
            Assert.Equal(3, uop.GetChildRows("KluczePodst_StatystykiSuma").Length);
            // Chronological mean with half weight at both ends: (1/2 + 2 + 3/2) / (3 − 1) = 4 / 2
            // = 2.
            Assert.Equal(2m, uop.SumaIloscOKPZ);
            Assert.Equal(2m, prezentacja.Dane.SumaOgolna[0].IloscOKPZ);
        }

        [Fact]
        public void Excel_StanyDzienne_WierszKluczaWOsobachWArkuszuSum()
        {
            StanDzienny(Dzien, 1, "1", "P", "K", 1m, 30);
            StanDzienny(Dzien, 2, "1", "P", "M", 0.5m, 17);
            ArchiwumDzienne(Dzien);
            // A unique temporary name keeps runs apart; the file is deleted in finally whether or
            // not the asserts pass.
            string plik = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "KPStatystyki" + Guid.NewGuid().ToString("N") + ".xls");
            DanePrezentacji dane = new DanePrezentacji
            {
                Naglowek = "Stan zatrudnienia pracowników w osobach", StanNaOpis = "Stan na dzień:", StanNaWartosc = Dzien.ToShortDateString(),
                KryteriumPodstawoweNazwa = "Typ umowy o zatrudnienie", JednostkaSumowania = "O", StatusZatrudnionych = "Pracownik",
                MetodaSumowania = "", OkresSumowania = OkresSumowaniaEnum.Dzienne, DzienNaliczenia = Dzien
            };
            try
            {
                // Ścieżka przycisku "Excel" okna warunków: statystyka dnia (aktualna, bez przeliczania) do arkusza.
                CntrlKPStatystyki.DajUchwyt(upr).PokazStatystykiDzienne(Dzien, "2", "", "P", null, -1, new PrezentacjaExcel(dane, plik), null);
                // The statistic is written through PrezentacjaExcel to plik instead of a window,
                // then the file is opened for reading.
                using (System.IO.FileStream fs = System.IO.File.OpenRead(plik))
                {
                    // NPOI's HSSFWorkbook reads the .xls back; row index 1 is the first row after
                    // the header.
                    NPOI.SS.UserModel.ISheet sumy = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheet("Sumy");
                    // The same eight counts as the daily printout for the same two persons, with
                    // the key description in front.
                    Assert.Equal("umowa o pracę|1|1|0|1|0|1|1|0", string.Join("|", sumy.GetRow(1).Cells.Select(c => c.ToString())));
                }
            }
            finally
            {
                System.IO.File.Delete(plik);
            }
        }
    }
}
