/*
 * Tests counterparty operations that depend on accounting parameters in FKParGlob. With 05AktTPK
 * set to False, a counterparty added through the shared base can be renamed and then deleted. The
 * payment term of a counterparty is expected to fall back to 14 days until a 100IlDniN row
 * supplies 30.
 */
using Infra.GarmeTor;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.GarmeTor.NFK
{
    /// <summary>Kontrahent a parametry księgowości z NFK.dll: zmiana i usunięcie (05AktTPK), termin zapłaty (100IlDniN).</summary>
    public class KontrahentParametryTests : KontrahenciBaza
    {
        [Fact]
        public void ZmianaIUsuniecie_CzytajaParametr05AktTPK()
        {
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '05AktTPK', 'False')");
            Kontrahent("ABC", "ABC sp. z o.o.", "526-000-12-46").Dopisz();

            Counterparty abc = Counterparty.GetObject("K01", "ABC");
            abc.ShortName = "ABC Poznań";
            Assert.True(abc.Update());
            // The object is read again from the database, so the check shows that Update saved the
            // new short name rather than only changing the copy in memory.
            Assert.Equal("ABC Poznań", Counterparty.GetObject("K01", "ABC").ShortName);
            Assert.True(abc.Usun());
            Assert.Null(Counterparty.GetObject("K01", "ABC"));
        }

        [Fact]
        public void TerminZaplaty_ZParametruFirmyAlbo14()
        {
            Assert.Equal(14, Counterparty.DajDniTerminZaplaty("K01", "ABC"));
            baza.PolBezW("insert into FKParGlob(OkresO, SyParam, TekstParam) values (1, '100IlDniN', '30')");
            Assert.Equal(30, Counterparty.DajDniTerminZaplaty("K01", "ABC"));
        }
    }
}
