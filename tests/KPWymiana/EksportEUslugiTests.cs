/*
 * Checks the data that EInfraDane reads for the e-service export. The constructor seeds person 7
 * as working, with employment data, a profession code, two contracts and two leave absences, and
 * person 8 as dismissed with a contract that ended last year. Dates are built from the current
 * year, so the fixture keeps the same shape whenever the tests run. Each test fills the DSEksport
 * tables through the IEInfraDane methods and asserts which rows came through.
 */
using System;
using System.Linq;
using Infra.KP.Eksport.EInfra.DostepDoDanych;
using Infra.KP.Eksport.EInfra.Model;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// Dane eksportu do e-usługi (kpnet.dll, Eksport/EInfra: EInfraDane, z których CntrlEInfra.WyslijDane buduje
    /// tablice): Jan Kowalski (7) pracuje, Anna Nowak (8) jest zwolniona; zbiór DSEksport, jak w WyslijDane.
    /// </summary>
    public class EksportEUslugiTests : KPBaza
    {
        /// <summary>
        /// Read at construction, so absence 1 always falls in the current year and absence 2 on 30
        /// December of the previous one.
        /// </summary>
        private readonly int rok = DateTime.Today.Year;

        public EksportEUslugiTests()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL) values ('XKP', 7, 'P', 'Kowalski', 'Jan', '', '80010112345')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL) values ('XKP', 8, 'Z', 'Nowak', 'Anna', '', '85020254321')");
            baza.PolBezW("insert into KPKOP(NrEwid, SySlow, ImieOjca, KodZawoduWykon) values (7, 'XKP', 'Adam', 'KS')");
            // Dictionary 103 maps code KS, stored on person 7, to the name that the export returns
            // as ZawodWykon.
            baza.PolBezW("insert into KPSlRozne(SymbSlow, Kod, Nazwa) values ('103', 'KS', 'Księgowy')");
            Umowa(7, "1", "U1", "2020-01-01", null);
            // Person 7 also has a contract of type "2". Only "7 U1" is expected below, so only
            // type "1" contracts are exported.
            Umowa(7, "2", "Z1", "2020-01-01", null);
            Umowa(8, "1", "U2", "2020-01-01", (rok - 1) + "-12-31");
            Absencja(1, rok + "-02-03");
            Absencja(2, (rok - 1) + "-12-30");
        }

        private void Umowa(int nrEwid, string typ, string nr, string od, string zakoncz)
        {
            // A null end date is written as DBNull, which makes the contract open-ended.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataZakoncz, StatusZatrudn) values (@0, @1, @2, 'P', @3, @4, 'P')",
                typ, System.Data.DbType.AnsiString, 1, nrEwid, System.Data.DbType.Int32, 4, nr, System.Data.DbType.AnsiString, nr.Length,
                DateTime.Parse(od), System.Data.DbType.DateTime, 4,
                zakoncz == null ? (object)DBNull.Value : DateTime.Parse(zakoncz), System.Data.DbType.DateTime, 4);
        }

        private void Absencja(int nr, string data)
        {
            // Every absence belongs to person 7 and contract U1, is code UW and lasts one day,
            // from data to data.
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie, TrybUdzielenia, Zawiesza) values ('1', 7, @0, 'U1', 'P', 'UW', @1, @1, 0, 0, 0, 'Z', 'F')",
                nr, System.Data.DbType.Int32, 4, DateTime.Parse(data), System.Data.DbType.DateTime, 4);
        }

        /// <summary>Eksport bierze pracujących (status P) z danymi kadrowymi, trwające umowy o pracę i absencje bieżącego roku.</summary>
        [Fact]
        public void Eksport_PracujacyTrwajaceUmowyOPraceAbsencjeRoku()
        {
            IEInfraDane dane = new EInfraDane(upr.DajDostepBd());
            DSEksport ds = new DSEksport();
            dane.DajKPPersonalne(ds.KPPersonalne);
            dane.DajKPKUPiC(ds.KPKUPiC);
            dane.DajKPAbsenc(ds.KPKAbsenc);

            DSEksport.KPPersonalneRow osoba = ds.KPPersonalne.Single();
            Assert.Equal(7, osoba.NrEwid);
            Assert.Equal("Adam", osoba.ImieOjca);
            Assert.Equal("Księgowy", osoba.ZawodWykon);
            // Education level is empty in the seed and comes back as an empty string, not null.
            Assert.Equal("", osoba.PoziomWykszt);
            Assert.Equal(new[] { "7 U1" }, ds.KPKUPiC.Select(u => u.NrEwid + " " + u.NrUmowy).ToArray());
            // Only absence 1 is returned, because absence 2 lies in the previous year.
            Assert.Equal(new[] { 1 }, ds.KPKAbsenc.Select(a => a.NrAbsencji).ToArray());
            Assert.False(ds.KPKAbsenc[0].Zawiesza);
        }

        /// <summary>Umowa zakończona dziś (data bez godziny) jeszcze trwa, a absencja kończąca się dziś jeszcze ją zawiesza.</summary>
        [Fact]
        public void Eksport_UmowaIAbsencjaKonczaceSieDzis_Trwaja()
        {
            string dzis = DateTime.Today.ToString("yyyy-MM-dd");
            // U3 ends today. It still appears below, so an end date equal to today counts as a
            // running contract.
            Umowa(7, "1", "U3", "2020-01-01", dzis);
            Absencja(3, dzis);
            IEInfraDane dane = new EInfraDane(upr.DajDostepBd());
            DSEksport ds = new DSEksport();
            dane.DajKPKUPiC(ds.KPKUPiC);

            // U1 is flagged as suspended because absence 3 on U1 covers today. U3 has no absence
            // and shows 0.
            Assert.Equal(new[] { "7 U1 1", "7 U3 0" }, ds.KPKUPiC.Select(u => u.NrEwid + " " + u.NrUmowy + " " + u.CzyZawieszona).OrderBy(u => u).ToArray());
        }
    }
}
