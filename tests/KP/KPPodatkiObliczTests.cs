/*
 * Runs the 2019 and 2020 PIT-0 corrections on tax records seeded with costs 250 and relief 43.76
 * each, and reads those two fields back as costs/relief text. Person 1 was under 26 in both years
 * and person 2 was not. The records differ in date and exempt amount, so each expected
 * 250.00/43.76 marks a case the correction must leave alone.
 */
using System;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Korekta zapisów podatkowych przed zestawieniem PIT za 2019 i 2020 (KPPodatkiOblicz): przychód osoby przed
    /// 26. urodzinami zwolniony w całości (PIT-0) traci koszty uzyskania, w 2019 także ulgę. Osoba 1 urodzona
    /// 10.05.2000, osoba 2 urodzona 10.05.1970.
    /// </summary>
    public class KPPodatkiObliczTests : KPBaza
    {
        public KPPodatkiObliczTests() : base()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, DataUrodz) values ('XKP', 1, 'Nowak', 'Anna', '', '2000-05-10')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, DataUrodz) values ('XKP', 2, 'Kowalski', 'Jan', '', '1970-05-10')");
            Zapis(1, 1, "2019-07-31", 3000m, 0m);      // przed zwolnieniem PIT-0
            Zapis(1, 2, "2019-09-30", 3000m, 3000m);   // zwolniony w całości
            Zapis(1, 3, "2019-10-31", 3000m, 1000m);   // zwolniony w części
            Zapis(2, 1, "2019-09-30", 3000m, 3000m);   // osoba po 26. roku życia
            Zapis(1, 4, "2020-02-29", 3000m, 3000m);   // rok 2020
        }

        private void Zapis(int nrEwid, int lp, string data, decimal przychod, decimal zwolnienie)
        {
            // Every record gets the same costs 250 and relief 43.76, and the exempt part of income
            // goes into SumaOdliczOdPrzych. RokObrach is 2019 even for the 2020 record.
            baza.PolBezW("insert into KPPodatki(NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, SumaOdliczOdPrzych, PodatekPobrany, PodatekZaniechany, Ulga, SkladkiUZOdlicz, SumaOdliczOdPodat, KosztyKorekta, UlgaKorekta) " +
                "values (@0, @1, 'Z', @2, 'P', 2019, 1, 1, 'A', @3, 0, 250, @4, 0, 0, 43.76, 0, 0, 0, 0)",
                nrEwid, DbType.Int32, 4, lp, DbType.Int32, 4, DateTime.Parse(data), DbType.DateTime, 8,
                przychod, DbType.Currency, 8, zwolnienie, DbType.Currency, 8);
        }

        private string KosztyUlga(int nrEwid, int lp)
        {
            KPPodatki p = KPPodatki.DajObiekt(nrEwid, lp);
            // Both values are nullable and formatted with a dot and two decimals; .Value throws if
            // the correction left either field null.
            return p.kosztyUzyskania.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "/" + p.ulga.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Korekta2019_PrzychodZwolnionyWCalosciBezKosztowIUlgi()
        {
            // Of the five records, only (1, 2) is fully exempt, dated in 2019 after the record
            // marked as before the exemption, and owned by the under-26 person. So only it loses
            // both costs and relief.
            KPPodatkiOblicz.KPPodatki_Korekta_Koszty_Ulga_PIT0_2019();
            Assert.Equal("0.00/0.00", KosztyUlga(1, 2));
            Assert.Equal("250.00/43.76", KosztyUlga(1, 1));
            Assert.Equal("250.00/43.76", KosztyUlga(1, 3));
            Assert.Equal("250.00/43.76", KosztyUlga(2, 1));
            Assert.Equal("250.00/43.76", KosztyUlga(1, 4));
        }

        [Fact]
        public void Korekta2020_TylkoKosztyZapisowRoku()
        {
            // The 2020 correction clears costs alone: record (1, 4) keeps relief 43.76, and the
            // 2019 record (1, 2) is untouched by this run.
            KPPodatkiOblicz.KPPodatki_Korekta_Koszty_PIT0_2020();
            Assert.Equal("0.00/43.76", KosztyUlga(1, 4));
            Assert.Equal("250.00/43.76", KosztyUlga(1, 2));
        }
    }
}
