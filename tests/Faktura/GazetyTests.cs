/*
 * Drives the newspaper distribution functions of CntrlGazety over the seeded test database. Each
 * test registers window handlers with GdyOkno and then calls Uruchom with a menu method name; the
 * handlers fill fields and click buttons as a user would. A handler for a window opened from
 * inside another window is registered within the outer handler, before the click that opens it.
 * After Uruchom returns, every error getter is asserted null and the rows are checked through
 * Wiersze.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Faktura.FendaRo;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Dystrybucja gazet: faktura za dostawy (WZ) kontrahenta z kartoteki gazet; ilość = wydane - zwrócone,
    /// VAT z pozycji cennika GAZETYCENNIK/GAZETYPOZYCJA, dostawy oznaczone jako zafakturowane.
    /// </summary>
    public class GazetyTests : FakturaBaza
    {
        /// <summary>
        /// Every test starts from the newspaper data that DaneGazet inserts; the contractor,
        /// deliveries and issues expected below come from it.
        /// </summary>
        public GazetyTests()
        {
            DaneGazet();
        }

        /// <summary>
        /// Reads a private instance field of a form by reflection. A wrong name makes GetField
        /// return null, so the call fails with NullReferenceException; a wrong type fails with
        /// InvalidCastException.
        /// </summary>
        private static T Pole<T>(Form f, string nazwa) => (T)f.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        /// <summary>
        /// The search includes nested controls, and Single fails the test unless exactly one button
        /// carries the name.
        /// </summary>
        private static void Kliknij(Form f, string przycisk) => f.Controls.Find(przycisk, true).OfType<Button>().Single().PerformClick();

        /// <summary>
        /// Flattens a query result to text: rows are joined by ';' and columns by '|'. Each value
        /// is converted to decimal and printed with '0.##' in the invariant culture, so 95.00
        /// becomes '95' and 7.60 becomes '7.6'. Every selected column must therefore be numeric.
        /// </summary>
        private string Wiersze(string sql) => string.Join(";", baza.PolDajDT_DA(sql).Rows.Cast<System.Data.DataRow>()
            .Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToDecimal(v).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)))));

        [Fact]
        public void DystrybucjaGazet_FakturaZaDostawyZKartoteki()
        {
            string faktura = null, kontrahent = null;
            Func<Exception> bladFaktury = null, bladParametrow = null, bladKartoteki = null;
            Func<Exception> blad = GdyOkno<FrmDystrybucjaGazet>(d =>
            {
                // Kontrahenci słownika gazet z nazwami (kolumny zapytania NzSkr, Nz1).
                Infra.Formy.InfraFlexGrid grid = Pole<Infra.Formy.InfraFlexGrid>(d, "dgMain");
                // Rows.Fixed is the index of the first data row, so this reads the first
                // contractor in the list.
                kontrahent = grid[grid.Rows.Fixed, "SyKth"] + " " + grid[grid.Rows.Fixed, "NzSkr"] + " " + grid[grid.Rows.Fixed, "Nz1"];
                bladKartoteki = GdyOkno<FrmKartotekaGazet>(k =>
                {
                    // Zaznaczone obie dostawy, jak w kolumnie wskaźnika kartoteki.
                    foreach (DSGazety.FAGOperacRow r in Pole<DSGazety>(k, "ds").FAGOperac)
                        r.Wskaznik = true;
                    // This handler is registered before btnFakturaWystaw is clicked, so it catches
                    // the parameters window opened by that click; the invoice start window is
                    // handled one level deeper.
                    bladParametrow = GdyOkno<FrmKartotekaGazetGenerujFakture>(p =>
                    {
                        bladFaktury = GdyOkno<global::Faktura.FrmWystawianieFakturStart>(f => faktura = f.Text);
                        Kliknij(p, "btnOk");
                    });
                    Kliknij(k, "btnFakturaWystaw");
                });
                Kliknij(d, "btnKartoteka");
            });
            Uruchom(typeof(CntrlGazety), "DystrybucjaGazet");
            Assert.Null(blad());
            Assert.Null(bladKartoteki());
            Assert.Null(bladParametrow());
            Assert.Null(bladFaktury());
            Assert.NotNull(faktura);
            Assert.Equal("100 Hurtownia Nowak Hurtownia Nowak sp. z o.o.", kontrahent);
            // Netto 38 x 2.50 = 95.00 (VAT 7.60) i 3 x 1.15 = 3.45 (VAT 0.276 -> 0.28).
            Assert.Equal("106.33", Wiersze("select WalutaKwota from FAFaktNag where RejestrFaktur='FV' and NrFaktury=1 and PlatnikSyKth='100'"));
            // Sorting by net value puts the 38-copy line first. The 106.33 above is 95.00 + 7.60 +
            // 3.45 + 0.28.
            Assert.Equal("38|95|7.6;3|3.45|0.28", Wiersze("select Ilosc, NettoWartosc, VatWartosc from FAFaktPoz order by NettoWartosc desc"));
            Assert.Equal(2, baza.PolDajInt("select count(*) from FAGOperac where WystawionaFaktura=1"));
        }

        [Fact]
        public void RejestrNumerow_NumeryZBazy_ZmianaNakladuPierwszego()
        {
            string[] wiersze = null;
            Func<Exception> bladZmiany = null;
            Func<Exception> blad = GdyOkno<FrmRejestrNumerow>(f =>
            {
                Infra.Formy.InfraFlexGrid grid = Pole<Infra.Formy.InfraFlexGrid>(f, "dgMain");
                // Zmiana numeru z pierwszego wiersza (najnowszego): nakład 120.
                grid.Row = grid.Rows.Fixed;
                // The first data row is selected before btnZmien, so the edit window works on
                // issue 2 of 2024, and only its print run changes to 120.
                bladZmiany = GdyOkno<FrmRejestrNumerowDM>(dm =>
                {
                    Pole<NumericUpDown>(dm, "nudNaklad").Value = 120;
                    dm.Controls.OfType<Button>().Single(b => b.Text == "Zapisz").PerformClick();
                });
                Kliknij(f, "btnZmien");
                // The grid is read after btnZmien returns, so it must already show the saved print
                // run; the current stock of 97 is not touched by the edit.
                wiersze = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                    .Select(i => grid[i, "Rok"] + "/" + grid[i, "Numer"] + " " + grid[i, "Naklad"] + " " + grid[i, "AktualnyStan"]).ToArray();
            });
            Uruchom(typeof(CntrlGazety), "PokazRejestrNumerow");
            Assert.Null(blad());
            Assert.Null(bladZmiany());
            // Od najnowszego numeru: rok/numer, nakład, aktualny stan.
            Assert.Equal(new[] { "2024/2 120 97", "2024/1 100 50" }, wiersze);
            Assert.Equal("2|120;1|100", Wiersze("select Numer, Naklad from FAGNumer order by Numer desc"));
        }

        [Fact]
        public void StartFakturowaniaGazet_TworzyBrakujacaTabeleIKopiujeStareTabele()
        {
            // FAGCeny brak (Start ją zakłada), FAGNumer i FAGOperac są; numer 1/2024 już jest, więc nie jest kopiowany.
            baza.PolBezW("drop table FAGCeny");
            // Rows in the tables with the M suffix are the source that the start copies from. An
            // empty RdAnal with SlAnal 42 is expected to become dictionary 'K', contractor
            // '0000042'.
            baza.PolBezW("insert into FAGCenyM(RdAnal, SlAnal, RokWydaniaNumeru, Numer, Cena) values ('', 42, 2024, 3, 2.75)");
            baza.PolBezW("insert into FAGNumerM(Rok, NrNumeru, DataNumeru, Naklad, AktualnyStan) values (2024, 1, '2024-03-01', 999, 999)");
            baza.PolBezW("insert into FAGNumerM(Rok, NrNumeru, DataNumeru, Naklad, AktualnyStan) values (2024, 3, '2024-03-15', 120, 120)");
            // An uninvoiced delivery of the new issue 3: 20 copies, 4 of them returned.
            baza.PolBezW("insert into FAGOperacM(Rok, Numer, SymbDok, NrDokum, Ilosc, Cena, RdAnal, SlAnal, WystawilSymbol, WystawilNazwa, DataWystaw, DataZwrotu, WystawionaFaktura, IloscZwrot, OdbieraWZ)"
                + " values (2024, 3, 'WZ', 7, 20, 2.75, '', 42, 'JAN', 'Jan', '2024-03-15', '2024-03-22', 0, 4, 'Kowalski')");
            Func<Exception> blad = GdyOkno<FrmGazetyStart>(f => Kliknij(f, "btnStart"));
            Uruchom(typeof(CntrlGazety), "StartFGazet");
            Assert.Null(blad());
            Assert.Equal("K", baza.PolDajStr("select SySlow from FAGCeny where SyKth='0000042' and RokWydaniaNumeru=2024 and Numer=3 and Cena=2.75"));
            // Issue 1 keeps its print run of 100 rather than the source's 999, and issue 3 arrives
            // with 120.
            Assert.Equal("1|100;2|100;3|120", Wiersze("select Numer, Naklad from FAGNumer order by Numer"));
            Assert.Equal("7|20|4", Wiersze("select NrDokum, Ilosc, IloscZwrot from FAGOperac where SySlow='K' and SyKth='0000042' and WystawionaFaktura=0"));
        }

        [Fact]
        public void NaprawWskaznik_DostawaZPozycjaFakturyOznaczona_PozostaleZgaszone()
        {
            // Pozycja faktury za dostawę WZ 1 numeru 1/2024 (SyMat: rok, numer, symbol, nr dokumentu w stałych polach);
            // dostawa WZ 2 błędnie oznaczona jako zafakturowana.
            Wystaw(0, 3, ds => { Pozycja(ds, "Gazeta Opolska", 38, 2.50m, 8); ds.FAFaktPoz[0].SyMat = "2024   1WZ        1"; });
            // NrDokum 2 gets the flag even though no invoice line points at it.
            baza.PolBezW("update FAGOperac set WystawionaFaktura=1 where NrDokum=2");
            Func<Exception> bladKomunikatu = null;
            Func<Exception> blad = GdyOkno<global::Faktura.FendaRo.Napraw_wsk_wyst_faktury.Napraw_wsk_wyst_faktury>(n =>
            {
                n.EditvRokOd_Rok.Value = 2024;
                // Handler for the message window that appears after ButtonWykonaj; its empty body
                // does nothing, and the test only checks that no error occurred.
                bladKomunikatu = GdyOkno<Form>(m => { });
                n.ButtonWykonaj.PerformClick();
            });
            Uruchom(typeof(CntrlGazety), "NaprawWskaznikWystawieniaFaktury");
            Assert.Null(blad());
            Assert.Null(bladKomunikatu());
            // WZ 1 keeps its flag because an invoice line names it; WZ 2 is cleared.
            Assert.Equal("1|1;2|0", Wiersze("select NrDokum, WystawionaFaktura from FAGOperac order by NrDokum"));
        }
    }
}
