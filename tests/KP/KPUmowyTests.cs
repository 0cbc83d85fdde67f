/*
 * Checks how the contracts of one person are picked by date: those valid on a day, the first and
 * last of those overlapping a period, the contract of the same type valid on a day, the next free
 * contract number, the history record in force on a day and the gross sum of a civil contract. The
 * constructor inserts three contracts of person 7 and loads them into the dataset field. The
 * dataset lookups run on that copy, while the other calls go through the database. xUnit builds a
 * new instance for each test, so the inserts and the load run again before every test.
 */
using System;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Kadry.KPZATR_UC_UMOWA;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Daty umów i ich nakładanie się (umowy osoby w KPZATRDataSet, wybierane przez KPKUPiCInfraTable): osoba 7 ma umowę
    /// o pracę podstawową U1 od 1 stycznia do 31 grudnia 2024 rozwiązaną 30 czerwca, U2 od 1 lipca bez końca i dodatkową D1
    /// na marzec.
    /// </summary>
    public class KPUmowyTests : KPBaza
    {
        /// <summary>
        /// Holds person 7's contracts as the table stood when the constructor loaded them, so rows
        /// a test inserts later are not in it.
        /// </summary>
        private readonly KPZATRDataSet ds = new KPZATRDataSet();

        public KPUmowyTests() : base()
        {
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataUmowyDo, DataZakoncz) values ('1', 7, 'U1', 'P', '2024-01-01', '2024-12-31', '2024-06-30')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U2', 'P', '2024-07-01')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataUmowyDo) values ('1', 7, 'D1', 'D', '2024-03-01', '2024-03-31')");
            // Must come after the three inserts, because DajUmowy copies only what the table
            // contains at that moment.
            KPKUPiC.DajUmowy(7, ds);
        }

        private string[] Wazne(int rok, int miesiac, int dzien)
        {
            // Returns the contract numbers of person 7 valid on the day, in the order the
            // selection yields them; the assertions compare whole arrays, so the order matters as
            // much as the content.
            return ds.KPKUPiC.WybierzWazneUmowyOsoby(7, new DateTime(rok, miesiac, dzien)).Select(r => (string)r["NrUmowy"]).ToArray();
        }

        [Fact]
        public void UmowaWaznaNaDzien_KoniecToWczesniejszaZDatRozwiazaniaIDo()
        {
            // U1 ends on its termination date, 30 June, although DataUmowyDo is 31 December, and
            // that day still counts. From 1 July only U2 is valid, and with no end date it stays
            // valid years later.
            Assert.Equal(new[] { "U1" }, Wazne(2024, 6, 30));
            Assert.Equal(new[] { "U2" }, Wazne(2024, 7, 1));
            Assert.Equal(new[] { "U2" }, Wazne(2031, 1, 1));
            // Podstawowa przed dodatkową (PodstDodat malejąco); obie graniczne daty D1 w jej dniach.
            Assert.Equal(new[] { "U1", "D1" }, Wazne(2024, 3, 1));
            Assert.Equal(new[] { "U1", "D1" }, Wazne(2024, 3, 31));
            // The day before every start date gives an empty result.
            Assert.Empty(Wazne(2023, 12, 31));
            // Filtering by type '1' and PodstDodat 'D' leaves only the additional contract, so U1
            // drops out although it is valid on 15 March too.
            Assert.Equal(new[] { "D1" }, ds.KPKUPiC.WybierzUmowyOsoby(7, "1", "D", new DateTime(2024, 3, 15)).Select(r => (string)r["NrUmowy"]));
        }

        [Fact]
        public void UmowaTegoTypuWaznaNaDzien_BezUmowyWTymDniu_Null()
        {
            var dane = new Infra.KP.Kadry.KPZATR.DostepDoDanych.DaneZatrudnienie(baza);
            var u1 = new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(7, '1', "U1");
            // The identifier names U1, yet on 15 July the result is U2: the lookup returns the
            // contract of that person and type valid on the day, not necessarily the one named.
            Assert.Equal("U2", dane.DajUmoweWaznaNaDzien(u1, new DateTime(2024, 7, 15)).NrUmowy);
            // Before any contract starts there is none, and the method returns null.
            Assert.Null(dane.DajUmoweWaznaNaDzien(u1, new DateTime(2023, 12, 31)));
        }

        [Fact]
        public void NowyNumerUmowyZlecenia_PoDziesiatej_Jedenasty()
        {
            // Ten type '2' contracts numbered 1 to 10. Each number is bound to @0 as an AnsiString
            // whose size is the length of its digits, e.g. 2 for "10".
            for (int nr = 1; nr <= 10; nr++)
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('2', 7, @0, 'P', '2024-01-01')",
                    nr.ToString(), System.Data.DbType.AnsiString, nr.ToString().Length);
            // Jako tekst "9" > "10".
            Assert.Equal("11", KPKUPiC.NowyNumerUmowy('2', 7, "JAN"));
        }

        [Fact]
        public void UmowyNakladajaceSieNaOkres_OstatniaToNajpozniejRozpoczeta()
        {
            DateTime od = new DateTime(2024, 6, 1), doDnia = new DateTime(2024, 7, 31);
            // Over 1 June to 31 July both U1 (to 30 June) and U2 (from 1 July) overlap; the last
            // is the one that starts later, U2.
            Assert.Equal("U2", KPKUPiCInfraTable.WybierzOstatniaUmowaOkres(7, "1", "P", od, doDnia, ds.KPKUPiC)["NrUmowy"]);
            // Ending the period on 30 June leaves U1 as the only overlap.
            Assert.Equal("U1", KPKUPiCInfraTable.WybierzOstatniaUmowaOkres(7, "1", "P", od, new DateTime(2024, 6, 30), ds.KPKUPiC)["NrUmowy"]);
            // D1 lies wholly in March, so no additional contract overlaps June and July, and the
            // result is null.
            Assert.Null(KPKUPiCInfraTable.WybierzPierwszaUmowaOkres(7, "1", "D", od, doDnia, ds.KPKUPiC));
            // A period ending on 1 March touches D1 on its first day, and that counts as an
            // overlap.
            Assert.Equal("D1", KPKUPiCInfraTable.WybierzPierwszaUmowaOkres(7, "1", "D", new DateTime(2024, 2, 1), new DateTime(2024, 3, 1), ds.KPKUPiC)["NrUmowy"]);
        }

        [Fact]
        public void UmowyNakladajaceSieNaOkres_PierwszaToNajwczesniejRozpoczeta()
        {
            // U9 dopisana po U1 i U2, a rozpoczęta przed nimi.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataUmowyDo) values ('1', 7, 'U9', 'P', '2023-01-01', '2024-12-31')");
            // ds was filled in the constructor before U9 existed, so a fresh dataset is loaded to
            // include it.
            KPZATRDataSet dane = new KPZATRDataSet();
            KPKUPiC.DajUmowy(7, dane);
            // U9 starts on 1 January 2023, before U1, so it comes first by start date although its
            // row was added last.
            Assert.Equal("U9", KPKUPiCInfraTable.WybierzPierwszaUmowaOkres(7, "1", "P", new DateTime(2024, 6, 1), new DateTime(2024, 7, 31), dane.KPKUPiC)["NrUmowy"]);
        }

        [Fact]
        public void WarunkiUmowyNaDzien_UmowaInnegoTypuOTymSamymNumerze_ZapisTejUmowy()
        {
            // Umowa cywilna (typ 2) o numerze U1 jak umowa o pracę U1: ostatnia jej zmiana przed 1 września to aneks z 1 sierpnia.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany) values (7, '1', 'U1', '2024-01-01', 'U')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany) values (7, '2', 'U1', '2024-05-01', 'U')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany) values (7, '2', 'U1', '2024-08-01', 'A')");
            // Both histories are loaded into the same ds.KPKHP table, so the lookup sees records
            // of type '1' and of type '2' for number U1.
            KPKHP.ZapisyHistoriaUmowy(7, '1', "U1", ds);
            KPKHP.ZapisyHistoriaUmowy(7, '2', "U1", ds);
            // Expected: the type-2 annex of 1 August, the latest change of that contract not after
            // 1 September, rather than its 1 May record.
            var zapis = (KPZATRDataSet.KPKHPRow)ds.KPKHP.WyszukajZapisDataZmiany(new KPKUPiC('2', 7, "U1"), "AU", new DateTime(2024, 9, 1));
            Assert.Equal("2 2024-08-01", zapis.TypUmowy + " " + zapis.DataZmiany.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Umowa zlecenie Z1 na 10 rat bez składników raty we wzorcu płac (KPUCPlaceWzor) i bez rachunków: szacowana suma
        /// brutto umowy (znacznik KPUCBRUTTO dokumentu) to suma rachunków, zero.
        /// </summary>
        [Fact]
        public void SumaBruttoUmowyZlecenia_BezRatWeWzorcuPlac_SumaRachunkow()
        {
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataUmowyDo, IloscRatUC) values ('2', 7, 'Z1', 'P', '2024-01-01', '2024-12-31', 10)");
            // DajObiekt reads Z1 back from the database, so the insert above has to come first.
            Assert.Equal(0m, KP_UC_RACH_SUMY.KP_UC_BRUTTO_SUMA(KPKUPiC.DajObiekt('2', 7, "Z1"), new DateTime(2024, 6, 30), upr));
        }
    }
}
