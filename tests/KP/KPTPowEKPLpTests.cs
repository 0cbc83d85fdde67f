/*
 * Opens the window for links between the work card and the payroll through the menu, fills the
 * four component-code fields, presses Zapisz and checks what reached KPTPowEKPLp. The constructor
 * seeds four components of types E0 to E3, one for each field. ZapiszWOknie drives the window with
 * a timer whose Tick does its work while the window opened by PokazSlownik is showing. The first
 * Tick that finds the window fills the fields and queues the click, and a later Tick closes
 * message boxes and then the window.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.KP.Slowniki.KPTPowEKPLp.Widok;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Domyślne powiązania karty pracy z listą płac (menu: CntrlMenu.PokazSlownik): składnik godzin
    /// normowanych wpisany w oknie i zapisany przyciskiem Zapisz; składnik innego typu nie przechodzi walidacji.
    /// </summary>
    public class KPTPowEKPLpTests : KPBaza
    {
        public KPTPowEKPLpTests() : base("KP-EKP-PLACE", "KP-EKP-PLACE-EDYCJA")
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('GN', 'E', 'Godziny normowane', 'E0')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('N50', 'E', 'Nadliczbowe 50%', 'E1')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('NW', 'E', 'Nadliczbowe za wolne', 'E2')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('GT', 'E', 'Gotowość', 'E3')");
        }

        /// <summary>Funkcja menu; w oknie kody składników czterech wymaganych pól (nazwa pola, kod), Zapisz, zamknięcie komunikatu i okna.</summary>
        private void ZapiszWOknie(params string[] pola)
        {
            // Ticks every 50 ms.
            Timer zegar = new Timer { Interval = 50 };
            // Shared by every Tick of one call: false means fill and click, true means the save
            // has been attempted and the window can close.
            bool zapisane = false;
            zegar.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a form removes it from
                // OpenForms during the loop.
                foreach (Form msg in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The box text is read by reflection from its non-public msgbox_text field and
                    // kept in komunikaty for the asserts.
                    komunikaty.Add((string)msg.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(msg));
                    msg.Close();
                }
                FrmKPTPowEKPLp okno = Application.OpenForms.OfType<FrmKPTPowEKPLp>().FirstOrDefault(f => f.Visible);
                // Window not shown yet: wait for the next Tick.
                if (okno == null)
                    return;
                if (zapisane)
                {
                    zegar.Stop();
                    okno.Close();
                    return;
                }
                zapisane = true;
                // pola holds name/value pairs, so eight arguments fill four fields; an odd count
                // throws at pola[i + 1].
                for (int i = 0; i < pola.Length; i += 2)
                {
                    // Searches nested controls too; Single throws unless exactly one control has
                    // that name.
                    Control pole = okno.Controls.Find(pola[i], true).Single();
                    pole.Text = pola[i + 1];
                    // WriteValue pushes the text into the bound data now instead of waiting for
                    // the control to lose focus.
                    pole.DataBindings["Text"].WriteValue();
                }
                // Kliknięcie po powrocie z Tick: komunikat po zapisie (MessageBox) zamyka następny Tick.
                Button zapisz = (Button)okno.Controls.Find("btnZapisz", true).Single();
                okno.BeginInvoke((Action)zapisz.PerformClick);
            };
            zegar.Start();
            object uchwyt = CntrlMenu.DajUchwyt(upr);
            typeof(CntrlMenu).GetMethod("PokazSlownik").Invoke(uchwyt, new object[0]);
            // Runs only after PokazSlownik returns, when the window has been closed.
            zegar.Dispose();
        }

        [Fact]
        public void PowiazaniaKartyPracy_ZapisSkladnikaGodzinNormowanych()
        {
            // The expected single message is the save confirmation; each field is stored in the
            // row whose RodzajGodzin matches it.
            ZapiszWOknie("psk0KodGodz0", "GN", "psk1KodGodz1_50", "N50", "psk2KodGodz2", "NW", "psk3KodGodz3", "GT");
            Assert.Equal(new[] { "Zmiany zostały wprowadzone" }, komunikaty);
            Assert.Equal("GN", baza.PolDajStr("select KodGodz0 from KPTPowEKPLp where RodzajGodzin = '0'"));
            Assert.Equal("N50", baza.PolDajStr("select KodGodz1_50 from KPTPowEKPLp where RodzajGodzin = '1'"));
            Assert.Equal("GT", baza.PolDajStr("select KodGodz3 from KPTPowEKPLp where RodzajGodzin = '3'"));
            // Row 2 is checked only for the operator recorded with the save.
            Assert.Equal("JAN", baza.PolDajStr("select Oper from KPTPowEKPLp where RodzajGodzin = '2'"));
        }

        [Fact]
        public void PowiazaniaKartyPracy_SkladnikInnegoTypuLubBrakWymaganego_NieZapisany()
        {
            // Field 0 gets N50 (type E1) instead of GN (E0), so validation rejects the save and
            // the table stays empty.
            ZapiszWOknie("psk0KodGodz0", "N50", "psk1KodGodz1_50", "N50", "psk2KodGodz2", "NW", "psk3KodGodz3", "GT");
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPTPowEKPLp"));
            // Only field 0 is filled, leaving the other three required fields empty; again nothing
            // is written.
            ZapiszWOknie("psk0KodGodz0", "GN");
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPTPowEKPLp"));
        }
    }
}
