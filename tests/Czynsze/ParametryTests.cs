/*
 * Opens the rent parameters dictionary against a temporary SQLite database after a test login, and
 * reads what its grid shows. The constructor logs in first and then passes the resulting rights to
 * Przygotuj. The test seeds one parameter row and starts a polling timer. It then calls
 * PokazSlownik, which does not return until the window is closed. The timer tick copies the grid
 * rows, closes the window and stores any exception so the test thread can assert on it afterwards.
 * Dispose closes any forms still open and then releases the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Czynsze;
using Infra.Formy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>Parametry czynszów (CntrlCZParGlob, menu "Czynsze: Parametry") na bazie zastępczej, po zalogowaniu.</summary>
    public class ParametryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own database created
        /// from the two schema scripts.
        /// </summary>
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("010_Wydruki/schema.sql", "025_InfraCzynsze/schema.sql");
        private readonly Uprawnienia upr;

        public ParametryTests()
        {
            // Login must come first because Przygotuj needs the rights object it returns.
            upr = BazaTestowa.Zaloguj(baza, "JAN", "INFRA-INFRA-INFRA");
            BazaTestowa.Przygotuj(typeof(CntrlCZParGlob).Assembly, upr);
        }

        public void Dispose()
        {
            // The forms are copied with ToList because closing a form removes it from
            // Application.OpenForms while the loop is still running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            baza.Dispose();
        }

        [Fact]
        public void PokazSlownik_ParametryZBazyIDomyslneDopisane()
        {
            baza.PolBezW("insert into CZParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam) values ('VAT', 1, 'Stawka VAT', '23')");
            List<string> wiersze = new List<string>();
            Exception blad = null;
            // The tick is handled on this thread's message loop while PokazSlownik shows its
            // window, which lets the test reach the form from inside that call.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.OfType<FrmCZParGlob>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // The timer is stopped before the grid is read so a later tick cannot read or
                // close the window a second time.
                zegar.Stop();
                try
                {
                    InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                    // Rows below Rows.Fixed are header rows, so reading starts at Rows.Fixed.
                    for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                        wiersze.Add(siatka[r, "SyParam"] + "|" + siatka[r, "WartoscParam"]);
                }
                catch (Exception ex) { blad = ex; }
                // Closing the window is what lets PokazSlownik return, so it runs even when
                // reading the grid failed.
                okno.Close();
            };
            zegar.Start();
            CntrlCZParGlob.DajUchwyt(upr).PokazSlownik();
            zegar.Dispose();
            // Exceptions thrown inside the tick would not fail the test on their own, so the
            // stored one is asserted here.
            Assert.Null(blad);
            // Dwa parametry domyślne dopisane przy otwarciu, obok parametru z bazy.
            Assert.Equal(new[] { "CZYWSPSTBAZOWEJTOSTANDARD|1", "VAT|23", "ZAOKRSTBAZOWEJPOWSPKOR|0" }, wiersze.OrderBy(w => w).ToArray());
        }
    }
}
