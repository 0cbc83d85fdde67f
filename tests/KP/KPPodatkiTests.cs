/*
 * Checks income and tax totals computed from the tax records of employee 5. The totals are
 * cumulative income per month, yearly sums for the annual settlement, the settlement itself and
 * tax by thresholds. The constructor seeds six records whose register (P or R), income code (A or
 * RR) and date decide which totals take them in. Every record carries relief 300.
 */
using System;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Zapisy podatkowe pracownika 5 (KPPodatki): zaliczki z list płac w rejestrze P (styczeń, marzec, kwiecień 2024),
    /// zapis rejestru rachunków R w lutym, zapis rozliczenia rocznego RR i zapis z roku 2023. Na nich dochód narastający,
    /// od którego zależy próg podatkowy, i roczne sumy do rozliczenia rocznego.
    /// </summary>
    public class KPPodatkiTests : KPBaza
    {
        public KPPodatkiTests() : base()
        {
            Zapis(1, "2024-01-31", 'P', "A", 6000m, 822.60m, 250m, 0m, 300m);
            Zapis(2, "2024-02-28", 'R', "A", 1000m, 0m, 200m, 0m, 80m);
            Zapis(3, "2024-03-31", 'P', "A", 6000m, 822.60m, 250m, 100m, 300m);
            Zapis(4, "2024-04-30", 'P', "A", 7000m, 959.70m, 250m, 0m, 400m);
            Zapis(5, "2024-12-31", 'P', "RR", 500m, 0m, 0m, 0m, 50m);
            Zapis(6, "2023-12-31", 'P', "A", 9000m, 0m, 250m, 0m, 700m);
        }

        private void Zapis(int lp, string data, char rejestr, string kodPrzych, decimal przychod, decimal zus, decimal koszty, decimal odlicz, decimal podatek)
        {
            // Parameters follow value, DbType, size order. The register is a fixed one-character
            // string, and Ulga is a constant 300 for all rows.
            baza.PolBezW("insert into KPPodatki(NrEwid, LpZapisu, TypPodatku, DataPrzychodu, RejestrLp, RokObrach, McObrach, NrListy, KodPrzych, Przychod, SkladkiZUS, KosztyUzyskania, SumaOdliczOdPrzych, PodatekPobrany, PodatekZaniechany, Ulga, SkladkiUZOdlicz, SumaOdliczOdPodat, KosztyKorekta, UlgaKorekta) " +
                "values (5, @0, 'Z', @1, @2, 2024, 1, 1, @3, @4, @5, @6, @7, @8, 0, 300, 0, 0, 0, 0)",
                lp, DbType.Int32, 4, DateTime.Parse(data), DbType.DateTime, 8, rejestr, DbType.AnsiStringFixedLength, 1,
                kodPrzych, DbType.AnsiString, kodPrzych.Length, przychod, DbType.Currency, 8, zus, DbType.Currency, 8,
                koszty, DbType.Currency, 8, odlicz, DbType.Currency, 8, podatek, DbType.Currency, 8);
        }

        [Fact]
        public void DochodNarastajacy_DoMiesiacaWlacznieTylkoRejestrP()
        {
            // Styczeń: 6000 - 250 - 822.60; marzec dokłada 6000 - 250 - 822.60 - 100; luty (rejestr R) nie wchodzi.
            Assert.Equal(4927.40m, KPPodatki.DajDochodRokMc(5, 2024, 2));
            // March adds 6000 − 250 − 822.60 − 100 = 4827.40 to January's 4927.40, giving 9754.80.
            Assert.Equal(9754.80m, KPPodatki.DajDochodRokMc(5, 2024, 3));
            // No records exist for 2025, so the result is zero rather than null.
            Assert.Equal(0m, KPPodatki.DajDochodRokMc(5, 2025, 12));
        }

        [Fact]
        public void SumyRoczne_ZaliczkiRokuBezRozliczeniaRocznego()
        {
            // Income is 6000 + 1000 + 6000 + 7000 = 20000 and costs 250 + 200 + 250 + 250 = 950.
            // Contributions are 822.60 + 822.60 + 959.70 = 2604.90, tax 300 + 80 + 300 + 400 =
            // 1080, and relief 4 × 300 = 1200.
            var s = KPPodatki.DajSumyDlaPracownikaIRoku(5, 2024);
            // Styczeń, luty (R) , marzec, kwiecień; bez RR i bez 2023.
            Assert.Equal(20000m, s.SKwotaPrzych);
            Assert.Equal(950m, s.SKwotaKUP);
            Assert.Equal(2604.90m, s.SOdliczZUS);
            Assert.Equal(1080m, s.SPodatek);
            Assert.Equal(1200m, s.SKwotaUlgi);
            // The taxable base subtracts costs, contributions and the 100 deduction of the March
            // record, giving 16345.10.
            Assert.Equal(20000m - 950m - 2604.90m - 100m, s.SDoPodatku);
        }

        [Fact]
        public void RozliczenieRoczne_PodatekPobranyToZaliczkiRoku()
        {
            // A company row for period 1 is inserted before the settlement runs.
            baza.PolBezW("insert into XZaklady(OkresO, SyZak, NaZak) values (1, 'Z1', 'Zakład')");

            new CntrlKPPla(upr).RozliczPodatek(5, 2024);

            // Zapis RR (miesiąc 13): pobrany to suma zaliczek roku (300 + 80 + 300 + 400), nie wyliczona różnica do rozliczenia.
            DataRow rr = baza.PolDajDT_DA("select PodatekPobrany, PodatekRozliczenie from KPPodatki where NrEwid = 5 and KodPrzych = 'RR' and McObrach = 13").Rows[0];
            Assert.Equal(1080m, Convert.ToDecimal(rr["PodatekPobrany"]));
            // PodatekRozliczenie must equal the tax KPPLA_Podatek_RR computes for the same
            // employee and year.
            Assert.Equal(new CntrlKPPla(upr).KPPLA_Podatek_RR(5, 2024).Podatek, Convert.ToDecimal(rr["PodatekRozliczenie"]));
        }

        [Fact]
        public void PodatekWgProgow_TrzyProgi_DochodWTrzecimProgu()
        {
            // Progi 12% do 100000, 20% do 150000, 32% powyżej: dochód 160000 daje 12000 + 10000 + 3200.
            foreach (string sql in new[] {
                "delete from KPLimityNaglowki where NrTablicyKP = 1",
                "delete from KPLimityRok where NrTablicyKP = 1",
                "insert into KPLimityNaglowki(NrTablicyKP, NazwaSkr, Kalendarzowo, RazyEtat, CzyKategorie, CzyProgresja) values (1, 'Progi', 0, 0, 0, 1)",
                "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (1, '2024-01-01', 1, 1, 12, 0, 100000)",
                "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (1, '2024-01-01', 2, 1, 20, 100000, 150000)",
                "insert into KPLimityRok(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Stopa, MinRok, MaxRok) values (1, '2024-01-01', 3, 1, 32, 150000, 0)" })
                baza.PolBezW(sql);

            // Table 1 is rebuilt with progression on; MaxRok 0 on the third row leaves it open
            // above 150000.
            new CntrlKPPla(upr).KPPLA_PODATEK_WgProgu(1, 2024, 160000m, out decimal? podatek, out decimal? stopa);

            Assert.Equal(25200m, podatek);
            // The reported rate is that of the threshold the income falls into.
            Assert.Equal(32m, stopa);
        }
    }
}
