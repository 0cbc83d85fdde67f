/*
 * Tests stock cards held through the controller. It covers the current state computed from the
 * opening balance plus movements, and the rules for changing the record price, deleting a card and
 * proposing the next price mark. The constructor sets up two warehouses with different valuation
 * methods, index MAT1 and three cards. It also adds one January movement row on M01 mark 1, which
 * the rules below depend on.
 */
using System;
using System.Linq;
using Infra.NEM;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>Kartoteka magazynowa (CntrlEMKaMa) za logowaniem: stany kartotek z obrotami i reguły zmiany ceny i usunięcia.</summary>
    public class EMKaMaTests : MelvoniaBaza
    {
        private readonly CntrlEMKaMa cntrl;

        public EMKaMaTests() : base("EM-KART-KAMA")
        {
            // M01 wycenia wybranymi cenami (metoda 1: kartoteki z wyróżnikiem ceny), M02 metodą FIFO (4).
            baza.PolBezW("insert into EMMagazyny(OkresO, SyMag, NaMag, MetodaWyceny) values (1, 'M01', 'Magazyn główny', '1')");
            baza.PolBezW("insert into EMMagazyny(OkresO, SyMag, NaMag, MetodaWyceny) values (1, 'M02', 'Magazyn surowców', '4')");
            baza.PolBezW("insert into EMKAIM(OkresO, SyMat, NaMat, SyJeMi, JeMiW, PKWiU) values (1, 'MAT1', 'Pręt stalowy', 'kg', 1, '')");
            cntrl = CntrlEMKaMa.DajUchwyt(upr);
            cntrl.DodajInt(Karta("M01", 1, 100, 450));
            cntrl.DodajInt(Karta("M01", 2, 0, 0));
            cntrl.DodajInt(Karta("M02", 1, 0, 0));
            new EMKaMaObroty(1, "M01", "MAT1", 1, 2024, 1, 20, 0, 30, 0, 90, 0, 135, 0, "JAN", null).Dopisz();
        }

        /// <summary>
        /// Cards in period 1 for MAT1 with record price 4.5; only warehouse, price mark, and
        /// opening quantity and value vary.
        /// </summary>
        private static EMKaMa Karta(string syMag, int wyrCen, decimal iBO, decimal wBO)
        {
            return new EMKaMa(1, syMag, "MAT1", wyrCen, 4.5m, iBO, wBO, 0, 0, 0, false, "", "JAN", DateTime.Now, "JAN", DateTime.Now);
        }

        [Fact]
        public void PokazSlownik_StanyKartotekDopiszUsun()
        {
            Assert.Equal(new[] { "M01|MAT1|1|Pręt stalowy", "M01|MAT1|2|Pręt stalowy", "M02|MAT1|1|Pręt stalowy" },
                WierszeOkna<FrmEMKaMa>(typeof(CntrlEMKaMa), "SyMag", "SyMat", "WyrCen", "NaMat").OrderBy(w => w).ToArray());

            // Stan = bilans otwarcia (100 szt., 450 zł) + przychód 20 (90 zł) - rozchód 30 (135 zł); cena średnia 405 / 90.
            DSEMKaMaMod.EMKaMaRow karta = cntrl.DajWszystko(new DSEMKaMaMod(), 1).EMKaMa.FindByOkresOSyMagSyMatWyrCen(1, "M01", "MAT1", 1);
            // StanIloDyspAkt equals the stock quantity because the movement row has no dys
            // amounts.
            Assert.Equal(new[] { 90m, 405m, 4.5m, 90m }, new[] { karta.StanIloAkt, karta.StanWartAkt, karta.CenaEwAs, karta.StanIloDyspAkt });

            // M02 has no movement row, so its card may be deleted.
            Assert.True(cntrl.CzyMoznaUsunac(1, "M02", "MAT1", 1));
            cntrl.Usun(EMKaMa.DajObiekt(1, "M02", "MAT1", 1));
            Assert.False(cntrl.CzyIstnieje("M02", "MAT1", 1, 1));
            // MAT1 still has cards in M01.
            Assert.True(cntrl.CzyAsortymentWystepuje(1, "MAT1"));
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void CenaEwidencyjna_ZmiennaTylkoBezObrotowWMagazynieZWyroznikiemCeny()
        {
            // M01 mark 1 has movement and is refused. M01 mark 2 has none in a method 1 warehouse
            // and is allowed. M02 uses method 4 and is refused even without movement.
            Assert.False(cntrl.CzyMoznaZmienicCeneEw(EMKaMa.DajObiekt(1, "M01", "MAT1", 1)));
            Assert.True(cntrl.CzyMoznaZmienicCeneEw(EMKaMa.DajObiekt(1, "M01", "MAT1", 2)));
            Assert.False(cntrl.CzyMoznaZmienicCeneEw(EMKaMa.DajObiekt(1, "M02", "MAT1", 1)));
            Assert.True(cntrl.CzyIstniejeWyrCeny('3'));
            Assert.False(cntrl.CzyIstniejeWyrCeny('4'));
        }

        [Fact]
        public void Kartoteka_ZObrotamiNieDoUsuniecia_WyroznikCenyKolejny()
        {
            Assert.False(cntrl.CzyMoznaUsunac(1, "M01", "MAT1", 1));
            Assert.True(cntrl.CzyMoznaUsunac(1, "M01", "MAT1", 2));
            // M01 already holds marks 1 and 2, so 3 is proposed; with no card in M03, the proposal
            // is 1.
            Assert.Equal(3, cntrl.PodpowiedzWyrCen("M01", "MAT1", 1));
            Assert.Equal(1, cntrl.PodpowiedzWyrCen("M03", "MAT1", 1));
            // Mark 2 in M01 already exists, so adding it a second time throws.
            Assert.ThrowsAny<Exception>(() => cntrl.DodajInt(Karta("M01", 2, 0, 0)));
        }
    }
}
