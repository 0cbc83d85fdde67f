/*
 * Tests the function that copies clients missing from XSlKth out of XSlKthObcy. Each test inserts
 * source rows through Obcy, runs the function through PokazSlownik on its menu handle, and checks
 * the summary message and the resulting client and city records. An existing client is left
 * unchanged. A new client's city is matched to the city dictionary or added to it.
 */
using System;
using System.Data;
using System.Linq;
using global::Klient;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.Klient
{
    /// <summary>
    /// "MAGIC: Dopisanie nowych klientów" (CntrlZMagica): kontrahenci z XSlKthObcy, których brak w
    /// XSlKth, są dopisywani z miejscowością ze słownika miast albo dopisaną do niego.
    /// </summary>
    [Xunit.Collection("Konfiguracja procesu")]
    public class ZMagicaTests : KlientBaza
    {
        private void Obcy(string rd, string klucz, string nazwa, string miejscowosc, string kod, string kraj, string nip)
        {
            // NazwaSkr and Nazwa1 both take @2, the street is fixed, and the remaining name and ID
            // columns are empty. Parameters are value, DbType and length triples in @n order, so
            // kraj comes last as @6.
            baza.PolBezW("insert into XSlKthObcy(RdAnalityk, AnalitykaKlucz, NazwaSkr, Nazwa1, Nazwa2, Nazwa3, Nazwa4, Miejscowosc, KodPocztowy, Ulica, NIP, Regon, Pesel, SyKraj)"
                + " values (@0, @1, @2, @2, '', '', '', @3, @4, 'Polna 1', @5, '', '', @6)",
                rd, DbType.AnsiString, rd.Length, klucz, DbType.AnsiString, klucz.Length, nazwa, DbType.AnsiString, nazwa.Length,
                miejscowosc, DbType.AnsiString, miejscowosc.Length, kod, DbType.AnsiString, kod.Length, nip, DbType.AnsiString, nip.Length, kraj, DbType.AnsiString, kraj.Length);
        }

        private void Uruchom()
        {
            // The function class is fetched by name from the Klient assembly, and its PokazSlownik
            // runs the copy.
            Wywolaj(Uchwyt(typeof(CntrlKlient).Assembly.GetType("Klient.CntrlZMagica")), "PokazSlownik");
        }

        [Fact]
        public void PokazSlownik_DopisujeBrakujacychKontrahentowIMiasta()
        {
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, NazwaKlucz, SyKraj, MiastoWies) values (7, 'Łódź', 'LODZ', 'PL', 'M')");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth) values ('K', 'STARY', 'Stary')");
            // STARY already exists in XSlKth, so it is not counted and keeps its short name
            // "Stary".
            Obcy("K", "STARY", "Stary z MAGIC", "Łódź", "90-001", "PL", "");
            // The city has surrounding spaces and no country, yet the result has city 7 and
            // country PL, so the name is matched after trimming. The dashed NIP is stored as
            // digits only, and placiVAT is true for this client.
            Obcy("K", "NOWY1", "Nowy w Łodzi", " Łódź ", "90-002", "", "725-000-00-01");
            // Sieradz is not in the dictionary, so it is added as city 8, the next number after 7.
            Obcy("K", "NOWY2", "Nowy w Sieradzu", "Sieradz", "98-200", "PL", "");

            Uruchom();

            Assert.Equal(new[] { "Wynik|Dopisano 2 kontrahentów." }, komunikaty);
            Assert.Equal("Stary", Counterparty.GetObject("K", "STARY").ShortName);
            Counterparty nowy1 = Counterparty.GetObject("K", "NOWY1");
            Assert.Equal("Nowy w Łodzi|PL|7|7|7250000001|True", string.Join("|", nowy1.FullNameLine1, nowy1.CountryCode, nowy1.idMiejscowosc, nowy1.PostOfficeCityId, nowy1.NipKey, nowy1.placiVAT));
            Counterparty nowy2 = Counterparty.GetObject("K", "NOWY2");
            Assert.Equal(8, nowy2.idMiejscowosc);
            Assert.False(nowy2.placiVAT);
            XSlMiast sieradz = XSlMiast.GetByNumber(8);
            // The new city keeps its name, gets an upper-case key, and stores the postal code in
            // its comment field.
            Assert.Equal("Sieradz|SIERADZ|PL|98-200", string.Join("|", sieradz.nMiasta, sieradz.KeyName, sieradz.CountryCode, sieradz.komentarzKodPoczt));
        }

        /// <summary>Drugie uruchomienie nie dopisuje nic: wszyscy kontrahenci z XSlKthObcy są już w XSlKth.</summary>
        [Fact]
        public void PokazSlownik_PonownieNicNieDopisuje()
        {
            Obcy("K", "ZAGR", "Zagraniczny", "Berlin", "10115", "DE", "");
            Uruchom();
            // The second run finds ZAGR already in XSlKth and adds nobody.
            Uruchom();

            Assert.Equal(new[] { "Wynik|Dopisano 1 kontrahentów.", "Wynik|Dopisano 0 kontrahentów." }, komunikaty);
            // The foreign city exists once, added by the first run only.
            Assert.Equal(1, baza.PolDajInt("select count(*) from XSlMiast where NMiasta = 'Berlin' and SyKraj = 'DE'"));
        }
    }
}
