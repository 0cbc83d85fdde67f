using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.InfraErp
{
    /// <summary>
    /// Okno kontrahenta, które DopiszKth otwiera po zapisaniu kontrahenta (CntrlXSlKth.Dopisz_RS): użytkownik uzupełnia
    /// dane i zapisuje je na tym kontrahencie.
    /// </summary>
    public class OknoKontrahentaZewnetrznegoTests : KontrahenciBaza
    {
        [Fact]
        public void DopiszRS_UzupelnienieAdresu()
        {
            // Jak DopiszKth: kontrahent jest już w słowniku, gdy okno się otwiera.
            Counterparty kth = Kontrahent("000011", "Hurtownia Nowak", "754-000-11-22");
            kth.Dopisz();
            int takty = 0;
            Timer zegar = new Timer { Interval = 300 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.OfType<FrmXSlKthCechyOgolneDM>().FirstOrDefault(x => x.Visible);
                // Pola wypełnia się takt po pokazaniu okna, gdy jest już gotowe do pracy (jak użytkownik).
                if (f == null || ++takty < 2)
                    return;
                zegar.Stop();
                Pole(f, "Ulica:").Text = "Polna";
                Pole(f, "Nr domu:").Text = "1";
                f.AcceptButton.PerformClick();
                if (f.Visible)
                    f.Close();
            };
            zegar.Start();
            new CntrlXSlKth(upr).Dopisz_RS(kth, "ul. Polna 1", "45-001 Opole");
            zegar.Dispose();
            Assert.Equal("Polna/1/Hurtownia Nowak", baza.PolDajStr("select Ulica + '/' + NrDomu + '/' + NaSkrKth from XSlKth where SyKth = '000011'"));
            Assert.Empty(komunikaty);
        }

        private static TextBox Pole(Control okno, string etykieta)
        {
            List<Control> wszystkie = new List<Control>();
            Action<Control> zbierz = null;
            zbierz = c => { foreach (Control x in c.Controls) { wszystkie.Add(x); zbierz(x); } };
            zbierz(okno);
            Label l = wszystkie.OfType<Label>().First(x => x.Text == etykieta);
            // Pole stoi w wierszu etykiety, na prawo od niej.
            return wszystkie.OfType<TextBox>().Where(t => t.Parent == l.Parent).OrderBy(t => Math.Abs(t.Top - l.Top) * 1000 + Math.Abs(t.Left - l.Right)).First();
        }
    }
}
