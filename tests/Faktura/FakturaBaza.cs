/*
 * Gives each invoice test its own database built from the listed schema scripts. It logs the test
 * operator in with invoice rights, then seeds one accounting period, two invoice registers, global
 * invoice parameters, a contractor, a payment method and two VAT rates. Messages shown through
 * OknaDialogowe.PokazOkno are swapped for a hook that records their text in komunikaty and answers
 * OK. Dispose puts the saved delegate back and clears the static period. The helpers build invoice
 * headers and positions, save them through the issuing controller, start menu functions the way
 * the menu does, and act on modal windows from a polling timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Faktura;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTor, NFK i faktur; logowanie z prawami FAKT-FAKTURY, klasy Faktura.dll,
    /// GarmeTor i NFK przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024), rejestr faktur "FV" (numeracja roczna),
    /// rejestr korekt "KOR", stawki VAT 23% i 8%.
    /// </summary>
    public abstract class FakturaBaza : IDisposable
    {
        /// <summary>
        /// xUnit creates a new fixture instance for every test, so each test gets a new database
        /// from these five schema scripts, and Dispose releases it at the end.
        /// </summary>
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "NFK/schema.sql", "007_Faktura/schema.sql");
        protected readonly Uprawnienia upr;
        /// <summary>
        /// Holds the text of every message routed through OknaDialogowe.PokazOkno while the test
        /// runs. Tests assert that it is empty or holds the expected text, and Wystaw puts it into
        /// its exception.
        /// </summary>
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the delegate that was
        /// in place before the recording hook is installed. PokazOkno is static and shared by later
        /// tests, which is why Dispose must restore it.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected FakturaBaza()
        {
            BazaTestowa.FolderProgramuJakInfraExe();
            // Login comes before any seeding. Zaloguj also prepares the invoice, period, GarmeTor
            // and NFK assemblies with the rights it returns.
            upr = Zaloguj(baza);
            // Period 1 spans one whole calendar year and is saved with Dodaj. It sits in a static
            // field, which is why Dispose sets it back to null so the next test does not inherit
            // it.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // From here on every message returns OK without showing a window, so a failing
            // validation cannot block the test; its text lands in komunikaty instead.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            // FV and the correction register KOR differ in the third argument ("R" against "M")
            // and in the tenth flag. The numbering test shows FV numbers running on across the
            // months of the year.
            new FARejFakt("FV", "Faktury VAT", "R", "1234", "/", false, false, false, false, false, false, 0, false, "", "JAN", DateTime.Now).Dopisz();
            new FARejFakt("KOR", "Korekty", "M", "1234", "/", false, false, false, false, true, false, 0, false, "", "JAN", DateTime.Now).Dopisz();
            // Four switches set to 'N'. The arguments after the SQL come as value, type and length
            // for each placeholder, and @0 fills both the symbol column and the name column.
            foreach (string p in new[] { "CZYTAJSPORZADZIL", "CZYOPERDOREJESTRU", "CZYTAJZALICZKA", "CZYTAJSPRZEDAWCA" })
                baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values (@0, 1, @0, 'N', 'JAN')", p, System.Data.DbType.AnsiString, p.Length);
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('MIEJSCEFAK', 1, 'Miejsce wystawienia', 'Opole', 'JAN')");
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('REJESTRSTART', 1, 'Rejestr na start', 'FV', 'JAN')");
            // Each pair is a symbol and its value. They point the newspaper parameters at
            // dictionary K, register FV for both payment kinds, price list C1 and position GAZ,
            // which DaneGazet creates.
            foreach (string[] p in new[] { new[] { "GAZETYSYSLOW", "K" }, new[] { "GAZETYREJESTRGOTOWKA", "FV" }, new[] { "GAZETYREJESTRPRZELEW", "FV" }, new[] { "GAZETYCENNIK", "C1" }, new[] { "GAZETYPOZYCJA", "GAZ" } })
                baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values (@0, 1, @0, @1, 'JAN')", p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            // Header of contractor dictionary K. The contractor row below and every invoice header
            // from Naglowek refer to it through SySlow 'K'.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('K', 'K', 'S', 1, 'Kontrahenci', '', '', 'A', 10, 10, 0, 'T', '', '', '', 0, 0, '', 'FAKT', 0, 0, 'JAN', '2024-01-01', 'AAAAAAAAAA', 'JAN', '2024-01-01')");
            // Kontrahent z polami nazwy, NIP i adresu, jak zapisuje go okno kontrahentów (katalog pola kontrahenta czyta je wszystkie).
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, TypKth, SyKraj, NaSkrKth, NaKth1, NaKth2, NaKth3, NaKth4, NaKth5, NaKth6, KodPoczt, Ulica, NrDomu, NrLokalu, NIP)"
                + " values ('K', '100', 'F', 'PL', 'Hurtownia Nowak', 'Hurtownia Nowak sp. z o.o.', '', '', '', '', '', '45-001', 'Długa', '5', '', '754-000-11-22')");
            // Transfer method P with CzyTermin 1; Naglowek puts it on every header it builds.
            baza.PolBezW("insert into XSposobyZaplaty(SymbolZaplaty, Nazwa, CzyTermin, CzyKarta, Oper) values ('P', 'Przelew', 1, 0, 'JAN')");
            // The company row for period 1 holds only a short name; the printout tests delete it
            // before printing.
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NaSkrFirmy, Aktywny) values (1, 'XFC', 'F1', 'Firma testowa', 1)");
            // VAT symbols '23' and '8' for period 1. A saved position whose PozVat is empty gets
            // the symbol whose ProcVat equals its percent, as the save test checks.
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat, PozAktywnaSprzedaz, Blokada) values (1, '23', 'Stawka 23%', 23, 1, 0)");
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat, PozAktywnaSprzedaz, Blokada) values (1, '8', 'Stawka 8%', 8, 1, 0)");
        }

        /// <summary>Logowanie JANA z prawami do faktur na tej bazie; klasy Faktura.dll, XOkresy, GarmeTor i NFK przygotowane z nią, jak w SystemPrepare.</summary>
        protected static Uprawnienia Zaloguj(SqliteDostepBd baza)
        {
            // Static so that a test can also log in on a second database. The rights cover invoice
            // viewing and editing, dictionary viewing and the INFRA function.
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "FAKT-FAKTURY-WIDOK", "FAKT-FAKTURY-EDYCJA", "FAKT-FAKTURY-WIDOK-EDYCJA", "FAKT-SLOWNIKI-WIDOK", "INFRA-INFRA-INFRA");
            // The types are walked only to reach their assemblies. Przygotuj runs once per
            // assembly, each time with the same rights object.
            foreach (Type t in new[] { typeof(CntrlWystawianieFaktur), typeof(CntrlXOkresy), typeof(DictionaryHeader), typeof(Infra.NFK.FKRejestry) })
                BazaTestowa.Przygotuj(t.Assembly, upr);
            return upr;
        }

        public void Dispose()
        {
            // The static hook and the static period are reset before the database is released.
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Cennik gazet C1 (pozycja GAZ 8%), numery 1 i 2 z 2024 i dostawy WZ kontrahenta K/100: 50 egz. (12 zwrotów) po 2.50 i 3 egz. po 1.15.</summary>
        protected void DaneGazet()
        {
            // Price list C1 with position GAZ at 8% and unit price 2.50, matching the GAZETYCENNIK
            // and GAZETYPOZYCJA parameters set in the constructor.
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik gazet', 0, 'JAN')");
            baza.PolBezW("insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper)"
                + " values ('C1', 'GAZ', 'Gazeta Opolska', '', '', '', '', 'egz', 8, '', 0, 2.50, 0, 0, 0, 0, 'JAN')");
            // Issues 1 and 2 of the year, each with print run 100, current stock 50 and 97.
            baza.PolBezW("insert into FAGNumer(Rok, Numer, DataNumeru, Naklad, AktualnyStan, Oper) values (2024, 1, '2024-03-01', 100, 50, 'JAN')");
            baza.PolBezW("insert into FAGNumer(Rok, Numer, DataNumeru, Naklad, AktualnyStan, Oper) values (2024, 2, '2024-03-08', 100, 97, 'JAN')");
            // Delivery notes for contractor K/100. Issue 1 has 50 copies at 2.50 with 12 returned,
            // leaving 38; issue 2 has 3 copies at 1.15 with no returns.
            baza.PolBezW("insert into FAGOperac(Rok, Numer, SymbDok, NrDokum, Ilosc, Cena, SySlow, SyKth, WystawilSymbol, WystawilNazwa, DataWystaw, WystawionaFaktura, IloscZwrot, OdbieraWZ, Oper)"
                + " values (2024, 1, 'WZ', 1, 50, 2.50, 'K', '100', 'JAN', 'Jan', '2024-03-01', 0, 12, '', 'JAN')");
            baza.PolBezW("insert into FAGOperac(Rok, Numer, SymbDok, NrDokum, Ilosc, Cena, SySlow, SyKth, WystawilSymbol, WystawilNazwa, DataWystaw, WystawionaFaktura, IloscZwrot, OdbieraWZ, Oper)"
                + " values (2024, 2, 'WZ', 2, 3, 1.15, 'K', '100', 'JAN', 'Jan', '2024-03-08', 0, 0, '', 'JAN')");
        }

        /// <summary>Nagłówek nowej faktury rejestru FV za marzec 2024 dla płatnika K/100 (numer 0 = następny z numeracji).</summary>
        protected static FAFaktNag Naglowek(int nr = 0, int mies = 3)
        {
            FAFaktNag n = new FAFaktNag();
            n.WpiszPuste();
            n.rejestrFaktur = "FV";
            // Number 0 leaves the choice to the register numbering on save; after 1, 2 and 4, a
            // zero gets 3.
            n.nrFaktury = nr;
            n.rokSprzedazy = 2024;
            n.miesiacSprzedazy = mies;
            // Sale and issue dates fall on the 5th of the month and the due date on the 19th, so
            // mies must be 1 to 12. With mies = 4 the invoice lands in month 4 of the same year.
            n.dataSprzedazy = n.dataWystawienia = new DateTime(2024, mies, 5);
            n.terminZaplaty = new DateTime(2024, mies, 19);
            n.formatNumeruFaktury = "1234";
            n.znakRozdzielajacy = "/";
            n.sposobZaplaty = "P";
            n.walutaSymbol = "PLN";
            n.walutaPrzelwZl = 1;
            // Payer and receiver are both K/100 with the same short name. Tests that need another
            // payer or receiver change the saved row with SQL afterwards.
            n.platnikSySlow = n.odbiorcaSySlow = "K";
            n.platnikSyKth = n.odbiorcaSyKth = "100";
            n.platnikNaSkrKth = n.odbiorcaNaSkrKth = "Hurtownia Nowak";
            n.oper = "JAN";
            n.dataCzas = DateTime.Now;
            return n;
        }

        /// <summary>Pozycja faktury (pierwszego nagłówka) w zbiorze okna (cena po upuście x ilość, VAT ze stawki, jak liczy okno pozycji).</summary>
        protected static void Pozycja(DSFaktNagPoz ds, string nazwa, decimal ilosc, decimal cena, decimal vatProcent)
        {
            DSFaktNagPoz.FAFaktPozRow r = ds.FAFaktPoz.NewFAFaktPozRow();
            decimal netto = Math.Round(cena * ilosc, 2, MidpointRounding.AwayFromZero);
            // Attaches to the first header row, so a header must already be in the set (Wystaw
            // adds it with DopiszNaglowekFaktury); otherwise Rows[0] throws.
            r.FAFaktNagRowParent = (DSFaktNagPoz.FAFaktNagRow)ds.FAFaktNag.Rows[0];
            // Lp follows the number of positions already in the set, so successive calls give 1,
            // 2, 3 without gaps.
            r.Lp = ds.FAFaktPoz.Rows.Count + 1;
            // The price-list code is the first three letters of the name in upper case; a name
            // shorter than three characters makes Substring throw.
            r.KodCennika = "C1"; r.NazwaCennika = "Cennik"; r.KodPozycjiCennikowej = nazwa.Substring(0, 3).ToUpper();
            r.NazwaPozycji1 = nazwa; r.NazwaPozycji2 = r.NazwaPozycji3 = r.NazwaPozycji4 = r.NazwaPozycji5 = "";
            r.JednostkaMiary = "szt"; r.Ilosc = ilosc; r.CenaJednostkowa = r.CenaPoUpuscie = cena; r.UpustProcent = 0; r.UpustWartosc = 0;
            r.NettoWartosc = netto; r.VatProcent = vatProcent; r.VatWartosc = Math.Round(netto * vatProcent / 100, 2, MidpointRounding.AwayFromZero);
            // PozVat stays empty, so the VAT symbol has to come from the rate table when the
            // invoice is saved.
            r.BruttoWartosc = r.NettoWartosc + r.VatWartosc; r.PozVat = "";
            r.SWW = ""; r.SyZak = 0; r.SyMag = 0; r.SyMat = ""; r.WyrCen = 0; r.PozycjaZaliczkowa = false; r.CenIleMiejscDzies = 2; r.NrLinii = 0;
            r.Tekst = ""; r.Oper = "JAN"; r.DataCzas = DateTime.Now;
            ds.FAFaktPoz.AddFAFaktPozRow(r);
        }

        /// <summary>Faktura z dwiema pozycjami zapisana przez kontroler tak, jak zapisuje ją okno wystawiania (OK).</summary>
        protected FAFaktNag Wystaw(int nr = 0, int mies = 3, Action<DSFaktNagPoz> pozycje = null)
        {
            // Each call takes a handle and gives it a new data set and header, so successive
            // Wystaw calls share no positions.
            CntrlWystawianieFaktur c = CntrlWystawianieFaktur.DajUchwyt(upr);
            c.ds = new DSFaktNagPoz();
            c.faFaktNag = Naglowek(nr, mies);
            c.faFaktNagDodInfo = new FAFaktNagDodInfo { rozliczonaZaliczka = false, oper = "JAN", dataCzas = DateTime.Now };
            // Nagłówek w zbiorze okna, jak przed dopisaniem pozycji w oknie wystawiania.
            c.DopiszNaglowekFaktury();
            // A caller's action replaces the default positions entirely. The default pair totals
            // 30.45 + 7.00 + 39.98 + 3.20 = 80.63.
            if (pozycje != null)
                pozycje(c.ds);
            else
            {
                Pozycja(c.ds, "Papier A4", 3, 10.15m, 23);
                Pozycja(c.ds, "Książka", 2, 19.99m, 8);
            }
            // Saves as the OK button of the issuing window does. No window shows the validation
            // messages, so they are joined into the exception text.
            if (!c.ZapiszFakture(true, null))
                throw new InvalidOperationException("Faktura nie zapisana: " + string.Join(" | ", komunikaty));
            // The controller's header is returned; after saving it carries the number actually
            // given, not the 0 passed in.
            return c.faFaktNag;
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        protected void Uruchom(Type klasa, string metoda)
        {
            // DajUchwyt is called as a static method with no target. The named method then runs on
            // the returned handle, and the empty type array picks the overload without parameters.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>Gdy pokaże się okno typu T, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno<T>(Action<T> akcja) where T : Form
        {
            // Set only inside the tick on the UI thread, and read through the returned function
            // after the window has closed. The caller must assert that it is null, or a failing
            // action goes unnoticed.
            Exception blad = null;
            // A Windows Forms timer ticks on the UI thread and only while a message loop runs,
            // here the loop of the modal window the test opens next. So GdyOkno must be called
            // before the call that shows the window.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Takes the first visible open form of type T; until one is shown, each 50 ms tick
                // returns without doing anything.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // The timer is stopped and disposed before the action runs, so neither a window
                // the action opens nor a later window of type T triggers it again. Each window
                // needs its own GdyOkno.
                zegar.Stop();
                zegar.Dispose();
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; }
                // The window is closed after the action whether or not it threw, so the modal call
                // in the test returns instead of waiting.
                okno.Close();
            };
            zegar.Start();
            return () => blad;
        }
    }
}
