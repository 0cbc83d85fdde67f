/*
 * Drives the tenant add and change windows opened from the units window, using a timer and a queue
 * of steps, then checks the grid, the CZLokatorzy rows and the change entries. Each step names the
 * window type that must be the top visible form and the action to take in it. Lokator records what
 * the tenant window shows on opening, fills the window and posts OK. An attempt without a tenant
 * is rejected with a message, and the same window is then completed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Czynsze;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Lokatorzy z okna lokali ("Czynsze: Lokale", CntrlCZLokale.PokazSlownik): "Dopisz lokatora" i "Zmień lokatora"
    /// otwierają FrmCZLokatorzyDM (CntrlCZLokatorzy.Dodaj, Modyfikuj); najemca wymagany.
    /// </summary>
    public class LokatorzyTests : CzynszeBaza
    {
        /// <summary>
        /// Seeds ownership code GM, dictionary LOK with contractors K1 and K2, and two units that
        /// have no tenants yet.
        /// </summary>
        public LokatorzyTests()
        {
            baza.PolBezW("insert into CZFormyWlasnosci(KodFormyWlasnosci, NazwaFormyWlasnosci) values ('GM', 'Gminna')");
            // Słownik innego rodzaju przed słownikiem lokatorów: pierwszy wiersz listy słowników.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, NzSlow) values ('XSM', 'X', 'Słownik magazynów'), ('LOK', 'K', 'Lokatorzy')");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, NaKth2, NaKth3, NaKth4, NaKth5, NaKth6, NIP, PlaciVAT, IdMiejscowosc, IdPocztaMiejsc)"
                + " values ('LOK', 'K1', 'Kowalski', 'Jan Kowalski', '', '', '', '', '', '', 0, 0, 0), ('LOK', 'K2', 'Nowak', 'Anna Nowak', '', '', '', '', '', '', 0, 0, 0)");
            baza.PolBezW("insert into CZLokale(KodBudynku, NrDomu, NrLokalu, PowUzyt, Standard, TypZasobu) values ('B1', '1', '1', 48.5, 1, 'M'), ('B1', '1', '2', 61.25, 1, 'M')");
        }

        /// <summary>
        /// Searches nested controls by name; Single throws if the name matches no control or
        /// several.
        /// </summary>
        static T Pole<T>(Form f, string nazwa) where T : Control
        {
            return (T)f.Controls.Find(nazwa, true).Single();
        }

        static void Kliknij(Form f, Button b)
        {
            // Okna otwierają się modalnie: klik poza obsługą zegara.
            f.BeginInvoke(new Action(b.PerformClick));
        }

        /// <summary>Lokal, słownik i kontrahent najemcy, które okno pokazuje po otwarciu.</summary>
        readonly List<string> pokazane = new List<string>();

        void Lokator(Form dm, bool nowy, string najemca, string nrUmowy)
        {
            // Read before any edit, so it records what the window shows as it opens.
            pokazane.Add(Pole<ComboBox>(dm, "cbxNrLokalu").Text + "|" + Pole<ComboBox>(dm, "cbxSySlowNajemca").Text + "|" + Pole<Control>(dm, "cbxSyNaj").Text);
            // Only a new tenant needs the move-in date (March 1) and the ownership form; the
            // second pass over a rejected window passes false because these are already set.
            if (nowy)
            {
                Pole<Infra.Formy.InfraDateEdit>(dm, "dedDataZasiedlenia").Value = new DateTime(2024, 3, 1);
                // Forma własności wymagana i niewybierana z góry (_PierwszaWartosc = -1): użytkownik ją wpisuje.
                Pole<Infra.Formy.InfraC1Combo>(dm, "cbxFormyWlasnosci").Text = "GM";
            }
            // Null leaves the tenant as the window shows it: empty for a new tenant, which
            // triggers the missing-tenant message, or the saved tenant when changing.
            if (najemca != null)
            {
                Pole<ComboBox>(dm, "cbxSySlowNajemca").SelectedValue = "LOK";
                Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyNaj"), najemca);
            }
            Pole<TextBox>(dm, "tbxNrUmowy").Text = nrUmowy;
            Kliknij(dm, Pole<Button>(dm, "btnOK"));
        }

        [Fact]
        public void DwajLokatorzyDopisaniIZmienieni_BezNajemcyOdrzucony()
        {
            // Kroki: okno, które ma być na wierzchu, i co w nim robi użytkownik.
            List<string> bledy = new List<string>();
            string[] wiersze = null;
            // Steps run strictly in queue order, at most one per tick.
            Queue<KeyValuePair<string, Action<Form>>> kroki = new Queue<KeyValuePair<string, Action<Form>>>();
            Action<string, Action<Form>> krok = (okno, akcja) => kroki.Enqueue(new KeyValuePair<string, Action<Form>>(okno, akcja));
            Action<Form, string> przycisk = (f, tekst) => Kliknij(f, Przyciski(f).Single(b => b.Text == tekst));
            // Wiersz lokalu w oknie lokali, potem przycisk.
            Action<Form, string, string> wLokalu = (f, nr, tekst) =>
            {
                DataGridView g = Pole<DataGridView>(f, "dgMain");
                // Selects the row bound to unit nr; Single throws unless exactly one row matches.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["NrLokalu"].ToString() == nr).Cells[0];
                przycisk(f, tekst);
            };
            krok("FrmCZLokale", f => wLokalu(f, "2", "Dopisz lokatora"));
            krok("FrmCZLokatorzyDM", f => Lokator(f, true, null, "U/2"));
            krok("MessageBoxForm", f =>
            {
                // The message text is collected by joining every private string field of the
                // message window, so the check below uses Contains.
                bledy.Add(string.Join("|", f.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(f))));
                f.Close();
            });
            // The rejected window stays open, so the same window gets tenant K2 on a second pass.
            krok("FrmCZLokatorzyDM", f => Lokator(f, false, "K2", "U/2"));
            krok("FrmCZLokale", f => wLokalu(f, "1", "Dopisz lokatora"));
            krok("FrmCZLokatorzyDM", f => Lokator(f, true, "K1", "U/1"));
            krok("FrmCZLokale", f => wLokalu(f, "2", "Zmień lokatora"));
            krok("FrmCZLokatorzyDM", f => Lokator(f, false, null, "U/2/A"));
            krok("FrmCZLokale", f =>
            {
                wiersze = Pole<DataGridView>(f, "dgMain").Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem)
                    .Select(r => r["NrLokalu"] + "|" + r["LpLokatora"] + "|" + r["Najemca"] + "|" + r["NrUmowy"]).ToArray();
                f.Close();
            });

            Exception wyjatek = null;
            int tykniec = 0;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // Any exception, the timeout included, is stored; the timer stops and all open
                // forms close from the top down, so PokazSlownik returns and Assert.Null reports
                // it.
                try
                {
                    // 300 ticks of 100 ms give all the steps about 30 seconds.
                    if (++tykniec > 300)
                        throw new TimeoutException("kroków zostało " + kroki.Count + ", okna: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name)));
                    Form gorne = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                    // Waits while no step is left, no form is visible, or the top window is not
                    // yet the one the next step expects.
                    if (kroki.Count == 0 || gorne == null || gorne.GetType().Name != kroki.Peek().Key)
                        return;
                    kroki.Dequeue().Value(gorne);
                }
                catch (Exception ex) { wyjatek = ex; zegar.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); }
            };
            zegar.Start();
            CntrlCZLokale.DajUchwyt(upr).PokazSlownik();
            zegar.Dispose();

            Assert.Null(wyjatek);
            Assert.Empty(kroki);
            Assert.Single(bledy);
            Assert.Contains("Podaj najemcę.", bledy[0]);
            // Unit 2 is shown empty twice (the first try and the pass after rejection), then unit
            // 1 empty, then unit 2 with dictionary Lokatorzy and contractor K2 when changing.
            Assert.Equal(new[] { "2||", "2||", "1||", "2|Lokatorzy|K2" }, pokazane);
            // The grid shows the tenant as dictionary plus contractor symbol, e.g. "LOK K1"; unit
            // 2 keeps K2 and its contract number becomes U/2/A.
            Assert.Equal(new[] { "1|1|LOK K1|U/1", "2|1|LOK K2|U/2/A" }, wiersze);
            Assert.Equal(new[] { "1|1|GM|LOK|K1|U/1", "2|1|GM|LOK|K2|U/2/A" },
                baza.PolDajDT_DA("select NrLokalu, LpLokatora, KodFormyWlasnosci, NajemcaSySlow, NajemcaSyKth, NrUmowy from CZLokatorzy order by NrLokalu")
                    .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
            // Przy dopisaniu lokatora wpis zmian od daty zasiedlenia (rodzaj wpisu 11).
            Assert.Equal(2, baza.PolDajInt("select count(*) from CZLokatorzyZmiany where RodzajWpisu='11'"));
        }

        /// <summary>
        /// Depth-first over all nested controls: each button is listed before any buttons inside
        /// it.
        /// </summary>
        private static IEnumerable<Button> Przyciski(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => (k is Button ? new[] { (Button)k } : new Button[0]).Concat(Przyciski(k)));
        }
    }
}
