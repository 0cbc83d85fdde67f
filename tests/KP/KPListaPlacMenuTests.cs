/*
 * Opens payroll menu functions through CntrlListaPlac and drives the modal windows they show with
 * a WinForms timer, since the menu call blocks until its windows close. Uruchom takes each visible
 * window in turn and acts on it. It fills the month on the conditions window, reads the rows of
 * any other window, clicks OK on a register opened for selection, and otherwise closes the window
 * to end the call. The printout tests reuse the preview capture from KPKadryMenuWydrukiTests. The
 * register test drives the add list dialog through several attempts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Funkcje menu list płac (grupa "KADRY I PŁACE - płace" kpnet.xml) jak w Infra.exe: DajUchwyt(upr), potem
    /// metoda; okno pokazuje wiersze z bazy zastępczej. Rejestr otwiera się po oknie warunków (miesiąc 2024/01).
    /// </summary>
    public class KPListaPlacMenuTests : KPBaza
    {
        /// <summary>
        /// Seeds template W1 with component B01. It also seeds three register lists: P for January,
        /// C for January, and an older P list, which the generation test must not pick.
        /// </summary>
        public KPListaPlacMenuTests() : base("KP-LP-WZORCE", "KP-REJLP-UP", "KP-REJLP-UC")
        {
            foreach (string sql in new[] {
                "insert into KPWyplatyWzorce(WzorzecLP, RejestrLP, TytulLP, JakZSS_typU, JakZSS_typS, JakZSA, JakZSE, JakZSP, JakZSR, JakZSZ, JakZSU) values ('W1', 'P', 'Wynagrodzenia miesięczne', '1', '1', '1', '0', '0', '0', '0', '0')",
                "insert into KPWyplatyWzorceSkladniki(WzorzecLP, KodSkl) values ('W1', 'B01')",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2024, 1, 1, 'W1', 'Płace styczeń', 10, '2024-01-31', '0', 'PLN')",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'C', 2024, 1, 1, '', 'Umowy zlecenia styczeń', 10, '2024-01-31', '0', 'PLN')",
                "insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, Wzorzec, TytulListy, TerminWyp, DataWyplaty, Etap, SyWaluty) values (1, 'P', 2010, 12, 1, '', 'Płace grudzień 2010', 10, '2010-12-31', '0', 'PLN')" })
                baza.PolBezW(sql);
        }

        /// <summary>Okna pokazane przez funkcję menu po kolei: typ okna i jego wiersze (siatki i pola z danymi).</summary>
        private List<string> Uruchom(string metoda)
        {
            // Returns one entry per window in the order shown. Each entry is the form type name, a
            // colon, and its rows joined with semicolons. The conditions window's entry has no
            // rows.
            List<string> okna = new List<string>();
            Exception blad = null;
            Form widziane = null;
            int takty = 0;
            // Timer ticks run on the UI thread inside the modal loop that the invoked menu method
            // starts, so the handler can touch the forms directly.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Takes the most recently opened visible form. Returns until a form appears that
                // is not the same type as the last recorded one, so a form still open after being
                // handled is not recorded twice.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible);
                if (f == null || okna.Count > 0 && okna.Last().StartsWith(f.GetType().Name + ":"))
                    return;
                // Okno oglądane dopiero w kolejnym takcie zegara: siatka buduje wiersze z danych po pokazaniu okna.
                if (f != widziane)
                {
                    widziane = f;
                    takty = 0;
                }
                // A new form is read on its second tick at the earliest, after at least one timer
                // interval.
                if (++takty < 2)
                    return;
                // Próba pod Xvfb: zrzut ekranu okna (KP_ZRZUT = katalog), zrobiony, gdy okno jest już narysowane.
                if (Environment.GetEnvironmentVariable("KP_ZRZUT") != null && !(f is FrmWarunkiKPLpRejestr) && takty < 40)
                {
                    // With KP_ZRZUT set, the screenshot runs at tick 20 and reading is delayed to
                    // tick 40. The conditions window is never delayed.
                    if (takty == 20)
                        System.Diagnostics.Process.Start("import", "-window root " + Environment.GetEnvironmentVariable("KP_ZRZUT") + "/" + f.GetType().Name + ".png");
                    return;
                }
                try
                {
                    // The conditions window is answered with January and confirmed. The timer
                    // keeps running, so the next window is handled the same way.
                    if (f is FrmWarunkiKPLpRejestr w)
                    {
                        okna.Add(f.GetType().Name + ":");
                        w.DaneWprowadzoneRokMiesiac = new Infra.Typy.RokMiesiac(2024, 1);
                        ((Button)w.AcceptButton).PerformClick();
                        return;
                    }
                    // Reads every control recursively. A flex grid row starts with "siatka=" and
                    // is read from the first non-fixed row. A DataGridView row skips the new row.
                    // A text box is read only when it is not empty.
                    string wiersze = "";
                    foreach (Control c in Wszystkie(f))
                    {
                        if (c is Infra.Formy.InfraFlexGrid x)
                            for (int r = x.Rows.Fixed; r < x.Rows.Count; r++)
                                wiersze += "siatka=" + string.Join("|", Enumerable.Range(0, x.Cols.Count).Select(k => Convert.ToString(x[r, k]))) + ";";
                        else if (c is DataGridView g)
                            wiersze += string.Join(";", g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(k => Convert.ToString(k.Value)))));
                        else if (c is TextBox && c.Text != "")
                            wiersze += c.Text + ";";
                    }
                    // Wiersze zbiorów danych okna (pola DataSet), z których czytają jego siatki.
                    foreach (System.Reflection.FieldInfo p in f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
                        if (p.GetValue(f) is System.Data.DataSet ds)
                            foreach (System.Data.DataTable t in ds.Tables)
                                foreach (System.Data.DataRow r in t.Rows)
                                    wiersze += t.TableName + "=" + string.Join("|", r.ItemArray) + ";";
                    // Records the window before deciding whether to close it.
                    okna.Add(f.GetType().Name + ":" + wiersze);
                    // Rejestr otwarty do wyboru listy (z przyciskiem OK): OK wybiera bieżącą listę, funkcja idzie dalej.
                    if (f is FrmKPLpRejestr wybor && wybor.PrzyciskOKWidoczny)
                    {
                        ((Button)wybor.Controls.Find("btnOK", true).Single()).PerformClick();
                        return;
                    }
                }
                catch (Exception ex) { blad = ex; }
                // Reached after reading a window without an OK choice, or after an exception.
                // Stopping the timer and closing the form ends the menu call.
                zegar.Stop();
                f.Close();
            };
            zegar.Start();
            CntrlListaPlac uchwyt = CntrlListaPlac.DajUchwyt(upr);
            Assert.NotNull(uchwyt);
            // Only a public method without parameters is found. An exception inside it surfaces as
            // TargetInvocationException rather than as a test assertion.
            typeof(CntrlListaPlac).GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            // An exception from a timer tick is caught in the handler and checked only here, after
            // the menu call returns. Any message collected by the base class fails the test and is
            // shown in the failure text.
            Assert.Null(blad);
            Assert.True(komunikaty.Count == 0, string.Join(" | ", komunikaty));
            return okna;
        }

        [Fact]
        public void PokazWzorce_OknoWzorcowZeSkladnikami()
        {
            // Single also fails if the template window opened any further window.
            string okno = Uruchom("PokazWzorce").Single();
            Assert.StartsWith("FrmKPSlWzorce:", okno);
            Assert.Contains("Wynagrodzenia miesięczne", okno);
            Assert.Contains("B01", okno);
        }

        [Fact]
        public void PokazGenerowanieLPWgWzorca_OknoListyWybranejWRejestrze()
        {
            // Miesiąc z okna warunków (2024/01), lista wybrana w rejestrze, a nie stała lista 2010/12 nr 1.
            List<string> okna = Uruchom("PokazGenerowanieLPWgWzorca");
            // The three windows are the conditions window, the register opened for choosing a
            // list, and the generation window for the list chosen there.
            Assert.Equal(3, okna.Count);
            Assert.Equal("FrmWarunkiKPLpRejestr:", okna[0]);
            // The register row must hold the January list title. The generation window must show
            // 01/2024 and nothing from the older list.
            Assert.Matches("^FrmKPLpRejestr:siatka=[^;]*Płace styczeń", okna[1]);
            Assert.StartsWith("FrmGenerowanieLP:", okna[2]);
            Assert.Contains("01/2024;", okna[2]);
            Assert.DoesNotContain("2010", okna[2]);
        }

        [Fact]
        public void PokazRejestrLPUmowyOPrace_WarunkiIRejestrP()
        {
            // The P register must list the January payroll and not the civil contract list seeded
            // under register C.
            List<string> okna = Uruchom("PokazRejestrLPUmowyOPrace");
            Assert.Equal("FrmWarunkiKPLpRejestr:", okna[0]);
            Assert.StartsWith("FrmKPLpRejestr:", okna[1]);
            Assert.Matches("siatka=[^;]*Płace styczeń", okna[1]);
            Assert.DoesNotContain("Umowy zlecenia", okna[1]);
        }

        [Fact]
        public void PokazRejestrLPUmowyCywilnoprawne_WarunkiIRejestrC()
        {
            // The C register is reached through the same conditions window and must show the
            // January list for civil law contracts.
            List<string> okna = Uruchom("PokazRejestrLPUmowyCywilnoprawne");
            Assert.Equal("FrmWarunkiKPLpRejestr:", okna[0]);
            Assert.StartsWith("FrmKPLpRejestr:", okna[1]);
            Assert.Contains("Umowy zlecenia styczeń", okna[1]);
        }

        /// <summary>Osoba z umową U1 na liście P 2024/01 nr 1 (komórka K01) z płacą zasadniczą B01 i zaliczką podatku P01.</summary>
        private void OsobaNaLiscie(int nrEwid, string nazwisko, string imie, decimal placa, decimal zaliczka)
        {
            // The same three parameters are passed to every statement. Three of the statements use
            // only @0. PESEL and NIP are built by appending the number, so person 7 gets NIP
            // 5250000007.
            foreach (string sql in new[] {
                "insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, PESEL, NIP) values ('XKP', @0, @1, @2, '', '8001010000' || @0, '525000000' || @0)",
                "insert into KPKOP(SySlow, NrEwid) values ('XKP', @0)",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd) values ('1', @0, 'U1', 'P', 'UP', '2020-01-01')",
                "insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat, Etap, Komorka, MiejsceWypl) values (1, 'P', 2024, 1, 1, @0, 'U1', '1', 'P', '10', 'K01', '01')" })
                baza.PolBezW(sql, nrEwid, System.Data.DbType.Int32, 4, nazwisko, System.Data.DbType.String, nazwisko.Length, imie, System.Data.DbType.String, imie.Length);
            // Position ids are number × 10 + 1 for B01 and + 2 for P01, for example 71 and 72 for
            // person 7, so the two persons never collide.
            foreach (var skladnik in new[] { Tuple.Create("B01", placa), Tuple.Create("P01", zaliczka) })
                baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, "
                    + "WartoscLP, SyWaluty, WartoscBilansowa, WartoscWalutyLP) values (1, 'P', 2024, 1, 1, @0 * 10 + @1, @0, 'U1', '1', 'U1', 'P', @2, @3, 'PLN', @3, @3)",
                    nrEwid, System.Data.DbType.Int32, 4, skladnik.Item1 == "B01" ? 1 : 2, System.Data.DbType.Int32, 4, skladnik.Item1, System.Data.DbType.AnsiString, 3,
                    skladnik.Item2, System.Data.DbType.Currency, 8);
        }

        [Fact]
        public void RejestrLP_WydrukPaskow_PaskiDwochOsobZeSkladnikami()
        {
            // Payslips need unit names for the "Komórka" header, so unit K01 is defined here.
            Naglowek("XSK", "Komórki organizacyjne", 10);
            Wydruki();
            foreach (string sql in new[] {
                "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, NazwaDoPaska, RodzajMiaryEw, TypSkPl, SyWaluty, KolejnoscPotrac) values ('B01', 'SKP', 'Płaca', 'Płaca zasadnicza', 'W', 'O', 'PLN', 0)",
                "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, NazwaDoPaska, RodzajMiaryEw, TypSkPl, SyWaluty, KolejnoscPotrac) values ('P01', 'SKP', 'Zaliczka', 'Zaliczka podatku', 'W', 'P', 'PLN', 0)",
                "insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000002', 'B01')",
                "insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000003', 'P01')",
                "insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Księgowość', 'Księg')",
                // Parametry kadrowe pasków (zainstalowane): netto 1 w podsumowaniu włączone jak w oknie parametrów, podpis pod listą.
                "update KPParGlob set TekstParam = 'TAK' where SyParam = 'GFCzyNetto1'",
                "insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'GFOSOBA1', 'Sporządził')" })
                baza.PolBezW(sql);
            // 291 is the advance tax from the algorithm test for 6000. Person 7's net is therefore
            // 6000 - 291 = 5709, which is the Netto1 value checked below.
            OsobaNaLiscie(7, "Kowalski", "Jan", 6000m, 291m);
            OsobaNaLiscie(8, "Nowak", "Anna", 4000m, 84m);
            // Person 8 has no NIP, so the check for "N:" uses person 7's number only.
            baza.PolBezW("update XKOP set NIP = null where NrEwid = 8");
            string tekst = null;
            int linia = 0;
            Timer podglad = null;
            // Registered without a window-ready condition before the register opens. It answers
            // the conditions window with January.
            KPKadryMenuOkna.Obsluz<FrmWarunkiKPLpRejestr>(w =>
            {
                w.DaneWprowadzoneRokMiesiac = new Infra.Typy.RokMiesiac(2024, 1);
                ((Button)w.AcceptButton).PerformClick();
            }, null, false);
            try
            {
                KPKadryMenuOkna.Obsluz<FrmKPLpRejestr>(okno =>
                {
                    // The print conditions window is confirmed unchanged before the payslip menu
                    // item is clicked.
                    KPKadryMenuOkna.Obsluz<Form>(warunki => ((Button)warunki.AcceptButton).PerformClick(), null, false, f => f.GetType().Name == "FrmWydrukWarunki");
                    // Najgrubsza linia strony w pikselach (96 dpi): wiersze obrazu ciemne na ponad połowie szerokości.
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t, b =>
                    {
                        // For each row of the bitmap, counts the pixels with brightness below 0.3.
                        // The run of consecutive rows dark on more than half the width is tracked,
                        // and linia keeps the longest run. Example: a horizontal rule 2 pixels
                        // thick gives 2.
                        for (int y = 0, seria = 0; y < b.Height; y++)
                        {
                            int n = 0;
                            for (int x = 0; x < b.Width; x++)
                                if (b.GetPixel(x, y).GetBrightness() < 0.3f) n++;
                            // A row at exactly half the width does not count, so text rows don't
                            // extend a run.
                            seria = n > b.Width / 2 ? seria + 1 : 0;
                            linia = Math.Max(linia, seria);
                        }
                    });
                    // Clicking the private menu item opens the print conditions window and then
                    // the preview. The handlers for both must already be registered.
                    KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "mnuWydrukPojPaski").PerformClick();
                }, () => CntrlListaPlac.DajUchwyt(upr).PokazRejestrLPUmowyOPrace());
            }
            finally { podglad?.Dispose(); }
            Assert.Empty(komunikaty);
            // Paski obu osób: nagłówek (lista, komórka, nr ewid., nazwisko) i tabela składników z kwotami.
            Assert.Contains("Lista płac P/2024/01/0001", tekst);
            Assert.Contains("Komórka: K01 Księg", tekst);
            Assert.Contains("7  Kowalski Jan", tekst);
            Assert.Contains("8  Nowak Anna", tekst);
            Assert.Contains("N: 5250000007", tekst);
            Assert.Contains("Płaca zasadnicza  " + 6000m.ToString("N2"), tekst);
            Assert.Contains("Płaca zasadnicza  " + 4000m.ToString("N2"), tekst);
            Assert.Contains("Zaliczka podatku  " + 291m.ToString("N2"), tekst);
            Assert.Contains("Netto1:  " + 5709m.ToString("N2"), tekst);
            Assert.DoesNotContain("Netto2:", tekst);
            // Both persons are paid at place 01 and are on the same list, so the place total and
            // the grand total both count 2 persons.
            Assert.Contains("Razem miejsce wypłaty: 01 ; lista płac P/2024/01/0001  Ilość osób:  2", tekst);
            Assert.Contains("Ogółem lista płac P/2024/01/0001  Ilość osób:  2", tekst);
            Assert.Contains("Sporządził", tekst);
            // Linia oddzielająca sekcje paska: LineWidth 20 twipów (RptDodTabelaSkladnikowPaska) to 1-2 piksele, nie pas.
            Assert.InRange(linia, 1, 2);
        }

        /// <summary>
        /// Sumy składników pasków (SumaSkladnikowDoPaska, jak w sumach RptPaski): ostatnia kolumna podsumowania ma po
        /// wierszu na każdą walutę przelewów X3P i gotówki X2G; bez przelewów wiersz "Przelew:" i każda waluta gotówki.
        /// </summary>
        [Fact]
        public void SumyPaska_PrzelewyIGotowkaWRoznychWalutach_WierszKazdejWaluty()
        {
            // Builds rows of the typed dataset from strings of code, currency and amount, and
            // feeds each row to SumaSkladnikowDoPaska. It keeps only the rows whose fourth name
            // column is filled and returns them as name and value text.
            Func<string[], string[]> podsumowanie = skladniki =>
            {
                var ds = new Infra.KP.ListaPlac.Wydruki.DSWydrukListyPlac();
                var suma = new Infra.KP.ListaPlac.Wydruki.SumaSkladnikowDoPaska();
                foreach (string[] s in skladniki.Select(k => k.Split(' ')))
                {
                    var r = ds.SkladnikiDoPaska.NewSkladnikiDoPaskaRow();
                    r.KodSkPl = s[0];
                    r.NazwaDoPaska = s[0];
                    r.SyWaluty = s[1];
                    // Parsing uses the invariant culture, so "500" and the dot decimal work the
                    // same on any machine. One amount fills all three value fields.
                    r.WartoscLP = r.WartoscBilansowa = r.WartoscWalutyLP = decimal.Parse(s[2], System.Globalization.CultureInfo.InvariantCulture);
                    r.RodzajMiaryEw = "W";
                    r.Sektor = 2;
                    r.KolejnoscPotrac = 0;
                    ds.SkladnikiDoPaska.AddSkladnikiDoPaskaRow(r);
                    suma.DodajSkladnik(r);
                }
                return suma.DajJakoWierszeTabeliPaska(false).Where(w => w.NazwaSkladnika[3] != null)
                    .Select(w => w.NazwaSkladnika[3] + " " + w.Wartosc[3].ToString(System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            };
            // B01 is not a transfer or cash component, so it gives no row in this column. The
            // expected transfer rows come in currency code order, EUR before PLN, not in input
            // order.
            Assert.Equal(new[] { "Przelew EUR: 500", "Przelew PLN: 4000", "Gotówka PLN: 100" },
                podsumowanie(new[] { "B01 PLN 6000", "X3P PLN 4000", "X3P EUR 500", "X2G PLN 100" }));
            // With cash only, "Przelew: 0" still comes first, followed by each cash currency in
            // code order.
            Assert.Equal(new[] { "Przelew: 0", "Gotówka EUR: 50", "Gotówka PLN: 100", "Gotówka USD: 20" },
                podsumowanie(new[] { "X2G PLN 100", "X2G EUR 50", "X2G USD 20" }));
        }

        [Fact]
        public void RejestrLP_SprawdzaniePodstawyPPK_DrukujeOsobyOdMinimalnejIPonizej()
        {
            // Sets the January P list to stage 20 and defines the parameters and limit needed to
            // compute the minimum PPK base.
            Wydruki();
            foreach (string sql in new[] {
                "update KPWyplatyRejestr set Etap = '20' where RejestrLP = 'P' and RokObrach = 2024",
                "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw, TypSkPl, SyWaluty) values ('B01', 'SKP', 'Płaca', 'W', 'O', 'PLN')",
                "insert into KPOpisKlZal(KodKlucza, KodSkl) values ('0000002', 'B01')",
                // Podstawa składek emerytalnej i rentowej (klucz GFKZUSCW, tytuł 2241.. typ OE); przeciętne wynagrodzenie (tablica 17).
                "insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'GFKZUSCW', '0000002')",
                "insert into KPSlTytUZUSDef(KodUbZUS, TypSkladki, OdDnia, KluczPodstawy) values ('224100', 'OE', '2020-01-01', '0000002')",
                "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, MinMc) values (17, '2024-01-01', 1, 4242)" })
                baza.PolBezW(sql);
            OsobaNaLiscie(7, "Kowalski", "Jan", 6000m, 291m);
            OsobaNaLiscie(8, "Nowak", "Anna", 4000m, 84m);
            // Fills the short name as surname and first name. The PPK printout lists persons by
            // this name.
            baza.PolBezW("update XKOP set NazwaSkr = Nazwisko || ' ' || Imie1");
            // Copies each B01 row as component S0PPK1 with value 20, shifting the position id by
            // 5, for example 71 to 76, so it stays unique next to 71 and 72.
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, SyWaluty, WartoscBilansowa, WartoscWalutyLP)"
                + " select OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP + 5, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, 'S0PPK1', 20, SyWaluty, 20, 20 from KPWyplatySkladniki where KodSkPl = 'B01'");
            string tekst = null;
            Timer podglad = null;
            // As in the payslip test, the conditions window is answered with January before the
            // register is shown.
            KPKadryMenuOkna.Obsluz<FrmWarunkiKPLpRejestr>(w =>
            {
                w.DaneWprowadzoneRokMiesiac = new Infra.Typy.RokMiesiac(2024, 1);
                ((Button)w.AcceptButton).PerformClick();
            }, null, false);
            try
            {
                KPKadryMenuOkna.Obsluz<FrmKPLpRejestr>(okno =>
                {
                    // The print choice window is confirmed as it opens, before the preview.
                    KPKadryMenuOkna.Obsluz<KPLPEtap32WydrukWybor>(w => ((Button)w.AcceptButton).PerformClick(), null, false);
                    podglad = KPKadryMenuWydrukiTests.TekstPodgladu(t => tekst = t);
                    KPKadryMenuWydrukiTests.Pole<ToolStripMenuItem>(okno, "mitPPK").PerformClick();
                }, () => CntrlListaPlac.DajUchwyt(upr).PokazRejestrLPUmowyOPrace());
            }
            finally { podglad?.Dispose(); }
            Assert.Empty(komunikaty);
            // Minimalna podstawa 1,2 x 4242; każda część pod nagłówkiem z liczbą osób i sumą podstaw.
            Func<decimal, string> kw = k => k.ToString("0.00");
            // The minimum base is 5090.40, formatted with the current culture's decimal separator.
            Assert.Contains("Minimalna podstawa składek na PPK w miesiącu 1/2024 wynosi " + 5090.40m.ToString("f2"), tekst);
            Assert.Contains("Nr ewid.  Nazwisko i imię  Podstawa składek PPK  Wskaźnik do minimalnej", tekst);
            // The ratio is base divided by minimum, rounded to two decimals. 6000 / 5090.40 ≈
            // 1.1787 gives 1.18, placing person 7 in the first group. 4000 / 5090.40 ≈ 0.7858
            // gives 0.79, placing person 8 in the second. Each group has one person, and its sum
            // equals that person's base.
            Assert.Contains("Osoby z podstawą nie niższą od minimalnej\n7  Kowalski Jan  " + kw(6000) + "  " + kw(1.18m) + "\nLiczba osób: 1  " + kw(6000)
                + "\nOsoby z podstawą niższą od minimalnej\n8  Nowak Anna  " + kw(4000) + "  " + kw(0.79m) + "\nLiczba osób: 1  " + kw(4000) + "\n", tekst);
        }

        /// <summary>Przycisk kontrolki o nazwie w oknie (pola prywatne okna).</summary>
        private static T Kontrolka<T>(Form f, string nazwa) where T : Control
        {
            // Searches the whole control tree by name. Single throws when no control or more than
            // one control has that name.
            return (T)f.Controls.Find(nazwa, true).Single();
        }

        [Fact]
        public void Rejestr_DopiszDwieListyZTerminem_ListaBezTytuluOdrzucona()
        {
            // PLN must exist in the currency list, which the add dialog reads for the new lists.
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, Aktywny) values ('PLN', 'Złoty polski', 1)");
            // Terminy wypłat (słownik KPTerminy, akcja "wyplata"): dzień i miesiąc - bieżący (BM) albo następny (NM).
            baza.PolBezW("insert into KPTerminy(AkcjaTermin, Termin, KodTerminu) values ('wyplata', 1, '10 BM')");
            baza.PolBezW("insert into KPTerminy(AkcjaTermin, Termin, KodTerminu) values ('wyplata', 2, '5 NM')");
            // Three attempts in order. The third has an empty title and no payment term, so the
            // payment date is typed in directly.
            string[] tytuly = { "Premie styczeń", "Nagrody styczeń", "" };
            string[] terminy = { "10 BM", "5 NM", null };
            // krok is the current attempt, takt counts ticks since the last action, and
            // wszystkieTakty counts all ticks for the timeout.
            int krok = 0, takt = 0, wszystkieTakty = 0;
            List<string> widziane = new List<string>();
            Exception blad = null;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // Okno na wierzchu: dialog dopisywania, inne okno (komunikat), rejestr, warunki.
                Form[] otwarte = Application.OpenForms.Cast<Form>().Where(o => o.Visible).ToArray();
                // Picks the add dialog first, then any other window such as a message, then the
                // register, and the conditions window last. A window opened on top is handled
                // before the one beneath it.
                Form f = otwarte.OrderBy(o => o is FrmKPLpRejestrDM ? 0 : o is FrmKPLpRejestr ? 2 : o is FrmWarunkiKPLpRejestr ? 3 : 1).FirstOrDefault();
                // After 600 ticks, about a minute at 100 ms, the test records the open windows and
                // messages as a timeout and closes them to end the menu call.
                if (++wszystkieTakty > 600)
                {
                    blad = new TimeoutException(string.Join(", ", otwarte.Select(o => o.GetType().Name + " " + o.Text)) + " | " + string.Join(" | ", komunikaty));
                    zegar.Stop();
                    foreach (Form o in otwarte) o.Close();
                    return;
                }
                // Acts only on every fifth tick, giving the newly shown window time to load.
                if (f == null || ++takt < 5)
                    return;
                takt = 0;
                string zrzut = Environment.GetEnvironmentVariable("KP_ZRZUT");
                try
                {
                    // The register is shown only after January is confirmed here.
                    if (f is FrmWarunkiKPLpRejestr w)
                    {
                        w.DaneWprowadzoneRokMiesiac = new Infra.Typy.RokMiesiac(2024, 1);
                        ((Button)w.AcceptButton).PerformClick();
                    }
                    else if (f is FrmKPLpRejestr)
                    {
                        if (zrzut != null)
                            System.Diagnostics.Process.Start("import", "-window root " + zrzut + "/rejestr" + krok + ".png").WaitForExit();
                        if (krok < tytuly.Length)
                        {
                            // Kliknięcie po zakończeniu taktu zegara: dialog modalny otwiera się w pętli komunikatów okna.
                            Button dopisz = Kontrolka<Button>(f, "btnDopisz");
                            f.BeginInvoke((Action)(() => dopisz.PerformClick()));
                        }
                        else
                            f.Close();
                    }
                    else if (f is FrmKPLpRejestrDM)
                    {
                        // Records the dialog title with the proposed list number. For the
                        // empty-title attempt the dialog is seen twice, once before and once after
                        // the failed save.
                        widziane.Add(f.Text + " nr " + Kontrolka<Control>(f, "txtNrListy").Text);
                        // A collected message here comes from the empty-title save, so the dialog
                        // is cancelled. krok moves past the last attempt, and the register is then
                        // closed.
                        if (komunikaty.Count > 0)
                        {
                            // Druga próba zapisu tej samej listy: odrzucona, okno zostaje otwarte - rezygnacja.
                            if (zrzut != null)
                                System.Diagnostics.Process.Start("import", "-window root " + zrzut + "/dopisz_odrzucone.png").WaitForExit();
                            Kontrolka<Button>(f, "btnAnuluj").PerformClick();
                            krok++;
                            return;
                        }
                        // Setting the title and term drives the dialog's own handlers the same way
                        // typing and choosing would.
                        Kontrolka<Control>(f, "txtTytulListyPlac").Text = tytuly[krok];
                        // Termin wybrany z listy podpowiada datę wypłaty; bez terminu data wpisana.
                        ComboBox termin = Kontrolka<ComboBox>(f, "cmbTerminWyplaty");
                        // A term is found by its exact text in the list, for example "5 NM".
                        // Expected dates follow the terms: "10 BM" gives the tenth of January and
                        // "5 NM" the fifth of February.
                        if (terminy[krok] != null)
                            termin.SelectedIndex = termin.FindStringExact(terminy[krok]);
                        else
                        {
                            Control data = Kontrolka<Control>(f, "ideDataWyplaty");
                            // The date control's Value property of type DateTime is set by
                            // reflection, because the control's type is not referenced here.
                            data.GetType().GetProperty("Value", typeof(DateTime)).SetValue(data, new DateTime(2024, 1, 31));
                        }
                        if (zrzut != null)
                            System.Diagnostics.Process.Start("import", "-window root " + zrzut + "/dopisz" + krok + ".png").WaitForExit();
                        Kontrolka<Button>(f, "btnOK").PerformClick();
                        // krok stays on the empty-title attempt after OK. The next fifth tick
                        // finds the same dialog again and takes the cancel branch.
                        if (tytuly[krok] != "")
                            krok++;
                    }
                    else
                    {
                        widziane.Add(f.GetType().Name + ": " + f.Text);
                        f.Close();
                    }
                }
                // Błąd: okno zamknięte, kolejne takty zamykają rejestr bez dalszych list.
                catch (Exception ex) { blad = ex; krok = tytuly.Length; f.Close(); }
            };
            zegar.Start();
            // Blocks until the register closes, which the tick handler does once all attempts are
            // done.
            CntrlListaPlac.DajUchwyt(upr).PokazRejestrLPUmowyOPrace();
            zegar.Dispose();
            Assert.Null(blad);
            // Listy 2 i 3 zapisane z tytułami, terminami i datami wypłaty z terminów (10 stycznia, 5 lutego); trzecia próba
            // bez tytułu (pole wymagane) odrzucona komunikatem walidacji.
            Assert.Equal(new[] { "1|Płace styczeń|10|2024-01-31", "2|Premie styczeń|1|2024-01-10", "3|Nagrody styczeń|2|2024-02-05" },
                baza.PolDajDT_DA("select NrListy, TytulListy, TerminWyp, DataWyplaty from KPWyplatyRejestr where RejestrLP = 'P' and RokObrach = 2024 order by NrListy").Rows.Cast<System.Data.DataRow>()
                .Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + Convert.ToDateTime(r[3]).ToString("yyyy-MM-dd")).ToArray());
            // Numbers 2 and 3 are used by the saved lists. Number 4 is proposed twice for the
            // rejected attempt because it was never saved.
            Assert.Equal(new[] { "Otwarcie nowej listy płac. Rejestr: umowy o pracę nr 2", "Otwarcie nowej listy płac. Rejestr: umowy o pracę nr 3",
                "Otwarcie nowej listy płac. Rejestr: umowy o pracę nr 4", "Otwarcie nowej listy płac. Rejestr: umowy o pracę nr 4" }, widziane);
            // Exactly one message is expected: the validation message for the empty title.
            Assert.Single(komunikaty);
        }
    }
}
