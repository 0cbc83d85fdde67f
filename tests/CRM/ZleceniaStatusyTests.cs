/*
 * Tests order status changes against a fresh SQLite database built from the infrastructure,
 * printouts and CRM schemas, with operator JAN logged in and three realization statuses (NOW, PRD,
 * GOT) inserted for each test instance. The first test narrows the allowed target statuses with
 * per-operator rows, saves an order with a new status, writes and reads a history entry, then
 * removes the operator's rows. The second test opens the CRM module in period 1 while the dialog
 * hook is replaced to capture the message. Dispose clears the static company period set by the
 * second test.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>
    /// Zmiana statusu zlecenia, jak ją robi serwer WWW (029, ZmienStatusZlecenia) za logowaniem: statusy,
    /// na które operator może zmienić zlecenie z bieżącego (CRMStatusyOperatora), zapis zlecenia (CRMZlecNag),
    /// oraz otwarcie modułu CRM w okresie (CntrlCRM, wołany przez XOkresy po nazwie).
    /// </summary>
    public class ZleceniaStatusyTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from a new database
        /// holding only these three schemas.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "011_CRM/schema.sql");
        private readonly Uprawnienia upr;

        public ZleceniaStatusyTests()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN");
            // Both the CRM assembly and the one holding CntrlXOkresy are prepared with JAN's
            // rights before any object is saved.
            BazaTestowa.Przygotuj(typeof(CRMZlecNag).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // Each entry is split on '|' into symbol and name, and the symbol is passed as a
            // 3-character AnsiString.
            foreach (string s in new[] { "NOW|Nowe", "PRD|W produkcji", "GOT|Gotowe" })
                baza.PolBezW("insert into CRMStatusyRealizacji(StatusSymbol, Nazwa, CzyMailPrzyStarcie, Oper, DataCzas) values (@0, @1, @2, 'JAN', GetDate())",
                    s.Split('|')[0], DbType.AnsiString, 3, s.Split('|')[1], DbType.AnsiString, s.Length, false, DbType.Boolean, 1);
        }

        public void Dispose()
        {
            // okresFirmy is static, so resetting it here keeps the period set in OtworzOkresCRM
            // from reaching later tests.
            CntrlXOkresy.okresFirmy = null;
        }

        /// <summary>
        /// Returns the symbols of the statuses operat may pick when the order is in biezacy, mapped
        /// from the first table that DajStatusyOperatora fills in the DataSet.
        /// </summary>
        private static string[] Dozwolone(string operat, string biezacy)
        {
            DataSet ds = new DataSet();
            CRMStatusyOperatora.DajStatusyOperatora(operat, biezacy, ds);
            return ds.Tables[0].AsEnumerable().Select(r => CRMStatusyRealizacji.DataRow2CRMStatusyRealizacji(r).statusSymbol).ToArray();
        }

        /// <summary>
        /// Adds one operator-status row, where startowy marks a status from which the operator may
        /// change orders, as the asserts below show.
        /// </summary>
        private static void Status(string operat, string symbol, bool startowy)
        {
            new CRMStatusyOperatora { operat = operat, statusSymbol = symbol, statusStartowy = startowy, dataCzas = DateTime.Now, oper = "" }.Dopisz();
        }

        [Fact]
        public void ZmianaStatusuZlecenia_TylkoNaStatusyOperatora()
        {
            CRMZlecNag zlec = new CRMZlecNag { nrZlec = "Z/1/2024", nrZlecNumer = 1, dataZlec = new DateTime(2024, 5, 6), statusRealizacji = "NOW", okresO = 1 };
            Assert.True(zlec.Dopisz());

            // Bez wierszy operatora: wszystkie statusy.
            Assert.Equal(new[] { "GOT", "NOW", "PRD" }, Dozwolone("ADAM", "NOW"));

            // JAN zmienia tylko zlecenia nowe, i tylko na "W produkcji".
            Status("JAN", "NOW", true);
            Status("JAN", "PRD", false);
            // With NOW as JAN's starting status and PRD as a target, NOW allows only PRD, while
            // PRD, not being a starting status, allows nothing.
            Assert.Equal(new[] { "PRD" }, Dozwolone("JAN", "NOW"));
            Assert.Empty(Dozwolone("JAN", "PRD"));

            zlec = CRMZlecNag.DajObiekt("Z/1/2024");
            zlec.statusRealizacji = "PRD";
            Assert.True(zlec.Modyfikuj());
            CRMZlecNag zapisane = CRMZlecNag.DajObiekt("Z/1/2024");
            Assert.Equal("PRD", zapisane.statusRealizacji);
            // Modyfikuj stores the logged-in operator JAN as oper, although only the status was
            // set on the object.
            Assert.Equal("JAN", zapisane.oper);
            Assert.Equal("W produkcji", CRMStatusyRealizacji.DajObiekt(zapisane.statusRealizacji).nazwa);

            // Wpis historii zmiany statusu (jak CntrlZlecenia.ZapiszHistorieZmianaStatusu) i jego odczyt.
            Assert.True(new CRMZlecHistoria { nrZlec = "Z/1/2024", typZmiany = "STATUS", opis = "Zmiana statusu. Status: W produkcji" }.Dopisz());
            DSZleceniaHistoria hist = new DSZleceniaHistoria();
            CRMZlecHistoria.DajZlecenie("Z/1/2024", "STATUS", hist);
            // The history row was built without an operator, yet reading it back gives JAN.
            Assert.Equal("JAN", Assert.Single(hist.CRMZlecHistoria).Oper);

            // Usunięcie statusów operatora znosi ograniczenie.
            CRMStatusyOperatora.UsunOpratora("JAN");
            // All three statuses come back, as for ADAM above.
            Assert.Equal(3, Dozwolone("JAN", "PRD").Length);
        }

        [Fact]
        public void OtworzOkresCRM_OtwieraModulCRMWOkresie()
        {
            // Period 1 covering 2024 is set as the static company period and saved before the
            // module is opened in it.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;
            string komunikat = null;
            // The hook is swapped so the message is captured and answered with OK without showing
            // a window; the finally block restores it even if OtworzOkres throws.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikat = tekst; return DialogResult.OK; };
            try
            {
                CntrlCRM.DajUchwyt(upr).OtworzOkres(1);
            }
            finally
            {
                OknaDialogowe.PokazOkno = oryginal;
            }

            // Opening the module leaves status "O" on the CRM row for period 1 and a CRM entry
            // among the modules.
            Assert.Equal("O", XOkresyModuly.DajOkres(1, "CRM").status);
            Assert.True(XModuly.CzyIstnieje("CRM"));
            Assert.Equal("Moduł otwarty w okresie", komunikat);
        }
    }
}
