using Infra.Bazy;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.Bazy
{
    /// <summary>
    /// Zapytanie, którego pierwszy parametr jest napisem (XModuly.DajObiekt), trafia do bazy z tym
    /// parametrem, a nie z nim jako nazwą tabeli.
    /// </summary>
    public class ParametryTests
    {
        [Fact]
        public void PierwszyParametrNapis_JestParametremZapytania()
        {
            SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql");
            baza.PolBezW("insert into XModuly (SymbolModulu, Nazwa) values ('FAKT', 'Fakturowanie')");
            baza.PolBezW("insert into XModuly (SymbolModulu, Nazwa) values ('KP', 'Kadry i płace')");
            XModuly.SetBaza(baza);

            Assert.Equal("Kadry i płace", XModuly.DajObiekt("KP").nazwa);
            Assert.Null(XModuly.DajObiekt("CRM"));
        }
    }
}
