/*
 * Tests the sales-by-group and sales-by-kind reports, which join invoice lines with a warehouse
 * database. The constructor creates a uniquely named SQLite warehouse database, points the static
 * CntrlTT.baza at it, and fills plant, warehouse, groups, stock cards and one issue transaction.
 * MagazynowePozycje adds an invoice whose first two lines point at the warehouse. The theory opens
 * each report from the menu and checks the printed text, while the fact calls DajDaneSprzedazy
 * directly. Dispose restores CntrlTT.baza and deletes the files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Faktura;
using Infra.Bazy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Sprzedaż towarów magazynu MELVONIA (CntrlWydrukiMELVONIA): pozycje faktur z cennika MELVONIA z grupą karty
    /// magazynowej i ceną ewidencyjną wydania z drugiej bazy serwera (magazynu), którą zapytania faktur nazywają
    /// ("Baza.dbo.Tabela"), jak ją znajduje baza zastępcza: po nazwie.
    /// </summary>
    public class SprzedazMelvoniaTests : FakturaBaza, IDisposable
    {
        /// <summary>
        /// The GUID makes the file unique per test, and its name doubles as the catalog in the
        /// EMATSQL connection string.
        /// </summary>
        private readonly SqliteDostepBd magazyn = new SqliteDostepBd("Data Source=" + SqliteDostepBd.PlikBazy("EMSQL" + Guid.NewGuid().ToString("N")));
        /// <summary>
        /// The static connection is saved when the instance is built and restored in Dispose, so
        /// other tests keep their own.
        /// </summary>
        private readonly DostepBd poprzednia = CntrlTT.baza;

        public SprzedazMelvoniaTests()
        {
            magazyn.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "007_Faktura/schema-melvonia.sql"));
            CntrlTT.baza = magazyn;
            magazyn.PolBezW("insert into SZakl(SyZak, NaZak) values (1, 'Zakład główny')");
            magazyn.PolBezW("insert into SMag(SyZak, SyMag, NaMag) values (1, 1, 'Magazyn wyrobów')");
            magazyn.PolBezW("insert into SGrup(SyGrup, NaGrup) values ('G1', 'Papiernicze'), ('G2', 'Książki')");
            magazyn.PolBezW("insert into KaMa(SyZak, SyMag, SyMat, WyrCen, SyGrup) values (1, 1, 'PAP', 0, 'G1'), (1, 1, 'KSI', 0, 'G2')");
            // Wydanie WZ 7 papieru po cenie ewidencyjnej 6,00.
            magazyn.PolBezW("insert into [Tran] values (1, 1, 'WZ', 7, 'PAP', 0, 3, 6)");
        }

        /// <summary>Faktura marca 2024 z trzema pozycjami: 1 i 2 z magazynu 1 zakładu 1 (z wydań WZ 7 i WZ 8, jak je zapisuje fakturowanie z WZ), 3 spoza magazynu.</summary>
        private void MagazynowePozycje()
        {
            // Lines are numbered 1 to 3 in the order added here; the updates below rely on those
            // Lp values.
            Wystaw(pozycje: ds =>
            {
                Pozycja(ds, "Papier A4", 3, 10.15m, 23);
                Pozycja(ds, "Książka", 2, 19.99m, 23);
                Pozycja(ds, "Usługa", 1, 5m, 23);
            });
            baza.PolBezW("update FAFaktPoz set KodCennika='MELVONIA', SyZak=1, SyMag=1, SyMat='PAP', KodPozycjiCennikowej='WZ000007' where Lp=1");
            baza.PolBezW("update FAFaktPoz set KodCennika='MELVONIA', SyZak=1, SyMag=1, SyMat='KSI', KodPozycjiCennikowej='WZ000008' where Lp=2");
        }

        /// <summary>
        /// Reads a private instance field by reflection; a missing name ends in
        /// NullReferenceException.
        /// </summary>
        private static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The static connection is restored first. The file name is read while the connection is
        /// still open, and the files are deleted only after both connections are disposed.
        /// </summary>
        public new void Dispose()
        {
            CntrlTT.baza = poprzednia;
            string plik = SqliteDostepBd.PlikBazy(magazyn.DajNazweBazy());
            magazyn.Dispose();
            base.Dispose();
            foreach (string p in new[] { "", "-wal", "-shm" })
                File.Delete(plik + p);
        }

        [Theory]
        [InlineData("SprzedazWGrupachAsortymentowych", "FrmSprzedazWGrupachAsortymentowych", "Grupa G1 Papiernicze")]
        [InlineData("SprzedazWRodzajachAsortymentow", "FrmSprzedazWRodzAsortymentow", "Rodzaj R1 Artykuły biurowe")]
        public void SprzedazMelvonia_ZMenu_MagazynyPoNazwieIPozycjeMagazynuFakturOkresu(string metoda, string okno, string grupa)
        {
            // The Initial Catalog names the SQLite warehouse file, which is how the report finds
            // it.
            string polaczenie = "Data Source=serwer;Initial Catalog=" + magazyn.DajNazweBazy();
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('EMATSQL', 500, 'Baza MELVONIA', @0, 'JAN')", polaczenie, System.Data.DbType.AnsiString, polaczenie.Length);
            magazyn.PolBezW("insert into paremat([System/wersja], Rok, Miesiac) values ('5.1', 2024, 3)");
            // A second warehouse, so the 'to' combo defaults to the last one, as asserted below.
            magazyn.PolBezW("insert into SMag(SyZak, SyMag, NaMag) values (1, 2, 'Magazyn opakowań')");
            magazyn.PolBezW("insert into SRoAs(RoAs, NaRoAs) values ('R1', 'Artykuły biurowe'), ('R2', 'Wydawnictwa')");
            magazyn.PolBezW("insert into KaIM(SyMat, WyrCen, NaMat, RoAs) values ('PAP', 0, 'Papier A4', 'R1'), ('KSI', 0, 'Książka', 'R2')");
            MagazynowePozycje();
            baza.PolBezW("delete from XFirmaCechy");
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            // This is a getter; the printed text is read only after the report has run.
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
            string magazyny = null;
            Func<Exception> blad = GdyOkno<Form>(f =>
            {
                // The combo texts are captured before anything changes, giving the default range
                // from the first warehouse to the last.
                magazyny = f.GetType().Name + "|" + Pole<Control>(f, "cbSMagOd").Text + "|" + Pole<Control>(f, "cbSMagDo").Text;
                // Miesiące sprzedaży marzec..marzec 2024, magazyny i grupy od pierwszego do ostatniego.
                Pole<Infra.Formy.NumBox>(f, "nbxMiesiacOd").Wartosc = 3;
                Pole<Infra.Formy.NumBox>(f, "nbxMiesiacDo").Wartosc = 3;
                Pole<Infra.Formy.NumBox>(f, "nbxRokOd").Wartosc = 2024;
                Pole<Button>(f, "btnOk").PerformClick();
            });
            Uruchom(typeof(CntrlWydrukiMELVONIA), metoda);
            Assert.Null(blad());
            Assert.Equal(okno + "|1 - Magazyn wyrobów|2 - Magazyn opakowań", magazyny);
            string tekst = wydruk();
            // Papier (3 x 10,15, wydany po 6,00) i książka (2 x 19,99) z magazynu 1; usługa spoza magazynu nie.
            Func<decimal, string> kw = k => k.ToString("#,##0.00");
            // Paper: 3 x 10.15 = 30.45 sold, 3 x 6.00 = 18.00 cost, 12.45 margin. The book, with
            // no issue transaction, shows a cost equal to its 39.98 sale and a margin of 0. Totals
            // are 5 units, 70.43, 57.98 and 12.45.
            foreach (string w in new[] { "Zakład Zakład główny, magazyn 1 Magazyn wyrobów", grupa, "PAP.0  Papier A4  FV 1  szt  3  " + kw(30.45m) + "  " + kw(18m) + "  " + kw(12.45m),
                "KSI.0  Książka  FV 1  szt  2  " + kw(39.98m) + "  " + kw(39.98m) + "  " + kw(0m), "Razem magazyn 1  5  " + kw(70.43m) + "  " + kw(57.98m) + "  " + kw(12.45m) })
                Assert.Contains(w, tekst);
            Assert.DoesNotContain("Usługa", tekst);
        }

        [Fact]
        public void SprzedazWGrupach_PozycjeMagazynuGrupyZCenaEwidencyjnaWydania()
        {
            MagazynowePozycje();
            CntrlWydrukiMELVONIA c = CntrlWydrukiMELVONIA.DajUchwyt(upr);
            DSMelvoniaFakt ds = new DSMelvoniaFakt();

            // Jak OK okna: faktury, zakładka daty sprzedaży marzec 2024, wszystkie rejestry, magazyn 1..1, grupy G1..G1.
            c.DajDaneSprzedazy(true, false, true, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "", 1, 1, 1, "G1", "G1",
                "", 0, "", 99, "K", "", ds, new Label());

            // The group range G1..G1 leaves only the paper line, so Single succeeds.
            var r = ds.FAFaktPoz.Single();
            Assert.Equal("PAP", r.SyMat);
            Assert.Equal("Papiernicze", r["NaGrup"]);
            Assert.Equal("Zakład główny", r["NaZak"]);
            Assert.Equal(3m, r.Ilosc);
            Assert.Equal(30.45m, r.NettoWartosc);
            // The evidence price of 6 comes from the Tran row of WZ 7.
            Assert.Equal(6m, Convert.ToDecimal(r["CenaEw"]));
            // Grupy G1..G2: obie pozycje magazynowe, pozycja spoza cennika MELVONIA nie.
            c.DajDaneSprzedazy(true, false, true, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "", 1, 1, 1, "G1", "G2",
                "", 0, "", 99, "K", "", ds, new Label());
            // The same data set is passed again and is expected to hold only the two rows of this
            // call; they are sorted here so row order does not matter.
            Assert.Equal(new[] { "KSI|19.99", "PAP|10.15" }, ds.FAFaktPoz.Select(p => p.SyMat + "|" + p.CenaPoUpuscie.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).OrderBy(x => x));
        }
    }
}
