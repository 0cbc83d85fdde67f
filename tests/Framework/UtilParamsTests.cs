/*
 * An owner-scoped UtilParams entry is missing until Dopisz stores it, and lookups are per owner
 * and code. Modyfikuj on the fetched object updates the stored value.
 */
using System;
using Infra.Automaty;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Framework
{
    public class UtilParamsTests
    {
        [Fact]
        public void ParametrWlascicielaZapisujeSieIZmienia()
        {
            var baza = BazaTestowa.Nowa("031_Infra/schema.sql");
            // The static class must point at the fresh database before any lookup.
            UtilParams.SetBaza(baza);
            Assert.Null(UtilParams.DajObiekt("jan", "MDTEMAIL"));

            new UtilParams("jan", "MDTEMAIL", "jan@example.pl", "jan", DateTime.Now).Dopisz();
            var p = UtilParams.DajObiekt("jan", "MDTEMAIL");
            Assert.Equal("jan@example.pl", p.wartosc);
            Assert.Null(UtilParams.DajObiekt("ewa", "MDTEMAIL"));

            p.wartosc = "nowy@example.pl";
            p.Modyfikuj();
            Assert.Equal("nowy@example.pl", UtilParams.DajObiekt("jan", "MDTEMAIL").wartosc);
        }
    }
}
