/*
 * Exercises the personnel reports R1, R2 and R3 and the payroll report R4 through their menu
 * functions against the test database. It also calls report-definition and sum methods directly.
 * The constructor seeds report titles, column and question definitions, and DwochPracownikow adds
 * employees, contracts, an organisational-structure model and a company. Wykaz and Drukuj start a
 * WinForms Timer and then call the menu function, which blocks in modal windows. On each tick the
 * top window is found and driven through its private controls by reflection, then closed, which
 * lets the menu call return. Errors from the timer and from Application.ThreadException go into
 * blad and komunikaty, and are asserted only after the menu call has returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.RaportyOZatrudnionych;
using Infra.KP.RaportyPlacowe;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Generator raportów o zatrudnionych (CntrlRaportyOZatrudnionych: R1 dane osobowe, R2 zatrudnienie, R3 staż, tłumaczenia)
    /// i raporty płacowe (CntrlRaportyPlacowe, R4): wykazy zdefiniowanych raportów operatora, definicje raportów.
    /// </summary>
    public class KPRaportyOZatrudnionychTests : KPBaza
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from these rows. The
        /// rows cover five report titles over groups R1 to R4, two column definitions and one
        /// question.
        /// </summary>
        public KPRaportyOZatrudnionychTests() : base("HR-RAPORTY-TYTULY", "HR-RAPORTYPLAC-TYTULY")
        {
            // Język tłumaczenia obok polskiego ze schematu wydruków.
            Infra.Tests.Bazy.BazaTestowa.Przygotuj(typeof(global::Wydruki.Podstawy.XWydrukiWykJez).Assembly, upr);
            // Tlumaczenie_ZMenu_OtwieraZakladkiTekstow expects exactly this one language in the
            // translation combo.
            baza.PolBezW("insert into XJezyki(SyJezyka, Nazwa) values ('EN', 'angielski')");
            // The list tests expect R1 number 2, private to ADAM, to be hidden. R2 number 1 is
            // also ADAM's but is not private, so it is expected to be listed.
            Raport("R1", 1, "Adresy pracowników", 0, "JAN");
            Raport("R1", 2, "Prywatny raport Adama", 1, "ADAM");
            Raport("R2", 1, "Umowy na czas określony", 0, "ADAM");
            Raport("R3", 1, "Staż pracy", 1, "JAN");
            Raport("R4", 1, "Wynagrodzenia zasadnicze", 0, "JAN");
            // R1Nazwisko is not summed and R2Etat is summed (Sumowac 1). Question 10 belongs to
            // group R1. The definition test selects both columns and question 10.
            foreach (string sql in new[] {
                "insert into KPRaportyDefKolumny(SyKolumny, SyGrupyRap, OpisKolumny, OpisNaglowek, Sumowac) values ('R1Nazwisko', 'R1', 'Nazwisko', 'Nazwisko', 0)",
                "insert into KPRaportyDefKolumny(SyKolumny, SyGrupyRap, OpisKolumny, OpisNaglowek, Sumowac) values ('R2Etat', 'R2', 'Wymiar etatu', 'Etat', 1)",
                "insert into KPRaportyDefPytania(LpPytania, SyGrupyRap, TrescPytania) values (10, 'R1', 'Płeć')" })
                baza.PolBezW(sql);
        }

        /// <summary>
        /// Inserts an unblocked title row (Blokada 0), which the delete test later toggles.
        /// </summary>
        private void Raport(string sy, int nr, string tytul, int prywatny, string oper)
        {
            // Parameters go as triples of value, DbType and size. SyRaportu has size 2 and text
            // sizes equal the string length, e.g. "JAN" gives 3.
            baza.PolBezW("insert into KPRaportyTytuly(SyRaportu, NrRaportu, TytulRaportu, Blokada, Prywatny, Oper) values (@0, @1, @2, 0, @3, @4)",
                sy, System.Data.DbType.AnsiString, 2, nr, System.Data.DbType.Int16, 2, tytul, System.Data.DbType.AnsiString, tytul.Length,
                prywatny, System.Data.DbType.Boolean, 1, oper, System.Data.DbType.AnsiString, oper.Length);
        }

        /// <summary>Funkcja menu jak w Infra.exe; okno typu T daje wiersze swojej siatki (komórki przez '|') i jest zamykane.</summary>
        private string[] Wykaz<T>(Type klasa, string metoda, Func<T, IEnumerable<string>> odczyt = null) where T : Form
        {
            // Stays null if the window never becomes visible, which makes the Assert.NotNull at
            // the end fail.
            List<string> wiersze = null;
            Exception blad = null;
            // Counts the ticks on which a visible window of type T was seen.
            int widoczne = 0;
            // Exceptions that reach the UI thread's handler are collected instead of being lost
            // inside the modal loop.
            ThreadExceptionEventHandler wyjatek = (s, e) => komunikaty.Add(e.Exception.ToString());
            Application.ThreadException += wyjatek;
            // Tick is raised on the UI thread from the message loop, which runs inside ShowDialog.
            // The timer must be started before the blocking menu call.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Only a visible instance counts, so a form that exists but is not yet shown is
                // skipped.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Okno zamykane dopiero, gdy już jakiś czas jest pokazane (ShowDialog w pętli okna).
                if (okno == null || ++widoczne < 4)
                    return;
                // Stopped before reading so the window is handled once only.
                zegar.Stop();
                // By default, every DataGridView in the window is read. The new-row placeholder is
                // dropped, and each row's cells are joined with '|', with null values giving empty
                // text. A title row reads e.g. "1|Adresy pracowników|JAN". Exceptions are stored
                // in blad instead of escaping the Tick handler.
                try { wiersze = odczyt != null ? odczyt(okno).ToList() : Wszystkie(okno).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value))))).ToList(); }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();
            // DajUchwyt is called as a static method with upr, and its result is the target of the
            // menu method.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // The parameterless menu method is found by name and blocks until the window is
            // closed.
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            // Dispose also stops the timer if the window never appeared.
            zegar.Dispose();
            Application.ThreadException -= wyjatek;
            // Checks run in a fixed order: a failure while reading, then thread exceptions, then
            // whether any rows were read at all.
            Assert.Null(blad);
            Assert.True(komunikaty.Count == 0, string.Join(" / ", komunikaty));
            Assert.NotNull(wiersze);
            return wiersze.ToArray();
        }

        /// <summary>
        /// Each menu function must list exactly one row of number, title and operator for its
        /// group.
        /// </summary>
        [Theory]
        [InlineData("HR_WYDRUKI_R1", "1|Adresy pracowników|JAN")]
        [InlineData("HR_WYDRUKI_R2", "1|Umowy na czas określony|ADAM")]
        [InlineData("HR_WYDRUKI_R3", "1|Staż pracy|JAN")]
        public void RaportyOZatrudnionych_ZMenu_WykazRaportowOperatora(string metoda, string wiersz)
        {
            // Prywatny raport innego operatora (R1 nr 2 Adama) nie jest widoczny.
            Assert.Equal(new[] { wiersz }, Wykaz<FrmRaportyWykaz>(typeof(CntrlRaportyOZatrudnionych), metoda));
        }

        [Fact]
        public void RaportyPlacowe_ZMenu_WykazRaportowR4()
        {
            // The payroll list must show only the single R4 title seeded in the constructor.
            Assert.Equal(new[] { "1|Wynagrodzenia zasadnicze|JAN" }, Wykaz<FrmRaportyPlacoweWykaz>(typeof(CntrlRaportyPlacowe), "KPPLA_RAPORTY_R4"));
        }

        [Fact]
        public void Tlumaczenie_ZMenu_OtwieraZakladkiTekstow()
        {
            // Pierwsza zakładka (teksty wydruków) z językami tłumaczeń z XJezyki: polski jest językiem źródłowym.
            string[] jezyki = Wykaz<FrmTlumaczRaportyOZatrudnionych>(typeof(CntrlRaportyOZatrudnionych), "HR_WYDRUKI_TLUMACZ", okno => Wszystkie(okno).OfType<ToolStrip>()
                .SelectMany(p => p.Items.OfType<ToolStripComboBox>()).Where(c => c.Name == "cmbJezyki").SelectMany(c => c.Items.Cast<object>().Select(i => c.ComboBox.GetItemText(i))));
            // Only the language seeded in the constructor is offered.
            Assert.Equal(new[] { "EN" }, jezyki);
        }

        /// <summary>
        /// Reads a private instance field of the object's runtime type by name. A misspelt name
        /// makes GetField return null, so GetValue throws. A wrong T fails the cast. Private fields
        /// declared on base classes are not returned by GetField.
        /// </summary>
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(obiekt);
        }

        /// <summary>Dwóch pracowników (status P; osoby obce R3 pomija) z umową o pracę od 2020-01-01 w komórce K01 (etat Nowaka podany), model struktury i firma.</summary>
        private void DwochPracownikow(string etatNowaka)
        {
            foreach (string osoba in new[] { "1 Kowalski 001/001", "2 Nowak " + etatNowaka })
            {
                int nr = int.Parse(osoba.Split(' ')[0]);
                // Status is 'P' for both persons, and both get the first name Jan.
                baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Plec, Status) values ('XKP', @0, @1, 'Jan', '', 'M', 'P')", nr, System.Data.DbType.Int32, 4, osoba.Split(' ')[1], System.Data.DbType.AnsiString, 20);
                // Contract type '1', number U1, starting 2020-01-01. Later tests refer to these
                // same keys (NrEwid, '1', 'U1').
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', '2020-01-01', 'P')", nr, System.Data.DbType.Int32, 4);
                // The opening history change 'U' on the contract date sets cell K01, wage system
                // W01 and the given Etat text.
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Zaklad, StanowPr, SysWynagr, Kalendarz, Etat) values (@0, '1', 'U1', '2020-01-01', 'U', 'K01', '', '', 'W01', 1, @1)", nr, System.Data.DbType.Int32, 4, osoba.Split(' ')[2], System.Data.DbType.AnsiString, 7);
            }
            // Podstawowy model struktury organizacyjnej kadr z liściem komórki K01 (model jest polem wymaganym warunków).
            baza.PolBezW("insert into XSOWykaz(NrDef, OkresO, SymbolModZal, NzDefSO, Status) values (1, 1, 'FENLANIX', 'Struktura', 'S')");
            // Binds model 1 to the same module symbol as its XSOWykaz row.
            baza.PolBezW("insert into XSOUser(OkresO, NrDef, TypModulUser, SymbolModulu) values (1, 1, '0', 'FENLANIX')");
            // Makes K01 the first-level element of model 1, which is the leaf the R4 test expects
            // in KPStZatrSoS.
            baza.PolBezW("insert into XSODef(OkresO, NrDef, LpPoz, NrSegmPop, SySlowPop, KodPop, SySlowSegm, KodElem, AdresPop, LpPrez) values (1, 1, 1, 0, '', '', 'XSK', 'K01', '', 1)");
            // Firma do nagłówka (jak w bazie użytkownika).
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, NIP, Aktywny) values (1, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', 0, '00-950', 0, 'Polna', '7', '', '5250000000', 1)");
        }

        /// <summary>
        /// Funkcja menu raportu: wykaz -> Drukuj -> warunki (pola wymagane i pytania raportu wypełnia pytania) -> siatka (podsumowanie) -> ustawienia -> podgląd (tekst).
        /// Z listą tlumaczenie w ustawieniach najpierw "Tłumacz": do listy trafia typ okna, które się otworzy (jest zamykane).
        /// </summary>
        private string Drukuj(Action menu, Action<Form> pytania, out string podsumowanie, List<string> tlumaczenie = null)
        {
            // wydruk becomes non-null once the preview has been exported, and from then on every
            // window is closed.
            string wydruk = null, podsum = null;
            Exception blad = null;
            // Counts ticks per window, so a dialog below keeps its count while a child is on top.
            Dictionary<Form, int> widoczne = new Dictionary<Form, int>();
            // Przyciski otwierające okna klikane przez BeginInvoke (wyjątek z takiego kliknięcia Mono by przemilczał).
            Action<Form, Action> klik = (okno, akcja) => okno.BeginInvoke(new Action(() => { try { akcja(); } catch (Exception ex) { blad = ex; } }));
            // The 50 ms interval sets the timing below: the 4th tick is about 200 ms, and the
            // 400th is about 20 s.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Okno na wierzchu obsługiwane raz, gdy już jakiś czas jest pokazane; po wydruku (lub błędzie) zamykane.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.TopLevel);
                if (okno == null)
                    return;
                int tyki;
                widoczne.TryGetValue(okno, out tyki);
                // The first sighting stores 1, and each later tick adds 1.
                widoczne[okno] = ++tyki;
                // The window is handled only when one of these holds: a result or error already
                // exists (close it), it is the 4th tick, FrmWydruk is past tick 4 and keeps
                // polling for its document, or tick 400 is reached. A conditions window is acted
                // on at tick 4 only. If it is still on top at tick 400, the timeout is thrown.
                if (wydruk == null && blad == null && tyki != 4 && !(tyki > 4 && okno.GetType().Name == "FrmWydruk") && tyki < 400)
                    return;
                try
                {
                    // Closing each window as it surfaces unwinds the whole chain of modal dialogs,
                    // so menu() returns.
                    if (wydruk != null || blad != null)
                        okno.Close();
                    else if (tyki >= 400)
                        throw new TimeoutException(okno.Text + ": " + string.Join(" / ", komunikaty));
                    else if (okno is FrmRaportyWykaz || okno is FrmRaportyPlacoweWykaz)
                        klik(okno, Pole<Button>(okno, "btnDrukuj").PerformClick);
                    else if (okno is FrmRaportyPlacoweWarunki)
                    {
                        // The callback fills the payroll conditions before OK, and a null callback
                        // keeps the defaults.
                        pytania?.Invoke(okno);
                        klik(okno, Pole<Button>(okno, "btnOK").PerformClick);
                    }
                    else if (okno is FrmRaportyWydrukWarunki)
                    {
                        // Pola wymagane bez wartości domyślnej: status osób, rodzaj zatrudnienia, grupa i termin umów, etat, stanowisko, model struktury.
                        Pole<ComboBox>(okno, "cmbStatusOsoby").SelectedValue = "W";
                        // The selection control's own private combos are read from it, not from
                        // the form.
                        UCWarunkiSelekcji sel = Pole<UCWarunkiSelekcji>(okno, "ucWarunkiSelekcji1");
                        // Each entry is "field=value", e.g. cmbRodzajZatrudnienia gets "1".
                        foreach (string pole in new[] { "cmbRodzajZatrudnienia=1", "cmbGrupaUmow=W", "cmbTerminUmowy=W", "cmbRodzajEtatu=W", "cmbRodzajStanowiska=W" })
                            Pole<ComboBox>(sel, pole.Split('=')[0]).SelectedValue = pole.Split('=')[1];
                        // Model struktury (R1, R2; R3 go nie pokazuje i nie ma listy).
                        if (Pole<ComboBox>(sel, "cmbModelSO").Items.Count > 0)
                            Pole<ComboBox>(sel, "cmbModelSO").SelectedIndex = 0;
                        // Runs after the defaults, so a test can override them.
                        pytania?.Invoke(okno);
                        // OK is posted through klik, like the other buttons here that open a
                        // window.
                        klik(okno, Pole<Button>(okno, "btnOK").PerformClick);
                    }
                    else if (okno is FrmRaportWydrukSiatka)
                    {
                        // The summary is read before printing, because the grid is closed later as
                        // part of the unwinding.
                        podsum = Pole<Label>(okno, "lblPodsumowanie").Text;
                        klik(okno, Pole<ToolStripButton>(okno, "btnDrukuj").PerformClick);
                    }
                    else if (okno.GetType().Name == "FrmWyborUstawien" && tlumaczenie != null && tlumaczenie.Count == 0)
                    {
                        // The null entry marks that Tłumacz was clicked and that the next new
                        // window is the translation window.
                        tlumaczenie.Add(null);
                        klik(okno, Pole<Button>(okno, "btnTlumacz").PerformClick);
                    }
                    else if (okno.GetType().Name == "FrmWyborUstawien")
                        Pole<Button>(okno, "btnOK").PerformClick();
                    else if (tlumaczenie != null && tlumaczenie.Count == 1 && tlumaczenie[0] == null)
                    {
                        tlumaczenie[0] = okno.GetType().Name;
                        okno.Close();
                        // Ustawienia znów na wierzchu: obsługiwane od nowa (OK).
                        widoczne.Clear();
                    }
                    else if (okno.GetType().Name == "FrmWydruk" && Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document != null)
                    {
                        // Export goes through a temporary file, which is read and then deleted.
                        string plik = System.IO.Path.GetTempFileName();
                        ((C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document).ExportText(plik);
                        wydruk = System.IO.File.ReadAllText(plik);
                        System.IO.File.Delete(plik);
                        okno.Close();
                    }
                }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            // Registered before menu() so exceptions thrown on the UI thread during the dialogs
            // are collected.
            ThreadExceptionEventHandler wyjatek = (s, e) => komunikaty.Add(e.Exception.ToString());
            Application.ThreadException += wyjatek;
            zegar.Start();
            // Blocks until every window opened by the menu is closed.
            menu();
            zegar.Dispose();
            Application.ThreadException -= wyjatek;
            // Failures are reported in a fixed order: handler errors, then thread exceptions, then
            // error text in the printout.
            Assert.Null(blad);
            Assert.True(komunikaty.Count == 0, string.Join(" / ", komunikaty));
            // The summary is set only after the first two checks have passed.
            podsumowanie = podsum;
            Assert.DoesNotContain("BŁĄD", wydruk);
            return wydruk;
        }

        [Fact]
        public void RaportR1_ZMenu_DrukujeDwochPracownikowISumeOsob()
        {
            // Both persons get a full etat 001/001.
            DwochPracownikow("001/001");
            // The only visible column of R1 number 1 is the surname.
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R1', 1, 1, 'R1Nazwisko', 'Nazwisko', 'Nazwisko', 1, 0)");
            string podsumowanie;
            string wydruk = Drukuj(CntrlRaportyOZatrudnionych.DajUchwyt(upr).HR_WYDRUKI_R1, null, out podsumowanie);
            // For R1 the expected etat sum in the summary is 0.0000.
            Assert.Equal("Ilość osób: 2, ilość etatów: 0.0000", podsumowanie);
            Assert.Contains("Kowalski", wydruk);
            Assert.Contains("Nowak", wydruk);
            Assert.Contains("Osób: 2, Etatów: 0.0000", wydruk);
        }

        [Fact]
        public void RaportR2_ZMenu_DrukujeUmowyDwochPracownikowISumeEtatow()
        {
            // Nowak gets half an etat, so the sum is 1 + 1/2 = 1.5.
            DwochPracownikow("001/002");
            // R2 reports may use R1 columns, and here the etat column is summed (Sumowac 1).
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R2', 1, 1, 'R1Nazwisko', 'Nazwisko', 'Nazwisko', 1, 0)");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R2', 1, 2, 'R2Etat', 'Wymiar etatu', 'Etat', 1, 1)");
            string podsumowanie;
            // "Tłumacz" w ustawieniach wydruku KP-RK-R2 otwiera okno tłumaczeń raportów o zatrudnionych.
            Infra.Tests.Bazy.BazaTestowa.FolderProgramuJakInfraExe();
            // An empty list makes Drukuj click Tłumacz once and store the type name of the window
            // that opens.
            List<string> tlumaczenie = new List<string>();
            string wydruk = Drukuj(CntrlRaportyOZatrudnionych.DajUchwyt(upr).HR_WYDRUKI_R2, null, out podsumowanie, tlumaczenie);
            // Exactly one translation window was opened, and it was of this type.
            Assert.Equal(new[] { "FrmTlumaczRaportyOZatrudnionych" }, tlumaczenie);
            // Etat z umowy każdej osoby: pełny i pół.
            Assert.Equal("Ilość osób: 2, ilość etatów: 1.5000", podsumowanie);
            Assert.Contains("Kowalski", wydruk);
            Assert.Contains("Nowak", wydruk);
            // Nowak's etat text appears as stored.
            Assert.Contains("001/002", wydruk);
            Assert.Contains("Osób: 2, Etatów: 1.5000", wydruk);
        }

        /// <summary>
        /// System płac w raporcie R2 pochodzi z najnowszej zmiany U, A lub P (jak warunek systemu płac przy wyborze umów):
        /// Kowalski przeszedł zmianą płacową P z 1 lutego 2024 na system W02, Nowak został przy W01.
        /// </summary>
        [Fact]
        public void RaportR2_ZMenu_SystemPlacZNajnowszejZmianyPlacowej()
        {
            DwochPracownikow("001/001");
            // Kowalski gets a later payroll change 'P' to W02, while Nowak keeps only his 'U'
            // change with W01.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Zaklad, StanowPr, SysWynagr, Kalendarz, Etat) values (1, '1', 'U1', '2024-02-01', 'P', 'K01', '', '', 'W02', 1, '001/001')");
            // Adds a wage-system column definition to group R2, next to the two from the
            // constructor.
            baza.PolBezW("insert into KPRaportyDefKolumny(SyKolumny, SyGrupyRap, OpisKolumny, OpisNaglowek, Sumowac) values ('R2SysWynagr', 'R2', 'System płac', 'System płac', 0)");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R2', 1, 1, 'R1Nazwisko', 'Nazwisko', 'Nazwisko', 1, 0)");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R2', 1, 2, 'R2SysWynagr', 'System płac', 'System płac', 1, 0)");
            string podsumowanie;
            // The printout is split into lines so that surname and wage system can be checked on
            // the same line.
            string[] wiersze = Drukuj(CntrlRaportyOZatrudnionych.DajUchwyt(upr).HR_WYDRUKI_R2, null, out podsumowanie).Split('\n');
            // Kowalski's line must show only the newer system.
            Assert.Contains(wiersze, w => w.Contains("Kowalski") && w.Contains("W02") && !w.Contains("W01"));
            Assert.Contains(wiersze, w => w.Contains("Nowak") && w.Contains("W01"));
        }

        [Fact]
        public void RaportR3_ZMenu_StazDwochPracownikowZWarunkuLatPracy()
        {
            DwochPracownikow("001/001");
            baza.PolBezW("insert into KPStazNaglowki(RodzStazu, NazwaSkr) values (2, 'Staż w zakładzie')");
            // Kowalski's continuity date is 2015-03-01 and Nowak's is 2020-01-10, both on contract
            // U1.
            baza.PolBezW("insert into KPUPStaz(NrEwid, TypUmowy, NrUmowy, RodzStazu, DataCiagl) values (1, '1', 'U1', 2, '2015-03-01')");
            baza.PolBezW("insert into KPUPStaz(NrEwid, TypUmowy, NrUmowy, RodzStazu, DataCiagl) values (2, '1', 'U1', 2, '2020-01-10')");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R3', 1, 1, 'R1Nazwisko', 'Nazwisko', 'Nazwisko', 1, 0)");
            baza.PolBezW("insert into KPRaportyDefKolumny(SyKolumny, SyGrupyRap, OpisKolumny, OpisNaglowek, Sumowac) values ('R3StazLMD', 'R3', 'Staż', 'Staż', 0)");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R3', 1, 2, 'R3StazLMD', 'Staż', 'Staż', 1, 0)");
            // Pytania raportu: rodzaj stażu i przedział lat pracy (liczony funkcją bazy KPSTAZ_LMD).
            foreach (int lp in new[] { 201, 202 })
                baza.PolBezW("insert into KPRaportyPytania(SyRaportu, NrRaportu, SyGrupyRap, LpPytania) values ('R3', 1, 'R3', @0)", lp, System.Data.DbType.Int32, 4);
            string podsumowanie;
            string wydruk = Drukuj(CntrlRaportyOZatrudnionych.DajUchwyt(upr).HR_WYDRUKI_R3, okno =>
            {
                // The reference date 2024-06-30 is set on the selection control inside the
                // conditions window.
                Pole<InfraDateEdit>(Pole<UCWarunkiSelekcji>(okno, "ucWarunkiSelekcji1"), "ideZatrudnienieNaDzien").Value = new DateTime(2024, 6, 30);
                UCWarunkiGrupyR3 r3 = Pole<UCWarunkiGrupyR3>(okno, "ucWarunkiGrupyR31");
                Pole<ProstySlownikKontrolka>(r3, "pskRodzajStazu").Text = "2";
                // The years range is 4 to 10, and both persons fall inside it: Nowak has 4 years
                // and Kowalski 9.
                Pole<InfraNumericEdit>(r3, "numLatOd").Value = 4m;
                Pole<InfraNumericEdit>(r3, "numLatDo").Value = 10m;
            }, out podsumowanie);
            // Staż należy do umowy: wczytane umowy dają etaty obu osób.
            Assert.Equal("Ilość osób: 2, ilość etatów: 2.0000", podsumowanie);
            // Staż na dzień warunków (2024-06-30 włącznie) jako LL:MM:DD; dni pożyczane z miesiąca daty ciągłości (styczeń: 31).
            Assert.Contains("Kowalski", wydruk);
            // From 2015-03-01 to 2024-07-01, the day after the inclusive end: 2024−2015 = 9 years,
            // 7−3 = 4 months, 1−1 = 0 days, which gives 09:04:00.
            Assert.Contains("09:04:00", wydruk);
            Assert.Contains("Nowak", wydruk);
            // From 2020-01-10 to 2024-07-01: 4 years, 7−1 = 6 months, 1−10 = −9 days. Borrowing a
            // month leaves 5 months, and −9 + 31 = 22 days, which gives 04:05:22.
            Assert.Contains("04:05:22", wydruk);
        }

        /// <summary>
        /// Raport płacowy R4 za marzec 2024, dla którego nie ma jeszcze statystyki miesięcznej: wydruk nalicza ją
        /// (procedury bazy KPGenStanZatrMc i KPGenStanSOMc) i z niej bierze umowę i gałąź modelu struktury każdej wypłaty.
        /// </summary>
        [Fact]
        public void RaportR4_ZMenu_MiesiacBezStatystykiNaliczaJaIDrukujeWyplaty()
        {
            // Nowak has half an etat, which is checked in the generated statistics.
            DwochPracownikow("001/002");
            // Model struktury z segmentem komórek (naliczenie statystyki liczy modele z segmentami kadr).
            baza.PolBezW("insert into XSOModel(NrDef, OkresO, NrSegm, SySlowSegm) values (1, 1, 1, 'XSK')");
            // Column 'S' on component WYN, summed.
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R4', 1, 1, 'S', 'WYN', 'Wynagrodzenie', 1, 1)");
            // The register 'P' list for March 2024 carries currency PLN, which the currency combo
            // should default to.
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, SyWaluty) values (1, 'P', 2024, 3, 1, 'Marzec', '2024-03-28', 'PLN')");
            // Amounts are nr*1000 + 3000: Kowalski 4000, Nowak 5000, total 9000. Both are owed in
            // March 2024.
            foreach (int nr in new[] { 1, 2 })
                baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa, RokNalezny, McNalezny)"
                    + " values (1, 'P', 2024, 3, 1, @0, @0, 'U1', '1', 'U1', 'P', 'WYN', @1, @1, 2024, 3)", nr, System.Data.DbType.Int32, 4, nr * 1000m + 3000m, System.Data.DbType.Currency, 8);
            string podsumowanie;
            // Warunki na ekranie, listy na pierwszej pozycji (umowy o pracę, obrachunkowo; ukryte warunki osób: wszystkie);
            // użytkownik podaje miesiąc, walutą zostaje waluta wczytanej listy płac.
            Rectangle ekran = Rectangle.Empty, okienko = Rectangle.Empty;
            string[] listy = null;
            string wydruk = Drukuj(CntrlRaportyPlacowe.DajUchwyt(upr).KPPLA_RAPORTY_R4, okno =>
            {
                ekran = Screen.FromControl(okno).WorkingArea;
                okienko = okno.Bounds;
                Pole<InfraDateEdit>(okno, "ideOkresOd").Value = new DateTime(2024, 3, 1);
                Pole<InfraDateEdit>(okno, "ideOkresDo").Value = new DateTime(2024, 3, 31);
                // The combos are read before any change, so the values are the window's defaults.
                listy = new[] { "cmbRejestrLP", "cmbSumowanieWg", "cmbRodzajStanowisk", "cmbTerminUmowy", "cmbWaluta" }.Select(l => Convert.ToString(Pole<ComboBox>(okno, l).SelectedValue)).ToArray();
            }, out podsumowanie);
            // The conditions window must fit inside the working area of its screen.
            Assert.True(ekran.Contains(okienko), okienko + " poza " + ekran);
            Assert.Equal(new[] { "P", "O", "W", "W", "PLN" }, listy);
            // Naliczenie za 202403: każda umowa od 1 marca przez 31 dni, z etatem z historii, w liściu K01 modelu 1.
            Assert.Equal(new[] { "1|2024-03-01|31|001/001|W|K01", "2|2024-03-01|31|001/002|W|K01" }, baza.PolDajDT_DA("select s.NrEwid, s.DataZmiany, s.DniEtatoPrac, s.Etat, s.StatusUmowy, so.KodElem"
                + " from KPStZatrS s join KPStZatrSoS so on so.LpNaliczenia = s.LpNaliczenia and so.NrEwid = s.NrEwid and so.DataZmiany = s.DataZmiany and so.NrDef = 1"
                + " where s.LpNaliczenia = 202403 order by s.NrEwid").Rows.Cast<System.Data.DataRow>()
                .Select(r => string.Join("|", r[0], ((DateTime)r[1]).ToString("yyyy-MM-dd"), Convert.ToInt32(r[2]), r[3], r[4], r[5])).ToArray());
            // The statistics run 202403 leaves exactly one archive row for dictionary XKP.
            Assert.Equal(1, baza.PolDajInt("select count(*) from KPStArchS where SySlow = 'XKP' and LpNaliczenia = 202403"));
            // Wypłaty osób w kolumnie miesiąca i okresu, suma składnika.
            Assert.Contains("1  Kowalski Jan  WYN  4000.00  4000.00", wydruk);
            // The figure appears twice per line, once in the month column and once in the period
            // column.
            Assert.Contains("2  Nowak Jan  WYN  5000.00  5000.00", wydruk);
            // The total 4000 + 5000 = 9000 is printed in both columns.
            Assert.Contains("Razem    WYN  9000.00  9000.00", wydruk);
        }

        /// <summary>
        /// Raport płacowy R4 według miesiąca należnego za marzec 2024: składnik kwartalny (miesiąc należny 0) za II kwartał
        /// z tej samej listy nie należy do marca i nie wchodzi do sumy.
        /// </summary>
        [Fact]
        public void RaportR4_WgMiesiacaNaleznego_SkladnikIIKwartaluPozaMarcem()
        {
            DwochPracownikow("001/002");
            baza.PolBezW("insert into XSOModel(NrDef, OkresO, NrSegm, SySlowSegm) values (1, 1, 1, 'XSK')");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R4', 1, 1, 'S', 'WYN', 'Wynagrodzenie', 1, 1)");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, SyWaluty) values (1, 'P', 2024, 3, 1, 'Marzec', '2024-03-28', 'PLN')");
            foreach (int nr in new[] { 1, 2 })
                baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa, RokNalezny, McNalezny)"
                    + " values (1, 'P', 2024, 3, 1, @0, @0, 'U1', '1', 'U1', 'P', 'WYN', @1, @1, 2024, 3)", nr, System.Data.DbType.Int32, 4, nr * 1000m + 3000m, System.Data.DbType.Currency, 8);
            // A third item of 700 for Kowalski has due month 0 and due quarter 2. If it counted,
            // his line would read 4700 and the total 9700.
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa, RokNalezny, McNalezny, KwartalNalezny)"
                + " values (1, 'P', 2024, 3, 1, 3, 1, 'U1', '1', 'U1', 'P', 'WYN', 700, 700, 2024, 0, 2)");
            string podsumowanie;
            string wydruk = Drukuj(CntrlRaportyPlacowe.DajUchwyt(upr).KPPLA_RAPORTY_R4, okno =>
            {
                // 'N' totals by due month instead of the default.
                Pole<ComboBox>(okno, "cmbSumowanieWg").SelectedValue = "N";
                Pole<InfraDateEdit>(okno, "ideOkresOd").Value = new DateTime(2024, 3, 1);
                Pole<InfraDateEdit>(okno, "ideOkresDo").Value = new DateTime(2024, 3, 31);
            }, out podsumowanie);
            Assert.Contains("1  Kowalski Jan  WYN  4000.00  4000.00", wydruk);
            // The total stays at 9000, without the 700.
            Assert.Contains("Razem    WYN  9000.00  9000.00", wydruk);
        }

        /// <summary>Raport płacowy R4 według daty wypłaty za 10-20 marca 2024: okres zestawienia to dni z warunków, nie całe miesiące.</summary>
        [Fact]
        public void RaportR4_WgDatyWyplaty_OkresZestawieniaZDniWarunkow()
        {
            DwochPracownikow("001/002");
            baza.PolBezW("insert into XSOModel(NrDef, OkresO, NrSegm, SySlowSegm) values (1, 1, 1, 'XSK')");
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R4', 1, 1, 'S', 'WYN', 'Wynagrodzenie', 1, 1)");
            // The payout date 2024-03-15 falls within the 10 to 20 March range, and only Kowalski
            // has an item.
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, SyWaluty) values (1, 'P', 2024, 3, 1, 'Marzec', '2024-03-15', 'PLN')");
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa, RokNalezny, McNalezny)"
                + " values (1, 'P', 2024, 3, 1, 1, 1, 'U1', '1', 'U1', 'P', 'WYN', 4000, 4000, 2024, 3)");
            string podsumowanie;
            string wydruk = Drukuj(CntrlRaportyPlacowe.DajUchwyt(upr).KPPLA_RAPORTY_R4, okno =>
            {
                // 'D' totals by payout date.
                Pole<ComboBox>(okno, "cmbSumowanieWg").SelectedValue = "D";
                Pole<InfraDateEdit>(okno, "ideOkresOd").Value = new DateTime(2024, 3, 10);
                Pole<InfraDateEdit>(okno, "ideOkresDo").Value = new DateTime(2024, 3, 20);
            }, out podsumowanie);
            Assert.Contains("1  Kowalski Jan  WYN  4000.00  4000.00", wydruk);
            // The header shows the range in the current culture's short date format.
            Assert.Contains(new DateTime(2024, 3, 10).ToShortDateString() + " - " + new DateTime(2024, 3, 20).ToShortDateString(), wydruk);
        }

        /// <summary>
        /// Raport płacowy R4 z rejestru umów cywilnoprawnych (C) z warunkiem miejsca wypłaty: wypłata z listy C, której
        /// osoba ma to miejsce wypłaty, jest w wydruku.
        /// </summary>
        [Fact]
        public void RaportR4_RejestrC_MiejsceWyplaty()
        {
            DwochPracownikow("001/001");
            baza.PolBezW("insert into XSOModel(NrDef, OkresO, NrSegm, SySlowSegm) values (1, 1, 1, 'XSK')");
            baza.PolBezW("insert into KPSlMWyp(NrMWyp, NazwaSkr) values ('01', 'Kasa')");
            // Column for the civil-contract component UZL.
            baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac) values ('R4', 1, 1, 'S', 'UZL', 'Zlecenie', 1, 1)");
            // A second contract for person 1: type 'C', number C1, from 2024-03-01.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('C', 1, 'C1', 'D', 'UZ', '2024-03-01', 'P')");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, TytulListy, DataWyplaty, SyWaluty) values (1, 'C', 2024, 3, 1, 'Zlecenia', '2024-03-28', 'PLN')");
            // The person row on the 'C' list carries payment place '01'.
            baza.PolBezW("insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat, MiejsceWypl, Zaklad) values (1, 'C', 2024, 3, 1, 1, 'C1', 'C', 'D', '01', '')");
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa, RokNalezny, McNalezny)"
                + " values (1, 'C', 2024, 3, 1, 1, 1, 'C1', 'C', 'C1', 'D', 'UZL', 1500, 1500, 2024, 3)");
            string podsumowanie;
            string wydruk = Drukuj(CntrlRaportyPlacowe.DajUchwyt(upr).KPPLA_RAPORTY_R4, okno =>
            {
                // Switches the register from the default 'P' to 'C'.
                Pole<ComboBox>(okno, "cmbRejestrLP").SelectedValue = "C";
                Pole<InfraDateEdit>(okno, "ideOkresOd").Value = new DateTime(2024, 3, 1);
                Pole<InfraDateEdit>(okno, "ideOkresDo").Value = new DateTime(2024, 3, 31);
                Pole<ProstySlownikKontrolka>(okno, "pskMiejsceWyplaty").Text = "01";
            }, out podsumowanie);
            // Kowalski's 1500 under UZL from the 'C' list is printed.
            Assert.Contains("1  Kowalski Jan  UZL  1500.00  1500.00", wydruk);
        }

        [Fact]
        public void DefinicjaRaportu_KolejnyNumer_KolumnyWKolejnosci_ZablokowanegoNieUsuwa()
        {
            CntrlRaportyOZatrudnionych cntrl = CntrlRaportyOZatrudnionych.DajUchwyt(upr);
            // Columns are given in the order R2Etat, R1Nazwisko, with question 10. Number 2
            // follows the existing R2 number 1.
            KPRaportyTytuly rap = cntrl.DopiszDefinicjeRaportu("R2", "Etaty", false, new[] { "R2Etat", "R1Nazwisko" }, new[] { 10 });
            Assert.Equal(2, rap.nrRaportu);
            DSRaportyWykaz ds = new DSRaportyWykaz();
            // Reads the R2 definitions back into the dataset, for both reports.
            cntrl.DajDaneWykaz(ds, "R2");
            // Kolumny numerowane od 1 w kolejności wyboru, z opisem i sumowaniem z definicji kolumny.
            Assert.Equal(new[] { "1|R2Etat|Etat|True", "2|R1Nazwisko|Nazwisko|False" }, ds.KPRaportyKolumny.Where(k => k.NrRaportu == 2)
                .OrderBy(k => k.LpKolumny).Select(k => string.Join("|", k.LpKolumny, k.SyKolumny, k.OpisNaglowek, k.Sumowac)).ToArray());
            // The question keeps its own group R1, not the report's group R2.
            Assert.Equal("R1", ds.KPRaportyPytania.Single(p => p.NrRaportu == 2).SyGrupyRap);
            // Definicje kolumn R2 obejmują kolumny R1.
            DSRaportyDefinicja def = new DSRaportyDefinicja();
            cntrl.DajDefinicjeKolumny(def, "R2");
            // The constructor defines only R1Nazwisko and R2Etat, so 2 shows that R2 sees the R1
            // column too.
            Assert.Equal(2, def.KPRaportyDefKolumny.Count);

            // Blokada 1 makes deletion throw InvalidOperationException with this exact message.
            baza.PolBezW("update KPRaportyTytuly set Blokada = 1 where SyRaportu = 'R2' and NrRaportu = 2");
            Assert.Equal("Nie można usunąć zablokowanego raportu", Assert.Throws<InvalidOperationException>(() => cntrl.UsunDefinicjeRaportu("R2", 2)).Message);
            baza.PolBezW("update KPRaportyTytuly set Blokada = 0 where SyRaportu = 'R2' and NrRaportu = 2");
            // Once unblocked, deletion removes the title and its columns.
            cntrl.UsunDefinicjeRaportu("R2", 2);
            Assert.Null(KPRaportyTytuly.DajObiekt("R2", 2));
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPRaportyKolumny where NrRaportu = 2"));
        }

        [Fact]
        public void SumaRaportu_OsobaRazZEtatemKazdejUmowyRaz_BezWierszySum()
        {
            // Fills only the fields the sum reads: person, contract number, type, Etat and the
            // sum-row flag.
            DSRaportyWydruk ds = new DSRaportyWydruk();
            // Osoba 1: dwa wiersze tej samej umowy (1/2 etatu) i druga umowa (1/4); osoba 2: pełny etat; wiersz sumy.
            foreach (object[] w in new[] { new object[] { 1, "U1", "001/002", false }, new object[] { 1, "U1", "001/002", false },
                new object[] { 1, "U2", "001/004", false }, new object[] { 2, "U1", "001/001", false }, new object[] { 3, "U9", "005/001", true } })
            {
                DSRaportyWydruk.DaneRow r = ds.Dane.NewDaneRow();
                r.RobNrEwid = (int)w[0];
                r.RobNrUmowy = (string)w[1];
                r.RobTypUmowy = "1";
                r.R2Etat = (string)w[2];
                r.CustWierszSumy = (bool)w[3];
                ds.Dane.AddDaneRow(r);
            }
            int osoby;
            Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu etaty;
            // Reads the rows through a BindingSource over the Dane table.
            CntrlRaportyOZatrudnionych.DajUchwyt(upr).DajSumeIloscOsobIloscEtatow(new BindingSource(ds, ds.Dane.TableName), out osoby, out etaty);
            // Persons 1 and 2 are counted once each, and the sum row for person 3 is skipped.
            Assert.Equal(2, osoby);
            // Each contract is counted once: 1/2 + 1/4 + 1 = 1.75. The duplicate U1 row and the
            // sum row are left out.
            Assert.Equal(1.75m, etaty.DecimalEtat);
        }
    }
}
