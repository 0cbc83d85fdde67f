/*
 * Checks how a counterparty's default bank account is chosen: main and valid accounts come before
 * others, expired accounts drop out and only the requested currency counts. It also checks that a
 * main account is lent to another party with its end date unchanged.
 */
using System;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Konto domyślne kontrahenta: główne i aktywne przed innymi, bez kont wygasłych przed datą, w podanej walucie.</summary>
    public class KontaBankoweTests : KontrahenciBaza
    {
        /// <summary>
        /// Builds an account in dictionary K01 for party ABC at bank 10501012; only the number,
        /// currency, main flag and end date vary between accounts.
        /// </summary>
        private static XKontaBankowe Konto(string nrKonta, string waluta, bool glowne, DateTime? doDnia)
        {
            return new XKontaBankowe("K01", "ABC", "PL", "10501012", nrKonta, "", true, waluta, glowne, "", true, "ABC", "", doDnia, "", "JAN", DateTime.Now);
        }

        [Fact]
        public void KontoDomyslne_GlowneWaznePodanejWaluty()
        {
            // The bank matching the accounts' bank number is written before the accounts.
            new XSlBank("10501012", "PL", "ING Bank Śląski", "", "ING", "", "INGBPLPW", "", 0, "", "", "JAN", DateTime.Now).Dopisz();
            CntrlXKontaBankowe c = new CntrlXKontaBankowe(CntrlXKontaBankowe.Slownik.XSlKth, upr, "K01", "ABC");
            c.DopiszInt(Konto("PL11", "PLN", false, null));
            c.DopiszInt(Konto("PL22", "PLN", true, new DateTime(2024, 3, 31)));
            c.DopiszInt(Konto("PL33", "EUR", true, null));

            // On 2024-03-01, PL22 is main and valid until 31 March, so it wins over the non-main
            // PL11; PL33 is in EUR and is left out.
            Assert.Equal("PL22", c.DajDomysleKonto("K01", "ABC", new DateTime(2024, 3, 1), "PLN").nrKonta);
            // On 2024-04-01, PL22 has expired, so the non-main PL11 is the only valid PLN account
            // left.
            Assert.Equal("PL11", c.DajDomysleKonto("K01", "ABC", new DateTime(2024, 4, 1), "PLN").nrKonta);
            // Asking for EUR picks PL33, the only account in that currency.
            Assert.Equal("PL33", c.DajDomysleKonto("K01", "ABC", new DateTime(2024, 4, 1), "EUR").nrKonta);
        }

        /// <summary>Podmiot bez konta głównego dostaje główne konto słownika; jego data ważności zostaje.</summary>
        [Fact]
        public void KontoGlowne_ZInnegoPodmiotu_ZDataWaznosci()
        {
            new XSlBank("10501012", "PL", "ING Bank Śląski", "", "ING", "", "INGBPLPW", "", 0, "", "", "JAN", DateTime.Now).Dopisz();
            new CntrlXKontaBankowe(CntrlXKontaBankowe.Slownik.XSlKth, upr, "K01", "ABC").DopiszInt(Konto("PL22", "PLN", true, new DateTime(2024, 3, 31)));

            // P01 has no accounts of its own, so the main account PL22 of dictionary K01 is
            // returned.
            Assert.Equal("PL22", XKontaBankowe.DajGlowne("K01", "P01").nrKonta);
            // The end date stored for PL22 is unchanged by the lookup.
            Assert.Equal(new DateTime(2024, 3, 31), baza.PolDajDateTime("select DoDnia from XKontaBankowe where NrKonta='PL22'"));
        }
    }
}
