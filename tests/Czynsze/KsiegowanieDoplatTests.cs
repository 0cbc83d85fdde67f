using System;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>Księgowanie dopłat do FK (CtrlCZDoplaty.KsiegujDotacje) na bazie zastępczej.</summary>
    public class KsiegowanieDoplatTests : CzynszeBaza
    {
        string Pole(string sql)
        {
            return baza.PolDajDT_DA(sql).Rows[0][0].ToString();
        }

        [Fact]
        public void KsiegujDotacje_DowodWnNaKontoDotacjiMaNaKontoPlatnika_RozrachunekZNumeremPary()
        {
            Lokal("1", 48.50m, 1m);
            baza.PolBezW("update CZLokatorzy set NrUmowy='A7'");
            baza.PolBezW("insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany) values (2024, 3, 'B1', '1', '1', 1, 'N1', 'CZYN', 2024, 3)");
            baza.PolBezW("insert into FKSchematyDef(OkresO, SySchematu, LpPozycji, LpDekretu, KontoObrazMA) values (1, 'DOT', 1, 1, '200-KTH')");
            foreach (string konto in new[] { "130", "200-L1" })
                baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 1, '', '"
                    + konto + "', 'k', 'k', '', '', 0, 1, 'B', 'A', 'WM', 'S', 'S', 0, 'N', " + (konto == "130" ? "0" : "1") + ", 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            Infra.Czynsze.CtrlCZDoplaty c = Infra.Czynsze.CtrlCZDoplaty.DajUchwyt(upr);
            c.okresO = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
            c.vSchematFK = "DOT"; c.vNrDowFK = "DOT/1"; c.vRejestrFK = "RD"; c.vKontoDotacji = "130";
            c.vDataDowoduFK = new DateTime(2024, 3, 31); c.vRokFK = 2024; c.vMcFK = 3;
            Infra.Czynsze.DSCZDoplaty ds = new Infra.Czynsze.DSCZDoplaty();
            Infra.Czynsze.DSCZDoplaty.CZNaliczeniaMcRow r = ds.CZNaliczeniaMc.NewCZNaliczeniaMcRow();
            r.Rok = 2024; r.Mc = 3; r.KodBudynku = "B1"; r.NrDomu = "1"; r.NrLokalu = "1"; r.LpLokatora = 1; r.NrDowodu = "N1"; r.KodSkladnika = "CZYN"; r.RokKorygowany = 2024; r.McKorygowany = 3;
            r.SySlowPlatnika = "KTH"; r.SyKthPlatnika = "L1"; r.WartoscBrutto = 150m; r.Wybor = true;
            ds.CZNaliczeniaMc.AddCZNaliczeniaMcRow(r);

            c.KsiegujDotacje(150m, ds);

            Assert.Equal("BZ", Pole("select DowodStatus from FKDowNag where DowodNr='DOT/1'"));
            Assert.Equal(150m, Convert.ToDecimal(Pole("select DekretKwotaWN from FKDekrety where KontoWN='130'")));
            Assert.Equal(150m, Convert.ToDecimal(Pole("select DekretKwotaMA from FKDekrety where KontoMA='200-L1'")));
            Assert.Equal("A7/2024/3", Pole("select NrPary from FKRDekrety where ZStrony='MA'"));
            Assert.Equal(0, baza.PolDajInt("select count(*) from FKRDekrety where ZStrony='WN'"));
            Assert.Equal("DOT/1", Pole("select NrDowodu from CZNaliczeniaMc"));
        }
    }
}
