using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Czynsze;
using Infra.Tests.WydrukiInfra;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Wydruki czynszów przez okno wydruków Wydruki (FrmWydruk): układy rptRapWyboru, rptTabelaNaglowkow,
    /// rptTabelaNumerow i rptDetale z .resx formy wydruku, sekcje grup nazwane jak w kodzie.
    /// </summary>
    public class WydrukiTests : CzynszeBaza
    {
        [Fact]
        public void ListaLokaliWEwidencji_ZMenu_LokaleBudynkuZPodsumowaniem()
        {
            baza.PolBezW("insert into CZTypyLokali(TypLokalu, NazwaTypu) values ('M', 'Mieszkalny')");
            Lokal("1", 48.50m, 1.00m);
            Lokal("2", 61.25m, 1.20m);
            baza.PolBezW("update CZLokale set PowMieszkalna=PowUzyt-10, PowDodatkowa=0, PowGarazy=0, PowKomorek=0, PowPiwnic=0");
            PodgladWydruku.Przygotuj(baza, upr, "CZM", "CZ-EL-001", "Lista lokali w ewidencji");
            Func<string> wydruk = PodgladWydruku.Tekst();
            // Okno wyboru: wszystkie miejscowości i typy, podsumowanie budynków zaznaczone, OK.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (okno is FrmCZLokaleWydruk01Wybor && okno.AcceptButton != null)
                {
                    zegar.Stop();
                    okno.Controls.OfType<CheckBox>().Single(c => c.Text == "Podsumowanie budynków").Checked = true;
                    okno.AcceptButton.PerformClick();
                }
            };
            zegar.Start();
            CntrlCZLokale.DajUchwyt(upr).Wydruk01();
            zegar.Dispose();

            string tekst = wydruk();
            Assert.True(tekst != null, string.Join(" / ", komunikaty));
            foreach (string s in new[] { "Adres", "Typ lokalu", "Pow. użytkowa", "Pow. mieszkalna", "Miejscowość: Opole", "Budynek: B1",
                "Lipowa 1/1", "Lipowa 1/2", 48.5m.ToString("#,##0.00"), 61.25m.ToString("#,##0.00"), 51.25m.ToString("#,##0.00"),
                "Razem lokale budynku B1", 109.75m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
        }
    }
}
