using System;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Odsetki za zwłokę, które kalkulator odsetek modułu liczy z tabeli stawek (XSlOdsetek.DajOdsetki, zapytanie
    /// z OUTER APPLY): każdy okres stawki osobno, od dnia po terminie do dnia zapłaty.
    /// </summary>
    public class OdsetkiTests : MandatyBaza
    {
        [Fact]
        public void Odsetki_OkresPrzezZmianeStawki_KazdaCzescWgSwojejStawki()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            Stawka(new DateTime(2024, 2, 1), 12m);
            // 1000 zł po terminie 10.01.2024, zapłata 10.03.2024: 11-31.01 (21 dni) po 10% = 5,75
            // i 1.02-10.03 (39 dni) po 12% = 12,82.
            Assert.Equal(18.57m, XSlOdsetek.DajOdsetki(new DateTime(2024, 1, 10), new DateTime(2024, 3, 10), "U", 1000m, "N", "", ""));
        }

        [Fact]
        public void Odsetki_ZaplataWTerminie_Zero()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            Assert.Equal(0m, XSlOdsetek.DajOdsetki(new DateTime(2024, 1, 10), new DateTime(2024, 1, 10), "U", 1000m, "N", "", ""));
        }

        [Fact]
        public void Odsetki_Covid_TerminPrzesunietyZaOkno_OdPrzesunietegoTerminu()
        {
            Stawka(new DateTime(2020, 1, 1), 10m);
            baza.PolBezW("update MDTParGlob set TekstParam = 'True' where SyParam in ('900COVID19', '150OdsSobota')");
            // Termin w sobotę 23.05.2020 (ostatni dzień okna COVID-19) przesunięty na poniedziałek 25.05, zapłata 24.07.2020:
            // 26.05-24.07 (60 dni) po 10% od 1000 zł = 16,44.
            Assert.Equal(16.44m, new Infra.Mandaty.Odsetki.CntrlOdsetki(upr).NaliczOdsetki(0, 1000m, new DateTime(2020, 5, 23), new DateTime(2020, 7, 24)));
        }
    }
}
