/*
 * Checks that rent-module menu functions open the expected windows, calling them the way the host
 * does. The controller type is looked up by name in the rent assembly, its static DajUchwyt gets
 * the permissions, and the parameterless menu method is invoked. A timer tick takes the topmost
 * visible form and records its type. It checks that the form's top-left corner is inside the
 * screen's working area, presses any Pokaż buttons, counts the rows of the first grid or list
 * found, and closes the form so the call returns. The constructor adds rows for every listed
 * window. Separate tests walk the occupant list into the unpaid-receivables window and check the
 * message shown for missing document parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Funkcje menu Czynsze.xml tak, jak uruchamia je Infra.exe: DajUchwyt(upr), potem metoda; każda
    /// otwiera swoje okno z wierszami z bazy zastępczej.
    /// </summary>
    public class FunkcjeMenuTests : CzynszeBaza
    {
        public FunkcjeMenuTests()
        {
            baza.PolBezW("insert into CZFormyWlasnosci(KodFormyWlasnosci, NazwaFormyWlasnosci) values ('GM', 'Gminna')");
            baza.PolBezW("insert into CZGrupySkladnikow(TypGrupy, GrupaSkladnikow, NzGrupy) values ('F', 'CZ', 'Czynsz'), ('Z', 'CZ', 'Czynsz')");
            baza.PolBezW("insert into CZZarzadcy(KodBudynku, ZarzadcaNazwa) values ('B1', 'ZGM Opole')");
            // Invoice register parameters for the rent lists; the register code CZ matches the
            // invoice inserted below.
            baza.PolBezW("insert into CZParGlob(SyParam, WartoscParam) values ('FAREJNIEFIRMA', 'CZ'), ('FAREJDOTAC', 'CD'), ('FAREJFIRMA', 'CF')");
            baza.PolBezW("insert into FAParGlob(SyParam, WartoscParam) values ('FK-MDF', 'FK'), ('CZYTAJSPRZEDAWCA', 'N')");
            Lokal("1", 48.50m, 1m);
            Skladnik("CZYN", "G", 2, 4.10m);
            // Lokator L1 słownika LOK i dzisiejsza faktura czynszu w rejestrze CZ dla list Faktura.dll.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, NzSlow) values ('LOK', 'K', 'Lokatorzy')");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, PlaciVAT, IdMiejscowosc, IdPocztaMiejsc) values ('LOK', 'L1', 'Kowalski', 'Jan Kowalski', 0, 0, 0)");
            baza.PolBezW("update CZLokatorzy set NajemcaSySlow='LOK', NajemcaSyKth='L1', NrUmowy='U/1', DataZasiedlenia='2020-01-01'");
            // Parameter @0 is bound to today's date as a DbType.DateTime and used for the issue
            // date, due date and timestamp.
            baza.PolBezW("insert into FAFaktNag(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, DataWystawienia, TerminZaplaty, PlatnikSySlow, PlatnikSyKth, PlatnikNaSkrKth, WalutaKwota, Oper, DataCzas) values ('CZ', 1, 2024, 3, @0, @0, 'LOK', 'L1', 'Kowalski', 214.76, 'JAN', @0)",
                DateTime.Today, System.Data.DbType.DateTime, 10);
            // Running until 2099 keeps the surcharge current whenever the test runs.
            baza.PolBezW("insert into CZDoplaty(SySlowLokatora, SyKthLokatora, KodBudynku, NrDomu, NrLokalu, RokOd, McOd, RokDo, McDo, KwotaMc) values ('K', 'L1', 'B1', '1', '1', 2024, 1, 2099, 12, 120)");
            // Zmiana lokatora od początku bieżącego miesiąca: pozycja okna aneksów.
            baza.PolBezW("insert into CZLokatorzyZmiany(KodBudynku, NrDomu, NrLokalu, LpLokatora, DataObowOd, IloscOsob) values ('B1', '1', '1', 1, @0, 2)",
                new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), System.Data.DbType.DateTime, 10);
        }

        /// <summary>Funkcja menu, nazwa okna, które otwiera, i najmniejsza liczba wierszy jego siatki dgMain (list Faktura.dll: grid; inaczej pierwszej tabeli
        /// albo listy okna, po "Pokaż"; -1: okno samych pól parametrów).</summary>
        [Theory]
        [InlineData("CntrlCZFormyWlasnosci", "PokazSlownik", "FrmCZFormyWlasnosci", 1)]
        [InlineData("CntrlCZGrupySkladnikow", "PokazSlownik", "FrmCZGrupySkladnikow", 1)]
        [InlineData("CntrlCZLokale", "PokazSlownik", "FrmCZLokale", 1)]
        [InlineData("CntrlCZLokale", "Wydruk01", "FrmCZLokaleWydruk01Wybor", 2)]
        [InlineData("CntrlCZLokale", "Wydruk02", "FrmCZLokaleWydruk02Wybor", 2)]
        [InlineData("CntrlCZSkladniki", "PokazSlownik", "FrmCZSkladniki", 1)]
        [InlineData("CntrlCZSkladniki", "ADMKopiujSkladniki", "FrmADMKopiujSkladniki", -1)]
        [InlineData("CntrlCZZarzadcy", "PokazSlownik", "FrmCZZarzadcy", 1)]
        [InlineData("CntrlUstalenieWymiaruCzynszu", "PokazSlownik", "FrmCZWymiarLokatora_Start", 1)]
        [InlineData("CntrlUstalenieWymiaruCzynszu", "ObliczMcNaleznosc", "FrmObliczMcNaleznosci", 2)]
        [InlineData("CntrlUstalenieWymiaruCzynszu", "Aneksy", "FrmAneksy", 1)]
        [InlineData("CntrlUstalenieWymiaruCzynszu", "CzynszeListaFaktur", "FrmListaFaktur", 1)]
        [InlineData("CntrlUstalenieWymiaruCzynszu", "CzynszeListaLokatorów", "FrmListaKontrahentow", 1)]
        [InlineData("CtrlCZDoplaty", "PokazSlownik", "FrmCZDoplaty", 1)]
        [InlineData("CtrlCZDoplaty", "Doplaty_RozliczFK", "FrmDoplaty_RozliczFK", -1)]
        [InlineData("CtrlCZDoplaty", "WydrukDoplatZaOkres", "FrmWydrukDoplat", 1)]
        public void FunkcjaMenu_OtwieraOkno(string klasa, string metoda, string okno, int wiersze)
        {
            string otwarte = null;
            // Stays -1 when no grid or list is found; since the check is liczba >= wiersze, the -1
            // cases pass with any count or none.
            int liczba = -1;
            string poza = null;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The last visible form in OpenForms is taken to be the window the menu method
                // just opened.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null)
                    return;
                zegar.Stop();
                try
                {
                    otwarte = f.GetType().Name;
                    // Lewa i górna krawędź okna na ekranie.
                    Rectangle ekran = Screen.FromControl(f).WorkingArea;
                    // Only the left and top edges are checked; a window that runs past the right
                    // or bottom edge is not reported.
                    poza = f.Left < ekran.Left || f.Top < ekran.Top ? f.Bounds + " poza " + ekran : null;
                    // Pressing Pokaż first loads data into windows that only query on demand.
                    foreach (Button b in f.Controls.OfType<Button>().Where(b => b.Text == "Pokaż"))
                        b.PerformClick();
                    // Search order is dgMain, then grid, then the first ListControl or
                    // DataGridView found depth-first by Lista.
                    Control siatka = f.Controls.Find("dgMain", true).FirstOrDefault() ?? f.Controls.Find("grid", true).FirstOrDefault() ?? Lista(f);
                    if (siatka is ComboBox)
                        liczba = ((ComboBox)siatka).Items.Count;
                    else if (siatka is ListBox)
                        liczba = ((ListBox)siatka).Items.Count;
                    else if (siatka is DataGridView)
                        liczba = ((DataGridView)siatka).Rows.Count;
                    else if (siatka is InfraFlexGrid)
                        liczba = ((BindingSource)((InfraFlexGrid)siatka).DataSource).Count;
                }
                catch (Exception ex) { blad = ex; }
                // Closed even after an exception, so the invoked method returns and the assertions
                // can run.
                f.Close();
            };
            zegar.Start();
            Type t = typeof(Infra.Czynsze.CntrlCZParGlob).Assembly.GetType("Infra.Czynsze." + klasa);
            object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Type.EmptyTypes picks the parameterless overload. An exception thrown inside the
            // method reaches the test wrapped in a TargetInvocationException.
            t.GetMethod(metoda, Type.EmptyTypes).Invoke(uchwyt, null);
            zegar.Dispose();
            Assert.Null(blad);
            Assert.Equal(okno, otwarte);
            Assert.Null(poza);
            Assert.True(liczba >= wiersze, "wierszy: " + liczba);
        }

        /// <summary>
        /// Adds a chart of accounts, a transaction type, a voucher, an entry and a settlement
        /// balance of 214.76 for L1, then opens the occupant list, clicks "Należności i zapłaty"
        /// and reads the unpaid-receivables grid.
        /// </summary>
        [Fact]
        public void ListaLokatorow_NaleznosciIZaplaty_NiezaplaconaNaleznoscLokatora()
        {
            // Należność lokatora L1 w księgach: dekret WN faktury czynszu na jego koncie 201-L1 (analityka słownika LOK),
            // rozrachunek rodzaju N z saldem 214,76 (FKRDekrety), czytany przez funkcję FKRdekretyOkres bazy.
            baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, KontoParent, Analityka) values (1, 1, NULL, '201', 'Rozrachunki z lokatorami', NULL, NULL), (1, 2, 'LOK', '201-L1', 'Kowalski', '201', 'L1')");
            baza.PolBezW("insert into FKRozrachTran(OkresO, SyRozrachTran, NzRozrachTran, RozrachTran) values (1, 'N', 'Należności', 'N')");
            baza.PolBezW("insert into FKDowNag(OkresO, SyRejestru, DowodNr, Rok, Mies, DowodTresc) values (1, 'CZ', 'CZ/1', 2024, 3, 'Czynsz 03.2024')");
            baza.PolBezW("insert into FKDekrety(OkresO, SyRejestru, DowodNr, Rok, Mies, FKDekretKlucz, NrPozycjiKs, NrDekretu, DekretTresc, KontoWN, DekretKwotaWN, DekretDokNr)"
                + " values (1, 'CZ', 'CZ/1', 2024, 3, 'K1', 1, 1, 'Czynsz', '201-L1', 214.76, 'CZ 1/2024')");
            baza.PolBezW("insert into FKRDekrety(OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, ZStrony, NrPozycjiRozr, SaldoRozlWN, SaldoRozlMA, SaldoRozlWalWN, SaldoRozlWalMA,"
                + " SyWalRozl, SyRozrachTran, Archiwum, OstatnieKonto, KontoDataDo, DekretTermZapl) values (1, 2024, 3, 'CZ/1', 1, 1, 'WN', 1, 214.76, 0, 214.76, 0, 'PLN', 'N', 0, '201-L1', '2024-12-31', '2024-03-15')");
            string[] naleznosci = null;
            var inne = new List<string>();
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The timer keeps running across several windows, so each tick decides what to do
                // from the type of the topmost visible form.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                try
                {
                    if (f is global::Faktura.FrmNierozrachowane)
                    {
                        // Reads the document number and amount due from the single DataGridView
                        // found among all nested controls.
                        naleznosci = ((System.Data.DataTable)Wszystkie(f).OfType<DataGridView>().Single().DataSource).Rows.Cast<System.Data.DataRow>()
                            .Select(r => r["NrDokumentu"] + "|" + Convert.ToDecimal(r["KwotaDoZaplatyPLN"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                        f.Close();
                    }
                    else if (f is global::Faktura.FrmListaKontrahentow && naleznosci == null && blad == null)
                    {
                        // Wiersz lokatora L1, przycisk "Należności i zapłaty"; okno należności otwiera się modalnie, klik poza obsługą zegara.
                        InfraFlexGrid lista = Wszystkie(f).OfType<InfraFlexGrid>().Single();
                        // Searches only the non-fixed rows for SyKth equal to L1; Single throws if
                        // there is none or more than one.
                        lista.Row = Enumerable.Range(lista.Rows.Fixed, lista.Rows.Count - lista.Rows.Fixed).Single(r => "L1".Equals(lista[r, "SyKth"]));
                        Button b = Wszystkie(f).OfType<Button>().Single(x => x.Text == "Należności i zapłaty");
                        // Set to an empty array so later ticks on the list do not click again
                        // while the modal window opens; the receivables branch then overwrites it.
                        naleznosci = new string[0];
                        f.BeginInvoke(new Action(() => { try { b.PerformClick(); } catch (Exception ex) { blad = ex; } }));
                    }
                    else if (f != null && !(f is global::Faktura.FrmListaKontrahentow))
                    {
                        // Komunikat albo inne okno, którego tu być nie powinno.
                        inne.Add(f.Text);
                        // Setting DialogResult on a modal form closes it; the title is recorded,
                        // and the test expects none.
                        f.DialogResult = DialogResult.Cancel;
                    }
                    else if (f != null)
                    {
                        // Reached once the receivables have been read or an error recorded;
                        // stopping the timer and closing the list ends CzynszeListaLokatorów.
                        zegar.Stop();
                        f.Close();
                    }
                }
                catch (Exception ex) { blad = ex; }
            };
            zegar.Start();
            Infra.Czynsze.CntrlUstalenieWymiaruCzynszu.DajUchwyt(upr).CzynszeListaLokatorów();
            zegar.Dispose();
            Assert.Null(blad);
            Assert.Empty(komunikaty);
            Assert.Empty(inne);
            Assert.Equal(new[] { "CZ 1/2024|214.76" }, naleznosci);
        }

        /// <summary>
        /// Yields every nested control lazily, depth-first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> Wszystkie(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in Wszystkie(x))
                    yield return y;
            }
        }

        /// <summary>
        /// Returns the first ListControl or DataGridView in depth-first order, or null if there is
        /// none.
        /// </summary>
        private static Control Lista(Control c)
        {
            foreach (Control x in c.Controls)
            {
                // ComboBox and ListBox are ListControls, which is why the counting code checks for
                // them.
                Control l = x is ListControl || x is DataGridView ? x : Lista(x);
                if (l != null)
                    return l;
            }
            return null;
        }

        [Fact]
        public void DefiniujWzorce_BezParametruPolaczeniaZDokumentami_Komunikat()
        {
            // Neither the base nor this class inserts document-module parameters, so the
            // installation message is expected among the collected dialog texts.
            Infra.Czynsze.RentDocumentController.DajUchwyt(upr).DefiniujWzorce();
            Assert.Contains(komunikaty, k => k.StartsWith("Proszę zainstalować parametry domyślne systemu INFRA"));
        }
    }
}
