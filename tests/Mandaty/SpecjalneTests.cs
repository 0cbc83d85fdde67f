/*
 * Tests the COVID-19 payment term shift for WITD decisions. The constructor turns on 900COVID19_,
 * sets the 14-day term parameters and adds a debtor with two decisions, one delivered inside the
 * pandemic window and one a year earlier. One test runs the menu function and drives
 * PrzesunTerminy of FrmCOVID19 through the window hook. The other calls COVID19TermPlat directly
 * for a foreign debtor and a domestic debtor.
 */
using System;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.Specjalne;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Funkcje specjalne: przesunięcie terminów płatności w okresie pandemii COVID-19.</summary>
    public class SpecjalneTests : MandatyBaza
    {
        /// <summary>
        /// Inserts an active text-type global parameter whose name is the same as its symbol.
        /// </summary>
        private void Parametr(string sy, string wartosc)
        {
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                sy, System.Data.DbType.AnsiString, sy.Length, wartosc, System.Data.DbType.AnsiString, wartosc.Length);
        }

        public SpecjalneTests()
        {
            // The foreign-debtor term parameters are not set here; only the test that needs them
            // adds them.
            foreach (string[] p in new[] { new[] { "900COVID19_", "True" }, new[] { "10TermPlatDec_", "14" }, new[] { "30TermPlatGITD_", "14" },
                new[] { "40TermPlatSad_", "14" }, new[] { "50Miasto", "KRAKÓW" } })
                Parametr(p[0], p[1]);
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, RodzPlat, Nz1, Poczta, Oper) values (1, 'KOWALSKI', '0', 'Jan Kowalski', 'KRAKÓW', 'JAN')");
            // Doręczona 25 marca 2020, termin 8 kwietnia: w oknie pandemii (31.03 - 23.05.2020); druga sprzed okna.
            new MDTDecyzjeWITD(1, null, null, "WITD/1/2020", "1", new DateTime(2020, 3, 20), new DateTime(2020, 3, 20), new DateTime(2020, 3, 25),
                new DateTime(2020, 4, 8), 2000m, null, null, false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                null, null, null, null, false, null, null, null, null, false, null, null, "JAN", DateTime.Now).Dopisz();
            // This 2019 decision lies before the window and must keep its term of 8 April 2019.
            new MDTDecyzjeWITD(1, null, null, "WITD/2/2019", "2", new DateTime(2019, 3, 20), new DateTime(2019, 3, 20), new DateTime(2019, 3, 25),
                new DateTime(2019, 4, 8), 500m, null, null, false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                null, null, null, null, false, null, null, null, null, false, null, null, "JAN", DateTime.Now).Dopisz();
        }

        [Fact]
        public void COVID19_OknoZMenuPrzesuwaTerminDecyzji()
        {
            // Stays at -1 if the hook never reached PrzesunTerminy.
            int przesuniete = -1;
            var blad = GdyOkno<FrmCOVID19>(okno => przesuniete = okno.PrzesunTerminy());
            Uruchom(typeof(CntrlSpecjalne), "PokazSlownik");
            Assert.Null(blad());
            // Okno wczytało z bazy tylko decyzję z okresu pandemii.
            Assert.Equal(1, przesuniete);
            // 8 kwietnia to 9 dni okna (od 31 marca włącznie): termin = 23 maja + 9 dni.
            Assert.Equal(new DateTime(2020, 6, 1), MDTDecyzjeWITD.FindByDecisionNumber("WITD/1/2020").terminPlatnosci);
            // The decision from before the window is left unchanged in the database.
            Assert.Equal(new DateTime(2019, 4, 8), MDTDecyzjeWITD.FindByDecisionNumber("WITD/2/2019").terminPlatnosci);
        }

        [Fact]
        public void COVID19TermPlat_DluznikZagranicznyBezPrzesuniecia()
        {
            // 30-day parameters for the foreign-debtor case. They exist only in this test.
            Parametr("20TermPlatZagr_", "30");
            Parametr("60TermPlatGZ_", "30");
            Parametr("70TermPlatSZ_", "30");
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, RodzPlat, Nz1, Poczta, Oper) values (2, 'SCHMIDT', '0', 'Hans Schmidt', 'ZAGRANICA', 'JAN')");
            // Debtor 2 (ZAGRANICA) gets 25 March + 30 days = 24 April, with no shift. For domestic
            // debtor 1 in the next call, 2 April + 14 = 16 April, which is 15 days counted from 2
            // to 16 April inclusive, so the result is 23 May + 15 = 7 June.
            Assert.Equal(new DateTime(2020, 4, 24), CntrlSpecjalne.COVID19TermPlat(new DateTime(2020, 3, 25), CntrlSpecjalne.TypDec.WITD, CntrlSpecjalne.TypTerm.WITD, 2));
            // Start i termin w oknie: liczą się dni od startu do terminu włącznie, doliczone po 23 maja.
            Assert.Equal(new DateTime(2020, 6, 7), CntrlSpecjalne.COVID19TermPlat(new DateTime(2020, 4, 2), CntrlSpecjalne.TypDec.WITD, CntrlSpecjalne.TypTerm.WITD, 1));
        }

    }
}
