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
        private readonly SqliteDostepBd magazyn = (SqliteDostepBd)FabrykaDostepu.DajDostepBd("Data Source=db.example;Initial Catalog=EMSQL" + Guid.NewGuid().ToString("N"));
        private readonly DostepBd poprzednia = CntrlTT.baza;

        public SprzedazMelvoniaTests()
        {
            magazyn.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "007_Faktura/schema-melvonia.sql"));
            CntrlTT.baza = magazyn;
            magazyn.PolBezW("insert into SZakl(SyZak, NaZak) values (1, 'Zakład główny')");
            magazyn.PolBezW("insert into SMag(SyZak, SyMag, NaMag) values (1, 1, 'Magazyn wyrobów')");
            magazyn.PolBezW("insert into SGrup values ('G1', 'Papiernicze'), ('G2', 'Książki')");
            magazyn.PolBezW("insert into KaMa(SyZak, SyMag, SyMat, WyrCen, SyGrup) values (1, 1, 'PAP', 0, 'G1'), (1, 1, 'KSI', 0, 'G2')");
            // Wydanie WZ 7 papieru po cenie ewidencyjnej 6,00.
            magazyn.PolBezW("insert into [Tran] values (1, 1, 'WZ', 7, 'PAP', 0, 3, 6)");
        }

        public new void Dispose()
        {
            CntrlTT.baza = poprzednia;
            string plik = SqliteDostepBd.PlikBazy(magazyn.DajNazweBazy());
            magazyn.Dispose();
            base.Dispose();
            foreach (string p in new[] { "", "-wal", "-shm" })
                File.Delete(plik + p);
        }

        [Fact]
        public void SprzedazWGrupach_PozycjeMagazynuGrupyZCenaEwidencyjnaWydania()
        {
            Wystaw(pozycje: ds =>
            {
                Pozycja(ds, "Papier A4", 3, 10.15m, 23);
                Pozycja(ds, "Książka", 2, 19.99m, 23);
                Pozycja(ds, "Usługa", 1, 5m, 23);
            });
            // Pozycje 1 i 2 z magazynu 1 zakładu 1 (pobrane z wydań WZ 7 i WZ 8), jak je zapisuje fakturowanie z WZ.
            baza.PolBezW("update FAFaktPoz set KodCennika='MELVONIA', SyZak=1, SyMag=1, SyMat='PAP', KodPozycjiCennikowej='WZ000007' where Lp=1");
            baza.PolBezW("update FAFaktPoz set KodCennika='MELVONIA', SyZak=1, SyMag=1, SyMat='KSI', KodPozycjiCennikowej='WZ000008' where Lp=2");
            CntrlWydrukiMELVONIA c = CntrlWydrukiMELVONIA.DajUchwyt(upr);
            DSMelvoniaFakt ds = new DSMelvoniaFakt();

            // Jak OK okna: faktury, zakładka daty sprzedaży marzec 2024, wszystkie rejestry, magazyn 1..1, grupy G1..G1.
            c.DajDaneSprzedazy(true, false, true, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "", 1, 1, 1, "G1", "G1",
                "", 0, "", 99, "K", "", ds, new Label());

            var r = ds.FAFaktPoz.Single();
            Assert.Equal("PAP", r.SyMat);
            Assert.Equal("Papiernicze", r["NaGrup"]);
            Assert.Equal("Zakład główny", r["NaZak"]);
            Assert.Equal(3m, r.Ilosc);
            Assert.Equal(30.45m, r.NettoWartosc);
            Assert.Equal(6m, Convert.ToDecimal(r["CenaEw"]));
            // Grupy G1..G2: obie pozycje magazynowe, pozycja spoza cennika MELVONIA nie.
            c.DajDaneSprzedazy(true, false, true, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31), "", 1, 1, 1, "G1", "G2",
                "", 0, "", 99, "K", "", ds, new Label());
            Assert.Equal(new[] { "KSI|19.99", "PAP|10.15" }, ds.FAFaktPoz.Select(p => p.SyMat + "|" + p.CenaPoUpuscie.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).OrderBy(x => x));
        }
    }
}
