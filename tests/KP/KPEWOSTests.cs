/*
 * Drives the person register UI from its person selection window. The constructor grants the
 * register rights, adds a numeric XKP register header and seeds person 1 in XKOP and KPKOP. Each
 * UI test starts a 50 ms WinForms timer and then calls OknoWyboruOsobKPEWOS, which blocks until
 * the selection window closes. Each tick takes the newest visible form and advances a krok counter
 * only when the expected window type is on top. Clicks that open further windows are posted with
 * BeginInvoke. After 600 ticks every form is closed, so a stuck flow ends in failed asserts rather
 * than a hang. The remaining tests call XKOPBank and the archive methods of CtrlKPEWOS directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.KP.Kadry.KPEWOS;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Ewidencja osób (CtrlKPEWOS.OknoWyboruOsobKPEWOS): w oknie wyboru "Nowa osoba" (KPEWOS_N, pierwszy wolny numer
    /// ewidencji XKP), potem dane personalne (XKOPEWOS_PERSONAL) zapisane do XKOP i KPKOP; archiwum osób.
    /// </summary>
    public class KPEWOSTests : KPBaza
    {
        /// <summary>
        /// One right each for the selection window, a new person, personal data, the archive and
        /// bank accounts.
        /// </summary>
        public KPEWOSTests() : base("KP-EWOSOB-OKNO", "KP-EWOSOB-NOWY", "KP-EWOSOB-PERSONAL", "KP-EWOSOB-ARCHIWUM", "KP-EWOSOB-KONTAB")
        {
            // Header XKP has numeric symbols, range 1 to 9999 and length 7, and a new person gets
            // the next free number from it.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('XKP', 'X', 'S', 1, 'Ewidencja osób', '', '', 'N', 7, 7, 0, 'T', '', '1', '9999', 0, 0, '', 'KP', 1, 0, 'JAN', '2024-01-01', '9999999', 'JAN', '2024-01-01')");
            // Person 1 exists in both tables, so the first new person gets number 2.
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', 1)");
        }

        /// <summary>
        /// Searches depth first for the first item of type T. Within each child it checks that
        /// child's ToolStrip items before descending. It returns null if no strip holds one.
        /// </summary>
        private static T Przycisk<T>(Control okno) where T : ToolStripItem
        {
            foreach (Control c in okno.Controls)
            {
                ToolStrip pasek = c as ToolStrip;
                T p = pasek == null ? null : pasek.Items.OfType<T>().FirstOrDefault();
                if (p == null)
                    p = Przycisk<T>(c);
                if (p != null)
                    return p;
            }
            return null;
        }

        /// <summary>
        /// Find searches all children, and Single throws when the name is missing or not unique.
        /// </summary>
        private static void Wpisz(Form okno, string pole, string tekst)
        {
            okno.Controls.Find(pole, true).Single().Text = tekst;
        }

        [Fact]
        public void NowaOsoba_ZOknaWyboru_DanePersonalneZapisane_NazwiskoWymagane()
        {
            // krok tracks how far the flow has got. tiki counts ticks for the 600-tick cutoff,
            // about 30 seconds.
            int krok = 0, tiki = 0;
            string drugaOsoba = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // ToList copies the form list first, because closing forms changes
                // Application.OpenForms while it is being walked.
                if (++tiki > 600)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                // The last visible open form is the newest one, the window currently waiting for
                // input.
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (krok == 0 && okno is OknoWyborOsobXKOPEWOS)
                {
                    krok = 1;
                    NowaOsobaToolStripButton nowa = Przycisk<NowaOsobaToolStripButton>(okno);
                    // Posting the click lets this tick return before the new-person window opens.
                    okno.BeginInvoke((Action)nowa.PerformClick);
                }
                else if (krok == 1 && okno is KPEWOS_N)
                {
                    Wpisz(okno, "nazwiskoTextBox", "Kowalski");
                    Wpisz(okno, "imie1TextBox", "Jan");
                    // No birth date is typed. The final asserts still expect one to be stored.
                    Wpisz(okno, "peselNumbers", "02070803628");
                    krok = 2;
                    Button ok = (Button)okno.Controls.Find("buttonOK", true).Single();
                    okno.BeginInvoke((Action)ok.PerformClick);
                }
                else if (krok == 2 && okno is XKOPEWOS_PERSONAL)
                {
                    // Finds the Save button by its text among all descendants, using this class's
                    // Wszystkie, which includes each control itself.
                    Button zapisz = okno.Controls.Cast<Control>().SelectMany(c => Wszystkie(c)).OfType<Button>().Single(b => b.Text == "Zapisz");
                    // Najpierw bez nazwiska (odmowa), potem z nazwiskiem, ulicą i imieniem ojca.
                    Wpisz(okno, "txtNazwisko", "");
                    // The empty surname is refused, and its message reaches komunikaty through the
                    // PokazOkno replacement in KPBaza. The direct call works because the message
                    // needs no real window.
                    zapisz.PerformClick();
                    Wpisz(okno, "txtNazwisko", "Kowalski-Nowak");
                    Wpisz(okno, "txtUlica", "Polna");
                    Wpisz(okno, "txtImieOjca", "Adam");
                    zapisz.PerformClick();
                    krok = 3;
                    // Closing personal data returns control to the selection window, where step 3
                    // begins.
                    okno.Close();
                }
                else if (krok == 3 && okno is OknoWyborOsobXKOPEWOS)
                {
                    // Druga nowa osoba zaraz po pierwszej: dane personalne otwierają się na niej.
                    krok = 4;
                    okno.BeginInvoke((Action)Przycisk<NowaOsobaToolStripButton>(okno).PerformClick);
                }
                else if (krok == 4 && okno is KPEWOS_N)
                {
                    Wpisz(okno, "nazwiskoTextBox", "Wiśniewska");
                    Wpisz(okno, "imie1TextBox", "Ewa");
                    krok = 5;
                    okno.BeginInvoke((Action)((Button)okno.Controls.Find("buttonOK", true).Single()).PerformClick);
                }
                else if (krok == 5 && okno is XKOPEWOS_PERSONAL)
                {
                    // The surname shown must be the second person's, not the first person's.
                    drugaOsoba = okno.Controls.Find("txtNazwisko", true).Single().Text;
                    krok = 6;
                    okno.Close();
                }
                else if (krok == 6 && okno is OknoWyborOsobXKOPEWOS)
                {
                    zegar.Stop();
                    okno.Close();
                }
            };
            zegar.Start();
            CtrlKPEWOS ctrl = CtrlKPEWOS.DajUchwyt(upr);
            Assert.NotNull(ctrl);
            ctrl.OknoWyboruOsobKPEWOS();
            zegar.Dispose();

            // Reaching 6 proves that every window appeared in the expected order before the
            // cutoff.
            Assert.Equal(6, krok);
            Assert.Equal("Wiśniewska", drugaOsoba);
            // Only the refused save produced a message. The second save produced none.
            Assert.Equal(new[] { "Pole \"Nazwisko\" jest wymagane." }, komunikaty);
            // The first new person got number 2, status O and the logged-in operator.
            XKOP osoba = XKOP.DajObiekt("XKP", 2);
            Assert.Equal("Kowalski-Nowak|Jan|02070803628|Polna|O|JAN", osoba.nazwisko + "|" + osoba.imie1 + "|" + osoba.pESEL + "|" + osoba.adStUlica + "|" + osoba.status + "|" + osoba.oper);
            Assert.Equal(new DateTime(1902, 7, 8), osoba.dataUrodz);
            // The father's name is stored in KPKOP, not in XKOP.
            Assert.Equal("Adam", KPKOP.DajObiekt("XKP", 2).imieOjca);
        }

        [Fact]
        public void KontaBankowe_ZOknaWyboru_KontoDopisane()
        {
            // The bank account row refers to a currency and a country, so these rows must exist
            // first.
            WalutaIKrajPL();
            baza.PolBezW("insert into XSlBank(NrBanku, SyKraj, NzBank1, NazwaSkr) values ('10201026', 'PL', 'Bank Polski', 'PKO')");
            int krok = 0, tiki = 0;
            Exception blad = null;
            string nazwaBanku = null;
            List<string> wiersze = new List<string>();
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                if (++tiki > 600)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                try
                {
                    if (krok == 0 && okno is OknoWyborOsobXKOPEWOS)
                        krok = KontaBankoweOsoby(okno, 1);
                    else if (krok == 1 && okno is XKOPEWOS_KONTAB)
                    {
                        krok = 2;
                        Infra.Formy.InfraForm4Buttons przyciski = Wszystkie(okno).OfType<Infra.Formy.InfraForm4Buttons>().Single();
                        okno.BeginInvoke((Action)przyciski.BtnDopisz.PerformClick);
                    }
                    else if (krok == 2 && okno is XKOPEWOS_KONTAB_Dopisz)
                    {
                        krok = 3;
                        Wpisz(okno, "nrrachTextBox", "12102010260000000000000001");
                        // The bank is set through the dictionary control's Wartosc instead of
                        // being typed.
                        okno.Controls.Find("bankProstySlownik", true).OfType<Infra.Formy.ProstySlownikKontrolka>().Single().Wartosc = Infra.GarmeTor.XSlBank.DajObiekt("10201026");
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("buttonOK", true).Single()).PerformClick);
                    }
                    else if (krok == 3 && okno is XKOPEWOS_KONTAB)
                    {
                        krok = 4;
                        C1.Win.C1FlexGrid.C1FlexGrid siatka = okno.Controls.Find("gridRachunki", true).OfType<C1.Win.C1FlexGrid.C1FlexGrid>().Single();
                        for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                            wiersze.Add(siatka[r, "Rachunek"] + "|" + siatka[r, "Priorytet"]);
                        // The bank's short name is read from the list window after the add.
                        nazwaBanku = okno.Controls.Find("nazwabankuText", true).Single().Text;
                        okno.Close();
                    }
                    else if (krok == 4 && okno is OknoWyborOsobXKOPEWOS)
                    {
                        zegar.Stop();
                        okno.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Only the first exception is kept. Closing the current window lets the
                    // blocked call unwind to the asserts.
                    blad = blad ?? ex;
                    okno.Close();
                }
            };
            zegar.Start();
            CtrlKPEWOS.DajUchwyt(upr).OknoWyboruOsobKPEWOS();
            zegar.Dispose();

            Assert.Null(blad);
            // One account with priority 0.
            Assert.Equal(new[] { "12102010260000000000000001|0" }, wiersze);
            Assert.Equal("PKO", nazwaBanku);
            Assert.Equal(4, krok);
            Assert.Empty(komunikaty);
            // Country PL and currency PLN are stored although only the bank was chosen. The
            // account name comes from person 1.
            Assert.Equal("10201026|PL|PLN|Nowak Anna |JAN", baza.PolDajStr(
                "select NrBanku || '|' || SyKraj || '|' || SyWaluty || '|' || NazwaRach || '|' || Oper from XKOPBank where SySlow = 'XKP' and NrEwid = 1 and Rachunek = '12102010260000000000000001'"));
        }

        /// <summary>
        /// Dopisanie numeru, który osoba już ma na koncie bez kraju: baza odrzuca wiersz. Okno zostaje otwarte z
        /// komunikatem, a po Anuluj lista kont pokazuje konto z bazy, nie odrzucone.
        /// </summary>
        [Fact]
        public void KontaBankowe_ZapisOdrzuconyPrzezBaze_OknoZostajeListaJakWBazie()
        {
            WalutaIKrajPL();
            baza.PolBezW("insert into XSlBank(NrBanku, SyKraj, NzBank1, NazwaSkr) values ('10201026', 'PL', 'Bank Polski', 'PKO')");
            // Person 1 already has this account number with no country or currency, so adding it
            // again is rejected.
            baza.PolBezW("insert into XKOPBank(NrEwid, SySlow, Rachunek, NrBanku, OdDnia, Priorytet, ZLStKwota, ZlStProc, NazwaRach, Oper)"
                + " values (1, 'XKP', '12102010260000000000000001', '10201026', '2024-01-01', 0, 0, 100, 'Nowak Anna', 'JAN')");
            int krok = 0, tiki = 0;
            bool oknoZostalo = false;
            string nazwa = null;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                if (++tiki > 600)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                try
                {
                    if (krok == 0 && okno is OknoWyborOsobXKOPEWOS)
                        krok = KontaBankoweOsoby(okno, 1);
                    else if (krok == 1 && okno is XKOPEWOS_KONTAB)
                    {
                        krok = 2;
                        okno.BeginInvoke((Action)Wszystkie(okno).OfType<Infra.Formy.InfraForm4Buttons>().Single().BtnDopisz.PerformClick);
                    }
                    else if (krok == 2 && okno is XKOPEWOS_KONTAB_Dopisz)
                    {
                        krok = 3;
                        // A different account name shows which row ends up in the list.
                        Wpisz(okno, "nazwarachTextBox", "Konto drugie");
                        Wpisz(okno, "nrrachTextBox", "12102010260000000000000001");
                        okno.Controls.Find("bankProstySlownik", true).OfType<Infra.Formy.ProstySlownikKontrolka>().Single().Wartosc = Infra.GarmeTor.XSlBank.DajObiekt("10201026");
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("buttonOK", true).Single()).PerformClick);
                    }
                    else if (krok == 3 && okno is XKOPEWOS_KONTAB_Dopisz)
                    {
                        oknoZostalo = true;
                        okno.Close();
                    }
                    else if (krok == 3 && okno is XKOPEWOS_KONTAB)
                    {
                        krok = 4;
                        // The list shows the name stored in the database, not the rejected one.
                        nazwa = okno.Controls.Find("nazwarachText", true).Single().Text;
                        okno.Close();
                    }
                    else if (krok == 4 && okno is OknoWyborOsobXKOPEWOS)
                    {
                        zegar.Stop();
                        okno.Close();
                    }
                }
                catch (Exception ex)
                {
                    blad = blad ?? ex;
                    okno.Close();
                }
            };
            zegar.Start();
            CtrlKPEWOS.DajUchwyt(upr).OknoWyboruOsobKPEWOS();
            zegar.Dispose();

            Assert.Null(blad);
            Assert.Equal(4, krok);
            Assert.True(oknoZostalo);
            Assert.Equal("Nowak Anna", nazwa);
            // The rejection reached the user as a message.
            Assert.NotEmpty(komunikaty);
            // A single name means the rejected row was not stored.
            Assert.Equal("Nowak Anna", baza.PolDajStr("select group_concat(NazwaRach) from XKOPBank"));
        }

        /// <summary>
        /// Konta bankowe banku ze wzorem konta. Zmień: okno wpisuje numer, a potem maskę wg wzoru
        /// (XKOPEWOS_KONTAB_Dopisz.bankProstySlownik_OnTextChange); numer zostaje w masce i OK zapisuje go bez zmian.
        /// Dopisz: bank wybrany (maska), numer wpisany bez odstępów trafia w maskę na swoje miejsca; cyfra wpisana na
        /// zaznaczony kod kraju go nie usuwa. Konto ma osoba 2; przed nią otwarte są konta osoby 1, która kont nie ma.
        /// </summary>
        [Fact]
        public void KontaBankowe_BankZeWzorem_ZmienZostawiaNumer_DopiszNumerBezOdstepow()
        {
            // The stored account number, in the spaced form the bank's pattern gives.
            const string konto = "07 1090 1014 0000 0000 0000 0001";
            WalutaIKrajPL();
            // WzorKonta gives this bank an account pattern, from which the add window builds its
            // input mask.
            baza.PolBezW("insert into XSlBank(NrBanku, SyKraj, NzBank1, NazwaSkr, WzorKonta) values ('10901014', 'PL', 'Bank Zachodni', 'BZ', '99BBBBBBBB9999999999999999')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'P', 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', 2)");
            baza.PolBezW("insert into XKOPBank(NrEwid, SySlow, Rachunek, NrBanku, OdDnia, SyWaluty, SyKraj, Priorytet, ZLStKwota, ZlStProc, NazwaRach, Oper)"
                + " values (2, 'XKP', '07 1090 1014 0000 0000 0000 0001', '10901014', '2024-01-01', 'PLN', 'PL', 0, 0, 100, 'Kowalski Jan', 'JAN')");
            // osoba starts at 1. Person 1 has no accounts here, so their list is closed and the
            // flow restarts with person 2.
            int krok = 0, tiki = 0, osoba = 1;
            string pokazany = null, bank = null;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                if (++tiki > 600)
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                try
                {
                    if (krok == 0 && okno is OknoWyborOsobXKOPEWOS)
                        krok = KontaBankoweOsoby(okno, osoba);
                    else if (krok == 1 && okno is XKOPEWOS_KONTAB && osoba == 1)
                    {
                        // Osoba 1 nie ma kont: jej okno zamknięte, dalej konta osoby 2.
                        osoba = 2;
                        krok = 0;
                        okno.Close();
                    }
                    else if (krok == 1 && okno is XKOPEWOS_KONTAB)
                    {
                        krok = 2;
                        bank = okno.Controls.Find("nazwabankuText", true).Single().Text;
                        C1.Win.C1FlexGrid.C1FlexGrid rachunki = okno.Controls.Find("gridRachunki", true).OfType<C1.Win.C1FlexGrid.C1FlexGrid>().Single();
                        // Moves the cursor to the first data row so that Change edits person 2's
                        // account.
                        rachunki.Row = rachunki.Rows.Fixed;
                        okno.BeginInvoke((Action)Wszystkie(okno).OfType<Infra.Formy.InfraForm4Buttons>().Single().BtnZmien.PerformClick);
                    }
                    else if (krok == 2 && okno is XKOPEWOS_KONTAB_Dopisz)
                    {
                        krok = 3;
                        // The number shown after the mask is applied must still equal the stored
                        // one.
                        pokazany = okno.Controls.Find("nrrachTextBox", true).Single().Text;
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("buttonOK", true).Single()).PerformClick);
                    }
                    else if (krok == 3 && okno is XKOPEWOS_KONTAB)
                    {
                        krok = 4;
                        okno.BeginInvoke((Action)Wszystkie(okno).OfType<Infra.Formy.InfraForm4Buttons>().Single().BtnDopisz.PerformClick);
                    }
                    else if (krok == 4 && okno is XKOPEWOS_KONTAB_Dopisz)
                    {
                        krok = 5;
                        // Cyfra wpisana na zaznaczony kod kraju (maska "LL") jest odrzucona: kod PL zostaje.
                        Infra.Formy.InfraTextBox kraj = Wszystkie(okno.Controls.Find("krajProstySlownik", true).Single()).OfType<Infra.Formy.InfraTextBox>().Single();
                        kraj.Focus();
                        kraj.SelectAll();
                        typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(kraj, new object[] { new KeyPressEventArgs('1') });
                        // The bank is chosen before the number is typed, so the mask is in place.
                        // The 26 unspaced digits are stored as 50 1090 1014 0000 0000 0000 0003.
                        okno.Controls.Find("bankProstySlownik", true).OfType<Infra.Formy.ProstySlownikKontrolka>().Single().Wartosc = Infra.GarmeTor.XSlBank.DajObiekt("10901014");
                        Wpisz(okno, "nrrachTextBox", "50109010140000000000000003");
                        okno.BeginInvoke((Action)((Button)okno.Controls.Find("buttonOK", true).Single()).PerformClick);
                    }
                    else if ((krok == 5 && okno is XKOPEWOS_KONTAB) || (krok == 6 && okno is OknoWyborOsobXKOPEWOS))
                    {
                        // Step 5 to 6 closes the account list. Step 6 to 7 closes the selection
                        // window and stops the timer.
                        if (++krok == 7)
                            zegar.Stop();
                        okno.Close();
                    }
                }
                catch (Exception ex)
                {
                    blad = blad ?? ex;
                    okno.Close();
                }
            };
            zegar.Start();
            CtrlKPEWOS.DajUchwyt(upr).OknoWyboruOsobKPEWOS();
            zegar.Dispose();

            Assert.Null(blad);
            Assert.Equal(konto, pokazany);
            Assert.Equal("BZ", bank);
            Assert.Empty(komunikaty);
            Assert.Equal(7, krok);
            // Both accounts are stored with the bank number and operator. The edited one is
            // unchanged, and the new one is in masked form.
            Assert.Equal(konto + "|10901014|JAN; 50 1090 1014 0000 0000 0000 0003|10901014|JAN",
                baza.PolDajStr("select group_concat(Rachunek || '|' || NrBanku || '|' || Oper, '; ') from XKOPBank"));
        }

        /// <summary>Konto osoby zbudowane z jej numeru, symbolu i rachunku, bez kraju i waluty: dopisuje się i zmienia.</summary>
        [Fact]
        public void KontoBankowe_BezKrajuIWaluty_DopiszIModyfikuj()
        {
            // The account has no country or currency set. Modyfikuj receives the unchanged account
            // number as the key of the row to update.
            XKOPBank konto = new XKOPBank(1, "XKP", "12102010260000000000000001") { nrBanku = "10201026", nazwaRach = "Nowak Anna", oper = "JAN" };
            konto.Dopisz();
            konto.priorytet = 1;
            konto.Modyfikuj(konto.rachunek);

            // The row is found by null country and currency and shows priority 1, so both the add
            // and the update worked.
            Assert.Equal("10201026|1", baza.PolDajStr("select NrBanku || '|' || Priorytet from XKOPBank where SyKraj is null and SyWaluty is null"));
        }

        /// <summary>Waluta PLN i kraj PL, które konto bankowe wskazuje.</summary>
        private void WalutaIKrajPL()
        {
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty) values ('PLN', 'złoty')");
            baza.PolBezW("insert into XPanstwa(SyKraj, NaPL, SyWaluty) values ('PL', 'Polska', 'PLN')");
        }

        /// <summary>W oknie wyboru osób: zaznaczona tylko osoba nrEwid, "Konta bankowe"; następny krok testu to 1.</summary>
        private static int KontaBankoweOsoby(Form okno, int nrEwid)
        {
            // Selects only the row of nrEwid and deselects all the others.
            C1.Win.C1FlexGrid.C1FlexGrid siatka = okno.Controls.Find("gridOknoWyboruKP", true).OfType<C1.Win.C1FlexGrid.C1FlexGrid>().Single();
            for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                siatka.Rows[r].Selected = Convert.ToInt32(siatka[r, "NrEwid"]) == nrEwid;
            okno.BeginInvoke((Action)Przycisk<KontaBToolStripButton>(okno).PerformClick);
            // Callers assign the result to krok, so the flow continues at step 1.
            return 1;
        }

        /// <summary>
        /// Hides KPBaza.Wszystkie. This version also yields the control itself, so a search started
        /// on a form or a dictionary control includes that control.
        /// </summary>
        private static new IEnumerable<Control> Wszystkie(Control c)
        {
            yield return c;
            foreach (Control d in c.Controls)
                foreach (Control e in Wszystkie(d))
                    yield return e;
        }

        [Fact]
        public void Archiwum_StatusZLiteraA_PowrotDoPoprzedniego_GrupowoTylkoZakonczoneUmowy()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'P', 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 3, 'O', 'Obcy', 'Adam', '')");
            // Person 1's only contract ended on 30 June 2023.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, DataUmowyOd, DataZakoncz) values ('1', 1, '1', '2020-01-01', '2023-06-30')");
            // Person 2's contract has no end. Person 3 has status O and no contracts.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, DataUmowyOd) values ('1', 2, '1', '2020-01-01')");
            CtrlKPEWOS ctrl = CtrlKPEWOS.DajUchwyt(upr);

            // Osoba 1: wszystkie umowy zakończone; 2: umowa trwa; 3: bez umów.
            Assert.Equal(new[] { 1 }, ctrl.OsobyDoArchiwum("XKP", new DateTime(2024, 1, 1)));
            Assert.True(ctrl.KPEWOS_DO_ARCHIWUM("XKP", 1, false));
            // A second archiving of the same person returns false.
            Assert.False(ctrl.KPEWOS_DO_ARCHIWUM("XKP", 1, false));
            // Archiving puts A in front of the previous status P.
            Assert.Equal("AP", XKOP.DajObiekt("XKP", 1).status);
            // Archived persons are no longer offered.
            Assert.Empty(ctrl.OsobyDoArchiwum("XKP", new DateTime(2024, 1, 1)));
            Assert.True(ctrl.KPEWOS_Z_ARCHIWUM("XKP", 1));
            // Person 2 was never archived, so the restore returns false.
            Assert.False(ctrl.KPEWOS_Z_ARCHIWUM("XKP", 2));
            // The restore brings back the status held before archiving.
            Assert.Equal("P", XKOP.DajObiekt("XKP", 1).status);
        }
    }
}
