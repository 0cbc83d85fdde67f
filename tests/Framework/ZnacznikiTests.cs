/*
 * Stores entries in the linked dictionaries Kategorie, Typy, TypyGrupy, Funkcje and Kolumny, and
 * checks CzyIstnieje against their key combinations.
 */
using Infra.Narzedzia;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Framework
{
    public class ZnacznikiTests
    {
        [Fact]
        public void SlownikiZnacznikow_ZapisywaneIOdnajdywaneWgKluczy()
        {
            var baza = BazaTestowa.Nowa("031_Infra/schema.sql");
            // Each dictionary class gets its database through its own static SetBaza, so every one
            // of them must point at the test database.
            Kategorie.SetBaza(baza); Narzedzia.Typy.SetBaza(baza); TypyGrupy.SetBaza(baza); Funkcje.SetBaza(baza); Kolumny.SetBaza(baza);

            Assert.False(Kategorie.CzyIstnieje("FAKTURA"));
            new Kategorie("FAKTURA", "Dane funkcji fakturowania", 0).Dopisz();
            new Narzedzia.Typy("FAKTURA", "GAZETY", "Dane do modułu GAZETY", 0).Dopisz();
            Assert.True(Kategorie.CzyIstnieje("FAKTURA"));
            Assert.True(Narzedzia.Typy.CzyIstnieje("FAKTURA", "GAZETY"));
            Assert.False(Narzedzia.Typy.CzyIstnieje("FAKTURA", "INNE"));

            var tg = new TypyGrupy("FAKTURA", "GAZETY", "WZGAZETY");
            tg.Dopisz();
            // Changing the field only in memory creates no record under the new key.
            tg.grupa = "XKTH";
            Assert.False(TypyGrupy.CzyIstnieje(tg.kategoria, tg.typ, tg.grupa));

            new Funkcje("WZGAZETY", "FGWZPOZYC", "Pozycja dokumentu WZ (tablica)", "", true, false, false, 0).Dopisz();
            new Kolumny("FGWZPOZYC", 1, "Lp.").Dopisz();
            Assert.True(Funkcje.CzyIstnieje("FGWZPOZYC"));
            // Kolumny are keyed by function and number, so an unused number under the same
            // function reports false.
            Assert.True(Kolumny.CzyIstnieje("FGWZPOZYC", 1));
            Assert.False(Kolumny.CzyIstnieje("FGWZPOZYC", 2));
        }
    }
}
