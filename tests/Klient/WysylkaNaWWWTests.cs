/*
 * Tests the function that sends the systems dictionary and clients to a web licence service. Each
 * test creates a separate Klient SQLite database file next to the tests and fills it with three
 * systems, three clients and three licences. It also starts a local UslugaLicencji on a fixed port
 * that records every call and received record. Tests run WyslijNaWWW through the menu handle, then
 * compare the service's records and the collected messages. Dispose stops the service and deletes
 * the database files before the base class restores shared state. The collection attribute keeps
 * these tests from running in parallel with others touching process-wide configuration.
 */
using System;
using System.IO;
using System.Linq;
using global::Klient;
using Infra.Bazy;
using Infra.Tests.Bazy;
using WSInfraLicencje;
using Xunit;

namespace Infra.Tests.Klient
{
    /// <summary>
    /// "Klient: Wysyłka wszystkich danych na stronę WWW" (CntrlWyslijNaWWW) do usługi WWW licencji
    /// zastępczej (stubs/WSInfraLicencje, port z tests/App.config). Funkcja najpierw łączy klasy
    /// części z bazą klientów (CntrlKlient.UstawCSKlienta: katalog Klient serwera), tu bazą zastępczą
    /// Klient obok testów, z tabelami części Klient; potem wysyła słownik systemów i klientów.
    /// </summary>
    [Xunit.Collection("Konfiguracja procesu")]
    public class WysylkaNaWWWTests : KlientBaza
    {
        /// <summary>
        /// The service expects the password CntrlKlient.Haslo returns, so the function's calls are
        /// accepted; the wrong-password test starts another service on the same port with a
        /// different one.
        /// </summary>
        private readonly UslugaLicencji usluga = new UslugaLicencji(18087, CntrlKlient.Haslo());
        private readonly SqliteDostepBd klienci;

        public WysylkaNaWWWTests()
        {
            // Leftover files from an interrupted run are removed first, so the schema script runs
            // on an empty database.
            UsunBazeKlientow();
            klienci = new SqliteDostepBd(SqliteDostepBd.PlikBazy("Klient"));
            klienci.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "016_Klient/schema.sql"));
            usluga.Uruchom();
            klienci.PolBezW("insert into SlSystemow(SymbolSystemu, NazwaSystemu, NrDlaLicencji) values ('KP', 'Kadry i płace', 1)");
            klienci.PolBezW("insert into SlSystemow(SymbolSystemu, NazwaSystemu, NrDlaLicencji) values ('FK', 'Księgowość', 2)");
            // A system whose symbol is only spaces is not sent: the dictionary test expects only
            // FK and KP at the service.
            klienci.PolBezW("insert into SlSystemow(SymbolSystemu, NazwaSystemu, NrDlaLicencji) values ('  ', 'Bez symbolu', 3)");
            // The first five characters of Miejscowosc are the postal code: 00950Warszawa arrives
            // at the service as Kod_Miejscowosc 00-950.
            klienci.PolBezW("insert into Kontrahenci(RdKth, SlKth, NazwaSkr, Nazwa, Ulica, Miejscowosc, EMail) values ('K', 'ABC', 'ABC', 'ABC sp. z o.o.', 'Polna 1', '00950Warszawa', 'biuro@abc.example')");
            // XYZ has a blank short name and is not sent, and neither is its licence L3; only ABC
            // and BEZ reach the service.
            klienci.PolBezW("insert into Kontrahenci(RdKth, SlKth, NazwaSkr, Nazwa, Ulica, Miejscowosc) values ('K', 'XYZ', ' ', 'XYZ', 'Leśna 2', '60001Poznań')");
            klienci.PolBezW("insert into Kontrahenci(RdKth, SlKth, NazwaSkr, Nazwa, Ulica, Miejscowosc) values ('K', 'BEZ', 'BEZ', 'Bez systemów', 'Długa 3', '30002Kraków')");
            Licencja("ABC", "KP", "L1");
            // A licence on the blank-symbol system is also skipped, so ABC sends only L1.
            Licencja("ABC", "  ", "L2");
            Licencja("XYZ", "FK", "L3");
        }

        public override void Dispose()
        {
            usluga.Zatrzymaj();
            klienci.Dispose();
            UsunBazeKlientow();
            base.Dispose();
        }

        private static void UsunBazeKlientow()
        {
            // The main file plus its -wal and -shm side files; File.Delete does nothing when a
            // file does not exist.
            foreach (string plik in new[] { "", "-wal", "-shm" })
                File.Delete(SqliteDostepBd.PlikBazy("Klient") + plik);
        }

        private void Licencja(string slKth, string system, string licencja)
        {
            // Each @n parameter is passed as a value, DbType and length triple, in order. Every
            // licence gets the same purchase date, three workstations and a licence fee flag of 1.
            klienci.PolBezW("insert into KthSystemy(RdKth, SlKth, SymbolSystemu, Licencja, DataZakupu, IloscStanowisk, CzyOplataLicencyjna, CzyUKO, CzyOLwUKO, OplataLicencyjnaOd)"
                + " values ('K', @0, @1, @2, '2023-05-10', 3, 1, 0, 0, '2024-01-01')",
                slKth, System.Data.DbType.AnsiString, slKth.Length, system, System.Data.DbType.AnsiString, system.Length, licencja, System.Data.DbType.AnsiString, licencja.Length);
        }

        [Fact]
        public void WyslijNaWWW_SlownikIKlienciZSystemamiDocierajaDoUslugi()
        {
            Wywolaj(Uchwyt(typeof(CntrlWyslijNaWWW)), "WyslijNaWWW");

            // The service is cleared and the dictionary sent before the clients. ABC gets
            // KontrahentDoWS followed by its one licence (KthSystemyDoWS), then BEZ gets only
            // KontrahentDoWS because it has no licences.
            Assert.Equal(new[] { "SprawdzStruktury", "WyczyscBazeWS", "SlSystemyDoWS", "KontrahentDoWS", "KthSystemyDoWS", "KontrahentDoWS" }, usluga.Wywolania);
            Assert.Equal(new[] { "FK", "KP" }, usluga.Systemy.Keys.OrderBy(k => k).ToArray());
            Assert.Equal("Kadry i płace|Klient", usluga.Systemy["KP"]["Nazwa"] + "|" + usluga.Systemy["KP"]["Oper"]);
            Assert.Equal(new[] { "K/ABC", "K/BEZ" }, usluga.Kontrahenci.Keys.OrderBy(k => k).ToArray());
            Assert.Equal("00-950|ABC sp. z o.o.|Polna 1|biuro@abc.example", string.Join("|", new[] { "Kod_Miejscowosc", "NazwaPelna", "Ulica_NrDomu", "Email" }.Select(p => usluga.Kontrahenci["K/ABC"][p])));
            // The stored fee flag 1 arrives as true and the workstation count as 3.
            Assert.Equal("ABC|KP|L1|3|true", string.Join("|", new[] { "SlKth", "SymbolSystemu", "Licencja", "IloscStanowisk", "CzyOplataLicencyjna" }.Select(p => usluga.SystemyKontrahentow.Single()[p])));
            Assert.Equal(new[] { "Info|Funkcja przebiegła poprawnie" }, komunikaty);
        }

        /// <summary>Bez prawa INFRA-KLIENT-WIDOK funkcja kończy się komunikatem i nic nie wysyła.</summary>
        [Fact]
        public void WyslijNaWWW_BezUprawnieniaNicNieWysyla()
        {
            // A second operator logs in with the client-view right negated, so the function's
            // permission check fails.
            object cntrl = typeof(CntrlWyslijNaWWW).GetMethod("DajUchwyt").Invoke(null, new object[] { Bazy.BazaTestowa.Zaloguj(baza, "OLA", "!INFRA-KLIENT-WIDOK") });

            Wywolaj(cntrl, "WyslijNaWWW");

            // Exactly one message is expected; its text is not checked here.
            Assert.Single(komunikaty);
            Assert.Empty(usluga.Wywolania);
        }

        /// <summary>Usługa odrzuca hasło: wysyłka kończy się po sprawdzeniu struktur, z komunikatem błędu usługi.</summary>
        [Fact]
        public void SprawdzStruktury_BladUslugiKonczyWysylke()
        {
            // The first service must stop before the second can bind the same port.
            usluga.Zatrzymaj();
            UslugaLicencji inna = new UslugaLicencji(18087, "inne hasło");
            inna.Uruchom();
            try
            {
                Wywolaj(Uchwyt(typeof(CntrlWyslijNaWWW)), "WyslijNaWWW");
                // Only the structure check is reached, because the rejected password ends the
                // sending at that step.
                Assert.Equal(new[] { "SprawdzStruktury" }, inna.Wywolania);
                Assert.Equal(new[] { "Błąd|Sprawdż struktury:Nieprawidłowe hasło" }, komunikaty);
            }
            finally { inna.Zatrzymaj(); }
        }

        /// <summary>Miejscowość bez kodu pocztowego (krótka albo pusta) idzie do usługi tak, jak jest, a wysyłka trwa dalej.</summary>
        [Fact]
        public void KontrahenciNaWWW_MiejscowoscBezKoduWysylanaJakJest()
        {
            // A value too short to hold a code plus a city name is sent unchanged.
            klienci.PolBezW("update Kontrahenci set Miejscowosc = 'Nysa' where SlKth = 'ABC'");
            klienci.PolBezW("update Kontrahenci set Miejscowosc = null where SlKth = 'BEZ'");

            Wywolaj(Uchwyt(typeof(CntrlWyslijNaWWW)), "WyslijNaWWW");

            Assert.Equal("Nysa", usluga.Kontrahenci["K/ABC"]["Kod_Miejscowosc"]);
            // A null city sends no Kod_Miejscowosc key at all, and the run still ends with the
            // success message.
            Assert.False(usluga.Kontrahenci["K/BEZ"].ContainsKey("Kod_Miejscowosc"));
            Assert.Equal(new[] { "Info|Funkcja przebiegła poprawnie" }, komunikaty);
        }

        /// <summary>Licencja klienta z pustą liczbą stanowisk przerywa wysyłkę klientów.</summary>
        [Fact]
        public void KontrahenciNaWWW_PustaWartoscLicencjiPrzerywa()
        {
            // Clearing the workstation count of the only licence that would be sent makes the
            // client sending fail.
            klienci.PolBezW("update KthSystemy set IloscStanowisk = null where Licencja = 'L1'");

            // The failure escapes as an exception rather than a message; Wywolaj unwraps it from
            // the reflection call.
            Assert.Throws<InvalidOperationException>(() => Wywolaj(Uchwyt(typeof(CntrlWyslijNaWWW)), "WyslijNaWWW"));
            // No licence record reached the service before the abort.
            Assert.Empty(usluga.SystemyKontrahentow);
        }
    }
}
