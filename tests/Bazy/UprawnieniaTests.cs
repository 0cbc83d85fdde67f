/*
 * Tests the Uprawnienia returned by BazaTestowa.Zaloguj for a user logged in with a list of right
 * strings. A right has the form module-group-function with an optional fourth action part. "*"
 * matches any value in its position. A leading "!" revokes whatever the pattern covers.
 */
using System;
using Infra.Bezpieczenstwo;
using Xunit;

namespace Infra.Tests.Bazy
{
    /// <summary>Reguły CzyUprawniony na Uprawnieniach z logowania, z bazą podaną przez SetBaza.</summary>
    public class UprawnieniaTests : IDisposable
    {
        private readonly Infra.Bazy.SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql");

        public void Dispose() { baza.Dispose(); }

        [Fact]
        public void DajDostepBd_DajeBazePodanaPrzezSetBaza()
        {
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN");

            // The very instance given to the login is handed back, not a copy or a new connection.
            Assert.Same(baza, upr.DajDostepBd());
            Assert.Equal("JAN", upr.Login);
            Assert.Equal("Użytkownik JAN", upr.DajOpisUzytkownika("JAN"));
            // An unknown login is described by the login itself.
            Assert.Equal("OBCY", upr.DajOpisUzytkownika("OBCY"));
        }

        [Fact]
        public void PrawoNadaneWprostLubGwiazdka_Uprawnia()
        {
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-ADMIN-XOKRESO", "KP-*-*");

            Assert.True(upr.CzyUprawniony("XX", "ADMIN", "XOKRESO"));
            // KP-*-* covers every group and function of module KP.
            Assert.True(upr.CzyUprawniony("KP", "KADRY", "KPZATR"));
            // A right on one function does not extend to another function in the same group.
            Assert.False(upr.CzyUprawniony("XX", "ADMIN", "XMODULY"));
        }

        [Fact]
        public void PrawoOdebrane_WygrywaZNadanym()
        {
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*", "!XX-ADMIN-*");

            // The revoked XX-ADMIN-* wins over the grant *-*-*, while other groups of XX stay
            // granted.
            Assert.False(upr.CzyUprawniony("XX", "ADMIN", "XOKRESO"));
            Assert.True(upr.CzyUprawniony("XX", "SLOWNIKI", "XOKRESO"));
        }

        [Fact]
        public void Edycja_ObejmujeNowyZmianaUsun()
        {
            // The EDYCJA action is expected to cover NOWY, ZMIANA and USUN but not PODGLAD.
            // Revoking KP EDYCJA removes ZMIANA even though KP-*-*-* grants every action, and
            // PODGLAD stays allowed.
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-ADMIN-XOKRESO-EDYCJA", "!KP-*-*-EDYCJA", "KP-*-*-*");

            Assert.True(upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "NOWY"));
            Assert.True(upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "USUN"));
            Assert.False(upr.CzyUprawniony("XX", "ADMIN", "XOKRESO", "PODGLAD"));
            Assert.False(upr.CzyUprawniony("KP", "KADRY", "KPZATR", "ZMIANA"));
            Assert.True(upr.CzyUprawniony("KP", "KADRY", "KPZATR", "PODGLAD"));
        }
    }
}
