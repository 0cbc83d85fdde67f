/*
 * Exercises the general-dictionary controllers on the substitute database inherited from
 * SlownikiBaza. Most tests get a controller through Uchwyt, seed rows through that controller's
 * internal add methods or through the objects' own Dopisz, and open the list window with Uruchom
 * to check the row count and one row. They then edit, look up and delete through the same
 * controller. Dialog tests register a callback with GdyOkno before the call that shows the form;
 * the callback fills fields and presses a button, and calling the returned Func afterwards yields
 * what went wrong inside it, or null. Message boxes shown instead of windows collect in
 * komunikaty, which some tests expect to be empty or to hold one entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.Slowniki
{
    /// <summary>Funkcje menu "Słowniki ogólne" GarmeTor.dll: okno z wierszami z bazy zastępczej, potem dopisywanie, zmiana, szukanie i usuwanie jak w oknie.</summary>
    public class SlownikiOgolneTests : SlownikiBaza
    {
        /// <summary>Okno dopisywania grupy notatek (bez przycisków w pasku tytułu): pola stoją nad OK/Anuluj, wpisana grupa się zapisuje.</summary>
        [Fact]
        public void GrupyNotatek_OknoDopisywaniaPolaNadPrzyciskami()
        {
            // Uchwyt takes only the controller's Type, so its result is cast back to reach members
            // that exist only on this controller.
            CntrlXGrNotatek c = (CntrlXGrNotatek)Uchwyt(typeof(CntrlXGrNotatek));
            // The callback must be registered before Dopisz shows the add form; it runs while the
            // form is open and does all of the typing and clicking itself.
            Func<Exception> blad = GdyOkno<FrmXGrNotatekDM>(okno =>
            {
                // The layout is checked while the form is shown: the description box must end at
                // or above the top of the OK button's container, so the fields are not covered by
                // the button strip.
                Assert.True(Pole<InfraTextBox>(okno, "txtNaGrupy").Bottom <= Pole<Button>(okno, "btnOK").Parent.Top);
                Pole<InfraTextBox>(okno, "txtGrupa").Text = "NOTY";
                Pole<InfraTextBox>(okno, "txtNaGrupy").Text = "Notatki";
                // OK saves the group and closes the form, which lets Dopisz return to the test.
                Pole<Button>(okno, "btnOK").PerformClick();
            });

            // Dopisz gets null here, so the group's code and name come only from what the callback
            // typed.
            c.Dopisz(null);

            // A null result means both the layout assertion and the save inside the callback
            // passed; an assertion that fails inside the callback only shows up here.
            Assert.Null(blad());
            // The group is read back by the code typed into the form, which shows the name field
            // was stored.
            Assert.Equal("Notatki", XGrNotatek.DajObiekt("NOTY").naGrNotatek);
        }

        /// <summary>Usuwanie formy prawnej, której wiersza nie da się odczytać (bez operatora i daty): błąd, ale transakcja wycofana i połączenie zamknięte.</summary>
        [Fact]
        public void FormyPrawne_UsunNieodczytanej_WycofujeIZamykaPolaczenie()
        {
            // The raw insert fills only the key, order, name and legal-person columns, which
            // leaves the operator and timestamp empty.
            baza.PolBezW("insert into XFormyPrawne (SyFormyPraw, NrKol, Nazwa, OsobaPrawna) values ('SP', 1, 'Spółka z o.o.', 1)");
            Assert.ThrowsAny<Exception>(() => XFormyPrawne.UsunXFormyPrawne("SP"));
            // This is checked after the exception: the connection must be closed even though the
            // delete failed partway.
            Assert.False(baza.CzyOtwarta());
        }

        /// <summary>
        /// Both groups are added with a null operator and timestamp, and the list must still show
        /// them.
        /// </summary>
        [Fact]
        public void GrupyNotatek_DopiszZmienZnajdzUsun()
        {
            CntrlXGrNotatek c = (CntrlXGrNotatek)Uchwyt(typeof(CntrlXGrNotatek));
            c.DopiszInt(new XGrNotatek("PILNE", "Pilne sprawy", null, null));
            c.DopiszInt(new XGrNotatek("ARCH", "Archiwum", null, null));

            // Uruchom calls PokazSlownik by name and returns the number of rows the window lists,
            // plus the named columns of one row joined with '|'.
            Tuple<int, string> okno = Uruchom<FrmXGrNotatek>(c, "PokazSlownik", "GrNotatek", "NaGrNotatek");

            Assert.Equal(2, okno.Item1);
            Assert.Equal("PILNE|Pilne sprawy", okno.Item2);
            // EditInternal saves the changed name without opening the edit form.
            c.EditInternal(new XGrNotatek("ARCH", "Archiwum 2024", null, null));
            XGrNotatek arch = XGrNotatek.DajObiekt("ARCH");
            Assert.Equal("Archiwum 2024", arch.naGrNotatek);
            // The object passed to EditInternal had a null operator, so the stored operator is the
            // logged-in one, filled in on save.
            Assert.Equal("JAN", arch.oper);
            // Only PILNE is deleted; the next two checks show that the other group is untouched.
            c.Usun(XGrNotatek.DajObiekt("PILNE"));
            Assert.False(XGrNotatek.CzyIstnieje("PILNE"));
            Assert.True(XGrNotatek.CzyIstnieje("ARCH"));
        }

        [Fact]
        public void NaszaPoczta_DopisanieKontaDomyslnegoGasiPoprzednie()
        {
            // This seeds the first account, so the account added through the form below has an
            // earlier account that it must take the default flag from.
            new MailAccount(null, "smtp.firma.pl", 25, "", 0, "biuro", "tajne", "biuro@firma.pl", false, true, null, null).Dopisz();
            CntrlXNaszaPoczta c = (CntrlXNaszaPoczta)Uchwyt(typeof(CntrlXNaszaPoczta));
            Func<Exception> blad = GdyOkno<FrmXNaszaPocztaDM>(okno =>
            {
                Pole<InfraTextBox>(okno, "txtServerSMTP").Text = "smtp.kasa.pl";
                // Pole is typed per field: the port is a plain TextBox and the passwords are
                // PasswordBox controls, unlike the other text fields.
                Pole<TextBox>(okno, "txtPortSMTP").Text = "587";
                Pole<InfraTextBox>(okno, "txtUserLogin").Text = "kasa";
                Pole<PasswordBox>(okno, "txtUserPassword").Text = "haslo1";
                // The repeat password field gets the same value as the first password field.
                Pole<PasswordBox>(okno, "txtUserPassword2").Text = "haslo1";
                Pole<InfraTextBox>(okno, "txtAdresMail").Text = "kasa@firma.pl";
                Pole<InfraCheckBox>(okno, "cbDomyslny").Checked = true;
                Pole<Button>(okno, "btnOk").PerformClick();
                // If the form rejects the input it stays visible. Throwing with the collected
                // messages makes blad() report why the save failed, instead of leaving only a
                // closed-form check to fail.
                if (okno.Visible)
                    throw new InvalidOperationException("Zapis nie zamknął okna: " + string.Join("; ", komunikaty));
            });
            // Dodaj gets null, so the new account is built only from the form fields.
            c.Dodaj(null);
            Assert.Null(blad());

            // The list now holds two accounts: the seeded one and the one typed in the form.
            Tuple<int, string> lista = Uruchom<FrmXNaszaPoczta>(c, "PokazSlownik", "AdresMail");

            Assert.Equal(2, lista.Item1);
            Assert.Equal("biuro@firma.pl", lista.Item2);
            // GetData fills the data set it is given and returns it; the same set is refilled
            // after the delete.
            DSXNaszaPoczta ds = c.GetData(new DSXNaszaPoczta());
            // Only the address typed in the form keeps the default flag, so saving a new default
            // cleared the flag on the seeded account.
            Assert.Equal(new[] { "kasa@firma.pl" }, ds.XNaszaPoczta.Where(r => r.Domyslny).Select(r => r.AdresMail).ToArray());
            // The account from the form is read back by key 2, the second account inserted, and
            // the port typed as text comes back as the number 587.
            MailAccount kasa = MailAccount.DajObiekt(2);
            Assert.Equal(587, kasa.portSMTP);
            Assert.Equal("JAN", kasa.oper);
            kasa.Usun();
            // Refilling the same data set must give one row, not three, so GetData replaces what
            // the set held before instead of adding to it.
            Assert.Single(c.GetData(ds).XNaszaPoczta);
            // No message box may appear anywhere in this test, including during the save made
            // through the form.
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Builds a country with the same Polish and English name, a fixed continent, operator and
        /// numeric code, and the given currency symbol. The tests add the currencies before any
        /// country that refers to them.
        /// </summary>
        private static XPanstwa Panstwo(string symbol, string nazwa, string waluta, bool ue)
        {
            return new XPanstwa { CountryCode = symbol, NamePl = nazwa, NameEn = nazwa, kontynent = "Europa", IsEu = ue, status = "", aktywne = true, syWaluty = waluta, NumericCode = 1, oper = "JAN", dataCzas = DateTime.Now };
        }

        [Fact]
        public void Panstwa_ZWalutaKraju_DopiszZmienZnajdzUsun()
        {
            // Both currencies are added before the countries, and the window's data set also
            // carries the currency list (checked below).
            new CurrencyList("PLN", "złoty", 1, 985, true, "", "JAN", DateTime.Now).Dopisz();
            new CurrencyList("EUR", "euro", 1, 978, true, "", "JAN", DateTime.Now).Dopisz();
            CntrlXPanstwa c = (CntrlXPanstwa)Uchwyt(typeof(CntrlXPanstwa));
            c.IntDodaj(Panstwo("PL", "Polska", "PLN", true));
            c.IntDodaj(Panstwo("DE", "Niemcy", "EUR", true));

            Tuple<int, string> okno = Uruchom<FrmXPanstwa>(c, "PokazSlownik", "SyKraj", "NaPL", "SyWaluty");

            Assert.Equal(2, okno.Item1);
            Assert.Equal("DE|Niemcy|EUR", okno.Item2);
            // Besides the countries, the data set holds the currency list with exactly the two
            // seeded currencies.
            Assert.Equal(2, c.GetData(new DSXPanstwa()).XWykazWalut.Count);
            Assert.True(c.CzyIstnieje("PL"));
            XPanstwa pl = c.DajObiekt("PL");
            pl.NameEn = "Poland";
            // IntModyfikuj saves the English name changed on the object read from the controller,
            // and the value is read back fresh.
            c.IntModyfikuj(pl);
            Assert.Equal("Poland", c.DajObiekt("PL").NameEn);
            // This static lookup searches by Polish name rather than by symbol.
            Assert.True(XPanstwa.CzyIstniejeNazwaPl("Niemcy"));
            c.Usun(c.DajObiekt("DE"));
            Assert.False(c.CzyIstnieje("DE"));
        }

        [Fact]
        public void GrupyZlecen_TylkoOkresuFirmy_IPrawo()
        {
            // Three groups are added, two in period 1 and one in period 2.
            CntrlXSZlecGrupy c = (CntrlXSZlecGrupy)Uchwyt(typeof(CntrlXSZlecGrupy));
            c.DodajInt(new XSZlecGrupy(1, "PROD", "Produkcja", "seryjna", true, "", null, null));
            c.DodajInt(new XSZlecGrupy(1, "USL", "Usługi", null, true, "", null, null));
            // The period-2 group must stay out of the list and must survive deleting a period-1
            // group.
            c.DodajInt(new XSZlecGrupy(2, "STARE", "Z innego okresu", null, false, "", null, null));

            Tuple<int, string> okno = Uruchom<FrmXSZlecGrupy>(c, "PokazSlownik", "SyGrZlec", "NaGrZlec");

            // The window lists 2 of the 3 rows: only the groups of the firm's period used by this
            // setup.
            Assert.Equal(2, okno.Item1);
            Assert.Equal("PROD|Produkcja", okno.Item2);
            XSZlecGrupy usl = c.DajObiekt(1, "USL");
            usl.aktywna = false;
            // Clearing the active flag through ModyfikujInt must be stored, as the fresh read on
            // the next line shows.
            c.ModyfikujInt(usl);
            Assert.False(c.DajObiekt(1, "USL").aktywna);
            c.Usun(usl);
            Assert.False(XSZlecGrupy.CzyIstnieje(1, "USL"));
            Assert.True(XSZlecGrupy.CzyIstnieje(2, "STARE"));

            // Bez prawa XX-SLOW-ZLEC okno się nie otwiera, jest tylko komunikat.
            new CntrlXSZlecGrupy(BazaTestowa.Zaloguj(baza, "EWA")).PokazSlownik();
            // Exactly one message is expected: the earlier steps of this test must have shown
            // none, and the controller without the right shows one message instead of the window.
            Assert.Single(komunikaty);
        }

        [Fact]
        public void PrzedmiotyUmow_NumerKolejnyPoNajwiekszym()
        {
            CntrlXSlPrzedmUC c = (CntrlXSlPrzedmUC)Uchwyt(typeof(CntrlXSlPrzedmUC));
            // On an empty dictionary the first description gets number 1, and the next one gets 2.
            Assert.Equal(1, c.DodajOpis("Umowa o dzieło").lp);
            Assert.Equal(2, c.DodajOpis("Umowa zlecenie").lp);

            Tuple<int, string> okno = Uruchom<FrmXSlPrzedmUC>(c, "PokazSlownik", "Lp", "PrzedmUC");

            Assert.Equal(2, okno.Item1);
            Assert.Equal("1|Umowa o dzieło", okno.Item2);
            XSlPrzedmUC zlecenie = XSlPrzedmUC.DajObiekt(2);
            zlecenie.przedmUC = "Umowa zlecenie - sprzedaż";
            c.ModyfikujInt(zlecenie);
            Assert.Equal("Umowa zlecenie - sprzedaż", XSlPrzedmUC.DajObiekt(2).przedmUC);
            // After this delete only number 2 is left.
            c.Usun(XSlPrzedmUC.DajObiekt(1));
            Assert.False(XSlPrzedmUC.CzyIstnieje(1));
            // The new number is the largest existing number plus one (2 + 1 = 3). It is not the
            // row count plus one, which would give 2 again, and the freed number 1 is not reused.
            Assert.Equal(3, c.DodajOpis("Najem").lp);
        }

        [Fact]
        public void SlownikiPomocniczeFakt_TylkoModuluFakt()
        {
            // Two auxiliary dictionaries are added in different modules, FAKT and KASA.
            new XSlowPom("FAKT", "JM", "Jednostki", null, null).Dopisz();
            new XSlowPom("KASA", "RK", "Raporty", null, null).Dopisz();
            CntrlXSlowPom c = (CntrlXSlowPom)Uchwyt(typeof(CntrlXSlowPom));

            Tuple<int, string> okno = Uruchom<FrmXSlowPom>(c, "PokazSlownikFakt", "KodSlownika");

            // PokazSlownikFakt lists only the FAKT dictionary, so one row, JM, shows out of the
            // two.
            Assert.Equal(1, okno.Item1);
            Assert.Equal("JM", okno.Item2);
            // Moduł zapisu bierze kontroler, nie obiekt.
            c.IntDodaj(new XSlowPom("KASA", "KR", "Kraje", null, null));
            Assert.True(c.CzyIstnieje("KR"));
            // The controller's check finds KR while the static check under KASA does not, so the
            // object's own module KASA was replaced when it was saved.
            Assert.False(XSlowPom.CzyIstnieje("KASA", "KR"));
            XSlowPom kr = c.GetObject("KR");
            kr.slownik = "Kraje dostaw";
            // InternalModify stores the changed description, and GetObject reads it back within
            // the controller's module.
            c.InternalModify(kr);
            Assert.Equal("Kraje dostaw", c.GetObject("KR").slownik);
            c.Usun(kr);
            Assert.False(c.CzyIstnieje("KR"));
        }

        [Fact]
        public void PozycjeSlownikowFakt_WybranegoSlownika()
        {
            new XSlowPom("FAKT", "JM", "Jednostki", null, null).Dopisz();
            new XSlowPom("FAKT", "KR", "Kraje", null, null).Dopisz();
            new XSlowPomPozycje("FAKT", "JM", "SZT", "sztuka", null, null).Dopisz();
            new XSlowPomPozycje("FAKT", "JM", "KG", "kilogram", null, null).Dopisz();
            new XSlowPomPozycje("FAKT", "KR", "PL", "Polska", null, null).Dopisz();
            new XSlowPomPozycje("KASA", "KR", "DE", "Niemcy", null, null).Dopisz();
            CntrlXSlowPom c = (CntrlXSlowPom)Uchwyt(typeof(CntrlXSlowPom));
            // slownik selects the dictionary whose items the window lists.
            c.slownik = "KR";

            Tuple<int, string> okno = Uruchom<FrmXSlowPomPozycje>(c, "ShowFaktDictionaryItems", "KodPozycji", "Pozycja");

            // KR exists in both modules, but only the FAKT item PL shows; the KASA item DE is left
            // out.
            Assert.Equal(1, okno.Item1);
            Assert.Equal("PL|Polska", okno.Item2);
            // GetDataPozycje loads the three FAKT items from both dictionaries (SZT, KG, PL) and
            // leaves out the KASA item. The narrowing to KR seen in the window does not happen
            // here.
            Assert.Equal(3, c.GetDataPozycje(new DSXSlowPom()).XSlowPomPozycje.Count);
            // Module and dictionary are null; the controller fills in FAKT and KR from its own
            // state, as the next check shows.
            c.IntDodajPozycje(new XSlowPomPozycje(null, null, "CZ", "Czechy", null, null));
            Assert.True(XSlowPomPozycje.CzyIstnieje("FAKT", "KR", "CZ"));
            XSlowPomPozycje cz = XSlowPomPozycje.DajObiekt("FAKT", "KR", "CZ");
            cz.pozycja = "Czechy (CZ)";
            c.InternalModifyItem(cz);
            Assert.Equal("Czechy (CZ)", XSlowPomPozycje.DajObiekt("FAKT", "KR", "CZ").pozycja);
            // Deleting through the item object itself, not through the controller, removes it as
            // well.
            cz.Usun();
            Assert.False(XSlowPomPozycje.CzyIstnieje("FAKT", "KR", "CZ"));
        }

        [Fact]
        public void TabeleKursowBanki_RodzajTabeliOpisem_KodDostepu()
        {
            CntrlXTabKursowBanki c = (CntrlXTabKursowBanki)Uchwyt(typeof(CntrlXTabKursowBanki));
            // The tables are added with kinds '1' and '2', and only the first one has an address.
            c.DodajInt(new XTabKursowBanki(1, "PKO", '1', null, "PKO BP", null, null, null, "http://pko.pl/kursy", null, null, null, null));
            c.DodajInt(new XTabKursowBanki(1, "NBP", '2', null, "Narodowy Bank Polski", null, null, null, null, null, null, null, null));

            Tuple<int, string> okno = Uruchom<FrmXTabKursowBanki>(c, "PokazSlownik", "TKursuBank", "RodzTab");

            Assert.Equal(2, okno.Item1);
            // The window shows the kind as a description text instead of the stored character.
            Assert.Equal("NBP|Tabela kursów średnich NBP", okno.Item2);
            XTabKursowBanki pko = XTabKursowBanki.DajObiekt(1, "PKO");
            pko.kodDostepu = "K0D";
            c.ModyfikujInt(pko);
            Assert.Equal("K0D", XTabKursowBanki.DajObiekt(1, "PKO").kodDostepu);
            // Changing only the access code leaves the stored kind character '1' as it was.
            Assert.Equal('1', XTabKursowBanki.DajObiekt(1, "PKO").rodzTab);
            c.Usun(pko);
            Assert.False(XTabKursowBanki.CzyIstnieje(1, "PKO"));
        }

        /// <summary>Słownik sposobów zapłaty: siatka stoi nad dolnym panelem, nie pod nim.</summary>
        [Fact]
        public void SposobyZaplaty_SiatkaNadDolnymPanelem()
        {
            CntrlXSposobyZaplaty c = (CntrlXSposobyZaplaty)Uchwyt(typeof(CntrlXSposobyZaplaty));
            Func<Exception> blad = GdyOkno<FrmXSposobyZaplaty>(okno =>
            {
                Control siatka = Pole<Control>(okno, "dgMain"), dolny = Pole<Control>(okno, "panelDolny");
                // The failure message includes both rectangles, so a layout error shows how far
                // apart the grid and the panel are.
                Assert.True(siatka.Bottom <= dolny.Top, "Siatka " + siatka.Bounds + " pod dolnym panelem " + dolny.Bounds);
                // The callback must close the window itself; otherwise PokazSlownik would not
                // return to the test.
                okno.Close();
            });

            c.PokazSlownik();

            Assert.Null(blad());
        }

        /// <summary>Okno dopisywania sposobu zapłaty: OK zapisuje i Dodaj zwraca dopisany sposób (lista ustawia się na nim).</summary>
        [Fact]
        public void SposobyZaplaty_OknoDopisywaniaZwracaDopisany()
        {
            CntrlXSposobyZaplaty c = (CntrlXSposobyZaplaty)Uchwyt(typeof(CntrlXSposobyZaplaty));
            Func<Exception> blad = GdyOkno<FrmXSposobyZaplatyDM>(okno =>
            {
                Pole<InfraTextBox>(okno, "txtKod").Text = "GT";
                Pole<InfraTextBox>(okno, "txtNazwa").Text = "Gotówka";
                Pole<Button>(okno, "btnOk").PerformClick();
            });

            // Dodaj gets null and returns the object created from the form, so the list can select
            // it.
            XSposobyZaplaty dodany = c.Dodaj(null);

            Assert.Null(blad());
            Assert.Equal("GT", dodany.symbolZaplaty);
            Assert.True(XSposobyZaplaty.CzyIstnieje("GT"));
        }

        [Fact]
        public void WzorceMaili_ModuluIFunkcjiKontrolera()
        {
            new XWzoryMaile(null, "FAKT", "FV", "Faktura", "W załączniku faktura", null, null).Dopisz();
            new XWzoryMaile(null, "FAKT", "KOR", "Korekta", "W załączniku korekta", null, null).Dopisz();
            CntrlXWzoryMaile c = (CntrlXWzoryMaile)Uchwyt(typeof(CntrlXWzoryMaile));
            // The controller's module and function decide which templates the window lists.
            c.modulSymbol = "FAKT";
            c.funkcjaSymbol = "FV";

            Tuple<int, string> okno = Uruchom<FrmXWzoryMaile>(c, "PokazSlownik", "Temat");

            // Only the FAKT/FV template shows; KOR, in the same module, is left out.
            Assert.Equal(1, okno.Item1);
            Assert.Equal("Faktura", okno.Item2);
            // Dopisz zapisuje wzorzec pod modułem i funkcją kontrolera.
            XWzoryMaile nowy = new XWzoryMaile(null, "X", "Y", "Faktura proforma", "Treść", null, null);
            c.Dopisz(nowy);
            // The new template is read by key 3, the third template inserted, because the two
            // seeded templates were given a null key.
            XWzoryMaile zapisany = XWzoryMaile.DajObiekt(3);
            Assert.Equal("FAKT|FV", zapisany.modul + "|" + zapisany.funkcja);
            zapisany.temat = "Proforma";
            c.Modyfikuj(zapisany);
            // GetData counts 2: the two FV templates (the seeded one and the new one), without
            // KOR.
            Assert.Equal(2, c.GetData(new DSXWzoryMaile()).XWzoryMaile.Count);
            Assert.Equal("Proforma", XWzoryMaile.DajObiekt(3).temat);
            zapisany.Usun();
            Assert.False(XWzoryMaile.CzyIstnieje(3));
        }

        [Fact]
        public void WzorcePrzypomnienOZaplacie_DomyslnyZTabelaRazJeden()
        {
            // No template is seeded: the reminder window must create its default template on an
            // empty table.
            CntrlXWzoryMaile c = (CntrlXWzoryMaile)Uchwyt(typeof(CntrlXWzoryMaile));

            Tuple<int, string> okno = Uruchom<FrmXWzoryMaile>(c, "PokazSlownikPrzypomnienieOZaplacie", "Temat");

            Assert.Equal(1, okno.Item1);
            Assert.Equal("Przypomnienie o płatnościach", okno.Item2);
            // This function also switches the controller to HTML display.
            Assert.True(c.pokazHTML);
            DSXWzoryMaile ds = c.GetData(new DSXWzoryMaile());
            Assert.Single(ds.XWzoryMaile);
            // The default body contains the |TABELA| placeholder, and it is stored under module
            // and function POZ.
            Assert.Contains("|TABELA|", ds.XWzoryMaile[0].Tresc);
            Assert.Equal("POZ|POZ", ds.XWzoryMaile[0].Modul + "|" + ds.XWzoryMaile[0].Funkcja);
            // Counting in the table itself shows the default was inserted once and was not added
            // again by the later GetData.
            Assert.Equal(1L, Convert.ToInt64(Skalar("select count(*) from XWzoryMaile")));
        }

        /// <summary>Edytor HTML treści wzorca oddaje treść tak, jak ją dostał (body), bez dokładania html/head.</summary>
        [Fact]
        public void WzorceMaili_EdycjaHTMLOddajeTresc()
        {
            using (FrmEdytujHTML f = new FrmEdytujHTML("Faktura"))
            {
                f.textHTML = "<p>W załączniku faktura</p>";
                // The callback is registered before ShowDialog because ShowDialog returns only
                // after the callback has closed the form.
                Func<Exception> blad = GdyOkno<FrmEdytujHTML>(okno => okno.Close());
                f.ShowDialog();
                Assert.Null(blad());
                // The text set before showing must come back exactly as it was, without any extra
                // document wrapping.
                Assert.Equal("<p>W załączniku faktura</p>", f.textHTML);
            }
        }

        [Fact]
        public void Jezyki_DopiszZmienZnajdzUsun_BezPolskiego()
        {
            // Only EN is added, but the window lists two languages, so PL already exists in the
            // prepared base.
            LanguageDictionaryController c = (LanguageDictionaryController)Uchwyt(typeof(LanguageDictionaryController));
            c.IntDodaj(new Language("EN", "angielski", "JAN", DateTime.Now));

            Tuple<int, string> okno = Uruchom<LanguagesForm>(c, "PokazSlownik", "SyJezyka", "Nazwa");

            Assert.Equal(2, okno.Item1);
            Assert.Equal("PL|polski", okno.Item2);
            Assert.True(c.CzyIstnieje("EN"));
            Language en = c.GetByKey("EN");
            en.nazwa = "angielski (UK)";
            // UpdateLanguage stores the changed name, which is then read back by key.
            c.UpdateLanguage(en);
            Assert.Equal("angielski (UK)", c.GetByKey("EN").nazwa);
            // DajWszystkoBezPL takes a data set and returns it as a general type, so a cast is
            // needed; it lists every language except PL.
            LanguagesDataSet bezPL = (LanguagesDataSet)Language.DajWszystkoBezPL(new LanguagesDataSet());
            Assert.Equal(new[] { "EN" }, bezPL.XJezyki.Select(r => r.SyJezyka).ToArray());
            c.Usun(en);
            Assert.False(c.CzyIstnieje("EN"));
        }
    }
}
