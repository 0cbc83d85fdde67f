/*
 * Drives the person-selection window of employment through a chain of steps. Each step waits for a
 * given window to be on top, fills it in or clicks something, and reports whether it acted. The
 * constructor seeds one person with contract U1 and one record in each table the toolbar windows
 * show, all dated 1 January 2024 through @0. Prowadz runs the steps from a timer while the
 * selection window is open, turns message boxes into komunikaty, and fails the test on an
 * exception, a time-out or unfinished steps. KodyPoDopisaniu builds the steps for opening a window
 * from the toolbar, optionally adding records, and reading a grid column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPZATR;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Okna osoby z paska okien wyboru zatrudnienia (OknoWyborOsobKPZATR) i karty pracy (OknoWyborOsobKPEKP),
    /// otwarte z funkcji menu jak w Infra.exe: dla zaznaczonej osoby z umową okno pokazuje jej zapis z bazy.
    /// </summary>
    public class KPZatrudnienieOknaTests : KPBaza
    {
        public KPZatrudnienieOknaTests() : base("KP-ZATR-NAGRODY", "KP-ZATR-KARY", "KP-ZATR-STAZ", "KP-ZATR-BADANIA-NOWY", "KP-ZATR-NAGRODY-NOWY")
        {
            // Every statement runs with the same parameter: @0 bound to 1 January 2024 as a
            // DateTime of size 8; statements without @0 are given it too.
            foreach (string sql in new[] {
                "insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                    + " values ('XKP', 'X', 'S', 1, 'Ewidencja osób', '', '', 'N', 7, 7, 0, 'T', '', '1', '9999', 0, 0, '', 'KP', 1, 0, 'JAN', '2024-01-01', '9999999', 'JAN', '2024-01-01')",
                "insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Kowalski', 'Jan', '')",
                "insert into KPSlUmowy(TypUmowy, Kod, Nazwa, StatusZatrud) values ('1', 'UP', 'Na czas nieokreślony', 'P')",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, KodUmowy, PodstDodat, DataUmowyOd) values ('1', 1, 'U1', 'UP', 'P', @0)",
                "insert into KPSlRozne(SymbSlow, Kod, Nazwa) select '20C', 'BW', 'Badanie wstępne' union select '20E', 'KW', 'Szkolenie wstępne' union select '10A', 'NR', 'Nagroda roczna' union select '10G', 'KU', 'Upomnienie'",
                "insert into KPKOPBadania(NrEwid, TypUmowy, NrUmowy, DataBadania, KodBadania, WynikBadania) values (1, '1', 'U1', @0, 'BW', 'zdolny')",
                "insert into KPKOPKursBHP(NrEwid, TypUmowy, NrUmowy, DataKursu, KodKursu, NrSwiadectwa) values (1, '1', 'U1', @0, 'KW', 'S/1')",
                "insert into KPKOPNagrody(NrEwid, TypUmowy, NrUmowy, DataNagrody, RodzajNagrody, KodNagrody, Kwota, Uzasadnienie) values (1, '1', 'U1', @0, 'P', 'NR', 500, 'za wyniki')",
                "insert into KPKOPKary(NrEwid, TypUmowy, NrUmowy, DataKary, RodzajKary, KodKary, Kwota, Uzasadnienie) values (1, '1', 'U1', @0, 'U', 'KU', 0, 'spóźnienia')",
                "insert into KPStazNaglowki(RodzStazu, NazwaSkr) values (1, 'Staż pracy')",
                "insert into KPUPStaz(NrEwid, TypUmowy, NrUmowy, RodzStazu, Zalicz, ZalOkrOd) values (1, '1', 'U1', 1, 'T', @0)",
                "insert into KPKUPiCUZUS(TypUmowy, NrEwid, NrUmowy, KodUbZUS, OkresOd, UbPodstDodat) values ('1', 1, 'U1', '011000', @0, 'P')" })
                baza.PolBezW(sql, new DateTime(2024, 1, 1), System.Data.DbType.DateTime, 8);
        }

        /// <summary>
        /// Each case gives the toolbar button type, the name of the window it opens, the grid
        /// column, the expected code and the grid control; the expected list holds only the seeded
        /// record.
        /// </summary>
        [Theory]
        [InlineData("BadaniaToolStripButton", "FrmKPZATR_BADANIA", "KodBadania", "BW", "infraFlexGrid1")]
        [InlineData("KursyBHPToolStripButton", "FrmKPZATR_KURSYBHP", "KodKursu", "KW", "infraFlexGrid1")]
        [InlineData("NagrodyToolStripButton", "FrmKPZATR_NAGRODY", "KodNagrody", "NR", "infraFlexGrid1")]
        [InlineData("KaryToolStripButton", "FrmKPZATR_KARY", "KodKary", "KU", "infraFlexGrid1")]
        [InlineData("StazToolStripButton", "FrmKPZATR_STAZ", "RodzStazu", "1", "dgStazeAkt")]
        [InlineData("OkresyUbToolStripButton", "FrmKPZUS_OKUB", "KodUbZUS", "011000", "fxGridUbezpUmowa")]
        public void PrzyciskOknaWyboru_OtwieraOknoZZapisemOsoby(string przycisk, string okno, string kolumna, string kod, string siatka)
        {
            // With no code and zero additions, only the toolbar step, the grid read and the final
            // close run.
            Assert.Equal(new[] { kod }, KodyPoDopisaniu(przycisk, okno, kolumna, null, 0, siatka));
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// "Dopisz" okna osoby dwa razy zapisuje w bazie zapis umowy z okna dopisywania (data i kod, rodzaj pierwszy z listy);
        /// trzeci bez kodu nie przechodzi walidacji z komunikatem pola wymaganego, okno zostaje zamknięte.
        /// </summary>
        [Theory]
        [InlineData("BadaniaToolStripButton", "FrmKPZATR_BADANIA", "KodBadania", "BW", "Kod badania : Pole Kod badania jest wymagane!")]
        [InlineData("NagrodyToolStripButton", "FrmKPZATR_NAGRODY", "KodNagrody", "NR", "Kod nagrody : Pole Kod nagrody jest wymagane!")]
        public void Dopisz_DwaZapisaneTrzeciBezKoduOdrzucony(string przycisk, string okno, string kolumna, string kod, string komunikat)
        {
            // With razy 3, the first two additions carry the code and the third is left empty and
            // refused, so the grid shows the seeded record plus two added ones.
            Assert.Equal(new[] { kod, kod, kod }, KodyPoDopisaniu(przycisk, okno, kolumna, kod, 3));
            // Exactly one message, the one from the refused third addition.
            Assert.Equal(new[] { komunikat }, komunikaty.Select(k => k.Trim()));
            // The table and date column come from the column name minus its first three letters:
            // KodBadania gives DataBadania in KPKOPBadania, and KodNagrody gives DataNagrody in
            // KPKOPNagrody. The dates are the seeded 1 January plus the additions of 1 and 2
            // March; the refused one, dated 3 March, is absent.
            Assert.Equal(new[] { "2024-01-01", "2024-03-01", "2024-03-02" }, baza.PolDajDT_DA("select Data" + kolumna.Substring(3) + " d from KPKOP" + kolumna.Substring(3)
                + " where NrEwid = 1 and TypUmowy = '1' and NrUmowy = 'U1' and " + kolumna + " = '" + kod + "' order by 1").Rows.Cast<System.Data.DataRow>().Select(r => ((DateTime)r[0]).ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// "Dopisz" okna nagród z wyczyszczonym polem kwoty (pole niewymagane, nagroda pieniężna): okno zapisuje
        /// w bazie nagrodę z kwotą 0.
        /// </summary>
        [Fact]
        public void NagrodyDopisz_PustaKwotaZapisanaJakoZero()
        {
            // Same chain as KodyPoDopisaniu with one addition, but the amount is cleared before
            // OK; afterwards the awards window is closed, then whatever window is on top.
            Prowadz(() => CtrlKPZATR.DajUchwyt(upr).OknoWyboruOsobKPZATR(), new List<Func<Form, bool>>
            {
                PrzyciskPaska("NagrodyToolStripButton"),
                f => Kliknij(f, "FrmKPZATR_NAGRODY", "btnDopisz"),
                f =>
                {
                    if (f.GetType().Name != "FrmKPZATR_NAGRODY_Dopisz") return false;
                    ((InfraDateEdit)f.Controls.Find("ideDataNagrody", true).Single()).Value = new DateTime(2024, 3, 1);
                    f.Controls.Find("pskKodNagrody", true).Single().Text = "NR";
                    ((ComboBox)f.Controls.Find("cmbRodzajNagrody", true).Single()).SelectedIndex = 0;
                    // An empty amount text; the saved amount is expected to be 0.
                    f.Controls.Find("txtKwotaNagrody", true).Single().Text = "";
                    ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
                    return true;
                },
                f => { if (f.GetType().Name != "FrmKPZATR_NAGRODY") return false; f.Close(); return true; },
                f => { f.Close(); return true; }
            });
            // No message box may appear for the empty amount.
            Assert.Empty(komunikaty);
            // Only the row dated 1 March is checked, which leaves the seeded 500 aside.
            Assert.Equal(new[] { 0m }, baza.PolDajDT_DA("select DataNagrody, Kwota from KPKOPNagrody where NrEwid = 1").Rows.Cast<System.Data.DataRow>()
                .Where(r => (DateTime)r[0] == new DateTime(2024, 3, 1)).Select(r => Convert.ToDecimal(r[1])));
        }

        /// <summary>
        /// "Limity absencji" paska okna wyboru: warunki początkowe (rok firmy, urlop wypoczynkowy) zatwierdzone, okno
        /// pokazuje limit osoby z bazy; "Dopisz" zapisuje w bazie wpis z okna dopisywania, siatka pokazuje oba.
        /// </summary>
        [Fact]
        public void LimityAbsencji_PokazujeLimitOsobyIZapisujeDopisany()
        {
            // The pay component UW, an employment history record and a seeded limit of 20 days for
            // 2024 give the limits window one row to show.
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'A', 'Urlop wypoczynkowy', 'W')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Kalendarz, Etat) values (1, '1', 'U1', '2024-01-01', 'U', 'K01', 1, '001/001')");
            baza.PolBezW("insert into KPLimityAbsPrac(NrEwid, Rok, PodstDodat, KodSkl, DataUprawn, LpZapisu, TypUmowy, NrUmowy, Akcja3, LimitDni, LimitGodz) values (1, 2024, 'P', 'UW', @0, 1, '1', 'U1', 'WE', 20, 160)",
                new DateTime(2024, 1, 1), System.Data.DbType.DateTime, 8);
            // One array per read of the limits window: the first before the addition, the second
            // after it.
            List<string[]> limity = new List<string[]>();
            // Returns false unless the limits window is on top; otherwise it stores LimitDni from
            // every non-header row.
            Func<Form, bool> czytaj = f =>
            {
                if (f.GetType().Name != "KPZATR_LIMITYABS") return false;
                InfraFlexGrid g = (InfraFlexGrid)f.Controls.Find("grid", true).Single();
                limity.Add(Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).Select(r => Convert.ToString(g[r, "LimitDni"])).ToArray());
                return true;
            };
            // The initial-conditions window is accepted with OK. The add click is chained with &&
            // after czytaj, so it happens only once the limits window has been read. After the add
            // window, the limits window is read again and closed.
            Prowadz(() => CtrlKPZATR.DajUchwyt(upr).OknoWyboruOsobKPZATR(), new List<Func<Form, bool>>
            {
                PrzyciskPaska("LimityAbsencjiToolStripButton"),
                f => Kliknij(f, "WARPOCZ_GRUMROKSLSKPL", "buttonOK"),
                f => czytaj(f) && Kliknij(f, "KPZATR_LIMITYABS", "buttonDopisz"),
                f =>
                {
                    // The date and the day count are set in separate steps, so the focus change is
                    // handled on the ticks between them before OK is pressed.
                    if (f.GetType().Name != "KPZATR_LIMITYABS_Dopisz") return false;
                    ((InfraDateEdit)f.Controls.Find("datazmianylimituDateEdit", true).Single()).Value = new DateTime(2024, 6, 1);
                    // Leaving the date reads the employment conditions on that day; OK is enabled then.
                    f.Controls.Find("dniupdownNumeric", true).Single().Focus();
                    return true;
                },
                f =>
                {
                    if (f.GetType().Name != "KPZATR_LIMITYABS_Dopisz") return false;
                    ((InfraNumericEdit)f.Controls.Find("dniupdownNumeric", true).Single()).Value = 2m;
                    ((Button)f.Controls.Find("buttonOK", true).Single()).PerformClick();
                    return true;
                },
                f => { if (!czytaj(f)) return false; f.Close(); return true; },
                f => { f.Close(); return true; }
            });
            Assert.Empty(komunikaty);
            // The first read shows only the seeded 20 days.
            Assert.Equal(new[] { "20" }, limity[0]);
            // The second read shows two rows, the seeded limit and the added one.
            Assert.Equal(2, limity[1].Length);
            // The database then holds both entitlement dates, 1 January and 1 June.
            Assert.Equal(new[] { "2024-01-01", "2024-06-01" }, baza.PolDajDT_DA("select DataUprawn d from KPLimityAbsPrac where NrEwid = 1 and Rok = 2024 and KodSkl = 'UW' order by 1")
                .Rows.Cast<System.Data.DataRow>().Select(r => ((DateTime)r[0]).ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// Funkcja menu otwiera okno wyboru; pierwsza osoba zaznaczona, przycisk paska kliknięty; w oknie osoby
        /// razy razy "Dopisz" (ostatni raz z pustym kodem, potem okno anulowane); kolumna siatki okna osoby.
        /// </summary>
        private string[] KodyPoDopisaniu(string przycisk, string okno, string kolumna, string kod, int razy, string siatka = "infraFlexGrid1")
        {
            // Counts the additions made so far; the count sets each addition's date (1 March plus
            // the count) and decides when the code is left empty.
            int dopisane = 0;
            string[] kody = null;
            List<Func<Form, bool>> kroki = new List<Func<Form, bool>>();
            kroki.Add(PrzyciskPaska(przycisk));
            // Each addition adds two steps: click btnDopisz in the window, then fill in the dialog
            // whose type name ends with _Dopisz.
            for (int i = 0; i < razy; i++)
            {
                kroki.Add(f => Kliknij(f, okno, "btnDopisz"));
                kroki.Add(f =>
                {
                    if (!f.GetType().Name.EndsWith("_Dopisz")) return false;
                    ((InfraDateEdit)f.Controls.Find("ideData" + kolumna.Substring(3), true).Single()).Value = new DateTime(2024, 3, 1 + dopisane);
                    // Pre-increment: with razy 3, additions 1 and 2 reach counts 1 and 2, below 3,
                    // and get the code, while the third reaches 3 and gets an empty text. Every
                    // combo box in the dialog then takes its first item.
                    f.Controls.Find("psk" + kolumna, true).Single().Text = ++dopisane < razy ? kod : "";
                    Wszystkie(f).OfType<ComboBox>().ToList().ForEach(c => c.SelectedIndex = 0);
                    ((Button)f.Controls.Find("btnOk", true).Single()).PerformClick();
                    // After the last, code-less addition the dialog is closed here; earlier
                    // dialogs are left to the OK click.
                    if (dopisane == razy)
                        f.Close();
                    return true;
                });
            }
            // Reads the given column of every non-header row into kody, then closes the window.
            kroki.Add(f =>
            {
                if (f.GetType().Name != okno) return false;
                InfraFlexGrid g = (InfraFlexGrid)f.Controls.Find(siatka, true).Single();
                kody = Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).Select(r => Convert.ToString(g[r, kolumna])).ToArray();
                f.Close();
                return true;
            });
            // Last step: closes whatever is on top, which by then is the selection window.
            kroki.Add(f => { f.Close(); return true; });
            Prowadz(() => CtrlKPZATR.DajUchwyt(upr).OknoWyboruOsobKPZATR(), kroki);
            // Stays null if the read step was never reached, but Prowadz has already failed the
            // test in that case.
            return kody;
        }

        /// <summary>Okno wyboru: pierwsza osoba zaznaczona, przycisk paska kliknięty.</summary>
        private static Func<Form, bool> PrzyciskPaska(string przycisk)
        {
            // Used as the first step; it selects the first data row and needs exactly one toolbar
            // item whose type name equals przycisk.
            return f =>
            {
                InfraFlexGrid osoby = (InfraFlexGrid)f.Controls.Find("gridOknoWyboruKP", true).Single();
                osoby.Rows[osoby.Rows.Fixed].Selected = true;
                ToolStripItem p = Wszystkie(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.GetType().Name == przycisk);
                // Posted with BeginInvoke so the step returns and the step counter moves on before
                // the click opens the next window. A direct click would run that window's loop
                // inside this step, and ticks there would run this same step again on the wrong
                // window.
                f.BeginInvoke((Action)p.PerformClick);
                return true;
            };
        }

        /// <summary>
        /// Returns false while another window is on top, so the step is tried again on later ticks.
        /// </summary>
        private static bool Kliknij(Form f, string okno, string przycisk)
        {
            if (f.GetType().Name != okno) return false;
            // Posted for the same reason as in PrzyciskPaska.
            f.BeginInvoke((Action)((Button)f.Controls.Find(przycisk, true).Single()).PerformClick);
            return true;
        }

        /// <summary>
        /// Okna po kolei: krok dostaje okno na wierzchu, gdy stoi tam kilka tików (InfraFormExtender), i mówi, czy je
        /// obsłużył. MessageBox.Show (MessageBoxForm Mono) z obsługi błędów okna wyboru trafia do komunikatów.
        /// </summary>
        private void Prowadz(Action funkcja, List<Func<Form, bool>> kroki)
        {
            // krok indexes the next step, tiki counts ticks for the time-out, and stoi counts
            // consecutive ticks with the same window on top.
            int krok = 0, tiki = 0, stoi = 0;
            Form poprzednie = null;
            Exception blad = null;
            string stan = "";
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The last visible form in OpenForms is taken as the one on top.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible);
                // 600 ticks of 50 ms is about 30 seconds. From then on, stan keeps the names of
                // the open windows for the failure message, and every form is closed on each tick.
                if (++tiki > 600)
                {
                    stan = string.Join("; ", Application.OpenForms.Cast<Form>().Select(o => o.GetType().Name));
                    Application.OpenForms.Cast<Form>().ToList().ForEach(o => o.Close());
                }
                // stoi resets whenever the top window changes, so a step runs only once the same
                // window has been seen on four further ticks, about 200 ms.
                stoi = f == poprzednie ? stoi + 1 : 0;
                poprzednie = f;
                if (f == null || stoi < 4 || krok >= kroki.Count)
                    return;
                // A form with a non-public msgbox_text field is treated as a message box: its text
                // goes to komunikaty and it is closed without using up a step.
                System.Reflection.FieldInfo tekst = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                try
                {
                    if (tekst != null)
                    {
                        komunikaty.Add((string)tekst.GetValue(f));
                        f.Close();
                    }
                    else if (kroki[krok](f))
                    {
                        krok++;
                        // Reset so that the next step, even on the same window, waits for it to
                        // settle again.
                        stoi = 0;
                    }
                }
                catch (Exception ex)
                {
                    // Only the first exception is kept; the window is closed so the run can go on
                    // to its end.
                    blad = blad ?? ex;
                    f.Close();
                }
            };
            zegar.Start();
            // Ticks run while this call keeps its windows open; once it returns, the timer is
            // disposed and the results are checked.
            funkcja();
            zegar.Dispose();
            Assert.Null(blad);
            // Every step must have run; the message shows the step reached, the windows open at
            // the time-out and the collected messages.
            Assert.True(krok == kroki.Count, "krok " + krok + ": " + stan + " " + string.Join(" | ", komunikaty));
        }
    }
}
