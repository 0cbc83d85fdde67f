/*
 * Tests the chart-of-accounts picker that CntrlRefleksja.WczytajKonto opens, against three seeded
 * accounts: 201, 202 and the sub-account 201-ABC. The picker is modal, so GdyOkno arms a WinForms
 * timer before the call. When the window shows, the timer's handler reads the grid's account
 * column and then either selects an account and confirms, or only closes the window. Any exception
 * raised in that handler is kept so that the test can check it after the modal call returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;
using Infra.NFK.PlanKont;
using Infra.Tests.Bazy;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.GarmeTor.NFK
{
    /// <summary>
    /// Plan kont z NFK.dll (CntrlPlanKont) jako wybór konta, który kontrolka konta otwiera przez
    /// CntrlRefleksja.WczytajKonto (konta kontrahentów, tablica konwersji obiekty - konto).
    /// </summary>
    public class PlanKontTests : KontrahenciBaza
    {
        public PlanKontTests()
        {
            BazaTestowa.FolderProgramuJakInfraExe();
            Konto("201", "Rozrachunki z odbiorcami", 0);
            Konto("202", "Rozrachunki z dostawcami", 0);
            // Status 2 lets the status-filtered test find only this account; the two top-level
            // accounts use 0.
            Konto("201-ABC", "ABC sp. z o.o.", 2);
        }

        private void Konto(string konto, string nazwa, int status)
        {
            // The level is the number of '-' separators, and the parent is the part before the
            // first '-', or the account itself when there is none. For "201-ABC" this gives level
            // 1 and parent "201"; for "201" it gives level 0 and parent "201".
            new XTPKOpis(1, konto.Split('-').Length - 1, konto, nazwa, nazwa, konto.Contains("-") ? konto.Split('-')[0] : konto, "", "",
                status, true, "B", "AP", "WM", 'B', 'D', false, ' ', true, 'P', false, "", "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>Gdy pokaże się okno typu T, wykonuje na nim akcję (może otwierać dalsze okna).</summary>
        private static Func<Exception> GdyOkno<T>(Action<T> akcja) where T : Form
        {
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Only a visible form of type T counts, so hidden forms left from earlier tests do
                // not trigger the action; until one shows, each 50 ms tick returns early.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                // On failure the window is closed so that the modal call returns instead of
                // hanging, and the exception reaches the test through the returned delegate.
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            zegar.Start();
            return () => blad;
        }

        [Fact]
        public void WczytajKonto_PlanKontPokazujeKontaPlanuIZwracaWybrane()
        {
            string[] konta = null;
            Func<Exception> blad = GdyOkno<FrmPlanKont>(plan =>
            {
                InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(plan).First();
                konta = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Select(r => Convert.ToString(siatka[r, "konto"])).ToArray();
                Assert.True(siatka._UstawNaWierszu("konto", "202"));
                Kontrolki<InfraForm4Buttons>(plan).First().BtnOk.PerformClick();
            });

            // Jak przycisk szukania kontrolki konta: status z kontrolki (pusty - konta planu).
            XTPKOpis wybrane = new CntrlRefleksja(upr).WczytajKonto("", null);

            Assert.Null(blad());
            Assert.Equal(new[] { "201", "202" }, konta);
            Assert.Equal("Rozrachunki z dostawcami", wybrane.nzKonta);
        }

        [Fact]
        public void WczytajKonto_WzorzecIStatusZawezajaKonta()
        {
            string[] konta = null;
            Func<Exception> blad = GdyOkno<FrmPlanKont>(plan =>
            {
                InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(plan).First();
                konta = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Select(r => Convert.ToString(siatka[r, "konto"])).ToArray();
                plan.Close();
            });

            // The pattern "201%" and status "2" together narrow the list to one account; closing
            // the window without confirming is expected to make WczytajKonto return null.
            Assert.Null(new CntrlRefleksja(upr).WczytajKonto("201%", "2", null));
            Assert.Null(blad());
            Assert.Equal(new[] { "201-ABC" }, konta);
        }
    }
}
