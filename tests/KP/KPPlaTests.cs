/*
 * Checks the fixed pay component window and controller for one contract. The window's SprawdzDane
 * returns an error text or null. The controller refuses a second entry with the same component on
 * the same contract. The constructor seeds person 1, their contract 1 and the dictionary component
 * DS that the test refers to.
 */
using System;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Kadry.KPPLA_STALE;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Składniki stałe umowy (CntrlKPPla, FrmPlaStaleDM): składnik ze słownika, okres ważności, jeden składnik
    /// o danym kodzie i indeksie kosztów na umowę.
    /// </summary>
    public class KPPlaTests : KPBaza
    {
        public KPPlaTests() : base()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, DataUmowyOd) values ('1', 1, '1', '2024-01-01')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('DS', 'XSP', 'Dodatek stażowy', 'DOD')");
        }

        [Fact]
        public void SkladnikStaly_SlownikOkresIJedenNaUmowe()
        {
            CntrlKPPla cntrl = CntrlKPPla.DajUchwyt(upr);
            UmowaIdentyfikator umowa = new UmowaIdentyfikator(1, TypUmowyEnum.UmowaOPrace, "1");
            using (FrmPlaStaleDM okno = new FrmPlaStaleDM(upr, cntrl, umowa))
            {
                Assert.Equal("Nie wskazano składnika", okno.SprawdzDane());
                // XX is not among the dictionary rows seeded here, so validation moves past the
                // empty-selection message to the dictionary lookup.
                okno.WybranySkladnik = "XX";
                Assert.Contains("nie istnieje", okno.SprawdzDane());
                // Start is 1 May and end is 30 April. The component code is now DS, so the
                // end-before-start rule is the first one to fail.
                okno.DaneWprowadzone = new KPStaleSkladniki(null, '1', 1, "1", "DS", new DateTime(2024, 5, 1), new DateTime(2024, 4, 30), 120m, "PLN", 0, "", false, "JAN", DateTime.Now);
                Assert.Equal("Data końca ważności składnika jest wcześniejsza niż data początku", okno.SprawdzDane());
                okno.DaneWprowadzone.doDnia = null;
                // Assigning the property to itself runs its setter again with the object whose end
                // date was just cleared. With no end date, SprawdzDane is expected to return null.
                okno.DaneWprowadzone = okno.DaneWprowadzone;
                Assert.Null(okno.SprawdzDane());
            }

            KPStaleSkladniki skladnik = new KPStaleSkladniki(null, '1', 1, "1", "DS", new DateTime(2024, 5, 1), null, 120m, "PLN", 0, "", false, "JAN", DateTime.Now);
            cntrl.DopiszKPStaleSkladniki(skladnik);
            Assert.True(cntrl.CzyIstniejaSkladnikiKPPlaStale(umowa));
            // The second entry differs in start date (1 July) and amount (150), yet is still
            // rejected: the same component may appear on a contract only once, whatever its
            // period.
            InvalidOperationException blad = Assert.Throws<InvalidOperationException>(() => cntrl.DopiszKPStaleSkladniki(
                new KPStaleSkladniki(null, '1', 1, "1", "DS", new DateTime(2024, 7, 1), null, 150m, "PLN", 0, "", false, "JAN", DateTime.Now)));
            Assert.Equal("Dany składnik został już dopisany dla danej umowy", blad.Message);
        }
    }
}
