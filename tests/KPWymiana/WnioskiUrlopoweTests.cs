/*
 * Checks leave requests submitted through the e-service: listing the requests that await
 * acceptance, accepting one of them, and attempting a download without a service key. The
 * constructor seeds two employees, two organisational units, employment history, a leave component
 * and four one-day absences. It then registers factories for the e-service and absence controllers
 * and data classes under the FENLANIX IoC source, which Dispose removes. Tests resolve those
 * controllers through IoC or open windows through CntrlMenu, and read results from the grid, the
 * DataSet or KPAbsenc. xUnit runs tests of one collection one after another, which matters because
 * one test swaps the process configuration.
 */
using System;
using System.Linq;
using Infra.KP.Import.EInfra.DostepDoDanych;
using Infra.KP.Import.EInfra.Logika;
using Infra.KP.Import.EInfra.Model;
using Infra.KP.Import.EInfra.Widok;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// Wnioski urlopowe z e-usługi (kpnet.dll, Import/EInfra, menu CntrlMenu): Jan Kowalski (7, Księgowość) i Anna
    /// Nowak (8, Kadry) złożyli wnioski w e-usłudze (dokument WU-e); Kowalski ma też urlop wpisany ręcznie i wniosek
    /// już zaakceptowany. Usługi "FENLANIX" jak w RejestracjaInstancjiIoC.
    /// </summary>
    [Collection("Konfiguracja procesu")]
    public class WnioskiUrlopoweTests : KPBaza, IDisposable
    {
        public WnioskiUrlopoweTests() : base("HR-SZEF-WNIOSEK", "HR-SZEF-WNIOSEK-AKCEPT", "EU-FENLANIX-WYMIANA", "EU-FENLANIX-WYMIANA-POBIERZ")
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'P', 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 8, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa) values ('XSK', 'K01', 'Księgowość')");
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa) values ('XSK', 'K02', 'Kadry')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Kalendarz, Etat) values (7, '1', 'U1', '2020-01-01', 'U', 'K01', 1, '001/001')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Kalendarz, Etat) values (8, '1', 'U2', '2020-01-01', 'U', 'K01', 1, '001/001')");
            // Person 8 moves from K01 to K02 on 2024-03-01. Her leave on 2024-04-08 falls after
            // that change, so the acceptance list shows Kadry for her, while person 7 stays in
            // Księgowość.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Kalendarz, Etat) values (8, '1', 'U2', '2024-03-01', 'A', 'K02', 1, '001/001')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'XSP', 'Urlop wypoczynkowy', 'URL')");
            // Of the four absences, only 7/1 and 8/1 are undecided WU-e requests. 7/2 has no
            // document symbol (it was entered by hand) and 7/3 is already accepted, so both stay
            // off the list.
            Absencja(7, 1, "U1", "2024-05-06", "WU-e", 0);
            Absencja(7, 2, "U1", "2024-06-03", "", 0);
            Absencja(7, 3, "U1", "2024-07-01", "WU-e", 1);
            Absencja(8, 1, "U2", "2024-04-08", "WU-e", 0);
            // The factories capture this test's baza and upr, so every object resolved from
            // FENLANIX works on the current test database.
            TworzaceZrodloObiektow zo = new TworzaceZrodloObiektow();
            zo.RejestrujTyp<IEInfraDane>(() => new EInfraDane(baza));
            zo.RejestrujTyp<ICntrlEInfra>(() => new CntrlEInfra(upr));
            zo.RejestrujTyp<IDaneAbsencje>(() => new DaneAbsencje(baza));
            zo.RejestrujTyp<ICntrlAbsencje>(() => new CntrlAbsencje(upr));
            IoC.DodajZrodloObiektow("FENLANIX", zo);
        }

        /// <summary>
        /// Each absence covers one day, since DataOd equals DataDo. The document parameter size is
        /// at least 1, so the empty symbol of the manual entry still gets a positive size.
        /// </summary>
        private void Absencja(int nrEwid, int nr, string umowa, string data, string dokument, int zaakceptowany)
        {
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie, TrybUdzielenia, Zawiesza, SyDokumentu, WniosekAkceptacja) values ('1', @0, @1, @2, 'P', 'UW', @3, @3, 0, 0, 0, 'Z', 'F', @4, @5)",
                nrEwid, System.Data.DbType.Int32, 4, nr, System.Data.DbType.Int32, 4, umowa, System.Data.DbType.AnsiString, umowa.Length,
                DateTime.Parse(data), System.Data.DbType.DateTime, 4, dokument, System.Data.DbType.AnsiString, Math.Max(1, dokument.Length),
                zaakceptowany, System.Data.DbType.Int32, 4);
        }

        /// <summary>
        /// Removing the FENLANIX source keeps factories bound to this disposed database away from
        /// later tests.
        /// </summary>
        public new void Dispose()
        {
            IoC.UsunZrodloObiektow("FENLANIX");
            base.Dispose();
        }

        /// <summary>Okno akceptacji z menu: wnioski z e-usługi bez decyzji, z komórką z ostatniej zmiany przed urlopem.</summary>
        [Fact]
        public void Akceptacja_OknoZMenu_WnioskiZEUslugiBezDecyzji()
        {
            string[] wiersze = WierszeOkna<FrmAkceptacjaWnioskowUrlop>(typeof(CntrlMenu), "AkceptacjaWnioskowUrlopowych", "infraFlexGrid1",
                "ExprNazwiskoImie", "KPSlKOrgNazwa", "XSlSkPlNazwaAbsencji", "CustDecyzja");
            // CustDecyzja shows Brak for requests that have no decision yet.
            Assert.Equal(new[] { "Kowalski Jan|Księgowość|Urlop wypoczynkowy|Brak", "Nowak Anna|Kadry|Urlop wypoczynkowy|Brak" }, wiersze);
        }

        /// <summary>Zaakceptowany wniosek ma znacznik, operatora i datę akceptacji i znika z listy; nieoznaczony zostaje.</summary>
        [Fact]
        public void Akceptacja_ZaakceptowanyWniosek_ZapisanyIZnikaZListy()
        {
            ICntrlEInfra cntrl = IoC.DajObiekt<ICntrlEInfra>();
            DSWnioskiAkceptacja ds = new DSWnioskiAkceptacja();
            cntrl.DajWnioskiDoAkceptacji(ds.KPAbsenc);
            DSWnioskiAkceptacja.KPAbsencRow wniosek = ds.KPAbsenc.Single(r => r.NrEwid == 8);

            ICntrlAbsencje cAbs = IoC.DajObiekt<ICntrlAbsencje>();
            // The absence is addressed by employee number, by the contract type parsed from the
            // row, and by the absence number.
            cAbs.AkceptujAbsencje(cAbs.DajWierszAbsencji(new Infra.KP.Dziedzinowa.AbsencjaIdentyfikator(wniosek.NrEwid,
                Infra.GarmeTor.XKP.KPEnumParser.DajTypUmowy(wniosek.TypUmowy), wniosek.NrAbsencji)));

            Assert.Equal(1, baza.PolDajInt("select count(*) from KPAbsenc where NrEwid = 8 and WniosekAkceptacja = 1 and WniosekOperAkcept = 'JAN' and WniosekDataAkcept is not null"));
            cntrl.DajWnioskiDoAkceptacji(ds.KPAbsenc);
            // After 8/1 is accepted, only person 7's undecided request remains.
            Assert.Equal(new[] { 7 }, ds.KPAbsenc.Select(r => r.NrEwid).ToArray());
            // Absence 7/3 was seeded as already accepted, so accepting it again throws.
            Assert.Throws<InvalidOperationException>(() => cAbs.AkceptujAbsencje(cAbs.DajWierszAbsencji(new Infra.KP.Dziedzinowa.AbsencjaIdentyfikator(7, Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyEnum.UmowaOPrace, 3))));
        }

        /// <summary>Pobieranie wniosków z menu: bez pliku klucza e-usługi import kończy się komunikatem błędu, nic nie zapisuje.</summary>
        [Fact]
        public void Pobieranie_BezKluczaEUslugi_KomunikatBledu()
        {
            // Klient SOAP e-usługi (tworzony przed sprawdzeniem klucza) przełącza na Mono konfigurację procesu: wraca ona po wywołaniu.
            var konfiguracja = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // Reading a setting makes ConfigurationManager create its static configuration system
            // first, so the value saved next is the test process's own.
            System.Configuration.ConfigurationManager.AppSettings.Get(0);
            object konfiguracjaTestow = konfiguracja.GetValue(null);
            // The finally block restores that configuration even when the call throws.
            try { CntrlMenu.DajUchwyt(upr).PokazRuchZatrudnieniaWMiesiacu(); }
            finally { konfiguracja.SetValue(null, konfiguracjaTestow); }
            Assert.Equal(2, komunikaty.Count);
            Assert.StartsWith("Wnioski wprowadzone przez e-usługę", komunikaty[0]);
            Assert.Contains("Brak prawidłowego klucza autoryzacji", komunikaty[1]);
            // The four rows are the ones seeded by the constructor, so nothing was imported.
            Assert.Equal(4, baza.PolDajInt("select count(*) from KPAbsenc"));
        }
    }
}
