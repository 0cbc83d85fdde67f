using System;
using Infra.GarmeTor.AkcjeOkresowe;
using Xunit;

namespace Infra.Tests.GarmeTor.DaneFirmy
{
    /// <summary>Akcje okresowe (alert przy starcie): akcja SWIETA dopisana przy pierwszym uruchomieniu, wykonana i odłożona o DniPomiedzy.</summary>
    public class AkcjeOkresoweTests : DaneFirmyBaza
    {
        [Fact]
        public void Alert_DopisujeAkcjeSwietaIUzupelniaSwieta()
        {
            CntrlAkcjeOkresowe.Alert();

            Assert.Equal(1, baza.PolDajInt("select count(*) from UtilAkcjeOkresowe where Kod='SWIETA' and Aktywna=1 and DniPomiedzy=30 and Oper='JAN'"));
            int rok = DateTime.Today.Year;
            int swiat = baza.PolDajInt("select count(*) from XSwieta");
            Assert.True(swiat > 0);
            Assert.Equal(2, baza.PolDajInt("select count(*) from XSwieta where NazwaSwieta='Boże Ciało'"));

            // Wykonana dziś akcja nie uruchamia się ponownie przed upływem 30 dni.
            baza.PolBezW("delete from XSwieta");
            CntrlAkcjeOkresowe.Alert();
            Assert.Equal(0, baza.PolDajInt("select count(*) from XSwieta"));
        }
    }
}
