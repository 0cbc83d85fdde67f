/*
 * Tests for the personnel dictionaries. Each test takes a controller from DajUchwyt(upr), writes
 * records with ZapisanieDanychDoBazy, and checks them either through the domain classes' static
 * lookups or through the rows the controller's window shows. Tests that open a window start a
 * Windows Forms Timer before the blocking controller call. Its Tick handler runs on the UI thread
 * inside the modal loop, finds the visible form in Application.OpenForms, drives buttons and
 * fields, and closes the form so the call can return. Values are captured into locals inside the
 * handler and asserted only after the call has returned and the timer is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Słowniki kadrowe za logowaniem: komórki organizacyjne (XSK) i rodzaje umów o pracę i cywilnoprawnych,
    /// otwierane funkcjami menu z kpnet.xml, z zapisem, zmianą i usunięciem przez kontroler.
    /// </summary>
    public class KPSlownikiTests : KPBaza
    {
        /// <summary>
        /// The two menu symbols go to KPBaza unchanged. The XSK header registered next is what
        /// CtrlKPSlKOrg.DajUchwyt relies on: the test that deletes the XNagObEw rows gets null from
        /// it.
        /// </summary>
        public KPSlownikiTests() : base("KP-SLKADRY-ORGANIZ", "KP-SLOWNIKI-SLUMOWY")
        {
            Naglowek("XSK", "Komórki organizacyjne", 10);
        }

        /// <summary>
        /// Builds an XSK record whose short name is the first four characters of nazwa, so a name
        /// shorter than four characters throws; for example "Księgowość" gives "Księ". The start
        /// date is fixed and the end date is XKPConst.DataZerowa, the value the other tests use for
        /// a missing boundary.
        /// </summary>
        private static KPSlKOrg Komorka(string kod, string nazwa)
        {
            return new KPSlKOrg("XSK", kod, nazwa, nazwa.Substring(0, 4), "Poznań", new DateTime(2024, 1, 1), XKPConst.DataZerowa, "", DateTime.Now);
        }

        [Fact]
        public void KomorkiOrganizacyjne_PelnaObsluga_DopiszZmienUsun()
        {
            // The same controller instance adds, changes and deletes, so all steps share one
            // handle.
            CtrlKPSlKOrg cntrl = CtrlKPSlKOrg.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(Komorka("K01", "Dział kadr")));
            Assert.True(cntrl.ZapisanieDanychDoBazy(Komorka("K02", "Księgowość")));

            // The expected strings show each grid row as the requested columns joined with "|", in
            // code order K01 then K02.
            Assert.Equal(new[] { "K01|Dział kadr|Poznań", "K02|Księgowość|Poznań" },
                WierszeOkna<SlKOrg>(typeof(CtrlKPSlKOrg), "WywolanieSlKOrgPelnaObsluga", "gridKomorki", "Kod", "Nazwa", "Lokalizacja"));

            // Same dictionary and code as a record already stored, so this second save of K02
            // replaces its name instead of adding a row.
            KPSlKOrg zmieniona = Komorka("K02", "Księgowość płac");
            Assert.True(cntrl.ZapisanieDanychDoBazy(zmieniona));
            Assert.Equal("Księgowość płac", KPSlKOrg.DajObiekt("XSK", "K02").nazwa);
            // The operator field is read back after the save and compared with a fixed code. It
            // therefore depends on the login set up for the tests, not on anything Komorka passes.
            Assert.Equal("JAN", KPSlKOrg.DajObiekt("XSK", "K02").oper);
            // Deletion takes the changed object and null; true is returned, and CzyIstnieje then
            // no longer finds XSK/K02.
            Assert.True(cntrl.UsuniecieZapisu(zmieniona, null));
            Assert.False(KPSlKOrg.CzyIstnieje("XSK", "K02"));
            // None of the saves, the window or the delete may have shown a message.
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void KomorkiOrganizacyjne_BezNaglowkaSlownika_KomunikatIBrakUchwytu()
        {
            // Removing every dictionary header row undoes the header registered in the
            // constructor.
            baza.PolBezW("delete from XNagObEw");
            // Without the header no controller is created, and exactly one message is shown
            // instead.
            Assert.Null(CtrlKPSlKOrg.DajUchwyt(upr));
            Assert.Single(komunikaty);
        }

        [Fact]
        public void RodzajeUmow_OPraceICywilnoprawne_KazdyWSwoimOknie()
        {
            // Both kinds of contract are stored through one controller. In each call the
            // TypUmowyEnum argument and the record's first field ('1' or '2') agree.
            CtrlKPSlUmowy cntrl = CtrlKPSlUmowy.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(TypUmowyEnum.UmowaOPrace, new KPSlUmowy('1', "UP1", "Na czas nieokreślony", 0, 0, 0, "", 'A', "", DateTime.Now), TrybPracyDopiszModyfikujEnum.Dopisz));
            Assert.True(cntrl.ZapisanieDanychDoBazy(TypUmowyEnum.UmowaZlecenie, new KPSlUmowy('2', "UZ1", "Zlecenie", 0, 0, 0, "", 'A', "", DateTime.Now), TrybPracyDopiszModyfikujEnum.Dopisz));

            // Both windows use the SlUmowy form and gridRodzUmow, yet each lists only the kind of
            // contract it was opened for.
            Assert.Equal(new[] { "UP1|Na czas nieokreślony" },
                WierszeOkna<SlUmowy>(typeof(CtrlKPSlUmowy), "WywolanieRodzajeUmowOPrace", "gridRodzUmow", "Kod", "Nazwa"));
            Assert.Equal(new[] { "UZ1|Zlecenie" },
                WierszeOkna<SlUmowy>(typeof(CtrlKPSlUmowy), "WywolanieRodzajeUmowCywilnoprawnych", "gridRodzUmow", "Kod", "Nazwa"));
        }

        /// <summary>
        /// Each case opens one kind of contract window, presses Dopisz and checks the add dialog.
        /// The group for that kind is shown, the other is hidden, and no empty band is left where
        /// the hidden group would be.
        /// </summary>
        [Theory]
        [InlineData("WywolanieRodzajeUmowOPrace", "groupParamUmOPrace", "groupParamUmCywil")]
        [InlineData("WywolanieRodzajeUmowCywilnoprawnych", "groupParamUmCywil", "groupParamUmOPrace")]
        public void RodzajeUmow_Dopisz_PolaIPrzyciskiWOknie(string metoda, string grupa, string ukryta)
        {
            // These are set inside the Tick handler and read only after the controller call
            // returns.
            SlUmowyDopisz dialog = null;
            string[] pozaOknem = null;
            int odstep = 0, wysokoscUkrytej = 0;
            // A Windows Forms Timer ticks on the UI thread, so it keeps running while the invoked
            // method sits in the window's modal loop.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Until the add dialog is visible, each tick queues a Dopisz click on the list
                // window. Once the dialog is visible, the measurement runs once.
                dialog = Application.OpenForms.OfType<SlUmowyDopisz>().FirstOrDefault(f => f.Visible);
                SlUmowy okno = Application.OpenForms.OfType<SlUmowy>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    // Stopping first keeps later ticks from measuring again or pressing Dopisz
                    // while the forms close. Each control's rectangle is then mapped to screen and
                    // back to dialog client coordinates; Rectangle.Contains requires it to be
                    // fully inside, so a control cut off by the dialog edge is reported by Name.
                    zegar.Stop();
                    // Każde widoczne pole i przycisk leży w obszarze okna; ukryta grupa nie zostawia pustego pasa.
                    pozaOknem = Wszystkie(dialog).Where(c => c.Visible && !dialog.ClientRectangle.Contains(dialog.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)))).Select(c => c.Name).ToArray();
                    // This is the gap between the shown group and the OK button. The assert allows
                    // 0 up to the hidden group's height minus one, so with a hidden group 120
                    // pixels high a gap of 120 fails as a band left behind.
                    odstep = dialog.Controls["buttonOK"].Top - dialog.Controls[grupa].Bottom;
                    wysokoscUkrytej = dialog.Controls[ukryta].Height;
                    // Closing the dialog and then the list window ends both modal loops, which
                    // lets the reflective Invoke return.
                    dialog.Close();
                    okno.Close();
                }
                else if (okno != null)
                    okno.BeginInvoke((Action)Wszystkie(okno).OfType<InfraForm4Buttons>().Single().BtnDopisz.PerformClick);
            };
            zegar.Start();
            // The method is looked up by name and invoked with no arguments on a new handle. This
            // call blocks until the tick handler closes the window.
            typeof(CtrlKPSlUmowy).GetMethod(metoda).Invoke(CtrlKPSlUmowy.DajUchwyt(upr), new object[0]);
            zegar.Dispose();

            Assert.NotNull(dialog);
            Assert.Empty(pozaOknem);
            Assert.InRange(odstep, 0, wysokoscUkrytej - 1);
        }

        [Fact]
        public void RodzajeUmow_DopisaneWOknie_ZmienIUsunBezPonownegoOtwarcia()
        {
            // Messages go to komunikaty instead of a real box. YesNo questions, such as the delete
            // confirmation, are answered Yes and anything else OK.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return p == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
            // krok alternates between the two windows: odd values are dialog steps, even values
            // list-window steps. Traced: 0 Dopisz, 1 fill K7P, 2 Dopisz, 3 fill K8P, 4 Zmień, 5
            // rename K8P, 6 delete, ending at 7 as asserted.
            int krok = 0, tiki = 0;
            string[] wiersze = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // After 400 ticks, about 20 seconds at 50 ms, every open form is closed, so a
                // stuck step ends the call and the asserts fail instead of the test hanging.
                // ToList copies OpenForms because closing forms changes it.
                if (++tiki > 400)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                SlUmowyDopisz dialog = Application.OpenForms.OfType<SlUmowyDopisz>().FirstOrDefault(f => f.Visible);
                SlUmowy okno = Application.OpenForms.OfType<SlUmowy>().FirstOrDefault(f => f.Visible);
                if (dialog != null && krok % 2 == 1)
                {
                    // Dopisz K7P i K8P, potem nowa nazwa K8P (wybranego po dopisaniu).
                    if (krok < 5)
                    {
                        // Code and status are set only on the two adds (krok 1 and 3); the edit at
                        // krok 5 keeps the selected record's code.
                        dialog.Controls.Find("kodrodzajuValidText", true).Single().Text = krok == 1 ? "K7P" : "K8P";
                        ((ComboBox)dialog.Controls.Find("statusCombo", true).Single()).SelectedIndex = 0;
                    }
                    dialog.Controls.Find("nazwarodzajuTextBox", true).Single().Text = krok == 1 ? "Umowa K7" : krok == 3 ? "Umowa K8" : "Umowa K8 zmieniona";
                    // krok advances before the click is queued, so the next tick waits for the
                    // list window instead of filling the dialog again.
                    krok++;
                    // BeginInvoke queues the click to run after this handler returns, not inside
                    // the tick.
                    dialog.BeginInvoke((Action)((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick);
                }
                // Okno działa dalej dopiero po wyjściu z pętli dialogu (zamknięty dialog jest jeszcze modalny, zanim ShowDialog wróci).
                else if (!Application.OpenForms.OfType<SlUmowyDopisz>().Any(f => f.Visible || f.Modal) && okno != null && krok % 2 == 0)
                {
                    InfraForm4Buttons przyciski = Wszystkie(okno).OfType<InfraForm4Buttons>().Single();
                    InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("gridRodzUmow", true).Single();
                    // Po zamknięciu dialogu okno stawia kursor na zapisanym rodzaju umowy.
                    if (krok > 0 && (siatka._BiezacyRekord == null || (string)siatka._BiezacyRekord["Kod"] != (krok == 2 ? "K7P" : "K8P")))
                        return;
                    // Getting here means the cursor check passed; the early return above only
                    // retries on the next tick without advancing.
                    krok++;
                    // After the increment, 1 and 3 press Dopisz, 5 presses Zmień on the selected
                    // K8P, and 7 falls through to the delete.
                    if (krok < 4)
                        okno.BeginInvoke((Action)przyciski.BtnDopisz.PerformClick);
                    else if (krok == 5)
                        okno.BeginInvoke((Action)przyciski.BtnZmien.PerformClick);
                    else
                    {
                        // Usuń K7P (pierwszy wiersz), pytanie potwierdzone.
                        zegar.Stop();
                        // Rows.Fixed is the index of the first data row, which holds K7P at this
                        // point.
                        siatka.Row = siatka.Rows.Fixed;
                        // The button is pressed directly because the timer is already stopped. The
                        // confirmation goes through the replaced PokazOkno, which answers Yes.
                        przyciski.BtnUsun.PerformClick();
                        // Rows are read from the same window without reopening it, as Kod|Nazwa
                        // for each data row.
                        wiersze = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Select(r => siatka[r, "Kod"] + "|" + siatka[r, "Nazwa"]).ToArray();
                        okno.Close();
                    }
                }
            };
            zegar.Start();
            CtrlKPSlUmowy.DajUchwyt(upr).WywolanieRodzajeUmowOPrace();
            zegar.Dispose();

            // A value of 7 shows that every step ran, including the delete.
            Assert.Equal(7, krok);
            Assert.Equal(new[] { "K8P|Umowa K8 zmieniona" }, wiersze);
            Assert.Equal(new[] { "Czy usunąć rodzaj umowy: \nK7P  Umowa K7 ?" }, komunikaty);
            Assert.Equal("Umowa K8 zmieniona", KPSlUmowy.DajObiekt('1', "K8P").nazwa);
            Assert.Null(KPSlUmowy.DajObiekt('1', "K7P"));
        }

        [Fact]
        public void RodzajeUmow_PomocPoUsunieciuBezOK_NicNieWybrane()
        {
            // Same stub as above, so the delete question is recorded and confirmed.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return p == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };
            CtrlKPSlUmowy cntrl = CtrlKPSlUmowy.DajUchwyt(upr);
            // UP1 is stored first so the help window opens with one row to delete.
            Assert.True(cntrl.ZapisanieDanychDoBazy(TypUmowyEnum.UmowaOPrace, new KPSlUmowy('1', "UP1", "Na czas nieokreślony", 0, 0, 0, "", 'A', "", DateTime.Now), TrybPracyDopiszModyfikujEnum.Dopisz));
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                SlUmowy okno = Application.OpenForms.OfType<SlUmowy>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Only one visible window is handled, so the timer stops on the first tick that
                // finds it.
                zegar.Stop();
                // Usunięcie UP1 potwierdzone, potem okno zamknięte bez OK.
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("gridRodzUmow", true).Single();
                siatka.Row = siatka.Rows.Fixed;
                Wszystkie(okno).OfType<InfraForm4Buttons>().Single().BtnUsun.PerformClick();
                // The window is closed without OK after the delete, so nothing is chosen.
                okno.Close();
            };
            zegar.Start();
            // Blocks until the tick handler closes the window and returns the chosen record;
            // without OK the result is null.
            KPSlUmowy wybrana = cntrl.PomocRodzajeUmowyOPrace(null);
            zegar.Dispose();

            Assert.Equal(new[] { "Czy usunąć rodzaj umowy: \nUP1  Na czas nieokreślony ?" }, komunikaty);
            Assert.Null(KPSlUmowy.DajObiekt('1', "UP1"));
            Assert.Null(wybrana);
        }

        [Fact]
        public void MiejscaWyplaty_PelnaObsluga_DopiszUsun()
        {
            CtrlKPSlMWyp cntrl = CtrlKPSlMWyp.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlMWyp("01", "Kasa", "Poznań", new DateTime(2024, 1, 1), XKPConst.DataZerowa, "", DateTime.Now)));
            // This record has an empty location and both dates at XKPConst.DataZerowa. Its row
            // ends with an empty Lokalizacja column, hence the trailing "|".
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlMWyp("02", "Przelew", "", XKPConst.DataZerowa, XKPConst.DataZerowa, "", DateTime.Now)));

            Assert.Equal(new[] { "01|Kasa|Poznań", "02|Przelew|" },
                WierszeOkna<SlMWyp>(typeof(CtrlKPSlMWyp), "WywolanieSlMWypPelnaObsluga", "gridMWyp", "NrMWyp", "NazwaSkr", "Lokalizacja"));
            // Deleted through the object read back by DajObiekt, with null as the second argument.
            Assert.True(cntrl.UsuniecieZapisu(KPSlMWyp.DajObiekt("02"), null));
            Assert.Null(KPSlMWyp.DajObiekt("02"));
        }

        [Fact]
        public void SystemyPlacy_PelnaObsluga_WierszeSlownikaXSW()
        {
            // The constructor registers only the XSK header, so this test adds the XSW header for
            // its own dictionary.
            Naglowek("XSW", "Systemy płacy", 10);
            CtrlKPSlSysPl cntrl = CtrlKPSlSysPl.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlSysPl("XSW", "S1", "Czasowy", '1', "", 10, XKPConst.DataZerowa, XKPConst.DataZerowa, "", DateTime.Now)));

            Assert.Equal(new[] { "S1|Czasowy|10" },
                WierszeOkna<SlSysPl>(typeof(CtrlKPSlSysPl), "WywolanieSlSysPlPelnaObsluga", "gridSysPl", "Kod", "NazwaSkr", "TerminWyp"));
            // As with the organisational cells, oper is filled in by the save.
            Assert.Equal("JAN", KPSlSysPl.DajObiekt("XSW", "S1").oper);
        }

        [Fact]
        public void TerminyWyplaty_NowyTermin_MiesiacPodpowiedziany()
        {
            CtrlKPTerminy cntrl = CtrlKPTerminy.DajUchwyt(upr);
            // UstawTerminyKPWyplata runs on the controller before the add window is opened.
            cntrl.UstawTerminyKPWyplata();
            object miesiac = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                SlTerminyDopisz dialog = Application.OpenForms.OfType<SlTerminyDopisz>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                zegar.Stop();
                // Nowy termin bez kodu dostaje bieżący miesiąc, tak by OK mogło zbudować kod terminu.
                miesiac = ((ComboBox)dialog.Controls.Find("kodmiesiacCombo", true).Single()).SelectedValue;
                dialog.Close();
            };
            zegar.Start();
            // null opens the add window with no existing term. The call blocks until the handler
            // closes the dialog.
            cntrl.WywolanieOknoDopisywanie(null);
            zegar.Dispose();

            // The combo's SelectedValue must equal the Symbol of
            // RodzajTerminuMiesiac.BiezacyMiesiac.
            Assert.Equal(RodzajTerminuMiesiac.BiezacyMiesiac.Symbol, miesiac);
        }

        [Fact]
        public void SposobyRozwiazania_KazdyTypUmowyWSwoimOknie()
        {
            // The first field ('1' or '2') separates the kinds of contract; each of the four
            // windows below must list only its own.
            CtrlKPSlZUmowy cntrl = CtrlKPSlZUmowy.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlZUmowy('1', "30", new DateTime(2003, 1, 1), "Za porozumieniem stron", "art. 30", '1', "", DateTime.Now)));
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlZUmowy('2', "Z1", new DateTime(2003, 1, 1), "Wypowiedzenie zlecenia", "", '1', "", DateTime.Now)));

            Assert.Equal(new[] { "30|Za porozumieniem stron" },
                WierszeOkna<SlZUmowy>(typeof(CtrlKPSlZUmowy), "WywolanieSlZUmowyPelnaObsluga", "gridZUmowy", "Kod", "Nazwa"));
            Assert.Equal(new[] { "Z1|Wypowiedzenie zlecenia" },
                WierszeOkna<SlZUmowy>(typeof(CtrlKPSlZUmowy), "WywolanieSlZUmowyUZPelnaObsluga", "gridZUmowy", "Kod", "Nazwa"));
            // Nothing was stored for these two windows, so their grids come back empty.
            Assert.Empty(WierszeOkna<SlZUmowy>(typeof(CtrlKPSlZUmowy), "WywolanieSlZUmowyUODPelnaObsluga", "gridZUmowy", "Kod"));
            Assert.Empty(WierszeOkna<SlZUmowy>(typeof(CtrlKPSlZUmowy), "WywolanieSlZUmowyIPelnaObsluga", "gridZUmowy", "Kod"));
        }

        [Fact]
        public void KluczPolaSlownikowego_KomorkaISystemPlacyWgNazwKlasZPowiazaniaKont()
        {
            Naglowek("XSW", "Systemy płacy", 10);
            CtrlKPSlKOrg.DajUchwyt(upr).ZapisanieDanychDoBazy(Komorka("K01", "Dział kadr"));
            CtrlKPSlSysPl.DajUchwyt(upr).ZapisanieDanychDoBazy(new KPSlSysPl("XSW", "S1", "Czasowy", '1', "", 10, XKPConst.DataZerowa, XKPConst.DataZerowa, "", DateTime.Now));

            // Nazwy klas, które okno powiązania kont GarmeTor podaje polu słownikowemu z kpnet.dll.
            IKlasaDziedzinowa korg = (IKlasaDziedzinowa)Activator.CreateInstance(typeof(KPSlKOrg).Assembly.GetType("Infra.KP.Slowniki.KPSlKOrg"));
            // Both types are resolved by full name from the assembly holding KPSlKOrg and created
            // with their parameterless constructor, as a caller that knows only the class name
            // would do.
            IKlasaDziedzinowa syspl = (IKlasaDziedzinowa)Activator.CreateInstance(typeof(KPSlKOrg).Assembly.GetType("Infra.KP.Slowniki.KPSlSysPl"));
            // Keys are built from dictionary symbol and code with BudowanieKlucza. A stored code
            // passes and yields its name as the description; an unknown code fails.
            Assert.True(korg.I_SprawdzPoprawnosc(KlasaDziedzinowa.BudowanieKlucza("XSK", "K01")));
            Assert.Equal("Dział kadr", korg.I_PobierzOpis(KlasaDziedzinowa.BudowanieKlucza("XSK", "K01")));
            Assert.False(korg.I_SprawdzPoprawnosc(KlasaDziedzinowa.BudowanieKlucza("XSK", "K99")));
            Assert.True(syspl.I_SprawdzPoprawnosc(KlasaDziedzinowa.BudowanieKlucza("XSW", "S1")));
        }

        [Fact]
        public void KomorkiOrganizacyjne_OpisyDlaOkresu_PustaDataNieZnosiDrugiejGranicy()
        {
            CtrlKPSlKOrg cntrl = CtrlKPSlKOrg.DajUchwyt(upr);
            // Okres 1 to rok 2024: K01 bez początku, zamknięta w 2023; K02 od 2025 bez końca; K03 bez dat.
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlKOrg("XSK", "K01", "Zamknięta", "Zamk", "", XKPConst.DataZerowa, new DateTime(2023, 12, 31), "", DateTime.Now)));
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlKOrg("XSK", "K02", "Przyszła", "Przy", "", new DateTime(2025, 1, 1), XKPConst.DataZerowa, "", DateTime.Now)));
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlKOrg("XSK", "K03", "Stała", "Stał", "", XKPConst.DataZerowa, XKPConst.DataZerowa, "", DateTime.Now)));

            // Descriptions for model period 1 go into table Elementy of the passed DataSet; only
            // the element with no dates at all remains.
            System.Data.DataSet ds = KPSlKOrg.DajOpisyElementowDlaModelu(1, "XSK", new System.Data.DataSet());
            Assert.Equal(new[] { "K03" }, ds.Tables["Elementy"].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Kod"]).ToArray());
            // Asking for K01 alone also yields no row: its empty start date does not cancel an end
            // date that lies before the period.
            Assert.Equal(0, KPSlKOrg.DajOpisElementuDlaModelu(1, "XSK", "K01", new System.Data.DataSet()).Tables["Elementy"].Rows.Count);
        }

        [Fact]
        public void KomorkiOrganizacyjne_Szukaj_OkZwracaWybranaZamkniecieBezOkNull()
        {
            CtrlKPSlKOrg cntrl = CtrlKPSlKOrg.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(Komorka("K01", "Dział kadr")));
            Assert.True(cntrl.ZapisanieDanychDoBazy(Komorka("K02", "Księgowość")));
            // ok selects what the handler does with the window: true presses OK, false closes it.
            bool ok = true;
            int tiki = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                if (++tiki > 400)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                SlKOrg okno = Application.OpenForms.OfType<SlKOrg>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                // Wiersz K02 wskazany w siatce; OK wybiera go, zamknięcie okna nie wybiera niczego.
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("gridKomorki", true).Single();
                // The K02 row is found by its Kod cell; Single throws if the row is missing or
                // appears twice.
                siatka.Row = Enumerable.Range(siatka.Rows.Fixed, siatka.Rows.Count - siatka.Rows.Fixed).Single(r => (string)siatka[r, "Kod"] == "K02");
                // Both actions are queued with BeginInvoke so they run after the handler has
                // returned.
                if (ok)
                    okno.BeginInvoke((Action)Wszystkie(okno).OfType<InfraForm5Buttons>().Single().BtnOk.PerformClick);
                else
                    okno.BeginInvoke((Action)okno.Close);
            };
            zegar.Start();
            // The handler stops the timer after each window, so the timer is started again before
            // the second call.
            KPSlKOrg wybrana = cntrl.WywolanieSlKOrgPomoc(1, null, "K02");
            // ok is set before the restart so the second window is closed instead of confirmed.
            ok = false;
            zegar.Start();
            KPSlKOrg anulowana = cntrl.WywolanieSlKOrgPomoc(1, null, "K02");
            zegar.Dispose();

            Assert.Equal("K02", wybrana.kod);
            Assert.Null(anulowana);
        }
    }
}
