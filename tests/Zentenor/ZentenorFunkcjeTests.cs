/*
 * Tests that run Zentenor menu functions against the database prepared by ZentenorBaza. Most
 * follow one order: insert rows, register a GdyOkno action for the expected window, call Uruchom,
 * then assert on the captured rows and on the action's exception. The action must be registered
 * before Uruchom, because it runs from a timer tick while Uruchom's window is open, and Uruchom
 * returns once the action has closed that window. One test checks the menu file against the
 * Zentenor assembly, and one calls a numbering method directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Infra.Xml;
using Infra.Zentenor;
using Infra.Zentenor.KategorieUbezpieczeniowe;
using Infra.Zentenor.RozdzielnikKosztow;
using Infra.Zentenor.RozdzielnikKosztow.Wskaznik;
using Infra.Zentenor.Ubezpieczenia;
using Infra.Zentenor.WartoscOdtworzeniowa;
using Infra.Zentenor.WyborRoku;
using Xunit;

namespace Infra.Tests.Zentenor
{
    /// <summary>Funkcje menu Zentenor.xml za logowaniem: okno każdej funkcji z wierszami z bazy zastępczej.</summary>
    public class ZentenorFunkcjeTests : ZentenorBaza
    {
        [Fact]
        public void Menu_22FunkcjeToMetodyZInfraExecutableKlasZDajUchwyt()
        {
            // Each second-level node's Tag is a MethodInfoClass. Each must name a class in the
            // Zentenor assembly (GetType with true throws otherwise) that has
            // DajUchwyt(Uprawnienia). Its parameterless method must carry exactly one
            // InfraExecutable whose system and opis equal the menu's System and Description.
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, "027_InfraZentenor/Zentenor.xml"), drzewo);
            // Only children of top-level nodes are counted, so a node nested deeper is neither
            // checked nor counted toward the 22.
            var liscie = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => (global::Infra.MethodInfoClass)n.Tag).ToList();
            Assert.Equal(22, liscie.Count);
            foreach (global::Infra.MethodInfoClass f in liscie)
            {
                Type klasa = typeof(AMNKaSTra).Assembly.GetType(f.ClassName, true);
                Assert.Equal("Zentenor.dll", f.Assembly);
                Assert.NotNull(klasa.GetMethod("DajUchwyt", new[] { typeof(Infra.Bezpieczenstwo.Uprawnienia) }));
                InfraExecutable ie = (InfraExecutable)klasa.GetMethod(f.Method, new Type[0]).GetCustomAttributes(typeof(InfraExecutable), false).Single();
                Assert.Equal(ie.system, f.System);
                Assert.Equal(ie.opis, f.Description);
            }
        }

        /// <summary>
        /// Each row gives a dictionary window, its 2024 insert, a grid column and a value expected
        /// in that column.
        /// </summary>
        [Theory]
        [InlineData(typeof(CntrlAMGrupRoMa), "insert into AMGrupRoMa(Rok, SyGrRoMaj, NaGrRoMaj) values (2024, 'G1', 'Budynki')", "SyGrRoMaj", "G1")]
        [InlineData(typeof(CntrlAMPolisy), "insert into AMPolisy(Numer, DataOd, DataDo, Nazwa, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki) values ('P/1', '2024-01-01', '2024-12-31', 'Mienie', 120, 'K', 'P', 0.5)", "Numer", "P/1")]
        [InlineData(typeof(CntrlAMRoMaj), "insert into AMRoMaj(Rok, SyRoMaj, NaRoMaj) values (2024, 'R1', 'Hale')", "SyRoMaj", "R1")]
        [InlineData(typeof(CntrlAMRodzDz), "insert into AMRodzDz(Rok, SyRoDz, NaRoDz) values (2024, 'D1', 'Produkcja')", "SyRoDz", "D1")]
        [InlineData(typeof(CntrlAMRodzWNP), "insert into AMRodzWNP(Rok, SyRodzWNP, NaRodzWNP) values (2024, 'W1', 'Licencje')", "SyRodzWNP", "W1")]
        [InlineData(typeof(CntrlAMSDotac), "insert into AMSDotac(Rok, SyDotac, NaDotac) values (2024, 'UE', 'Fundusze')", "SyDotac", "UE")]
        [InlineData(typeof(CntrlAMSGrpWNP), "insert into AMSGrpWNP(Rok, SyGrWNP, NaGrWNP) values (2024, 'GW', 'Prawa')", "SyGrWNP", "GW")]
        [InlineData(typeof(CntrlAMSKRST), "insert into AMSKRST(Rok, KRST, Nazwa1) values (2024, 1, 'Budynki i lokale')", "KRST", "1")]
        [InlineData(typeof(CntrlAMSMOd), "insert into AMSMOd(Rok, SyZak, SyStan, SyMOd, NaMOd) values (2024, 1, 1, 7, 'Kowalski')", "NaMOd", "Kowalski")]
        [InlineData(typeof(CntrlAMSSGW), "insert into AMSSGW(Rok, SyGoWy, NaGoWy) values (2024, 'S1', 'Najem')", "SyGoWy", "S1")]
        [InlineData(typeof(CntrlAMSTyp), "insert into AMSTyp(Rok, SyTyp, NaTyp) values (2024, 'T1', 'Ruchomy')", "SyTyp", "T1")]
        [InlineData(typeof(CntrlAMSZakl), "insert into AMSZakl(Rok, SyZak, NaZak) values (2024, 1, 'Zakład Poznań')", "NaZak", "Zakład Poznań")]
        [InlineData(typeof(CntrlAMStanKosz), "insert into AMStanKosz(Rok, SyZak, SyStan, NaStan) values (2024, 1, 3, 'Warsztat')", "NaStan", "Warsztat")]
        public void Slownik_OknoZWierszemRoku(Type klasa, string wiersz, string kolumna, string wartosc)
        {
            baza.PolBezW(wiersz);
            // Adds a 2023 copy that the year filter must hide. For polisy the copy becomes 'P/0'
            // dated '2023-01-01' to '2023-12-31', and both show, hence two rows there.
            baza.PolBezW(wiersz.Replace("2024", "2023").Replace("'P/1'", "'P/0'").Replace("'2024-", "'2022-"));
            string[] wiersze = null;
            // With T as Form, whichever window PokazSlownik shows is read.
            Func<Exception> blad = GdyOkno<Form>(okno => wiersze = Wiersze(okno, kolumna));
            Uruchom(klasa, "PokazSlownik");
            Assert.Null(blad());
            Assert.Contains(wartosc, wiersze);
            // Słowniki roczne: tylko rok wybrany (2024); polisy: wszystkie.
            Assert.Equal(klasa == typeof(CntrlAMPolisy) ? 2 : 1, wiersze.Length);
        }

        [Fact]
        public void SlownikZakladow_DopiszBezNumeruWspolnego_ZapisanyZZerem()
        {
            // A separate timer handles the edit window that Dopisz opens from the list window; the
            // list window's own timer has already stopped by then.
            Func<Exception> bladDM = GdyOkno<FrmAMSZaklDM>(dm =>
            {
                ((InfraNumericEdit)dm.Controls.Find("ineSymbol", true).Single()).Value = 5;
                dm.Controls.Find("txtNazwa", true).Single().Text = "Zakład Kalisz";
                ((Button)dm.Controls.Find("btnOK", true).Single()).PerformClick();
            });
            Func<Exception> blad = GdyOkno<FrmAMSZakl>(okno => Kontrolki<InfraForm4Buttons>(okno).Single().BtnDopisz.PerformClick());
            Uruchom(typeof(CntrlAMSZakl), "PokazSlownik");
            Assert.Null(bladDM());
            Assert.Null(blad());
            // IlMag must come back as 0; a NULL would join as "Zakład Kalisz|" because DBNull
            // prints as empty.
            Assert.Equal("Zakład Kalisz|0", string.Join("|", baza.PolDajDT_DA("select NaZak, IlMag from AMSZakl where Rok = 2024 and SyZak = 5").Rows[0].ItemArray));
        }

        [Fact]
        public void WartoscOdtworzeniowa_SrodkiZObuKartotekZWartosciami()
        {
            // One asset in each monthly table, with Puste111 150000 and 0. The window must show
            // rows from both tables and keep the zero.
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 150000m, 10000m, false);
            Srodek("AMNKaSTraBA", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            string[] wiersze = null;
            Func<Exception> blad = GdyOkno<FrmWartoscOdtworzeniowa>(okno => wiersze = Wiersze(okno, "NrInw", "WPBrutto", "Puste111"));
            Uruchom(typeof(CntrlWartoscOdtworzeniowa), "Pokaz");
            Assert.Null(blad());
            Assert.Equal(new[] { "B/1|100000|150000", "M/1|20000|0" }, wiersze);
        }

        [Fact]
        public void Ubezpieczenia_SrodkiMiesiacaIPolisyRoku()
        {
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 150000m, 10000m, false);
            // A single policy dated within 2024. The test expects it as the selected combo text
            // and the March asset as the only grid row.
            baza.PolBezW("insert into AMPolisy(Numer, DataOd, DataDo, Nazwa, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki) values ('P/1', '2024-01-01', '2024-12-31', 'Mienie', 120, 'O', 'P', 0.5)");
            string[] wiersze = null;
            string polisa = null;
            Func<Exception> blad = GdyOkno<FrmUbezpieczenia>(okno =>
            {
                wiersze = Wiersze(okno, "NrInw", "Nazwa");
                polisa = Kontrolki<ComboBox>(okno).First().Text;
            });
            Uruchom(typeof(CntrlUbezpieczenia), "Pokaz");
            Assert.Null(blad());
            Assert.Equal("P/1", polisa);
            Assert.Equal("B/1|Hala", string.Join(";", wiersze));
        }

        [Fact]
        public void KategoriePrzyporzadkowanie_SrodekDostajeKategorie()
        {
            Srodek("AMNKaSTraBA", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            // The only 2024 category. The handler selects none, yet after Przyporządkuj the test
            // expects M/1 in AMNKaSTraBA to hold kod 'M'.
            baza.PolBezW("insert into AMKatUbezp(Rok, Kod, Poziom, Nazwa) values (2024, 'M', 1, 'Maszyny')");
            string[] wiersze = null;
            Func<Exception> blad = GdyOkno<FrmKategorieUbezpieczeniowePrzyporzadkowanie>(okno =>
            {
                wiersze = Wiersze(okno, "NrInw");
                // The button is found by its caption: the first with that text anywhere in the
                // form.
                Kontrolki<Button>(okno).First(b => b.Text == "Przyporządkuj").PerformClick();
            });
            Uruchom(typeof(CntrlKategorieUbezpieczeniowe), "PokazPrzyporzadkowanie");
            Assert.Null(blad());
            Assert.Equal("M/1", string.Join(";", wiersze));
            Assert.Equal("M", AMNKaSTraBAKatUbezp.DajObiekt(2024, 3, 4, "M/1").katUbezp);
        }

        // Ten sam numer inwentarzowy pod tym samym KRST w obu kartotekach miesiąca: okno pokazuje oba środki.
        [Fact]
        public void KategoriePrzyporzadkowanie_TenSamNumerWObuKartotekach()
        {
            // Same month, KRST 4 and number M/1 in both tables. The window must list two rows and
            // raise no message box, which komunikaty shows.
            Srodek("AMNKaSTra", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            Srodek("AMNKaSTraBA", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            string[] wiersze = null;
            Func<Exception> blad = GdyOkno<FrmKategorieUbezpieczeniowePrzyporzadkowanie>(okno => wiersze = Wiersze(okno, "NrInw"));
            Uruchom(typeof(CntrlKategorieUbezpieczeniowe), "PokazPrzyporzadkowanie");
            Assert.Null(blad());
            Assert.Empty(komunikaty);
            Assert.Equal(new[] { "M/1", "M/1" }, wiersze);
        }

        // Numer nowego stanowiska po usunięciu środkowego: następny po największym, nie liczba pozycji plus jeden.
        [Fact]
        public void StanowiskaKosztow_KolejnyNumerPoNajwiekszym()
        {
            // SyStan 1 and 3 exist for SyZak 1, so the next number is 3 + 1 = 4, where counting
            // rows would give 2 + 1 = 3; SyZak 2 has no rows and starts at 1.
            baza.PolBezW("insert into AMStanKosz(Rok, SyZak, SyStan, NaStan) values (2024, 1, 1, 'Warsztat')");
            baza.PolBezW("insert into AMStanKosz(Rok, SyZak, SyStan, NaStan) values (2024, 1, 3, 'Magazyn')");
            Assert.Equal(4, AMStanKosz.DajKolejnyNumer(2024, 1));
            Assert.Equal(1, AMStanKosz.DajKolejnyNumer(2024, 2));
        }

        // Opis jak zapisuje go to okno ("" dla nowego węzła); wiersz z Opis NULL przerywa Load (StrongTypingException).
        [Fact]
        public void KategorieEdycja_DrzewoKategoriiRoku()
        {
            // A root with empty Opis and a child under Ojciec '1'. Nodes are expected as "Nazwa
            // (Kod)", parent before child.
            baza.PolBezW("insert into AMKatUbezp(Rok, Kod, Poziom, Nazwa, Opis) values (2024, '1', 0, 'Maszyny', '')");
            baza.PolBezW("insert into AMKatUbezp(Rok, Kod, Poziom, Nazwa, Ojciec, Opis) values (2024, '2', 1, 'Tokarki', '1', 'CNC')");
            string[] wezly = null;
            Func<Exception> blad = GdyOkno<FrmKategorieUbezpieczenioweEdycja>(okno =>
                wezly = okno.AsList().Select(n => n.Text).ToArray());
            Uruchom(typeof(CntrlKategorieUbezpieczeniowe), "PokazEdycja");
            Assert.Null(blad());
            Assert.Equal(new[] { "Maszyny (1)", "Tokarki (2)" }, wezly);
        }

        // Hala amortyzowana bez polisy, tokarka umorzona z polisą: każdy tryb okna pokazuje swoje środki.
        [Theory]
        [InlineData("PokazWskaznikiAMDefKontPodzialAmortyzacja", "B/1|Hala|100")]
        [InlineData("PokazWskaznikiAMDefKontPodzialPolisy", "M/1|Tokarka|100")]
        public void Rozdzielnik_WskaznikiMiesiacaWTrybieOkna(string metoda, string wiersz)
        {
            // Ties the okresO of the company period set by the base class to year 2024, month 3.
            baza.PolBezW("insert into FKOkresySprawozdawcze(OkresO, Rok, Mies) values (@0, 2024, 3)", CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
            // The hall has AmBilNarast 10000 against WPBrutto 100000; the lathe has 20000 against
            // 20000 plus policy P/1. Each has one split row at 100 percent, so each mode is
            // expected to show just one of them.
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 0m, 10000m, false);
            Srodek("AMNKaSTra", 4, "M/1", "Tokarka", 1, 20000m, 0m, 20000m, false);
            baza.PolBezW("insert into AMNKaSTraPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy) values (2024, 3, 4, 'M/1', 'P/1')");
            baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, UdzialWartosc, UdzialProcent) values (2024, 3, 1, 'B/1', 1, '500', 1, 100)");
            baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, UdzialWartosc, UdzialProcent) values (2024, 3, 4, 'M/1', 1, '501', 1, 100)");
            string[] wiersze = null;
            Func<Exception> blad = GdyOkno<FrmAMDefKontPodzial>(okno => wiersze = Wiersze(okno, "NrInw", "AMNKaSTraNazwa", "UdzialProcent"));
            Uruchom(typeof(CntrlRozdzielnikKosztow), metoda);
            Assert.Null(blad());
            Assert.Empty(komunikaty);
            Assert.Equal(new[] { wiersz }, wiersze);
        }

        [Fact]
        public void WyborRoku_OknoZLatamiKartoteki()
        {
            // A December 2023 parameter row adds a second year, so the choice should offer 2023
            // and 2024.
            baza.PolBezW("insert into AMParZentenor([Okres_obrot.], ROK, MIES) values ('2023-12', 2023, 12)");
            string[] lata = null;
            Func<Exception> blad = GdyOkno<FrmWyborRoku>(okno =>
            {
                ComboBox c = Kontrolki<ComboBox>(okno).First();
                lata = c.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // Selects 2023 by position; IndexOf gives -1 if the year is missing, which leaves
                // nothing selected.
                c.SelectedIndex = Array.IndexOf(lata, "2023");
                Kontrolki<Button>(okno).First(b => b.Name == "btnOK").PerformClick();
            });
            Uruchom(typeof(CntrlWyborRoku), "PokazSlownik");
            Assert.Null(blad());
            // Sorted first because only the set of years is checked, not their order; after OK the
            // static Rok must hold the chosen year.
            Assert.Equal(new[] { "2023", "2024" }, lata.OrderBy(l => l).ToArray());
            Assert.Equal(2023, CntrlWyborRoku.Rok);
        }
    }
}
