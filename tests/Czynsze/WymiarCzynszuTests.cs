/*
 * Computes a tenant's rent measure in memory and checks the result to the grosz. Wymiar loads all
 * premises into a fresh dataset, chooses one and runs the two add-measure steps for a date. It
 * then returns the single CZYN row. The tests turn on both global parameters, which per the
 * comment below control the base rate by standard and rounding before area. They then check area
 * times rate and VAT, a change of rate during the period, and a component priced from gross.
 */
using System;
using System.Linq;
using Infra.Czynsze;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Wymiar czynszu lokatora (CntrlUstalenieWymiaruCzynszu, "Czynsze: Ustalenie wymiaru czynszu"): składniki
    /// z cennika razy powierzchnia lokalu, przeliczone stawką bazową i standardem, zaokrąglone do groszy.
    /// </summary>
    public class WymiarCzynszuTests : CzynszeBaza
    {
        /// <summary>
        /// Takes the CZYN row for the premises after DopiszPierwszeWymiary and then
        /// DopiszGlobalneWymiary for the date, by default 2024-03-01. Single throws if that row is
        /// missing or repeated.
        /// </summary>
        private RentMeasureDataSet.CZWymiaryRow Wymiar(RentMeasureDataSet ds, string nrLokalu, DateTime? naDzien = null)
        {
            CntrlUstalenieWymiaruCzynszu cntrl = CntrlUstalenieWymiaruCzynszu.DajUchwyt(upr);
            // The arguments 0, 0, "*" load premises from every town and street into the dataset.
            CZLokale.DajWszystkoMiastoUlicaBudynek(0, 0, "*", ds);
            cntrl.czLokaleRow = ds.CZLokale.Single(l => l.NrLokalu == nrLokalu);
            DateTime data = naDzien ?? new DateTime(2024, 3, 1);
            cntrl.DopiszPierwszeWymiary(data, ds);
            cntrl.DopiszGlobalneWymiary(data, ds);
            return ds.CZWymiary.Single(w => w.NrLokalu == nrLokalu && w.KodSkladnika == "CZYN");
        }

        [Fact]
        public void DwaLokale_CzynszZPowierzchniRazyStawkaBazowaZeStandardem()
        {
            Lokal("1", 48.50m, 1.00m);
            Lokal("2", 61.25m, 1.20m);
            Skladnik("BAZA", "B", 16, 4.10m);
            Skladnik("CZYN", "G", 2, null);

            // Cena składnika bazowego razy standard lokalu, zaokrąglona przed mnożeniem przez powierzchnię.
            baza.PolBezW("insert into CZParGlob(SyParam, WartoscParam) values ('CZYWSPSTBAZOWEJTOSTANDARD', '1')");
            baza.PolBezW("insert into CZParGlob(SyParam, WartoscParam) values ('ZAOKRSTBAZOWEJPOWSPKOR', '1')");

            // Constraints are off because the dataset holds only the tables these steps fill.
            RentMeasureDataSet.CZWymiaryRow l1 = Wymiar(new RentMeasureDataSet { EnforceConstraints = false }, "1");
            // 48,50 m2 x 4,10 = 198,85 netto; VAT 8% 15,908 -> 15,91.
            Assert.Equal(48.50m, l1.Ilosc);
            Assert.Equal(198.85m, l1.WartoscNetto);
            // Gross 214,76 = 198,85 net + 15,91 VAT.
            Assert.Equal(214.76m, l1.WartoscBrutto);

            RentMeasureDataSet.CZWymiaryRow l2 = Wymiar(new RentMeasureDataSet { EnforceConstraints = false }, "2");
            // Standard 1,20: stawka 4,10 x 1,20 = 4,92; 61,25 x 4,92 = 301,35; VAT 24,108 -> 24,11.
            Assert.Equal(1.20m, l2.ProcCeny);
            Assert.Equal(301.35m, l2.WartoscNetto);
            // Gross 325,46 = 301,35 + 24,11.
            Assert.Equal(325.46m, l2.WartoscBrutto);
        }

        [Fact]
        public void ZmianaStawkiWOkresie_WymiarZeStawkiNaDzienZmiany_StawkaBudynkuPrzedOgolna()
        {
            Lokal("1", 48.50m, 1.00m);
            Skladnik("BAZA", "B", 16, 4.10m);
            Skladnik("CZYN", "G", 2, null);
            baza.PolBezW("insert into CZParGlob(SyParam, WartoscParam) values ('CZYWSPSTBAZOWEJTOSTANDARD', '1'), ('ZAOKRSTBAZOWEJPOWSPKOR', '1')");
            // Stawka ogólna zmieniona od 15 marca, stawka budynku B1 od 1 kwietnia.
            baza.PolBezW("insert into CZCennikiBudynki(NrCennika, KodBudynku, KodSkladnika, DataCeny, JM, CenaNetto, ProcVat, CenaBrutto) values (1, '', 'BAZA', '2024-03-15', 'm2', 4.50, 8, 4.50), (1, 'B1', 'BAZA', '2024-04-01', 'm2', 5.00, 8, 5.00)");

            // 48,50 m2 x 4,10 do 14 marca, x 4,50 od 15 marca, x 5,00 (budynek) od 1 kwietnia.
            Assert.Equal(198.85m, Wymiar(new RentMeasureDataSet { EnforceConstraints = false }, "1", new DateTime(2024, 3, 14)).WartoscNetto);
            // From 15 March: 48,50 x 4,50 = 218,25.
            Assert.Equal(218.25m, Wymiar(new RentMeasureDataSet { EnforceConstraints = false }, "1", new DateTime(2024, 3, 15)).WartoscNetto);
            // From 1 April the building rate wins: 48,50 x 5,00 = 242,50.
            Assert.Equal(242.50m, Wymiar(new RentMeasureDataSet { EnforceConstraints = false }, "1", new DateTime(2024, 4, 1)).WartoscNetto);
        }

        [Fact]
        public void SkladnikLiczonyOdBrutto_WartoscBruttoZCenyBruttoINettoZNiej()
        {
            Lokal("1", 48.50m, 1.00m);
            Skladnik("BAZA", "B", 16, 4.10m);
            Skladnik("CZYN", "G", 2, null);
            baza.PolBezW("insert into CZParGlob(SyParam, WartoscParam) values ('CZYWSPSTBAZOWEJTOSTANDARD', '1'), ('ZAOKRSTBAZOWEJPOWSPKOR', '1')");
            baza.PolBezW("update CZCennikiBudynki set CenaBrutto=4.43 where KodSkladnika='BAZA'");
            // JakLiczycVat 'B' switches CZYN to counting from the gross price, which is the case
            // this test checks.
            baza.PolBezW("update CZSkladniki set JakLiczycVat='B' where KodSkladnika='CZYN'");

            RentMeasureDataSet.CZWymiaryRow l1 = Wymiar(new RentMeasureDataSet { EnforceConstraints = false }, "1");
            // 48,50 m2 x 4,43 brutto = 214,855 -> 214,86; netto 214,86 x 100 / 108 = 198,944 -> 198,94.
            Assert.Equal(214.86m, l1.WartoscBrutto);
            Assert.Equal(198.94m, l1.WartoscNetto);
        }
    }
}
