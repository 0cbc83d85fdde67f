/*
 * Tests adding ownership forms through their data window. Dopisz starts a timer and calls the
 * blocking Dodaj. On the first tick the timer handler fills in the code and name, saves, and
 * closes the window if it is still open. Two valid forms must be returned and stored; one with an
 * empty name returns null and produces the validation message collected by the base class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Czynsze;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>Dopisanie form własności oknem "Czynsze: Formy własności" (FrmCZFormyWlasnosciDM): kod i nazwa wymagane.</summary>
    public class FormyWlasnosciTests : CzynszeBaza
    {
        private CZFormyWlasnosci Dopisz(string kod, string nazwa)
        {
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmCZFormyWlasnosciDM f = Application.OpenForms.OfType<FrmCZFormyWlasnosciDM>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                zegar.Stop();
                f.tbxKod.Text = kod;
                f.tbxNazwa.Text = nazwa;
                f.Zapisz();
                // Closing a window that stayed open after Zapisz makes Dodaj return; here that
                // happens for the entry without a name, which yields null.
                if (f.Visible)
                    f.Close();
            };
            zegar.Start();
            CZFormyWlasnosci wynik = CntrlCZFormyWlasnosci.DajUchwyt(upr).Dodaj(null);
            zegar.Dispose();
            return wynik;
        }

        [Fact]
        public void DwieFormyZapisane_BezNazwyOdrzucona()
        {
            Assert.NotNull(Dopisz("GM", "Gminna"));
            Assert.NotNull(Dopisz("SP", "Spółdzielcza"));
            Assert.Null(Dopisz("PR", ""));
            Assert.Contains("Kod i nazwa muszą być wypełnione", komunikaty);
            // The rows are sorted, so the check does not depend on the order the database returns
            // them in.
            Assert.Equal(new[] { "GM|Gminna", "SP|Spółdzielcza" },
                CZFormyWlasnosci.DajWszystko(new System.Data.DataSet()).Tables["CZFormyWlasnosci"].Rows.Cast<System.Data.DataRow>()
                    .Select(r => r["KodFormyWlasnosci"] + "|" + r["NazwaFormyWlasnosci"]).OrderBy(x => x).ToArray());
        }
    }
}
