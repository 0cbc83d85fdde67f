/*
 * Checks stock card totals derived from an opening balance plus monthly movements. The constructor
 * writes index MAT1 and two cards with SQL, then three month rows with Dopisz. Tests read the
 * results through the controller's datasets and through a static check on EMKaMaObroty. Warehouse
 * M01 carries opening stock and movement, while M02 holds only zeros.
 */
using System.Data;
using System.Linq;
using Infra.NEM;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>Sumy kartoteki magazynowej: stany na początek i koniec miesiąca, ceny, obroty ogółem (CntrlEMKaMaObroty).</summary>
    public class EMKaMaObrotyTests : MelvoniaBaza
    {
        private readonly CntrlEMKaMaObroty cntrl;

        public EMKaMaObrotyTests() : base("EM-KART-KAMA")
        {
            baza.PolBezW("insert into EMKAIM(OkresO, SyMat, NaMat, SyJeMi, JeMiW) values (1, 'MAT1', 'Śruba M8', 'szt', 1)");
            // Opening quantity is IBORR plus IBORRKor, 8 + 2 = 10, and opening value is 80 + 20 =
            // 100; these are the January start figures asserted below.
            baza.PolBezW("insert into EMKaMa(OkresO, SyMag, SyMat, WyrCen, CenaEw, IBORR, WBORR, IBORRKor, WBORRKor, IloRezerw, Blokada) values (1, 'M01', 'MAT1', 1, 10, 8, 80, 2, 20, 1, 0)");
            baza.PolBezW("insert into EMKaMa(OkresO, SyMag, SyMat, WyrCen, CenaEw, IBORR, WBORR, IBORRKor, WBORRKor, IloRezerw, Blokada) values (1, 'M02', 'MAT1', 1, 10, 0, 0, 0, 0, 0, 0)");
            // January: receipts 4 + 1 = 5 worth 50 + 10 = 60, and issues of 3 worth 30.
            Obroty("M01", 1, 4, 1, 3, 0, 50, 10, 30, 0);
            // February has only issues: 2 units worth 20.
            Obroty("M01", 2, 0, 0, 2, 0, 0, 0, 20, 0);
            Obroty("M02", 1, 0, 0, 0, 0, 0, 0, 0, 0);
            cntrl = CntrlEMKaMaObroty.DajUchwyt(upr);
        }

        /// <summary>
        /// Arguments are receipt, receipt-dys, issue and issue-dys quantities, then the four values
        /// in the same order. Every row goes to year 2024 and price mark 1.
        /// </summary>
        private void Obroty(string mag, int mies, decimal prz, decimal przDys, decimal roz, decimal rozDys, decimal wPrz, decimal wPrzDys, decimal wRoz, decimal wRozDys)
        {
            new EMKaMaObroty(1, mag, "MAT1", 1, 2024, mies, prz, przDys, roz, rozDys, wPrz, wPrzDys, wRoz, wRozDys, "JAN", null).Dopisz();
        }

        [Fact]
        public void Metryczka_StanyMiesiecyICeny()
        {
            DSEMKaMaMetryczka ds = cntrl.DajDaneMetryczka(new DSEMKaMaMetryczka(), 1, "M01", "MAT1", 1);
            DataRow[] m = ds.Tables["EMKaMaObroty"].Select("", "Mies");

            Assert.Equal(2, m.Length);
            // January closes at 10 + 5 - 3 = 12 units and 100 + 60 - 30 = 130.
            Assert.Equal(new decimal[] { 10, 5, 3, 12 }, new[] { "IloscStanNaBOMM", "IloscPrzychodMM", "IloscRozchodMM", "IloscStanNaBZMM" }.Select(k => System.Convert.ToDecimal(m[0][k])).ToArray());
            Assert.Equal(new decimal[] { 100, 60, 30, 130 }, new[] { "WartoscStanNaBOMM", "WartoscPrzychodMM", "WartoscRozchodMM", "WartoscStanNaBZMM" }.Select(k => System.Convert.ToDecimal(m[0][k])).ToArray());
            // Receipt price is 60 / 5 = 12.
            Assert.Equal(12m, System.Convert.ToDecimal(m[0]["CenaPrzychodMM"]));
            // February opens at January's close of 12 and 130. It ends at 12 - 2 = 10 and 130 - 20
            // = 110, which gives an average price of 110 / 10 = 11.
            Assert.Equal(new decimal[] { 12, 10, 130, 110, 11 }, new[] { "IloscStanNaBOMM", "IloscStanNaBZMM", "WartoscStanNaBOMM", "WartoscStanNaBZMM", "CenaEwASM" }.Select(k => System.Convert.ToDecimal(m[1][k])).ToArray());
            Assert.True(cntrl.CzyIstniejeKama(1, "M01", "MAT1", 1));
        }

        [Fact]
        public void ObrotyOkresu_KartotekiPoKolejiZNazwaAsortymentu()
        {
            DSEMKaMaObroty ds = cntrl.DajWszystko(new DSEMKaMaObroty(), 1);

            // Rows come ordered by warehouse, then by month.
            Assert.Equal(new[] { "M01/1", "M01/2", "M02/1" }, ds.EMKaMaObroty.Select(r => r.SyMag + "/" + r.Mies).ToArray());
            Assert.All(ds.EMKaMaObroty, r => Assert.Equal("Śruba M8", r.NaMat));
            Assert.Equal(10m, ds.EMKaMaObroty.FindByOkresOSyMagSyMatWyrCenRokMies(1, "M01", "MAT1", 1, 2024, 2).IloscStanNaBZMM);
        }

        [Fact]
        public void WykazujeObroty_GdyStanAlboRuchNieJestZerem()
        {
            Assert.True(EMKaMaObroty.CzyWykazujeObroty(1, "M01", "MAT1", 1));
            // M02 has a card and a month row, but all zero, so it reports no turnover while its
            // card still exists. M03 has no card at all.
            Assert.False(EMKaMaObroty.CzyWykazujeObroty(1, "M02", "MAT1", 1));
            Assert.False(EMKaMaObroty.CzyWykazujeObroty(1, "M03", "MAT1", 1));
            Assert.True(cntrl.CzyIstniejeKama(1, "M02", "MAT1", 1));
        }
    }
}
