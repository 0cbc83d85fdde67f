/*
 * Tests production orders, their executors and material norms, plus the tax-office dictionary. The
 * constructor stores two open orders, Z/1/2024 and Z/2/2024. Dictionary windows are opened through
 * Uruchom and checked by row count and first-row text. The rules that close an order when its
 * executors are closed or removed are checked on an XSZlec object held in memory, while the
 * executor rows are written to the database. Tax offices are checked through their window and
 * through the account-number lookup.
 */
using System;
using System.Data;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Zlecenia
{
    /// <summary>Zlecenia produkcyjne (okno z zakładkami, wykonawcy, normy materiałowe) i urzędy skarbowe.</summary>
    public class ZleceniaTests : ZleceniaBaza
    {
        /// <summary>
        /// All three dates fall in March 2024, inside the period the base class stores.
        /// </summary>
        private static readonly DateTime D1 = new DateTime(2024, 3, 1), D5 = new DateTime(2024, 3, 5), D9 = new DateTime(2024, 3, 9);

        /// <summary>
        /// Both orders exist in every test; the dictionary window test expects exactly these two
        /// rows.
        /// </summary>
        public ZleceniaTests()
        {
            Zlecenie("Z/1/2024", "Obudowy", null);
            Zlecenie("Z/2/2024", "Ramy", null);
        }

        private XSZlec Zlecenie(string sy, string nazwa, DateTime? dzZam)
        {
            // dzZam null stores an open order; D1 is passed as the start date.
            XSZlec z = new XSZlec(1, sy, "XZL", "Z1", nazwa, "GR1", "ST1", D1, dzZam, null, false, null, null, "", "A", "JAN", DateTime.Now, "JAN", DateTime.Now);
            z.Dopisz();
            return z;
        }

        /// <summary>
        /// Builds an executor without saving it; callers either call Dopisz or pass it as the
        /// modified version of a stored row.
        /// </summary>
        private WorkOrderExecution Wykonawca(string syStan, string syZlec, DateTime? dzZam)
        {
            return new WorkOrderExecution(1, syStan, syZlec, D1, dzZam, null, "", "A", "JAN", DateTime.Now, "JAN", DateTime.Now);
        }

        private object DataZamkniecia(string syZlec)
        {
            return Wiersze("select DzZam from XSZlec where SyZlec=@0", syZlec, DbType.AnsiString, syZlec.Length).Rows[0]["DzZam"];
        }

        [Fact]
        public void SlownikZlecen_OknoZZakladkami()
        {
            Tuple<int, string> wynik = Uruchom<ProductionOrderForm>(typeof(CntrlXSZlec), "PokazSlownik", "SyZlec", "NaZlec");
            // Two orders shown, with Z/1/2024 in the first row.
            Assert.Equal(2, wynik.Item1);
            Assert.Equal("Z/1/2024|Obudowy", wynik.Item2);
        }

        [Fact]
        public void Wykonawcy_Okno()
        {
            Wykonawca("ST1", "Z/1/2024", null).Dopisz();
            Tuple<int, string> wynik = Uruchom<FrmXSZlecWyk>(typeof(CntrlXSZlecWyk), "PokazSlownik", "SyZlec", "SyStan", "NaZlec");
            Assert.Equal(1, wynik.Item1);
            // The executor row also shows the order name Obudowy, taken from XSZlec.
            Assert.Equal("Z/1/2024|ST1|Obudowy", wynik.Item2);
        }

        [Fact]
        public void NormyMaterialowe_OknoZCenaSrednia()
        {
            new XSZlecMat(1, "Z/2/2024", "BLACHA", 10m, 125.50m, "", "A", true, "JAN", DateTime.Now).Dopisz();
            Tuple<int, string> wynik = Uruchom<FrmXSZlecMat>(typeof(CntrlXSZlecMat), "PokazSlownik", "SyZlec", "SyMat", "CenaSr");
            Assert.Equal(1, wynik.Item1);
            // CenaSr is 125.50 / 10 = 12.55; a comma is replaced because the decimal separator
            // follows the current culture.
            Assert.Equal("Z/2/2024|BLACHA|12.55", wynik.Item2.Replace(',', '.'));
        }

        // Reguły dat zamknięcia sprawdzane na obiekcie zlecenia, bez jego zapisu.
        [Fact]
        public void ZamkniecieOstatniegoWykonawcy_ZamykaZlecenieNajpozniejszaData()
        {
            CntrlXSZlecWyk cntrl = new CntrlXSZlecWyk(upr);
            Wykonawca("ST1", "Z/1/2024", D9).Dopisz();
            Wykonawca("ST2", "Z/1/2024", null).Dopisz();
            XSZlec zlec = XSZlec.DajObiekt(1, "Z/1/2024");

            // ST2 to ostatni otwarty wykonawca; zamyka się 5., ST1 zamknął się 9.: zlecenie dostaje 9.
            Assert.True(cntrl.PoprawDefinicjeXSZlecModyfikacja(zlec, Wykonawca("ST2", "Z/1/2024", D5)));
            Assert.Equal(D9, zlec.dzZam);
            // Otwarcie wykonawcy na nowo otwiera zlecenie.
            Assert.True(cntrl.PoprawDefinicjeXSZlecModyfikacja(zlec, Wykonawca("ST2", "Z/1/2024", null)));
            Assert.Null(zlec.dzZam);
            // Zamknięcie nieostatniego otwartego wykonawcy nie zamyka zlecenia.
            Wykonawca("ST3", "Z/1/2024", null).Dopisz();
            // ST3 is stored open, so closing ST2 leaves an open executor; the method returns false
            // and the order stays open.
            Assert.False(cntrl.PoprawDefinicjeXSZlecModyfikacja(zlec, Wykonawca("ST2", "Z/1/2024", D5)));
            // Other executors still open besides ST2: ST1 is closed on D9 and ST3 is open, which
            // gives 1.
            Assert.Equal(1, cntrl.DajLiczbeNiezamknietychInnychWyk(1, "Z/1/2024", "ST2"));
        }

        [Fact]
        public void UsuniecieWykonawcy_CofaDateZamkniecia()
        {
            CntrlXSZlecWyk cntrl = new CntrlXSZlecWyk(upr);
            Wykonawca("ST1", "Z/1/2024", D5).Dopisz();
            Wykonawca("ST2", "Z/1/2024", D9).Dopisz();
            XSZlec zlec = XSZlec.DajObiekt(1, "Z/1/2024");
            // The order is marked closed on D9 in memory only, matching its latest executor.
            zlec.dzZam = D9;

            // Removing ST2 (D9) leaves ST1 (D5), so the closing date moves back to D5.
            Assert.True(cntrl.PoprawDefinicjeXSZlecUsuwanie(zlec, WorkOrderExecution.DajObiekt(1, "ST2", "Z/1/2024")));
            Assert.Equal(D5, zlec.dzZam);
            // Usunięcie wykonawcy o wcześniejszej dacie niczego nie zmienia.
            zlec.dzZam = D9;
            // ST1 closed earlier than D9, so removing it changes nothing and the method returns
            // false.
            Assert.False(cntrl.PoprawDefinicjeXSZlecUsuwanie(zlec, WorkOrderExecution.DajObiekt(1, "ST1", "Z/1/2024")));
            Assert.Equal(D9, new CntrlXSZlec(upr).DajDateZamkniecia(zlec));
        }

        [Fact]
        public void UsuniecieZlecenia_TylkoOtwartegoBezWykonawcow()
        {
            CntrlXSZlec cntrl = new CntrlXSZlec(upr);
            // An open order with no executors may be deleted.
            Assert.True(cntrl.CzyMoznaUsunacZlecenie(XSZlec.DajObiekt(1, "Z/2/2024")));
            Wykonawca("ST1", "Z/2/2024", null).Dopisz();
            // Once an executor is assigned, the order can be neither deleted nor closed.
            Assert.False(cntrl.CzyMoznaUsunacZlecenie(XSZlec.DajObiekt(1, "Z/2/2024")));
            Assert.False(cntrl.CzyMoznaZamknacZlecenie(XSZlec.DajObiekt(1, "Z/2/2024")));
        }

        [Fact]
        public void UrzedySkarbowe_OknoIKontoUrzedu()
        {
            // Cities 1 and 2 are the city numbers the two tax offices below refer to.
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta) values (1, 'Warszawa')");
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta) values (2, 'Gdańsk')");
            new TaxOffice("1471", "Pierwszy Urząd Skarbowy", "Warszawa-Śródmieście", "US W-wa Śr.", "00-950", 1, "Lindleya", "14", "", "1471", "JAN", DateTime.Now).Dopisz();
            new TaxOffice("2206", "Urząd Skarbowy", "Gdańsk", "US Gdańsk", "80-001", 2, "Rzeźnicka", "54", "", "2206", "JAN", DateTime.Now).Dopisz();
            // Only office 1471 gets a bank account.
            new XSlUSKontaB("1471", "PL", "10100071", "10100071222000000000000000", "PIT", false, "PLN", true, "", "JAN", DateTime.Now).Dopisz();

            Tuple<int, string> wynik = Uruchom<TaxOfficeForm>(typeof(TaxOfficeController), "PokazSlownik", "NrUS");
            Assert.Equal(2, wynik.Item1);
            Assert.Equal("1471", wynik.Item2);

            CntrlXSlUSKontaB konta = new CntrlXSlUSKontaB(upr);
            Assert.Equal("10100071", konta.DajNumerKontaDlaUS("1471"));
            // An office with no account gives an empty string, not null.
            Assert.Equal("", konta.DajNumerKontaDlaUS("2206"));
        }
    }
}
