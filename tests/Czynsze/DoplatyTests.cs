/*
 * Tests the rent surcharge register: entering and editing surcharges through their windows, the
 * printout for a period, the overlap check, and deleting one component's monthly charges. The
 * window tests start a WinForms Timer before calling the blocking menu method. Its Tick handler
 * runs on the UI thread inside the modal message loop, looks at the visible forms, and fills
 * fields or clicks buttons one step per tick. Results and exceptions are kept in local variables
 * and asserted after the window closes. The constructor adds a contractor dictionary with two
 * occupants and links premises 1 and 2 to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Czynsze;
using Xunit;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Rejestr dopłat ("Czynsze: Rejestr dopłat", CtrlCZDoplaty.PokazSlownik): dopłaty wpisane w okno
    /// FrmCZDoplatyDM przyciskiem Dopisz; rok OD wymagany; Zmień pokazuje otrzymującego i zapisuje nową kwotę.
    /// </summary>
    public class DoplatyTests : CzynszeBaza
    {
        public DoplatyTests()
        {
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, NzSlow) values ('LOK', 'K', 'Lokatorzy')");
            // Lokatorzy z polami nazwy i NIP, jak zapisuje ich okno kontrahentów (katalog pola najemcy czyta je wszystkie).
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, NaKth2, NaKth3, NaKth4, NaKth5, NaKth6, NIP, PlaciVAT, IdMiejscowosc, IdPocztaMiejsc)"
                + " values ('LOK', 'K1', 'Kowalski', 'Jan Kowalski', '', '', '', '', '', '', 0, 0, 0), ('LOK', 'K2', 'Nowak', 'Anna Nowak', '', '', '', '', '', '', 0, 0, 0)");
            Lokal("1", 48.50m, 1m);
            Lokal("2", 61.25m, 1m);
            // Updates both occupant rows at once: premises '1' gets K1 and every other premises
            // gets K2, both with the same move-in date.
            baza.PolBezW("update CZLokatorzy set DataZasiedlenia='2020-01-01', NajemcaSySlow='LOK', NajemcaSyKth=case NrLokalu when '1' then 'K1' else 'K2' end");
        }

        /// <summary>
        /// Finds a control by name anywhere in the form's nested containers; Single throws if the
        /// name is missing or duplicated, and the tick handler's catch records that.
        /// </summary>
        static T Pole<T>(Form f, string nazwa) where T : Control
        {
            return (T)f.Controls.Find(nazwa, true).Single();
        }

        /// <summary>
        /// The third entry has an empty start year and must cause exactly one error; afterwards
        /// K2's surcharge is edited and the list's rows are counted.
        /// </summary>
        [Fact]
        public void DwieDoplatyZapisane_BezRokuOdOdrzucona()
        {
            // Wpisy: najemca, rok OD, miesiąc OD, ilość rat, kwota raty.
            Queue<string[]> wpisy = new Queue<string[]>(new[]
            {
                new[] { "K1", "2024", "3", "3", "120" },
                new[] { "K2", "2024", "11", "4", "85" },
                new[] { "K1", "", "6", "2", "50" }
            });
            List<string> bledy = new List<string>();
            int wierszy = -1;
            string zmiana = null;
            Exception wyjatek = null;
            // Holds the form whose button was last clicked; while that form is still the topmost
            // visible one, the click is still in progress, so the tick waits instead of acting
            // again.
            Form kliknieta = null;
            // At 100 ms per tick, 300 ticks is about 30 seconds; past that the handler throws,
            // listing open form names, so a stuck test fails rather than hanging.
            int tykniec = 0;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                try
                {
                    if (++tykniec > 300)
                        throw new TimeoutException("okna: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.Name)));
                    Form[] otwarte = Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToArray();
                    // Message boxes are matched by runtime type name and handled before any other
                    // step, because they block the window beneath them.
                    Form komunikat = otwarte.FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                    Form dm = otwarte.OfType<FrmCZDoplatyDM>().FirstOrDefault();
                    Form lista = otwarte.OfType<FrmCZDoplaty>().FirstOrDefault();
                    if (komunikat != null)
                    {
                        // Joins every private string field of the message box, read by reflection,
                        // so the assertion can find the message text whichever field holds it.
                        bledy.Add(string.Join("|", komunikat.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(komunikat))));
                        komunikat.Close();
                        // Clearing the clicked form lets the still-open data window be handled
                        // again on the next tick.
                        kliknieta = null;
                    }
                    else if (otwarte.LastOrDefault() == kliknieta)
                        return;
                    else if (dm != null && dm.Text.EndsWith("Modyfikacja"))
                    {
                        // Zmień: okno pokazuje słownik, lokatora i nazwę z dopłaty (lokator zablokowany); nowa kwota raty.
                        Button ok = Pole<Button>(dm, "btnOK");
                        Control lokator = Pole<Control>(dm, "cbxSyNaj");
                        // Records, in order, the dictionary text, occupant code, whether the
                        // occupant box is enabled, the name field and whether OK is enabled; the
                        // test expects "Lokatorzy|K2|False|Nowak|True".
                        zmiana = string.Join("|", Pole<ComboBox>(dm, "cbxSySlowNajemca").Text, lokator.Text, lokator.Enabled, Pole<Control>(dm, "tbxNaNajemca").Text, ok.Enabled);
                        // 60.25 replaces K2's entered 85 and is the amount later expected in K2's
                        // saved row.
                        Pole<Control>(dm, "tbxKwotaMc").Text = 60.25m.ToString();
                        if (!ok.Enabled)
                            dm.Close();
                        kliknieta = dm;
                        // Same posted-click pattern as for adding, so the handler is not blocked
                        // if OK opens a modal window.
                        dm.BeginInvoke(new Action(ok.PerformClick));
                    }
                    else if (dm != null && wpisy.Count == 0)
                        dm.Close();
                    else if (dm != null)
                    {
                        // Each data window takes one queued entry. After the third, rejected entry
                        // the queue is empty, so once its message is closed the still-open window
                        // is closed by the empty-queue branch.
                        string[] w = wpisy.Dequeue();
                        Pole<ComboBox>(dm, "cbxSySlowNajemca").SelectedValue = "LOK";
                        Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<Infra.Formy.InfraKthCombo>(dm, "cbxSyNaj"), w[0]);
                        Pole<Control>(dm, "tbxOdRoku").Text = w[1];
                        Pole<Control>(dm, "tbxOdMc").Text = w[2];
                        Pole<Control>(dm, "tbxIleRat").Text = w[3];
                        Pole<Control>(dm, "tbxKwotaMc").Text = w[4];
                        // Okno komunikatu otwiera się modalnie: klik poza obsługą zegara.
                        Button ok = Pole<Button>(dm, "btnOK");
                        kliknieta = dm;
                        dm.BeginInvoke(new Action(ok.PerformClick));
                    }
                    else if (lista != null && wpisy.Count > 0)
                    {
                        // While entries remain, Dopisz opens a new data window for the next one.
                        Button dopisz = Pole<Button>(lista, "btnDopisz");
                        kliknieta = lista;
                        lista.BeginInvoke(new Action(dopisz.PerformClick));
                    }
                    else if (lista != null && zmiana == null)
                    {
                        // Once all entries are done and no edit has been recorded, the K2 row is
                        // selected and Zmień opens the modification window.
                        Infra.Formy.InfraFlexGrid siatka = (Infra.Formy.InfraFlexGrid)Pole<Control>(lista, "dgMain");
                        siatka._UstawNaWierszu("SyKthLokatora", "K2");
                        Button zmien = Pole<Button>(lista, "btnZmien");
                        kliknieta = lista;
                        lista.BeginInvoke(new Action(zmien.PerformClick));
                    }
                    else if (lista != null)
                    {
                        // After the edit, the row count comes from the grid's BindingSource.
                        // Stopping the timer and closing the list lets PokazSlownik return.
                        wierszy = ((BindingSource)((Infra.Formy.InfraFlexGrid)Pole<Control>(lista, "dgMain")).DataSource).Count;
                        zegar.Stop();
                        lista.Close();
                    }
                }
                catch (Exception ex) { wyjatek = ex; zegar.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); }
            };
            // The timer is started before the blocking call; its ticks are handled by the modal
            // window's message loop.
            zegar.Start();
            CtrlCZDoplaty.DajUchwyt(upr).PokazSlownik();
            zegar.Dispose();

            Assert.Null(wyjatek);
            Assert.Single(bledy);
            Assert.Contains("Błędny rok OD", bledy[0]);
            Assert.Equal("Lokatorzy|K2|False|Nowak|True", zmiana);
            Assert.Equal(2, wierszy);
            // Three instalments from March 2024 end in May 2024. Four from November 2024 cover
            // November, December, January and February, so they end in February 2025. K2's amount
            // is the edited 60.25, and decimals are shown with two places in invariant culture.
            Assert.Equal(new[] { "K1|1|2024|3|2024|5|120.00", "K2|2|2024|11|2025|2|60.25" },
                baza.PolDajDT_DA("select SyKthLokatora, NrLokalu, RokOd, McOd, RokDo, McDo, KwotaMc from CZDoplaty order by SyKthLokatora").Rows.Cast<System.Data.DataRow>()
                    .Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal ? ((decimal)v).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) : v.ToString()))).ToArray());
        }
            /// <summary>
            /// Three stored surcharges, one entirely in 2023. The printout window's two date
            /// pickers are set to April–December 2024, and its grid is read after Pokaż.
            /// </summary>
            [Fact]
        public void WydrukDoplatZaOkres_MiesiaceDoplatyWOkresieRazyKwota()
        {
            baza.PolBezW("insert into CZDoplaty(SySlowLokatora, SyKthLokatora, KodBudynku, NrDomu, NrLokalu, RokOd, McOd, RokDo, McDo, KwotaMc) values "
                + "('LOK', 'K1', 'B1', '1', '1', 2024, 3, 2024, 5, 120), ('LOK', 'K2', 'B1', '1', '2', 2024, 10, 2025, 1, 85), ('LOK', 'K1', 'B1', '1', '1', 2023, 1, 2023, 12, 60)");
            List<string> wiersze = new List<string>();
            Exception wyjatek = null;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // The window is found by its title, so ticks simply return until it appears.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == "Wydruk dopłat za okres");
                if (f == null)
                    return;
                // The timer is stopped before acting, so no further tick reaches this window while
                // it is being filled and closed.
                zegar.Stop();
                try
                {
                    // The first picker in the Controls order is used as the start date and the
                    // second as the end date.
                    DateTimePicker[] daty = f.Controls.OfType<DateTimePicker>().ToArray();
                    daty[0].Value = new DateTime(2024, 4, 1);
                    daty[1].Value = new DateTime(2024, 12, 31);
                    f.Controls.OfType<Button>().Single(b => b.Text == "Pokaż").PerformClick();
                    // The grid's source is read as an IListSource whose list is a DataView, so
                    // rows are collected in the view's order.
                    foreach (System.Data.DataRowView r in (System.Data.DataView)((System.ComponentModel.IListSource)f.Controls.OfType<DataGridView>().Single().DataSource).GetList())
                        wiersze.Add(r["Lp"] + "|" + r["Lokator"] + "|" + r["Adres"] + "|" + r["IloscMcy"] + "|" + Convert.ToDecimal(r["Wartosc"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                }
                catch (Exception ex) { wyjatek = ex; }
                // The window is closed even after an exception, so WydrukDoplatZaOkres returns and
                // the assertions run.
                f.Close();
            };
            zegar.Start();
            CtrlCZDoplaty.DajUchwyt(upr).WydrukDoplatZaOkres();
            zegar.Dispose();

            // Each value is months in range times the monthly amount: 3 × 85 = 255.00 for K2 and 2
            // × 120 = 240.00 for K1.
            Assert.Null(wyjatek);
            // Kwiecień-grudzień 2024: dopłata od października liczona za 3 miesiące okresu, dopłata do maja za 2, dopłata z 2023 pominięta.
            Assert.Equal(new[] { "1|Nowak|Opole, Lipowa 1/2|3|255.00", "2|Kowalski|Opole, Lipowa 1/1|2|240.00" }, wiersze.ToArray());
        }

        [Fact]
        public void CzySaDoplatyWOkresie_DoplataCalaWewnatrzPodanegoOkresu_Konflikt()
        {
            // One stored surcharge for K1 on premises 1, May–June 2024.
            baza.PolBezW("insert into CZDoplaty(SySlowLokatora, SyKthLokatora, KodBudynku, NrDomu, NrLokalu, RokOd, McOd, RokDo, McDo, KwotaMc) values ('LOK', 'K1', 'B1', '1', '1', 2024, 5, 2024, 6, 120)");
            // Marzec-sierpień 2024 obejmuje zapisaną dopłatę maj-czerwiec; lipiec-wrzesień 2024 jej nie dotyka.
            Assert.True(CZDoplaty.CzySaDoplatyWOkresie("LOK", "K1", "B1", "1", "1", 2024, 3, 2024, 8));
            // July–September starts after the stored June end, so no overlap is reported.
            Assert.False(CZDoplaty.CzySaDoplatyWOkresie("LOK", "K1", "B1", "1", "1", 2024, 7, 2024, 9));
        }

        [Fact]
        public void UsunNaliczeniaSkladnikZaMiesBezNrDowodu_TylkoTenSkladnik()
        {
            // Two charge rows for the same month, premises and occupant, both with an empty
            // document number, differing only in component code.
            baza.PolBezW("insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany, KodObliczen, WartoscNetto, WartoscBrutto) values "
                + "(2024, 3, 'B1', '1', '1', 1, '', 'DOT', 2024, 3, 'S', 120, 120), (2024, 3, 'B1', '1', '1', 1, '', 'CZYN', 2024, 3, 'S', 200, 216)");
            // Okno obliczeń dopłat usuwa przed obliczeniem dopłaty (DOT) miesiąca bez numeru dowodu.
            CZNaliczeniaMc.UsunNaliczeniaSkladnikZaMiesBezNrDowodu(2024, 3, "DOT");
            // Single checks that exactly one row is left, and that it is the CZYN row.
            Assert.Equal("CZYN", baza.PolDajDT_DA("select KodSkladnika from CZNaliczeniaMc").Rows.Cast<System.Data.DataRow>().Single()[0].ToString());
        }
    }
}
