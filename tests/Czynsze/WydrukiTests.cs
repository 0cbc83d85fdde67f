/*
 * Runs rent printouts from their menu functions and checks the text of the print preview. Each
 * test seeds premises, tenants, components or charges, then calls PodgladWydruku.Przygotuj. Wydruk
 * grabs the preview-text getter before the menu call. It uses a timer to find the selection window
 * of the given type, sets a checkbox and any fields, and confirms it. After the menu call returns
 * it reads the preview text. Expected amounts are formatted with "#,##0.00" in the current
 * culture, so they match what the report prints.
 */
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
            // Each premises needs its type "M" to exist. The typ-lokalu column and the Wszystkie
            // filter are checked against this row.
            baza.PolBezW("insert into CZTypyLokali(TypLokalu, NazwaTypu) values ('M', 'Mieszkalny')");
            Lokal("1", 48.50m, 1.00m);
            Lokal("2", 61.25m, 1.20m);
            // Living area is set to usable area minus 10, so premises 2 gives 61,25 - 10 = 51,25,
            // which is checked below. Premises 1 gives 38,50, which is not checked.
            baza.PolBezW("update CZLokale set PowMieszkalna=PowUzyt-10, PowDodatkowa=0, PowGarazy=0, PowKomorek=0, PowPiwnic=0");
            PodgladWydruku.Przygotuj(baza, upr);
            // Okno wyboru: wszystkie miejscowości i typy, podsumowanie budynków zaznaczone, OK.
            string tekst = Wydruk<FrmCZLokaleWydruk01Wybor>(() => CntrlCZLokale.DajUchwyt(upr).Wydruk01(), "Podsumowanie budynków");
            // 109,75 is the usable-area total of building B1: 48,50 + 61,25.
            foreach (string s in new[] { "Adres", "Typ lokalu", "Pow. użytkowa", "Pow. mieszkalna", "Miejscowość: Opole", "Budynek: B1",
                "Lipowa 1/1", "Lipowa 1/2", 48.5m.ToString("#,##0.00"), 61.25m.ToString("#,##0.00"), 51.25m.ToString("#,##0.00"),
                "Razem lokale budynku B1", 109.75m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
        }

        [Fact]
        public void ListaPustostanow_ZMenu_LokaleBezLokatoraZSumami()
        {
            baza.PolBezW("insert into CZTypyLokali(TypLokalu, NazwaTypu) values ('M', 'Mieszkalny')");
            Lokal("1", 48.50m, 1.00m);
            Lokal("2", 61.25m, 1.20m);
            Lokal("3", 33.10m, 1.00m);
            // Lokal 1 zamieszkany, 2 i 3 bez lokatora.
            baza.PolBezW("delete from CZLokatorzy where NrLokalu<>'1'");
            baza.PolBezW("update CZLokale set PowMieszkalna=PowUzyt-10, PowDodatkowa=0, PowGarazy=0, PowKomorek=0, PowPiwnic=0");
            PodgladWydruku.Przygotuj(baza, upr);
            string tekst = Wydruk<FrmCZLokaleWydruk02Wybor>(() => CntrlCZLokale.DajUchwyt(upr).Wydruk02(), "Podsumowanie budynków");
            // Vacant totals: usable 61,25 + 33,10 = 94,35. Living 51,25 + 23,10 = 74,35.
            foreach (string s in new[] { "Lista lokali - pustostanów w ewidencji", "Miejscowość: Wszystkie, Ulica: Wszystkie, Typ lokali: Wszystkie",
                "Adres", "Typ lokalu", "Pow. użytkowa", "Pow. mieszkalna", "Miejscowość: Opole", "Budynek: B1", "Lipowa 1/2", "Lipowa 1/3",
                61.25m.ToString("#,##0.00"), 33.1m.ToString("#,##0.00"), "Razem pustostany budynku B1", "Razem pustostanów: 2", 94.35m.ToString("#,##0.00"), 74.35m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
            // Premises 1 has a tenant, so neither its address nor its area 48,50 may appear.
            Assert.DoesNotContain("Lipowa 1/1", tekst);
            Assert.DoesNotContain(48.5m.ToString("#,##0.00"), tekst);
        }

        /// <summary>Dwa lokale budynku B1 z lokatorami K1 Kowalski i K2 Nowak (najemcy).</summary>
        private void DwajLokatorzy()
        {
            baza.PolBezW("insert into CZTypyLokali(TypLokalu, NazwaTypu) values ('M', 'Mieszkalny')");
            // Two contractors in dictionary 'LOK'. The following update links them to the tenants.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, PlaciVAT, IdMiejscowosc, IdPocztaMiejsc) values ('LOK', 'K1', 'Kowalski', 'Jan Kowalski', 0, 0, 0), ('LOK', 'K2', 'Nowak', 'Anna Nowak', 0, 0, 0)");
            Lokal("1", 48.50m, 1.00m);
            Lokal("2", 61.25m, 1.20m);
            // SQLite string concatenation: premises 1 gets K1 and premises 2 gets K2.
            baza.PolBezW("update CZLokatorzy set NajemcaSySlow='LOK', NajemcaSyKth='K' || NrLokalu");
        }

        /// <summary>Wydruk z menu: okno wyboru (wpisane, gdy podano wpisz) zatwierdzone z zaznaczonym polem zaznacz, gdy podane; tekst podglądu.</summary>
        private string Wydruk<TWybor>(Action menu, string zaznacz, Action<Form> wpisz = null) where TWybor : Form
        {
            // The getter is taken before the menu runs and is read only after the menu call has
            // returned.
            Func<string> wydruk = PodgladWydruku.Tekst();
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // The window is handled only once its AcceptButton is set, and only if it is of
                // the expected selection type. Until then ticks pass without doing anything.
                if (okno is TWybor && okno.AcceptButton != null)
                {
                    zegar.Stop();
                    if (zaznacz != null)
                        okno.Controls.OfType<CheckBox>().Single(c => c.Text == zaznacz).Checked = true;
                    wpisz?.Invoke(okno);
                    okno.AcceptButton.PerformClick();
                }
            };
            zegar.Start();
            menu();
            zegar.Dispose();
            string tekst = wydruk();
            // A null text means no preview was produced. The message then shows the collected
            // komunikaty.
            Assert.True(tekst != null, string.Join(" / ", komunikaty));
            return tekst;
        }

        [Fact]
        public void ListaOplatLokatorow_ZMenu_SkladnikiICzynszOgolemLokali()
        {
            DwajLokatorzy();
            Skladnik("CZYN", "G", 1, null);
            Skladnik("WODA", "G", 1, null);
            baza.PolBezW("insert into CZWymiary(KodBudynku, NrDomu, NrLokalu, LpLokatora, DataZmianyWymiaru, TypSkladnika, KodSkladnika, WartoscBrutto) values "
                + "('B1', '1', '1', 1, '2024-01-01', 'G', 'CZYN', 100), ('B1', '1', '1', 1, '2024-01-01', 'G', 'WODA', 20.50), ('B1', '1', '2', 1, '2024-01-01', 'G', 'CZYN', 150)");
            PodgladWydruku.Przygotuj(baza, upr);

            string tekst = Wydruk<FrmCZLokatorzyWydruk01Wybor>(() => CntrlCZLokatorzy.DajUchwyt(upr).Wydruk01(), "Składniki czynszu");
            foreach (string s in new[] { "Adres", "Lokator", "Składnik", "Wartość brutto", "Opole", "Lipowa 1/1", "Lipowa 1/2",
                "K1-Kowalski", "K2-Nowak", "w tym", "Czynsz ogółem", 20.5m.ToString("#,##0.00"), 120.5m.ToString("#,##0.00"), 150m.ToString("#,##0.00"), 250m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
        }

        [Fact]
        public void ListaOplatLokatorowZaMiesiac_ZMenu_NaliczeniaMarcaZeSkladnikami()
        {
            DwajLokatorzy();
            Skladnik("CZYN", "G", 1, null);
            Skladnik("WODA", "G", 1, null);
            // Naliczenia marca 2024 obu lokali i lutego lokalu 2 (poza wybranym miesiącem).
            baza.PolBezW("insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany, WartoscBrutto) values "
                + "(2024, 3, 'B1', '1', '1', 1, '1', 'CZYN', 2024, 3, 100), (2024, 3, 'B1', '1', '1', 1, '1', 'WODA', 2024, 3, 20.50), (2024, 3, 'B1', '1', '2', 1, '2', 'CZYN', 2024, 3, 150), "
                + "(2024, 2, 'B1', '1', '2', 1, '3', 'CZYN', 2024, 2, 999)");
            PodgladWydruku.Przygotuj(baza, upr);

            string tekst = Wydruk<FrmCZNaliczeniaMcWydruk01Wybor>(() => CntrlCZLokatorzy.DajUchwyt(upr).NaliczeniaMcWydruk01(), "Składniki czynszu", okno =>
            {
                // The first NumericUpDown in Controls order takes the year and the second takes
                // the month. Reordering the controls would swap them.
                NumericUpDown[] pola = okno.Controls.OfType<NumericUpDown>().ToArray();
                pola[0].Text = "2024";
                pola[1].Text = "3";
            });
            foreach (string s in new[] { "Lokator", "Składnik", "Wartość brutto", "Okres (mc/rok): 3/2024", "Lipowa 1/1", "Lipowa 1/2", "K1-Kowalski", "K2-Nowak",
                "w tym", "Czynsz ogółem", "Podsumowanie składników", 20.5m.ToString("#,##0.00"), 120.5m.ToString("#,##0.00"), 250m.ToString("#,##0.00"), 270.5m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
            Assert.DoesNotContain(999m.ToString("#,##0.00"), tekst);
        }

        [Fact]
        public void ListaOplatLokatorowZaMiesiac_LokatorZwolnilPoMiesiacu_JegoNaliczeniaNaLiscie()
        {
            DwajLokatorzy();
            Skladnik("CZYN", "G", 1, null);
            // Lokator lokalu 2 zwolnił lokal w kwietniu 2024, po drukowanym marcu.
            baza.PolBezW("update CZLokatorzy set DataZasiedlenia='2020-01-01', DataZwolnienia='2024-04-30' where NrLokalu='2'");
            baza.PolBezW("insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany, WartoscBrutto) values "
                + "(2024, 3, 'B1', '1', '1', 1, '1', 'CZYN', 2024, 3, 100), (2024, 3, 'B1', '1', '2', 1, '2', 'CZYN', 2024, 3, 150)");
            PodgladWydruku.Przygotuj(baza, upr);

            string tekst = Wydruk<FrmCZNaliczeniaMcWydruk01Wybor>(() => CntrlCZLokatorzy.DajUchwyt(upr).NaliczeniaMcWydruk01(), null, okno =>
            {
                NumericUpDown[] pola = okno.Controls.OfType<NumericUpDown>().ToArray();
                pola[0].Text = "2024";
                pola[1].Text = "3";
            });
            foreach (string s in new[] { "Lipowa 1/1", "Lipowa 1/2", 150m.ToString("#,##0.00"), 250m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
        }

        [Fact]
        public void ListaLokatorowWEwidencji_ZMenu_ObajLokatorzy()
        {
            DwajLokatorzy();
            PodgladWydruku.Przygotuj(baza, upr);

            // 109,75 is the usable area of the two tenants' premises: 48,50 + 61,25.
            string tekst = Wydruk<FrmCZLokatorzyWydruk02Wybor>(() => CntrlCZLokatorzy.DajUchwyt(upr).Wydruk02(), null);
            foreach (string s in new[] { "Adres", "Lokator", "Data zasiedlenia", "Pow. użytkowa", "Lipowa 1/1", "Lipowa 1/2", "K1-Kowalski", "K2-Nowak",
                "Razem lokatorów: 2", 109.75m.ToString("#,##0.00") })
                Assert.Contains(s, tekst);
        }
    }
}
