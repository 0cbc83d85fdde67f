/*
 * Tests that booking a WITD decision sets the settlement transaction type and the payment due date
 * on its FK settlement row. The constructor inserts module parameters, three transaction types and
 * two decisions. Each decision gets a voucher in register RD, a decree and a settlement row that
 * starts as DN due 15 March, and Rozrachunek reads that row back by voucher number. One test runs
 * the menu function through a timer-driven window hook, and the other calls UstawDatePlatnosci
 * directly, first without and then with a payment term.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.Ksiegowanie;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Księgowanie decyzji WITD: rodzaj transakcji i termin płatności decyzji w rozrachunkach FK.</summary>
    public class KsiegowanieTests : MandatyBaza
    {
        public KsiegowanieTests()
        {
            // 100ProgFK_ is set to INFRA, the value MenuTests uses when it runs CntrlKsiegowanie.
            // 10TermPlatDec_ supplies the 14 days that the default-term test adds to the issue
            // date.
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('100ProgFK_', 'T', '100ProgFK_', 'INFRA', 1)");
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('10TermPlatDec_', 'T', '10TermPlatDec_', '14', 1)");
            // The assertions expect the codes DN, DO and OD, which are inserted here for period 1.
            baza.PolBezW("insert into FKRozrachTran(OkresO, SyRozrachTran, NzRozrachTran) values (1, 'DN', 'Termin domyślny')");
            baza.PolBezW("insert into FKRozrachTran(OkresO, SyRozrachTran, NzRozrachTran) values (1, 'DO', 'Termin z decyzji')");
            baza.PolBezW("insert into FKRozrachTran(OkresO, SyRozrachTran, NzRozrachTran) values (1, 'OD', 'Odwołanie')");
            // Decision 1 has a term of 20 March and no court flag, so booking should move its
            // settlement to DO with that date.
            Decyzja("WITD/5/2024", new DateTime(2024, 3, 20), false, 1);
            // Skarga do sądu bez terminu z wyroku: rodzaj OD, termin w rozrachunku bez zmian.
            Decyzja("WITD/6/2024", new DateTime(2024, 3, 22), true, 2);
        }

        /// <summary>Decyzja wystawiona 1 marca 2024 i jej dekret w rejestrze RD (konto 241-05) z rozrachunkiem DN na 15 marca.</summary>
        private void Decyzja(string nr, DateTime termin, bool sad, int poz)
        {
            // Every decision is issued and entered on 1 March 2024 and delivered on 6 March. poz
            // is both the item number and the suffix of the RD voucher number, so each decision
            // needs its own poz for Rozrachunek to find its row.
            new MDTDecyzjeWITD(1, null, null, nr, poz.ToString(), new DateTime(2024, 3, 1), new DateTime(2024, 3, 1), new DateTime(2024, 3, 6),
                termin, 1000m, null, null, false, null, null, null, null, null, null, null, sad, null, null, null, null, false, false,
                null, null, null, null, false, null, null, null, null, false, null, null, "JAN", DateTime.Now).Dopisz();
            // The voucher number is passed as an AnsiString of size 5, which fits "RD/1" and
            // "RD/2". In the decree, FKDekretKlucz reuses the voucher number and DekretDokNr (@1)
            // holds the decision number.
            baza.PolBezW("insert into FKDowNag(OkresO, SyRejestru, DowodNr, Rok, Mies) values (1, 'RD', @0, 2024, 3)", "RD/" + poz, DbType.AnsiString, 5);
            baza.PolBezW("insert into FKDekrety(OkresO, SyRejestru, DowodNr, Rok, Mies, FKDekretKlucz, KontoWN, KontoMA, DekretKwotaWN, NrPozycjiKs, NrDekretu, DekretDokNr) " +
                "values (1, 'RD', @0, 2024, 3, @0, '241-05-1', '760', 1000, 1, 1, @1)", "RD/" + poz, DbType.AnsiString, 5, nr, DbType.AnsiString, nr.Length);
            // The starting settlement row is on the WN side with type DN and a due date of 15
            // March, so a test can tell whether booking changed it.
            baza.PolBezW("insert into FKRDekrety(OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, ZStrony, NrPozycjiRozr, SyRozrachTran, DekretTermZapl) " +
                "values (1, 2024, 3, @0, 1, 1, 'WN', 1, 'DN', @1)", "RD/" + poz, DbType.AnsiString, 5, new DateTime(2024, 3, 15), DbType.DateTime, 4);
        }

        /// <summary>
        /// Returns SyRozrachTran and DekretTermZapl of the first settlement row of voucher RD/poz.
        /// The date is converted to DateTime so that the array compares equal to the expected
        /// object arrays in Assert.Equal.
        /// </summary>
        private object[] Rozrachunek(int poz)
        {
            DataTable dt = baza.PolDajDT_DA("select SyRozrachTran, DekretTermZapl from FKRDekrety where DowodNr=@0", "RD/" + poz, DbType.AnsiString, 5);
            return new object[] { dt.Rows[0]["SyRozrachTran"], Convert.ToDateTime(dt.Rows[0]["DekretTermZapl"]) };
        }

        [Fact]
        public void AktualizacjaTerminow_ZMenuUstawiaTerminyWRozrachunkach()
        {
            // Stays at -1 if the window action never ran.
            int zaktualizowane = -1;
            // The hook waits for a visible FrmKsiegowanieDec, runs LoadData and then
            // AktualizujTerminy on it, and closes it. It is armed before Uruchom so it is already
            // in place when the menu function opens the window.
            var blad = GdyOkno<FrmKsiegowanieDec>(okno =>
            {
                okno.LoadData();
                zaktualizowane = okno.AktualizujTerminy();
            });
            Uruchom(typeof(CntrlKsiegowanie), "AktTermPlatDec");
            Assert.Null(blad());
            // Both decisions count as updated, although only decision 1 gets a new date.
            Assert.Equal(2, zaktualizowane);
            Assert.Equal(new object[] { "DO", new DateTime(2024, 3, 20) }, Rozrachunek(1));
            // Decision 2 has the court flag set, so it gets type OD while its due date stays at 15
            // March.
            Assert.Equal(new object[] { "OD", new DateTime(2024, 3, 15) }, Rozrachunek(2));
        }


        [Fact]
        public void UstawDatePlatnosci_BezTerminuTerminDomyslnyOdWystawienia()
        {
            // Only the in-memory decision is changed here; UstawDatePlatnosci then writes the
            // settlement row from it.
            MDTDecyzjeWITD d = MDTDecyzjeWITD.FindByDecisionNumber("WITD/5/2024");
            // Clearing the term makes UstawDatePlatnosci take the default-term path.
            d.terminPlatnosci = null;
            new CntrlKsiegowanie(upr).UstawDatePlatnosci(d);
            // DN: data wystawienia (1 marca) + 14 dni z parametru 10TermPlatDec_.
            Assert.Equal(new object[] { "DN", new DateTime(2024, 3, 15) }, Rozrachunek(1));
            // With a term present, the settlement takes that date and type DO, overwriting the DN
            // row written just before.
            d.terminPlatnosci = new DateTime(2024, 4, 2);
            new CntrlKsiegowanie(upr).UstawDatePlatnosci(d);
            Assert.Equal(new object[] { "DO", new DateTime(2024, 4, 2) }, Rozrachunek(1));
        }
    }
}
