/*
 * Runs the copy-components-from-date dialog of CntrlCZSkladniki twice against the substitute
 * database and checks which dimensions get copied. Units 1 and 2 each get a March 1 CZYN
 * dimension, and only unit 1 gets a tenant change dated April 1. A WinForms timer fills the dialog
 * while ADMKopiujSkladniki runs, so the timer is started before that call and disposed after it
 * returns. The first pass uses an empty code and the second the pattern "CZ%".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Czynsze;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>"Czynsze ADM: Kopiowanie składników z wybranej daty" (CntrlCZSkladniki.ADMKopiujSkladniki) na bazie zastępczej.</summary>
    public class KopiowanieSkladnikowTests : CzynszeBaza
    {
        [Fact]
        public void KopiujSkladniki_WymiarNaNowaDateTylkoLokatoraZeZmianaNaTeDate_BezKoduOdrzucone()
        {
            DateTime marzec = new DateTime(2024, 3, 1), kwiecien = new DateTime(2024, 4, 1);
            Lokal("1", 48.50m, 1m);
            Lokal("2", 61.25m, 1m);
            Skladnik("CZYN", "G", 2, 4.10m);
            foreach (string nr in new[] { "1", "2" })
                baza.PolBezW("insert into CZWymiary(KodBudynku, NrDomu, NrLokalu, LpLokatora, DataZmianyWymiaru, TypSkladnika, KodSkladnika, Ilosc, CenaNetto, WartoscNetto) values ('B1', '1', @0, 1, @1, 'G', 'CZYN', 10, 4.10, 41)",
                    nr, System.Data.DbType.String, 1, marzec, System.Data.DbType.DateTime, 10);
            // The April 1 tenant change exists only for unit 1, so only unit 1 gets an April copy
            // in the final assertion.
            baza.PolBezW("insert into CZLokatorzyZmiany(KodBudynku, NrDomu, NrLokalu, LpLokatora, DataObowOd) values ('B1', '1', '1', 1, @0)", kwiecien, System.Data.DbType.DateTime, 10);

            foreach (string kod in new[] { "", "CZ%" })
            {
                Timer zegar = new Timer { Interval = 100 };
                zegar.Tick += (s, e) =>
                {
                    FrmADMKopiujSkladniki f = Application.OpenForms.OfType<FrmADMKopiujSkladniki>().FirstOrDefault(x => x.Visible);
                    if (f == null)
                        return;
                    // Stopped before the dialog is touched, so later ticks while Kopiuj runs do
                    // not fill and click it again.
                    zegar.Stop();
                    f.tbxSkladnik.Text = kod;
                    f.dtpSkad.Value = marzec;
                    f.dtpDokad.Value = kwiecien;
                    f.Controls.OfType<Button>().Single(b => b.Text == "Kopiuj").PerformClick();
                    // If Kopiuj leaves the dialog open, closing it lets ADMKopiujSkladniki return
                    // so the next pass can start.
                    if (f.Visible)
                        f.Close();
                };
                zegar.Start();
                CntrlCZSkladniki.DajUchwyt(upr).ADMKopiujSkladniki();
                zegar.Dispose();
            }

            // Only the empty-code pass produces a message; the "CZ%" pass copies without one.
            Assert.Equal(new[] { "Podaj kod składnika" }, komunikaty.ToArray());
            // Kopia z 1 marca na 1 kwietnia tylko dla lokalu 1 (zmiana lokatora na 1 kwietnia), z wartościami wymiaru.
            Assert.Equal(new[] { "1|03|41.00", "1|04|41.00", "2|03|41.00" },
                baza.PolDajDT_DA("select NrLokalu, DataZmianyWymiaru, WartoscNetto from CZWymiary order by NrLokalu, DataZmianyWymiaru").Rows.Cast<System.Data.DataRow>()
                    .Select(r => r[0] + "|" + Convert.ToDateTime(r[1]).ToString("MM") + "|" + Convert.ToDecimal(r[2]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }
    }
}
