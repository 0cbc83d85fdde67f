/*
 * Tests the person-linked dictionaries and the service positions dictionary. The constructor
 * registers a language dictionary with user codes ('K') and user dictionaries 500 and 501 with
 * automatic numbers ('N'). One test walks the dictionary windows in order through a timer-driven
 * step counter. Others call the controller directly for automatic numbering, the next user
 * dictionary symbol, the single default entry, refusing to delete a used entry, the key round
 * trip, and the service positions list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.KP.Slowniki.KPSlRozne.Widok;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Słowniki różne powiązane z osobą (CntrlFrmWyborSlownika.PokazSlownik): wykaz słowników, pozycje słownika
    /// dopisywane w oknie; kody pozycji: kod użytkownika ('K') albo numer automatyczny ('N'), słowniki użytkownika
    /// 500-599, jedna pozycja domyślna, pozycja używana w ewidencji nie jest usuwana. Stanowiska służbowe (XSS).
    /// </summary>
    public class KPSlRozneTests : KPBaza
    {
        public KPSlRozneTests() : base("KP-SLOWNIKI-ROZNE-WYBOR", "KP-SLKADRY-ORGANIZ")
        {
            Slownik(XKPConst.KPSlRozneSymbSlowJezyki, "Stopnie znajomości języków", 'K');
            Slownik("500", "Teksty użytkownika", 'N');
            Slownik("501", "Miejsca wydania dokumentów", 'N');
        }

        private static void Slownik(string symbSlow, string nazwa, char typKoduDostepu)
        {
            new KPSlowniki(symbSlow, nazwa, false, false, typKoduDostepu, "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Joins the first two cell values of each grid row with '|', for example "106|Stopnie
        /// znajomości języków".
        /// </summary>
        private static string[] Wiersze(Form okno)
        {
            DataGridView grid = (DataGridView)okno.Controls.Find("grid", true).Single();
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Take(2).Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        /// <summary>Przycisk otwierający okno modalne: kliknięcie po powrocie z obsługi zegara.</summary>
        private static void Kliknij(Form okno, string przycisk)
        {
            Button b = (Button)okno.Controls.Find(przycisk, true).Single();
            // The step counter is advanced before this is called, so the tick that finds the newly
            // opened window acts on the next step.
            okno.BeginInvoke((Action)b.PerformClick);
        }

        [Fact]
        public void SlownikiPowiazaneZOsoba_PokazSlownik_EdycjaSlownikaDopisujePozycje()
        {
            // Entry A exists beforehand, so the entry list is expected to show A before the added
            // C.
            new CntrlKPSlRozne(upr).DopiszObiektKPSlRozne(new KPSlRozne("106", "A", "Podstawowy", "", "", "", false, "JAN", DateTime.Now));
            string[] slowniki = null, pozycje = null;
            int krok = 0, tiki = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // After 400 ticks, about 20 seconds at 50 ms, every form is closed so a stuck flow
                // still ends the blocking call.
                if (++tiki > 400)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                // The last visible open form is the window opened most recently. Each branch acts
                // only when that window matches the step it expects.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (krok == 0 && okno is FrmWyborSlownika)
                {
                    // Wykaz słowników, wybór "Stopnie znajomości języków", "Edytuj".
                    slowniki = Wiersze(okno);
                    DataGridView grid = (DataGridView)okno.Controls.Find("grid", true).Single();
                    // Selects the row whose first cell is "106" before confirming, so OK opens
                    // that dictionary.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "106").Cells[0];
                    krok = 1;
                    Kliknij(okno, "btnOK");
                }
                else if (krok == 1 && okno is FrmKPSlRozne)
                {
                    krok = 2;
                    Kliknij(okno, "btnDopisz");
                }
                else if (krok == 2 && okno is FrmKPSlRozneDM)
                {
                    // Najpierw bez kodu (odmowa), potem z kodem.
                    Button ok = (Button)okno.Controls.Find("btnOK", true).Single();
                    ((TextBox)okno.Controls.Find("txtNazwa", true).Single()).Text = "Biegły";
                    // The first click has a name but no code, so it is refused with "Nie podano
                    // kodu." and the window stays open. The second click, with code C, saves.
                    ok.PerformClick();
                    ((TextBox)okno.Controls.Find("txtKod", true).Single()).Text = "C";
                    krok = 3;
                    ok.PerformClick();
                }
                else if (krok == 3 && okno is FrmKPSlRozne)
                {
                    pozycje = Wiersze(okno);
                    krok = 4;
                    // Closing the entry window returns to the dictionary list, and step 4 closes
                    // that too, which ends PokazSlownik.
                    okno.Close();
                }
                else if (krok == 4 && okno is FrmWyborSlownika)
                {
                    zegar.Stop();
                    okno.Close();
                }
            };
            zegar.Start();
            CntrlFrmWyborSlownika.DajUchwyt(upr).PokazSlownik();
            zegar.Dispose();

            // The list is ordered by name, not by symbol.
            Assert.Equal(new[] { "501|Miejsca wydania dokumentów", "106|Stopnie znajomości języków", "500|Teksty użytkownika" }, slowniki);
            Assert.Equal(new[] { "A|Podstawowy", "C|Biegły" }, pozycje);
            Assert.Equal(new[] { "Nie podano kodu." }, komunikaty);
            Assert.Equal("JAN", KPSlRozne.DajObiekt("106", "C").oper);
        }

        [Fact]
        public void NumerAutomatyczny_KolejnyKodPoNajwiekszymWSlownikachN_NazwaNieDublowana()
        {
            CntrlKPSlRozne cntrl = new CntrlKPSlRozne(upr);
            // Numbering for 'N' dictionaries is shared: 500 gets 1, then 501 gets 2. The name "
            // Kraków " is stored trimmed.
            Assert.Equal("1", cntrl.DopiszKPSlRozneSzybko("500", "Warszawa").kod);
            Assert.Equal("2", cntrl.DopiszKPSlRozneSzybko("501", " Kraków ").kod);
            Assert.Equal("Kraków", KPSlRozne.DajObiekt("501", "2").nazwa);
            // Ta sama nazwa: pozycja z bazy, bez nowego kodu; kody użytkownika nie liczą się do numeracji.
            Assert.Equal("1", cntrl.DopiszKPSlRozneSzybko("500", "Warszawa").kod);
            new KPSlRozne("106", "77", "Biegły", "", "", "", false, "", DateTime.Now).Dopisz();
            Assert.Equal("3", cntrl.DopiszKPSlRozneSzybko("500", "Gdańsk").kod);
            Assert.Equal(4, baza.PolDajInt("select count(*) from KPSlRozne"));

            // Quick add refuses a 'K' dictionary with ArgumentException and a blank name with
            // ArgumentNullException.
            Assert.Throws<ArgumentException>(() => cntrl.DopiszKPSlRozneSzybko("106", "Średni"));
            Assert.Throws<ArgumentNullException>(() => cntrl.DopiszKPSlRozneSzybko("500", "  "));
        }

        [Fact]
        public void SlownikiUzytkownika_KolejneSymbole500Do599()
        {
            CntrlKPSlRozne cntrl = new CntrlKPSlRozne(upr);
            // With 500 and 501 taken, the next user dictionary is 502, and it is typed 'N'.
            KPSlowniki nowy = cntrl.DopiszKPSlownikiUzytkownika("Organy wydające");
            Assert.Equal("502", nowy.symbSlow);
            Assert.Equal('N', KPSlowniki.DajObiekt("502").typKoduDostepu);

            baza.PolBezW("update KPSlowniki set SymbSlow = '599' where SymbSlow = '502'");
            // Once 599 exists there is no free symbol in the range, and the add throws
            // OverflowException.
            Assert.Throws<OverflowException>(() => cntrl.DopiszKPSlownikiUzytkownika("Przepełniony"));
        }

        [Fact]
        public void PozycjaDomyslna_JednaWSlowniku_UzywanejNieUsuwa()
        {
            CntrlKPSlRozne cntrl = new CntrlKPSlRozne(upr);
            cntrl.DopiszObiektKPSlRozne(new KPSlRozne("106", "A", "Podstawowy", "", "", "", true, "", DateTime.Now));
            cntrl.DopiszObiektKPSlRozne(new KPSlRozne("106", "B", "Średni", "", "", "", true, "", DateTime.Now));
            // Both entries are saved as default. Only the later one, B, keeps the flag.
            Assert.Equal("B", cntrl.DajKodDomyslny("106"));
            Assert.Equal(1, baza.PolDajInt("select count(*) from KPSlRozne where Domyslny = 1"));

            // A language record with knowledge level B marks entry B as used. Checking and
            // deleting B both refuse, while the unused A is deleted.
            baza.PolBezW("insert into KPKOPJezyki(NrEwid, SyJezyka, StopZnajom) values (1, 'ANG', 'B')");
            Assert.False(cntrl.CzyMoznaUsunacKPSlRozne("106", "B"));
            Assert.Throws<InvalidOperationException>(() => cntrl.UsunObiektKPSlRozne(KPSlRozne.DajObiekt("106", "B")));
            Assert.True(cntrl.UsunObiektKPSlRozne(KPSlRozne.DajObiekt("106", "A")));
            Assert.False(KPSlRozne.CzyIstnieje("106", "A"));
        }

        [Fact]
        public void KluczPozycji_WracaDoOdczytuISprawdzenia()
        {
            new CntrlKPSlRozne(upr).DopiszObiektKPSlRozne(new KPSlRozne("106", "A", "Podstawowy", "", "", "", false, "JAN", DateTime.Now));
            KPSlRozne pozycja = KPSlRozne.DajObiekt("106", "A");
            // The key from I_DajKlucz is accepted back by I_SprawdzPoprawnosc and I_PobierzOpis.
            Assert.True(pozycja.I_SprawdzPoprawnosc(pozycja.I_DajKlucz()));
            Assert.Equal("Podstawowy", pozycja.I_PobierzOpis(pozycja.I_DajKlucz()));
        }

        [Fact]
        public void StanowiskaSluzbowe_PelnaObsluga_Wiersze()
        {
            Naglowek("XSS", "Stanowiska służbowe", 10);
            CtrlKPSlStPr cntrl = CtrlKPSlStPr.DajUchwyt(upr);
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlStPr("XSS", "S01", "Kierownik", "Kier", 'N', new DateTime(2024, 1, 1), XKPConst.DataZerowa, 1, "", DateTime.Now)));
            Assert.True(cntrl.ZapisanieDanychDoBazy(new KPSlStPr("XSS", "S02", "Spawacz", "Spaw", 'R', new DateTime(2024, 1, 1), XKPConst.DataZerowa, 2, "", DateTime.Now)));

            // The kind 'N' displays as Nierobotnicze and 'R' as Robotnicze.
            Assert.Equal(new[] { "S01|Kierownik|Nierobotnicze", "S02|Spawacz|Robotnicze" },
                WierszeOkna<SlStPr>(typeof(CtrlKPSlStPr), "WywolanieSlStPrPelnaObsluga", "gridStanowiska", "Kod", "Nazwa", "_RodzajStPrOpis"));
            Assert.Equal("JAN", KPSlStPr.DajObiekt("XSS", "S02").oper);
        }
    }
}
