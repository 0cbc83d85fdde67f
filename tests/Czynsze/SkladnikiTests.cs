/*
 * Drives the rent component-group and fee-component dictionaries through their real windows.
 * DopiszWSlowniku finds a dictionary class by name and calls its DajUchwyt and PokazSlownik by
 * reflection. A polling timer works in two steps. On the first tick it checks that the Dopisz
 * button lies inside the bottom panel and queues a click on it. On the next tick it fills the add
 * window, presses OK and closes every open form so the blocking call returns. The main test adds a
 * group first and then a component that uses that group. A layout test checks the price-list
 * window without showing it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Słowniki "Czynsze: Grupy składników" i "Czynsze: Składniki opłat" z funkcji menu: przycisk Dopisz widoczny
    /// w dolnym panelu okna, nim dopisana grupa i składnik.
    /// </summary>
    public class SkladnikiTests : CzynszeBaza
    {
        /// <summary>
        /// Funkcja menu klasy otwiera słownik; jego widoczny przycisk Dopisz (cały w dolnym panelu) otwiera okno
        /// dopisywania, które wypełnia akcja i zatwierdza OK. Zwraca błąd akcji.
        /// </summary>
        private Exception DopiszWSlowniku(string klasa, Action<Form> wypelnij)
        {
            // blad carries an exception out of the tick, and kliknieto records which of the two
            // steps the next tick should run.
            Exception blad = null;
            bool kliknieto = false;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The last visible form is the most recently opened one. That is the dictionary on
                // the first step and the add window on the second.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null)
                    return;
                try
                {
                    if (!kliknieto)
                    {
                        kliknieto = true;
                        Control panel = f.Controls.Find("panelDolny", true).Single();
                        Button dopisz = (Button)f.Controls.Find("btnDopisz", true).Single();
                        // Both rectangles are brought into the panel's coordinates by going
                        // through screen coordinates. Containment then means the button is fully
                        // inside the panel.
                        Rectangle przycisk = panel.RectangleToClient(dopisz.RectangleToScreen(dopisz.ClientRectangle));
                        Assert.True(panel.ClientRectangle.Contains(przycisk), "Dopisz " + przycisk + " poza panelem " + panel.ClientRectangle);
                        // The click is queued with BeginInvoke because it opens a modal window.
                        // Calling it directly would block this tick until that window closed.
                        f.BeginInvoke(new Action(dopisz.PerformClick));
                        return;
                    }
                    // From here the topmost form is the add window, so the timer stops and the
                    // window is filled once.
                    zegar.Stop();
                    wypelnij(f);
                    f.Controls.Find("btnOK", true).Cast<Button>().Single().PerformClick();
                }
                catch (Exception ex) { blad = ex; zegar.Stop(); }
                // Forms are closed newest first, add window before dictionary. This happens on
                // success and on error, so the reflected PokazSlownik call can return.
                foreach (Form o in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    o.Close();
            };
            zegar.Start();
            // The class is looked up in the assembly that holds CntrlCZParGlob. GetType returns
            // null for a wrong name, and the next line then throws.
            Type t = typeof(Infra.Czynsze.CntrlCZParGlob).Assembly.GetType("Infra.Czynsze." + klasa);
            // DajUchwyt is static, so it is invoked with a null target. Its result is the instance
            // on which the parameterless PokazSlownik runs.
            t.GetMethod("PokazSlownik", Type.EmptyTypes).Invoke(t.GetMethod("DajUchwyt").Invoke(null, new object[] { upr }), null);
            zegar.Dispose();
            return blad;
        }

        private static void Wpisz(Form f, string pole, string tekst)
        {
            // Single throws when no control or more than one control has this name, so a renamed
            // field fails the test right away.
            f.Controls.Find(pole, true).Single().Text = tekst;
        }

        [Fact]
        public void SlownikCennikow_SiatkaNadDolnymPanelem()
        {
            // PerformLayout applies docking without showing the form. The using block disposes it
            // afterwards.
            using (Form f = new Infra.Czynsze.FrmCZCennikiNazwy(upr, Infra.Czynsze.CntrlCZCennikiNazwy.DajUchwyt(upr)))
            {
                f.PerformLayout();
                Control siatka = f.Controls.Find("panel3", true).Single(), dolny = f.Controls.Find("panel2", true).Single();
                Assert.True(siatka.Bottom <= dolny.Top, "Siatka " + siatka.Bounds + " pod dolnym panelem " + dolny.Bounds);
            }
        }

        [Fact]
        public void GrupaISkladnikDopisaneZeSlownikow()
        {
            // The group is added first because the component added below selects "EKS" as its
            // notice group.
            Assert.Null(DopiszWSlowniku("CntrlCZGrupySkladnikow", f =>
            {
                ((ComboBox)f.Controls.Find("cbxTypGrupy", true).Single()).SelectedValue = "Z";
                Wpisz(f, "tbxGrupa", "EKS");
                Wpisz(f, "tbxNazwaGrupy", "Eksploatacja");
            }));
            Assert.Equal("Z|EKS|Eksploatacja", baza.PolDajDT_DA("select TypGrupy, GrupaSkladnikow, NzGrupy from CZGrupySkladnikow").AsEnumerable()
                .Select(r => r[0] + "|" + r[1] + "|" + r[2]).Single());

            // Price list 1 exists before the component is added, and the expected row below holds
            // NrCennika 1 even though the form never sets it.
            baza.PolBezW("insert into CZCennikiNazwy(NrCennika, NazwaCennika) values (1, 'Cennik ogólny')");
            Assert.Null(DopiszWSlowniku("CntrlCZSkladniki", f =>
            {
                Wpisz(f, "tbxKodSkladnika", "CO");
                Wpisz(f, "tbxNazwa", "Centralne ogrzewanie");
                Wpisz(f, "tbxJm", "m2");
                ((ComboBox)f.Controls.Find("cbxTypSkladnika", true).Single()).SelectedValue = "G";
                ((ComboBox)f.Controls.Find("cbxGrupaZawiadom", true).Single()).SelectedValue = "EKS";
            }));
            // ItemArray joins the selected columns in select order, so the expected string follows
            // that column order.
            Assert.Equal("CO|G|Centralne ogrzewanie|m2|1|EKS", baza.PolDajDT_DA("select KodSkladnika, TypSkladnika, NazwaSkladnika, JMiary, NrCennika, GrupaOplatDoZawiad from CZSkladniki").AsEnumerable()
                .Select(r => string.Join("|", r.ItemArray)).Single());
        }
    }
}
