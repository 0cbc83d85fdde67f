/*
 * Exercises the reporting-period controller of the module on a test database prepared by the base
 * class. The constructor writes a module period row for 2024 and four months before it takes the
 * controller handle, so every test starts from the same calendar: months 0 and 1 open, months 2
 * and 3 with status N. Tests call the controller, then read the month again through Okres to see
 * what was stored. Some tests also check that no message box text was collected.
 */
using System;
using Infra.Formy;
using Infra.NEM;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>Okresy sprawozdawcze modułu (CntrlEMOkresySprawozdawcze) za logowaniem, na bazie zastępczej.</summary>
    public class EMOkresySprawozdawczeTests : MelvoniaBaza
    {
        /// <summary>
        /// Handle taken only after the period rows below are written.
        /// </summary>
        private readonly CntrlEMOkresySprawozdawcze cntrl;

        public EMOkresySprawozdawczeTests() : base("EM-SLOW-OKRESY", "EM-SLOW-OKRESY-*")
        {
            // Module NEM row in XOkresyModuly for period 1, year 2024, month 1, opened and changed
            // by JAN, the user the base class logs in.
            baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Rok, Mies, Status, OperOtw, DataOtw, Oper, DataCzas) values ('NEM', 1, 2024, 1, 'O', 'JAN', GetDate(), 'JAN', GetDate())");
            // The tests expect month 2 can be opened after open month 1, while month 3 cannot.
            Miesiac(0, "O");
            Miesiac(1, "O");
            Miesiac(2, "N");
            Miesiac(3, "N");
            cntrl = CntrlEMOkresySprawozdawcze.DajUchwyt(upr);
        }

        private void Miesiac(int mies, string status)
        {
            // Each parameter is passed as value, DbType and size; the status size is its length, 1
            // for 'O'.
            baza.PolBezW("insert into EMOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status, CzyPonowneOtwarcie, Blokada) values (1, 2024, @0, 'NEM', @1, 0, 0)",
                mies, System.Data.DbType.Int16, 2, status, System.Data.DbType.AnsiString, status.Length);
        }

        private void Dokument(int mies, bool przekazany)
        {
            // Document number is 100 plus the month, e.g. 101 for month 1; PrzeTran holds the
            // transferred flag that the closing checks read.
            baza.PolBezW("insert into EMDokOper(OkresO, Rok, Mies, SyMag, SyDok, NrDok, PrzeTran) values (1, 2024, @0, 'M01', 'PZ', @1, @2)",
                mies, System.Data.DbType.Int16, 2, 100 + mies, System.Data.DbType.Int32, 4, przekazany, System.Data.DbType.Boolean, 1);
        }

        private static EMOkresySprawozdawcze Okres(int mies)
        {
            // Looked up again at every use instead of kept, so each assertion reads the month
            // after the preceding controller call.
            return EMOkresySprawozdawcze.DajObiekt(1, 2024, mies);
        }

        [Fact]
        public void PokazSlownik_MiesiaceOkresuIOtwarcieZamkniecie()
        {
            // One transferred document in month 1, so the grid counts it and the closing checks
            // pass.
            Dokument(1, true);
            int wierszy = -1;
            string status = null;
            // Registered before Uruchom, since the window appears inside that call; the action
            // only reads the grid and closes the window.
            Func<Exception> blad = GdyOkno<FrmEMOkresySprawozdawcze>(okno =>
            {
                C1FlexDataTree siatka = Kontrolka<C1FlexDataTree>(okno, "flexTree");
                // Rows below the fixed header rows, one per month: 4 expected for months 0 to 3.
                wierszy = siatka.Rows.Count - siatka.Rows.Fixed;
                // Second data row; 'Otwarty|1' fits month 1, the open month holding the one
                // document.
                status = siatka[siatka.Rows.Fixed + 1, "StatusSlownie"] + "|" + siatka[siatka.Rows.Fixed + 1, "IloscDokumentow"];
                okno.Close();
            });

            Uruchom(typeof(CntrlEMOkresySprawozdawcze), "PokazSlownik");

            Assert.Null(blad());
            Assert.Equal(4, wierszy);
            Assert.Equal("Otwarty|1", status);

            // Month 2 follows open month 1, so it may be opened; the stored operator is the
            // logged-in JAN.
            cntrl.OtworzOkres(Okres(2));
            Assert.Equal("O", Okres(2).status);
            Assert.Equal("JAN", Okres(2).oper);

            string bladInfo;
            // Each close step is preceded by its check, preliminary first, then final, ending in
            // status ZK.
            Assert.True(cntrl.KontrolaZamkniecieWstepne(Okres(1), out bladInfo));
            cntrl.ZamknijWstepnieOkres(Okres(1));
            Assert.True(cntrl.KontrolaZamkniecieKoncowe(Okres(1), out bladInfo));
            cntrl.ZamknijKoncowoOkres(Okres(1));
            Assert.Equal("ZK", Okres(1).status);

            // Reopening a finally closed month returns it to 'O' and sets the reopen flag.
            cntrl.OtworzPonownieOkres(Okres(1));
            Assert.Equal("O", Okres(1).status);
            Assert.True(Okres(1).czyPonowneOtwarcie);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void Otwarcie_NieZaWczesnegoNieaktywnegoMiesiaca()
        {
            // Month 3 is rejected while month 2 is still N, and month 1 because it is already
            // open; the failed call leaves month 3 unchanged.
            Assert.Throws<InvalidOperationException>(() => cntrl.OtworzOkres(Okres(3)));
            Assert.Throws<ArgumentException>(() => cntrl.OtworzOkres(Okres(1)));
            Assert.Equal("N", Okres(3).status);
        }

        [Fact]
        public void Zamkniecie_WymagaPrzekazaniaDokumentowNaKartoteki()
        {
            // An untransferred document in month 1 makes the closing checks on that month fail.
            Dokument(1, false);
            string bladInfo;

            Assert.False(cntrl.KontrolaZamkniecieWstepne(Okres(1), out bladInfo));
            Assert.Contains("nie przekazane", bladInfo);
            Assert.False(cntrl.KontrolaZamkniecieKoncowe(Okres(1), out bladInfo));
            // Month 0 has no documents and may get the inactive status; month 1 may not.
            Assert.False(cntrl.KontrolaNadanieStatusuNieaktywny(Okres(1), out bladInfo));
            Assert.True(cntrl.KontrolaNadanieStatusuNieaktywny(Okres(0), out bladInfo));
            // Month 2 is not open, so it cannot be closed; the entry block check passes for open
            // month 1 only.
            Assert.False(cntrl.KontrolaZamkniecieWstepne(Okres(2), out bladInfo));
            Assert.True(cntrl.KontrolaBlokadaWprowadzaniaDokumentow(Okres(1), out bladInfo));
            Assert.False(cntrl.KontrolaBlokadaWprowadzaniaDokumentow(Okres(2), out bladInfo));
        }

        [Fact]
        public void PoprzedniMiesiac_BilansOtwarciaIPrzelomRoku()
        {
            int rok, mies;
            // Month 1 steps back to the opening-balance month of the same year; month 1 of 2025
            // steps back to December 2024.
            cntrl.DajPoprzedniRokMiesiac(2024, 1, out rok, out mies);
            Assert.Equal(new[] { 2024, CntrlEMOkresySprawozdawcze.MiesiacBilansOtwarcia }, new[] { rok, mies });
            cntrl.DajPoprzedniRokMiesiac(2025, 1, out rok, out mies);
            Assert.Equal(new[] { 2024, 12 }, new[] { rok, mies });
            // From month 0 the result is -1, from 91 it is 90, and -2 is rejected with
            // ArgumentException.
            cntrl.DajPoprzedniRokMiesiac(2024, 0, out rok, out mies);
            Assert.Equal(-1, mies);
            cntrl.DajPoprzedniRokMiesiac(2024, 91, out rok, out mies);
            Assert.Equal(90, mies);
            Assert.Throws<ArgumentException>(() => cntrl.DajPoprzedniRokMiesiac(2024, -2, out rok, out mies));
        }

        /// <summary>Wpis logu wczytany z tabeli (innego operatora, z wcześniejszą datą) znika po Usun.</summary>
        [Fact]
        public void WpisLogu_WczytanyIUsuniety()
        {
            // Entry by ADAM at a fixed earlier time, so it differs from anything JAN writes during
            // the test.
            DateTime czas = new DateTime(2024, 2, 1, 10, 0, 0);
            baza.PolBezW("insert into EMOkresySprawozdawcze_LOG(OkresO, Rok, Mies, SymbolModulu, Status, Oper, DataCzas, Akcja) values (1, 2024, 2, 'NEM', 'O', 'ADAM', @0, 'Zmieniono na')",
                czas, System.Data.DbType.DateTime, 4);
            // The entry is found by period, year, month, operator, time and action.
            EMOkresySprawozdawcze_LOG wpis = EMOkresySprawozdawcze_LOG.DajObiekt(1, 2024, 2, "ADAM", czas, "Zmieniono na");
            Assert.NotNull(wpis);

            Assert.True(wpis.Usun());

            // Counting the whole table shows that no log rows are left.
            Assert.Equal(0, baza.PolDajInt("select count(*) from EMOkresySprawozdawcze_LOG"));
        }

        [Fact]
        public void OpisAkcjiLogu_ZeZmianyStatusuAlboBlokady()
        {
            DSEMOkresySprawozdawcze ds = new DSEMOkresySprawozdawcze();
            var t = ds.EMOkresySprawozdawcze_LOG;
            // Builds a log row for period 1, month 2 by JAN; each time is later by the current row
            // count in seconds, so the rows are in time order.
            Func<string, bool, bool, string, DSEMOkresySprawozdawcze.EMOkresySprawozdawcze_LOGRow> log = (status, ponowne, blokada, akcja) =>
            {
                var r = t.NewEMOkresySprawozdawcze_LOGRow();
                r.OkresO = 1; r.Rok = 2024; r.Mies = 2; r.Status = status; r.CzyPonowneOtwarcie = ponowne; r.Blokada = blokada;
                r.Oper = "JAN"; r.DataCzas = DateTime.Now.AddSeconds(t.Count); r.Akcja = akcja;
                t.AddEMOkresySprawozdawcze_LOGRow(r);
                return r;
            };
            var dopisany = log("N", false, false, "Dopisano");
            var otwarty = log("O", false, false, "Zmieniono na");
            var zablokowany = log("O", false, true, "Zmieniono na");
            var zamkniety = log("ZW", false, true, "Zmieniono na");
            var ponownie = log("O", true, true, "Zmieniono na");

            // Without a previous row the description is 'Błąd logu'; each later description comes
            // from the change against the row before it: N to O, blocking set, O to ZW, then the
            // reopen flag.
            Assert.Equal("Błąd logu", cntrl.DajOpisAkcjiLog(dopisany, null));
            Assert.Equal("Otwarcie okresu", cntrl.DajOpisAkcjiLog(otwarty, dopisany));
            Assert.Equal("Ustawienie czasowej blokady", cntrl.DajOpisAkcjiLog(zablokowany, otwarty));
            Assert.Equal("Zamknięcie okresu - etap wstępny", cntrl.DajOpisAkcjiLog(zamkniety, zablokowany));
            Assert.Equal("Ponowne otwarcie okresu", cntrl.DajOpisAkcjiLog(ponownie, zamkniety));
        }
    }
}
