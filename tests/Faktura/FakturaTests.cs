/*
 * Drives the invoice module end to end on the fixture database. Menu functions start through
 * Uruchom, and callbacks registered with GdyOkno fill and close the modal windows they open.
 * Results are read back from the database, from private window fields by reflection, or from
 * captured print-preview text. A nested window needs its GdyOkno registered inside the outer
 * callback before the click that opens it, and every returned error function is asserted null
 * after the run. The helpers at the end answer message boxes, call private event handlers, fill
 * the position window, read private fields and write a quantity correction.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Faktura;
using Infra.Formy;
using Infra.Tests.Bazy;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>
    /// Funkcje menu Faktura.xml za logowaniem i reguły faktur: zapis faktury z pozycjami (numer z numeracji rejestru,
    /// kwota = suma netto + VAT pozycji, pozycja VAT ze stawki), numeracja z lukami, korekta zapisująca różnice.
    /// </summary>
    public class FakturaTests : FakturaBaza
    {
        [Fact]
        public void Menu_FunkcjeToMetodyKlasFaktury()
        {
            TreeView drzewo = new TreeView();
            // The menu file is read as UTF-8 with MethodInfoClass as the node tag type.
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, "007_Faktura/Faktura.xml"), drzewo);
            // Only the direct children of the top-level groups are taken, so nodes nested deeper
            // would not be checked.
            var liscie = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => (global::Infra.MethodInfoClass)n.Tag).ToList();
            // 35 menu functions in total; adding or removing one changes this count.
            Assert.Equal(35, liscie.Count);
            foreach (var f in liscie)
            {
                // GetType with throwOnError true fails on a class name that is not in the invoice
                // assembly.
                Type klasa = typeof(CntrlWystawianieFaktur).Assembly.GetType(f.ClassName, true);
                Assert.NotNull(klasa.GetMethod("DajUchwyt"));
                // Single fails when the method has no InfraExecutable attribute or has more than
                // one.
                InfraExecutable ie = (InfraExecutable)klasa.GetMethod(f.Method, new Type[0]).GetCustomAttributes(typeof(InfraExecutable), false).Single();
                // System and description are compared as one joined string, so a mismatch shows
                // both values at once.
                Assert.Equal(ie.system + "|" + ie.opis, f.System + "|" + f.Description);
            }
        }

        [Fact]
        public void WystawianieFaktur_OknoZRejestramiFaktur()
        {
            string okno = null;
            int rejestry = -1;
            // Any Form matches, so the first window shown is inspected; its private dsRejFakt set
            // is read by reflection.
            Func<Exception> blad = GdyOkno<Form>(f =>
            {
                okno = f.GetType().Name;
                rejestry = ((DSRejFakt)f.GetType().GetField("dsRejFakt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f)).FARejFakt.Count;
            });
            Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");
            Assert.Null(blad());
            Assert.Equal("FrmWystawianieFakturStart", okno);
            // Okno faktur podaje tylko rejestry faktur: rejestr korekt KOR jest pominięty.
            Assert.Equal(1, rejestry);
        }

        [Fact]
        public void WystawianieFaktur_BezNabywcy_OknoNieZapisuje()
        {
            // Mnemonic ampersands are stripped before the caption is compared. Clicking save with
            // no buyer chosen must give exactly one message and store no header.
            Func<Exception> blad = GdyOkno<Form>(f => f.Controls.Find("btnOk", true).Cast<Button>().Single(b => b.Text.Replace("&", "") == "Zapisz fakturę").PerformClick());
            Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");
            Assert.Null(blad());
            Assert.Single(komunikaty);
            Assert.Equal(0, baza.PolDajInt("select count(*) from FAFaktNag"));
        }

        [Fact]
        public void DodaniePozycji_OknoPozycjiFaktury()
        {
            CntrlWystawianieFaktur c = CntrlWystawianieFaktur.DajUchwyt(upr);
            c.ds = new DSFaktNagPoz();
            c.faFaktNag = Naglowek();
            c.DopiszNaglowekFaktury();
            bool otwarte = false;
            int koniecCeny = -1, przyciski = -1;
            Func<Exception> blad = GdyOkno<FrmWystawianieFakturDM>(f =>
            {
                otwarte = true;
                // Cena 12,50 w polu liczby: ostatnia cyfra kończy się przed przyciskami przewijania, nie pod nimi.
                InfraNumericEdit cena = Pole<InfraNumericEdit>(f, "tbnCena");
                cena.Value = 12.50m;
                int ostatnia = cena.GetPositionFromCharIndex(cena.TextLength - 1).X;
                // The right edge of the last digit is extrapolated from the spacing of the last
                // two characters. With the last at x = 40 and the one before at x = 33, the edge
                // is 2 x 40 - 33 = 47, which must not pass the left side of the leftmost visible
                // button.
                koniecCeny = 2 * ostatnia - cena.GetPositionFromCharIndex(cena.TextLength - 2).X;
                przyciski = cena.Controls.OfType<Button>().Where(b => b.Visible).Min(b => b.Left);
            });
            // Jak przycisk dodania pozycji w oknie faktury; okno zamknięte bez zapisu nie daje pozycji.
            Assert.Null(c.DodajPozycje(null));
            // An exception in the callback is caught there and the window is closed, so it only
            // shows up here.
            Assert.Null(blad());
            Assert.True(otwarte);
            // The lower bound 0 also fails when the callback never ran and koniecCeny kept its -1.
            Assert.InRange(koniecCeny, 0, przyciski);
        }

        [Fact]
        public void ZapisFaktury_DwiePozycje_NumerKwotaIPozycjeZBazy()
        {
            // Number 0 on an empty register is resolved to 1.
            FAFaktNag zapisana = Wystaw();

            // Reads the saved header back from the database by register, number, year and month.
            FAFaktNag n = FAFaktNag.DajObiekt("FV", 1, 2024, 3);
            Assert.Equal(1, zapisana.nrFaktury);
            // 3 x 10,15 = 30,45 + VAT 23% 7,00 (7,0035); 2 x 19,99 = 39,98 + VAT 8% 3,20 (3,1984)
            Assert.Equal(80.63m, n.walutaKwota);
            Assert.Equal("K", n.platnikSySlow);
            Assert.Equal("100", n.platnikSyKth);
            DataSet ds = new DataSet();
            FAFaktPoz.DajPozycjeFaktury("FV", 1, 2024, 3, ds);
            // Positions are read together, mapped and ordered by Lp, so the arrays below compare
            // position by position.
            var poz = ds.Tables["FAFaktPoz"].Rows.Cast<DataRow>().Select(FAFaktPoz.DataRow2FAFaktPoz).OrderBy(p => p.lp).ToList();
            Assert.Equal(new[] { 1, 2 }, poz.Select(p => p.lp.Value));
            Assert.Equal(new[] { "Papier A4", "Książka" }, poz.Select(p => p.nazwaPozycji1));
            Assert.Equal(new[] { 30.45m, 39.98m }, poz.Select(p => p.nettoWartosc.Value));
            Assert.Equal(new[] { 7.00m, 3.20m }, poz.Select(p => p.vatWartosc.Value));
            // Pozycja bez symbolu stawki dostaje go z tabeli VAT okresu po procencie.
            Assert.Equal(new[] { "23", "8" }, poz.Select(p => FAFaktPoz.DajObiekt("FV", 1, 2024, 3, p.lp).pozVat));
            // Pozycje wczytane razem (kopia faktury, korekta) niosą ten symbol tak samo.
            Assert.Equal(new[] { "23", "8" }, poz.Select(p => p.pozVat));
        }

        [Fact]
        public void Numeracja_PierwszaLukaPotemKolejnyNumer_MiesiecznaOdNowa()
        {
            // Explicit numbers 1, 2 and 4 leave a gap at 3.
            Wystaw(1);
            Wystaw(2);
            Wystaw(4);
            // A zero takes the lowest gap first and then continues after the highest number: 3,
            // then 5.
            Assert.Equal(3, Wystaw().nrFaktury);
            Assert.Equal(5, Wystaw().nrFaktury);
            // Rejestr FV numeruje w roku: faktura kwietniowa ciągnie numerację marca.
            Assert.Equal(6, Wystaw(0, 4).nrFaktury);
            // Numeracja miesięczna liczy tylko faktury miesiąca: w kwietniu jest jedna (nr 6), w maju żadnej.
            Assert.Equal(7, FAFaktNag.DajKolejnyNrFakt("FV", true, 4, 2024));
            // The second argument true asks for monthly numbering; May has no invoices, so it
            // starts again at 1.
            Assert.Equal(1, FAFaktNag.DajKolejnyNrFakt("FV", true, 5, 2024));
        }

        [Fact]
        public void Korekta_ZapisujeRozniceNettoIVat_KolejnaKorektaLiczyOdStanuPoPierwszej()
        {
            FAFaktNag faktura = Wystaw();
            CntrlWystawianieKorekt k = CntrlWystawianieKorekt.DajUchwyt(upr);
            // Corrects the first position from 3 to 2 pieces; Koryguj itself fails the test if the
            // save returns false.
            Koryguj(k, faktura, 2m);
            DataSet ds = new DataSet();
            // The first correction of the month in register KOR gets number 1.
            FAKorPoz.DajPozycjeKorekty("KOR", 1, 2024, 3, ds);
            // Positions are picked by Lp, not by row order.
            FAKorPoz p1 = ds.Tables["FAKorPoz"].Rows.Cast<DataRow>().Select(FAKorPoz.DataRow2FAKorPoz).Single(p => p.lp == 1);
            FAKorPoz p2 = ds.Tables["FAKorPoz"].Rows.Cast<DataRow>().Select(FAKorPoz.DataRow2FAKorPoz).Single(p => p.lp == 2);
            // 3 -> 2 szt. po 10,15: netto 20,30 (różnica -10,15), VAT 4,67 (różnica -2,33); druga pozycja bez zmian.
            Assert.Equal(-10.15m, p1.nettoWartosc);
            Assert.Equal(-2.33m, p1.vatWartosc);
            // The stored quantity is the quantity after correction, while the amounts are
            // differences from the earlier state.
            Assert.Equal(2m, p1.ilosc);
            Assert.Equal(0m, p2.nettoWartosc);
            Assert.Equal(0m, p2.vatWartosc);

            // Druga korekta: stan przed nią to faktura z pierwszą korektą (2 szt., netto 20,30); numer korekty kolejny w miesiącu.
            CntrlWystawianieKorekt k2 = CntrlWystawianieKorekt.DajUchwyt(upr);
            // A second correction of the same invoice, from 2 pieces to 1, taken through a new
            // controller handle.
            Koryguj(k2, faktura, 1m);
            Assert.Equal(2, k2.faKorNag.nrKorekty);
            ds = new DataSet();
            FAKorPoz.DajPozycjeKorekty("KOR", 2, 2024, 3, ds);
            FAKorPoz q1 = ds.Tables["FAKorPoz"].Rows.Cast<DataRow>().Select(FAKorPoz.DataRow2FAKorPoz).Single(p => p.lp == 1);
            Assert.Equal(-10.15m, q1.nettoWartosc);
            // Net 1 x 10.15 = 10.15 and VAT 10.15 x 0.23 = 2.3345, rounded to 2.33. The difference
            // from the previous 4.67 is -2.34, not -2.33, because each total is rounded before
            // subtracting.
            Assert.Equal(-2.34m, q1.vatWartosc);
        }

        [Fact]
        public void WystawianieKorekt_SlownikUwagZamknietyBezWyboru_UwagiBezZmian()
        {
            // SLOWDODINFORMKOR names the dictionary that the notes button opens.
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('SLOWDODINFORMKOR', 1, 'Słownik uwag korekty', 'UWAGI', 'JAN')");
            var bledy = new List<Func<Exception>>();
            string uwagi = null;
            // Okno korekty z menu: przycisk słownika uwag, słownik zamknięty bez wybrania pozycji.
            bledy.Add(GdyOkno<FrmWystawianieKorektStart>(f =>
            {
                Pole<TextBox>(f, "tbxUwagi").Text = "Zwrot towaru";
                // Registered inside the outer callback before the handler opens the dictionary
                // window; the empty action means that window is only closed.
                bledy.Add(GdyOkno<Infra.GarmeTor.FrmXSlowPomPozycje>(s => { }));
                // The private click handler is called directly, with a null sender and empty
                // arguments.
                Zdarzenie(f, "btnHelpUwagi_Click");
                uwagi = Pole<TextBox>(f, "tbxUwagi").Text;
            }));
            Uruchom(typeof(CntrlWystawianieKorekt), "Dopisz");
            // Both error functions are checked: the one for the correction window and the one for
            // the dictionary.
            Assert.All(bledy, b => Assert.Null(b()));
            Assert.Equal("Zwrot towaru", uwagi);
        }

        [Theory]
        [InlineData("Hurtownia Nowak")]
        [InlineData("Sklep Kowalski")]
        public void WystawianieKorekt_ZOknaKorekty_ZapisujeRozniceDoFaktury(string odbiorca)
        {
            Wystaw();
            // Updates every header, which here is the single saved invoice; the second case makes
            // the receiver differ from the payer.
            baza.PolBezW("update FAFaktNag set OdbiorcaNaSkrKth=@0", odbiorca, DbType.AnsiString, odbiorca.Length);
            var bledy = new List<Func<Exception>>();
            // Okno korekty z menu: faktura FV 1 z 03.2024, rejestr KOR, "Utwórz" wczytuje pozycje, pierwsza 3 -> 2 szt., "Zapisz".
            bledy.Add(GdyOkno<FrmWystawianieKorektStart>(f =>
            {
                Pole<Infra.Formy.InfraCombo>(f, "cbbRejestr").SelectedValue = "FV";
                Pole<Infra.Formy.NumBox>(f, "nbxMiesiac").Wartosc = 3;
                Pole<Infra.Formy.NumBox>(f, "nbxRok").Wartosc = 2024;
                // Enter and Leave handlers are called by hand around setting the text, because
                // setting Text in code moves no focus and raises neither event.
                Zdarzenie(f, "cbxNrFaktury_Enter");
                Pole<Infra.Formy.InfraC1Combo>(f, "cbxNrFaktury").Text = "1";
                Zdarzenie(f, "cbxNrFaktury_Leave");
                Pole<Infra.Formy.InfraCombo>(f, "cbbRejKorekt").SelectedValue = "KOR";
                // Correction number 0 leaves the number to the KOR numbering, which gives 1, as
                // read back below.
                Pole<Infra.Formy.InfraC1Combo>(f, "cbxNrKorekty").Text = "0";
                Pole<Infra.Formy.InfraDateEdit>(f, "datDataKorekty").Value = new DateTime(2024, 3, 20);
                Pole<Infra.Formy.InfraC1Combo>(f, "cbSposobZaplaty").SelectedValue = "P";
                Pole<Infra.Formy.InfraTextBox>(f, "tbxPrzyczyna").Text = "Zwrot towaru";
                // Utwórz loads the invoice positions into the window's private data set, and the
                // first row of that set is edited next.
                Pole<Button>(f, "btnUtworz").PerformClick();
                // Wartości po korekcie wpisane w wiersz siatki tak, jak zapisuje je okno pozycji (FrmWystawianieKorektEdycja).
                DSFaktNagPoz.FAKorPozRow r = (DSFaktNagPoz.FAKorPozRow)Pole<DSFaktNagPoz>(f, "ds").FAKorPoz.Rows[0];
                // Values after the correction: 2 x 10.15 = 20.30, VAT 20.30 x 0.23 = 4.669 rounded
                // to 4.67, gross 24.97.
                r.KorIlosc = 2; r.KorNettoWartosc = 20.30m; r.KorVatWartosc = 4.67m; r.KorBruttoWartosc = 24.97m;
                Pole<Button>(f, "btnOk").PerformClick();
            }));
            Uruchom(typeof(CntrlWystawianieKorekt), "Dopisz");
            Assert.All(bledy, b => Assert.Null(b()));
            // Compared with an empty array, so any message makes the test fail with its text
            // shown.
            Assert.Equal(new string[0], komunikaty);
            // The correction is read back under register KOR, number 1, in month 3.
            FAKorNag kor = FAKorNag.DajObiekt("KOR", 1, 2024, 3);
            Assert.Equal(1, kor.nrFaktury);
            Assert.Equal("FV", kor.rejestrFaktur);
            // Nabywca korekty to płatnik faktury, także gdy odbiorca faktury jest inny.
            Assert.Equal("Hurtownia Nowak", kor.platnikNaSkrKth);
            DataSet ds = new DataSet();
            FAKorPoz.DajPozycjeKorekty("KOR", 1, 2024, 3, ds);
            FAKorPoz p1 = ds.Tables["FAKorPoz"].Rows.Cast<DataRow>().Select(FAKorPoz.DataRow2FAKorPoz).Single(p => p.lp == 1);
            // 3 -> 2 szt. po 10,15: kwoty korekty to różnice netto -10,15 i VAT -2,33 (7,00 -> 4,67).
            Assert.Equal(-10.15m, p1.nettoWartosc);
            Assert.Equal(-2.33m, p1.vatWartosc);
        }

        /// <summary>
        /// "Rejestr faktur za miesiąc" z menu za 3/2024 z pozycjami: tekst podglądu wydruku (dokument dostaje jego strony). Firma
        /// nagłówka wydruku z pełną nazwą i adresem (jej wiersz bazy testów ma tylko nazwę skróconą).
        /// </summary>
        private string RejestrZaMarzec(Action<C1.C1Preview.C1PrintDocument> dokument = null)
        {
            baza.PolBezW("delete from XFirmaCechy");
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            // The capture starts before the print runs and its function is read after the window
            // has closed. The optional callback receives the printed document itself.
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst(dokument);
            Func<Exception> blad = GdyOkno<FrmRejestrFakturZaMc>(f =>
            {
                Pole<NumBox>(f, "nbxMiesiac").Wartosc = 3;
                Pole<NumBox>(f, "nbxRok").Wartosc = 2024;
                Pole<CheckBox>(f, "cbxDrukPozycji").Checked = true;
                Pole<Button>(f, "btnOk").PerformClick();
            });
            Uruchom(typeof(CntrlWydruki), "RejestrFaktur");
            Assert.Null(blad());
            return wydruk();
        }

        /// <summary>
        /// "Rejestr faktur za miesiąc" z menu, marzec 2024 z pozycjami: wydruk (FrmWydruk) z obiema fakturami (numer, data,
        /// kontrahent, pozycje, netto, VAT, brutto), sumami VAT każdej faktury i rejestru, z nagłówkami kolumn.
        /// </summary>
        [Fact]
        public void RejestrFakturZaMiesiac_ZMenu_FakturyZSumamiVAT()
        {
            Wystaw();
            // The second invoice has one position of 250 at 23%: VAT 57.50, gross 307.50.
            Wystaw(pozycje: ds => Pozycja(ds, "Usługa transportowa", 1, 250m, 23));
            baza.PolBezW("update FAFaktNag set PlatnikNaKth1='Hurtownia Nowak' where NrFaktury=1");
            // Invoice 2 moves to payer 200, so the register shows two contractors, each by its
            // PlatnikNaKth1.
            baza.PolBezW("update FAFaktNag set PlatnikSyKth='200', PlatnikNaKth1='Księgarnia Kowalska' where NrFaktury=2");
            string tekst = RejestrZaMarzec();
            Assert.NotNull(tekst);
            // Amounts are formatted as the printout formats them, with group separators and two
            // decimals in the current culture.
            Func<decimal, string> kw = k => k.ToString("#,##0.00");
            // Besides the totals per invoice (70.43 / 10.20 / 80.63 and 250 / 57.50 / 307.50), the
            // register sums by rate. At 23%: net 30.45 + 250 = 280.45, VAT 7.00 + 57.50 = 64.50,
            // gross 344.95. At 8%: gross 39.98 + 3.20 = 43.18.
            foreach (string s in new[] { "Nr faktury", "Data wystawienia", "Kontrahent / pozycja", "Netto", "Brutto", "Rejestr FV - Faktury VAT",
                "Za mies/rok: 3/2024", FAFaktNag.DajObiekt("FV", 1, 2024, 3).DajNrFaktText(), FAFaktNag.DajObiekt("FV", 2, 2024, 3).DajNrFaktText(), "05-03-2024",
                "Hurtownia Nowak", "Księgarnia Kowalska", "Papier A4 (szt)", "Usługa transportowa (szt)",
                kw(70.43m), kw(10.20m), kw(80.63m), kw(250m), kw(57.50m), kw(307.50m), "Razem rejestr FV:", kw(280.45m), kw(64.50m), kw(344.95m), kw(43.18m) })
                Assert.Contains(s, tekst);
            // No message may appear during the print.
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// "Sprzedaż wg kontrahentów" z menu, marzec 2024 z pozycjami: dwie faktury dwóch kontrahentów (pozycje wczytane
        /// bez ich nagłówków w zbiorze okna), na wydruku każdy kontrahent z fakturą, datami, pozycjami i kwotami.
        /// </summary>
        [Fact]
        public void SprzedazWgKontrahentow_ZMenu_PozycjeFakturDwochKontrahentow()
        {
            // Price list C1 must exist, because Pozycja puts code C1 on every position.
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik', 0, 'JAN')");
            Wystaw();
            Wystaw(pozycje: ds => Pozycja(ds, "Usługa transportowa", 1, 250m, 23));
            // Moves invoice 2 to payer 200 with its own short name, giving two contractor groups.
            baza.PolBezW("update FAFaktNag set PlatnikSyKth='200', PlatnikNaSkrKth='Księgarnia Kowalska' where NrFaktury=2");
            baza.PolBezW("delete from XFirmaCechy");
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
            Func<Exception> blad = GdyOkno<FrmSprzedazWgKontrahentow>(f =>
            {
                Pole<NumBox>(f, "nbxMiesiacOd").Wartosc = 3;
                Pole<NumBox>(f, "nbxMiesiacDo").Wartosc = 3;
                Pole<NumBox>(f, "nbxRok").Wartosc = 2024;
                // rbnPozycje chooses the variant with invoice positions.
                Pole<RadioButton>(f, "rbnPozycje").Checked = true;
                Pole<Button>(f, "btnOk").PerformClick();
            });
            Uruchom(typeof(CntrlWydruki), "SprzedazWgKontrahentow");
            Assert.Null(blad());
            string tekst = wydruk();
            Assert.NotNull(tekst);
            Func<decimal, string> kw = k => k.ToString("#,##0.00");
            // Grand total: quantity 3 + 2 + 1 = 6, net 70.43 + 250 = 320.43, VAT 10.20 + 57.50 =
            // 67.70, gross 388.13. Invoice 1's line shows quantity 5, the sum of its two
            // positions.
            foreach (string s in new[] { "Sprzedaż wg kontrahentów", "Faktura  Daty wystawienia - sprzedaży / pozycja  Ilość  Netto  VAT  Brutto",
                "K 100  Hurtownia Nowak", "C1 Papier A4      3  " + kw(30.45m) + "  " + kw(7m) + "  " + kw(37.45m),
                FAFaktNag.DajObiekt("FV", 1, 2024, 3).DajNrFaktText() + "  05-03-2024 - 05-03-2024  5  " + kw(70.43m) + "  " + kw(10.20m) + "  " + kw(80.63m),
                "K 200  Księgarnia Kowalska", "C1 Usługa transportowa      1  " + kw(250m) + "  " + kw(57.50m) + "  " + kw(307.50m),
                "Razem kontrahent K 200  1  " + kw(250m), "Razem  6  " + kw(320.43m) + "  " + kw(67.70m) + "  " + kw(388.13m) })
                Assert.Contains(s, tekst);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// "Sprzedaż wg kontrahentów" z fakturą walutową, której kurs jest podany za 100 jednostek (wykaz walut, JePrzelicz
        /// 100): kwoty pozycji w złotych to kwota x kurs faktury / 100.
        /// </summary>
        [Fact]
        public void SprzedazWgKontrahentow_FakturaWalutowaKursZa100_KwotyWZlotych()
        {
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik', 0, 'JAN')");
            // HUF with JePrzelicz 100, so its rate is given per 100 units.
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, Aktywny) values ('HUF', 'Forint', 100, 1)");
            Wystaw(pozycje: ds => Pozycja(ds, "Usługa transportowa", 1, 2500m, 23));
            // Every header switches to HUF at rate 2 after saving, so the stored position amounts
            // stay in HUF.
            baza.PolBezW("update FAFaktNag set WalutaSymbol='HUF', WalutaPrzelwZl=2");
            baza.PolBezW("delete from XFirmaCechy");
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
            Func<Exception> blad = GdyOkno<FrmSprzedazWgKontrahentow>(f =>
            {
                Pole<NumBox>(f, "nbxMiesiacOd").Wartosc = 3;
                Pole<NumBox>(f, "nbxMiesiacDo").Wartosc = 3;
                Pole<NumBox>(f, "nbxRok").Wartosc = 2024;
                Pole<RadioButton>(f, "rbnPozycje").Checked = true;
                Pole<Button>(f, "btnOk").PerformClick();
            });
            Uruchom(typeof(CntrlWydruki), "SprzedazWgKontrahentow");
            Assert.Null(blad());
            string tekst = wydruk();
            Assert.NotNull(tekst);
            Func<decimal, string> kw = k => k.ToString("#,##0.00");
            // 2 500 HUF po 2 zł za 100 HUF: netto 50,00, VAT 575 HUF -> 11,50, brutto 61,50.
            Assert.Contains("C1 Usługa transportowa      1  " + kw(50m) + "  " + kw(11.50m) + "  " + kw(61.50m), tekst);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// "Przydział operatorów do rejestrów faktur": rejestr przydziału zmieniony w siatce i zapisany przy zamknięciu okna
        /// ("Tak") zostaje przy tym samym operatorze.
        /// </summary>
        [Fact]
        public void PrzydzialOperatorowDoRejestrow_ZmianaRejestru_ZapisanaDlaOperatora()
        {
            // Switches CZYOPERDOREJESTRU to 'T' and seeds one assignment of the test operator to
            // FV.
            baza.PolBezW("update FAParGlob set WartoscParam='T' where SyParam='CZYOPERDOREJESTRU'");
            baza.PolBezW("insert into FAOper_Rejestr(OperLogin, RejestrFaktur, Oper) values ('JAN', 'FV', 'JAN')");
            List<string> pytania = new List<string>();
            // The private data set row is changed in place, as an edit in the grid would change
            // it. GdyOkno then closes the window, which asks whether to save.
            Func<Exception> blad = GdyOkno<FrmFAOper_Rejestr>(f => Pole<DataSet>(f, "dsfaParGlob").Tables["FAOper_Rejestr"].Rows[0]["RejestrFaktur"] = "KOR");
            // Every message box during the run is answered Yes and its title recorded; the using
            // block disposes the timer afterwards.
            using (Odpowiadaj(pytania, DialogResult.Yes))
                Uruchom(typeof(CntrlWystawianieFaktur).Assembly.GetType("Faktura.CntrlFAOper_Rejestr", true), "PokazSlownik");
            Assert.Null(blad());
            Assert.Equal(new[] { "Zdecyduj" }, pytania);
            // Exactly one row remains, still for the same operator, now with register KOR.
            Assert.Equal("JAN|KOR", string.Join(";", baza.PolDajDT_DA("select OperLogin, RejestrFaktur from FAOper_Rejestr").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1])));
        }

        /// <summary>
        /// "Sprzedaż wg kontrahentów": wydruk sum kontrahentów, potem z tego samego okna wydruk z pozycjami: drugi wydruk
        /// ma pozycje faktur i sumy kontrahenta, nie tylko sumy kontrahentów z pierwszego.
        /// </summary>
        [Fact]
        public void SprzedazWgKontrahentow_DrugiWydrukZPozycjamiPoSumachKontrahentow_MaPozycje()
        {
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik', 0, 'JAN')");
            Wystaw();
            baza.PolBezW("delete from XFirmaCechy");
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            string sumy = null, pozycje = null;
            Func<Exception> blad = GdyOkno<FrmSprzedazWgKontrahentow>(f =>
            {
                Pole<NumBox>(f, "nbxMiesiacOd").Wartosc = 3;
                Pole<NumBox>(f, "nbxMiesiacDo").Wartosc = 3;
                Pole<NumBox>(f, "nbxRok").Wartosc = 2024;
                // A new capture starts before each print, so the texts of the two prints are kept
                // apart.
                Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
                Pole<RadioButton>(f, "rbnKontrahenci").Checked = true;
                Pole<Button>(f, "btnOk").PerformClick();
                sumy = wydruk();
                wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
                Pole<RadioButton>(f, "rbnPozycje").Checked = true;
                Pole<Button>(f, "btnOk").PerformClick();
                pozycje = wydruk();
            });
            Uruchom(typeof(CntrlWydruki), "SprzedazWgKontrahentow");
            Assert.Null(blad());
            Func<decimal, string> kw = k => k.ToString("#,##0.00");
            string pozycja = "C1 Papier A4      3  " + kw(30.45m) + "  " + kw(7m) + "  " + kw(37.45m);
            // The contractor-sums print must not contain the position line.
            Assert.DoesNotContain(pozycja, sumy);
            // Quantity 5 is 3 + 2 from the two default positions of invoice 1.
            foreach (string s in new[] { "K 100  Hurtownia Nowak", pozycja, "Razem  5  " + kw(70.43m) + "  " + kw(10.20m) + "  " + kw(80.63m) })
                Assert.Contains(s, pozycje);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// "Sprzedaż wg asortymentów" z menu, "Wybór wg daty wystawienia": data wpisana bez separatorów, '01112026', przyjęta
        /// jako 1 listopada 2026 (pole ma format własny dd-MM-yyyy bez typu formatu edycji), bez komunikatu o błędnej wartości.
        /// </summary>
        [Fact]
        public void SprzedazWgAsortymentow_DataWystawieniaBezSeparatorow_Przyjeta()
        {
            var pytania = new List<string>();
            object data = null;
            Func<Exception> blad = GdyOkno<FrmSprzedazWgAsortymentow>(f =>
            {
                // Switches to the issue-date tab before typing.
                Pole<TabControl>(f, "tabWybor").SelectedTab = Pole<TabPage>(f, "tabDataWystawienia");
                InfraDateEdit od = Pole<InfraDateEdit>(f, "datDataSprzedazyOd");
                od.Focus();
                // Eight digits with no separators. Moving focus to the second field makes the
                // first one leave and parse its text.
                od.Text = "01112026";
                Pole<InfraDateEdit>(f, "datDataSprzedazyDo").Focus();
                data = od.Value;
            });
            // Answers OK to any message box and records it; an empty list shows that no
            // invalid-value message appeared.
            using (Odpowiadaj(pytania, DialogResult.OK))
                Uruchom(typeof(CntrlWydruki), "SprzedazWgAsortymentow");
            Assert.Null(blad());
            Assert.Empty(pytania);
            Assert.Equal(new DateTime(2026, 11, 1), data);
        }

        /// <summary>
        /// "Rejestr faktur za miesiąc" z 37 fakturami (rejestr dłuższy niż strona): wiersze od razu pod nagłówkami na stronie 1,
        /// na każdej stronie wiersze rejestru, bez pustej strony na końcu (stopka bez pól po ostatnim wierszu u dołu strony).
        /// </summary>
        [Fact]
        public void RejestrFakturZaMiesiac_DluzszyNizStrona_WierszeOdStronyPierwszejBezPustejStrony()
        {
            // 36 default invoices plus one with a single position make 37 rows, more than one page
            // holds.
            for (int i = 0; i < 36; i++)
                Wystaw();
            Wystaw(pozycje: ds => Pozycja(ds, "Papier A4", 3, 10.15m, 23));
            C1.C1Preview.C1PrintDocument dokument = null;
            Assert.NotNull(RejestrZaMarzec(d => dokument = d));
            // Invoice 1's number must be on page 1, and every page must carry the text "w tym
            // stawka".
            Assert.Contains(dokument.Pages[0], i => i.Text == FAFaktNag.DajObiekt("FV", 1, 2024, 3).DajNrFaktText());
            Assert.All(dokument.Pages, p => Assert.Contains(p, i => i.Text == "w tym stawka"));
        }

        /// <summary>
        /// "Rejestr faktur za miesiąc" z kontrahentami o nazwach na dwie linie: wiersz dziewiątej faktury (kontrahent z nazwą
        /// na kilka linii) nie mieści się w reszcie strony 1 i jest cały na stronie 2; numer i data nie zostają same u dołu strony 1.
        /// </summary>
        [Fact]
        public void RejestrFakturZaMiesiac_WierszNaKoncuStrony_CalyNaNastepnej()
        {
            for (int i = 0; i < 12; i++)
                Wystaw();
            // Every payer gets a long first name line, and invoice 9 gets three more lines, so its
            // row is several lines tall.
            baza.PolBezW("update FAFaktNag set PlatnikNaKth1='Przedsiębiorstwo Handlowo-Usługowe Hurtownia Papieru i Artykułów Biurowych'");
            baza.PolBezW("update FAFaktNag set PlatnikNaKth2='Spółka z ograniczoną odpowiedzialnością', PlatnikNaKth3='Oddział w Krakowie', PlatnikNaKth4='Magazyn centralny, ul. Długa 8' where NrFaktury=9");
            C1.C1Preview.C1PrintDocument dokument = null;
            Assert.NotNull(RejestrZaMarzec(d => dokument = d));
            for (int nr = 1; nr <= 12; nr++)
            {
                string numer = FAFaktNag.DajObiekt("FV", nr, 2024, 3).DajNrFaktText();
                // Single requires each number on exactly one page, and the payer text must start
                // at the same height on that page, so no row is split between pages.
                List<C1.C1Preview.PageItem> strona = dokument.Pages.Single(p => p.Any(i => i.Text == numer));
                float gora = strona.Single(i => i.Text == numer).Bounds.Y;
                Assert.Contains(strona, i => i.Text.Contains("Hurtownia Papieru") && i.Bounds.Y == gora);
            }
        }

        [Fact]
        public void ImportZMagicaZCzyszczeniem_PoPotwierdzeniuCzysciFakturyIKorekty()
        {
            // One invoice and one correction exist before the import runs.
            Koryguj(CntrlWystawianieKorekt.DajUchwyt(upr), Wystaw(), 2m);
            List<string> pytania = new List<string>();
            string okno = null;
            DialogResult odpowiedz = DialogResult.No;
            // A timer of its own: message boxes get the current answer and their title recorded,
            // and any other visible form is recorded by type name and closed.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible);
                if (f == null)
                    return;
                // Setting DialogResult closes the modal form, which answers the question without a
                // click.
                if (f.GetType().Name == "MessageBoxForm") { pytania.Add(f.Text); f.DialogResult = odpowiedz; return; }
                okno = f.GetType().Name;
                f.Close();
            };
            zegar.Start();
            string stan = null;
            // The timer is disposed in finally, so it stops polling even when a run throws.
            try
            {
                Uruchom(typeof(CntrlImportZMagica), "ImportujZMagicaCzyscKaktKor");
                // Counts and window name are taken after the No run, before the answer switches to
                // Yes.
                stan = baza.PolDajInt("select count(*) from FAFaktNag") + "|" + baza.PolDajInt("select count(*) from FAKorNag") + "|" + okno;
                odpowiedz = DialogResult.Yes;
                Uruchom(typeof(CntrlImportZMagica), "ImportujZMagicaCzyscKaktKor");
            }
            finally { zegar.Dispose(); }
            // "Nie": nic nie usunięte, okna importu brak; "Tak": nagłówki faktur i korekt usunięte, potem okno importu.
            Assert.Equal("1|1|", stan);
            Assert.Equal(new[] { "Zdecyduj", "Zdecyduj" }, pytania);
            // After Yes both headers are gone and the import window was shown and closed.
            Assert.Equal("0|0|FrmImportZMagicaSlad", baza.PolDajInt("select count(*) from FAFaktNag") + "|" + baza.PolDajInt("select count(*) from FAKorNag") + "|" + okno);
        }

        [Fact]
        public void WystawianieFaktur_DwiePozycjeZOknaPozycji_FakturaNaLiscieFaktur()
        {
            // FK-MDF is present here with value 'FK', unlike the list test below, which runs
            // without it.
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('FK-MDF', 1, 'FK-MDF', 'FK', 'JAN')");
            var bledy = new List<Func<Exception>>();
            bledy.Add(GdyOkno<FrmWystawianieFakturStart>(f =>
            {
                Pole<ComboBox>(f, "cbSySlow").SelectedValue = "K";
                // Płatnik z listy kontrahentów pola (katalog kontrahentów GarmeTor).
                Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<InfraKthCombo>(f, "cbxSyKth"), "100");
                Button dopisz = Pole<InfraForm4Buttons>(f, "infraForm4Buttons1").BtnDopisz;
                // Each position-window handler is registered just before the click that opens that
                // window, since one GdyOkno handles one window.
                bledy.Add(PozycjaZOkna("Papier A4", 23f, 10.15m, 3));
                dopisz.PerformClick();
                bledy.Add(PozycjaZOkna("Książka", 8f, 19.99m, 2));
                dopisz.PerformClick();
                // Checked inside the callback, while the window's private set can still be
                // reached; the exception carries the count and the collected messages.
                if (Pole<DSFaktNagPoz>(f, "ds").FAFaktPoz.Count != 2)
                    throw new InvalidOperationException("Pozycji: " + Pole<DSFaktNagPoz>(f, "ds").FAFaktPoz.Count + " " + string.Join(" | ", komunikaty));
                Pole<Button>(f, "btnOk").PerformClick();
            }));
            Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");

            DataTable lista = null;
            // The header table is copied, so its rows stay readable after the list window closes.
            bledy.Add(GdyOkno<FrmListaFaktur>(f => lista = Pole<DSFaktNagPoz>(f, "ds").FAFaktNag.Copy()));
            Uruchom(typeof(CntrlFakturaPrzegladarki), "PrzegladanieFakturBezUprawnien");
            Assert.All(bledy, b => Assert.Null(b()));
            Assert.Empty(komunikaty);
            // Single asserts exactly one invoice on the list.
            DataRow r = lista.Rows.Cast<DataRow>().Single();
            Assert.Equal("FV", r["RejestrFaktur"]);
            Assert.Equal(1, r["NrFaktury"]);
            Assert.Equal("100", r["PlatnikSyKth"]);
            // 3 x 10,15 = 30,45 + VAT 23% 7,00; 2 x 19,99 = 39,98 + VAT 8% 3,20
            Assert.Equal(80.63m, r["WalutaKwota"]);
        }

        /// <summary>Lista faktur bez parametru FK-MDF w bazie: lista się wczytuje (z fakturą), bez kolumn zapłat i filtra otwartych.</summary>
        [Fact]
        public void ListaFaktur_BezParametruFKMDF_FakturaNaLiscieBezZaplat()
        {
            Wystaw();
            // Lista faktur pokazuje dwa ostatnie miesiące.
            baza.PolBezW("update FAFaktNag set DataWystawienia=@0", DateTime.Today, System.Data.DbType.DateTime, 8);
            string[] lista = null;
            bool zaplaty = true, otwarte = true;
            Func<Exception> blad = GdyOkno<FrmListaFaktur>(f =>
            {
                // Amounts use the invariant culture, so the decimal point is a dot on any machine.
                lista = Pole<DSFaktNagPoz>(f, "ds").FAFaktNag.Select(r => r.RejestrFaktur + "|" + r.NrFaktury + "|" + r.WalutaKwota.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                zaplaty = Pole<InfraFlexGrid>(f, "grid").Cols["Zaplaty"].Visible;
                otwarte = Pole<CheckBox>(f, "cbOtwarte").Visible;
            });
            Uruchom(typeof(CntrlFakturaPrzegladarki), "PrzegladanieFakturBezUprawnien");
            Assert.Null(blad());
            Assert.Equal(new[] { "FV|1|80.63" }, lista);
            Assert.False(zaplaty);
            Assert.False(otwarte);
        }

        [Fact]
        public void DopisaniePozycji_PierwszaZCennikaOkOdRazu_DrugaWybranaZIlosciaWpisana()
        {
            baza.PolBezW("insert into FAWykCen(KodCennika, Nazwa, MaxUpust, Oper) values ('C1', 'Cennik hurtowy', 0, 'JAN')");
            baza.PolBezW("insert into FAPozCen(KodCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, VATProcent, SWW, MaxUpust, Cena1, Cena2, Cena3, Cena4, Cena5, Oper)"
                + " values ('C1', 'KSI', 'Książka', '', '', '', '', 'szt', 8, '', 0, 19.99, 0, 0, 0, 0, 'JAN'), ('C1', 'PAP', 'Papier A4', '', '', '', '', 'ryza', 23, '', 0, 10.15, 0, 0, 0, 0, 'JAN')");
            var bledy = new List<Func<Exception>>();
            string stan = null;
            bledy.Add(GdyOkno<FrmWystawianieFakturStart>(f =>
            {
                Pole<ComboBox>(f, "cbSySlow").SelectedValue = "K";
                Pole<InfraKthCombo>(f, "cbxSyKth").WybierzKth("K", "100");
                Button dopisz = Pole<InfraForm4Buttons>(f, "infraForm4Buttons1").BtnDopisz;
                // Okno otwiera się na pierwszej pozycji cennika z ilością 1 i jej kwotami; OK od razu.
                bledy.Add(GdyOkno<FrmWystawianieFakturDM>(dm =>
                {
                    // Name, quantity, net and VAT are read as the window opens, formatted to two
                    // decimals with the invariant culture, before OK is pressed.
                    stan = Pole<TextBox>(dm, "tbxNazwa1").Text + "|" + string.Join("|", new[] { "tbnIlosc", "tbnWartoscNetto", "tbnWartoscVAT" }.Select(n => Convert.ToDecimal(Pole<InfraNumericEdit>(dm, n).Value).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                    Pole<Button>(dm, "btnOk").PerformClick();
                }));
                dopisz.PerformClick();
                // Druga: pozycja wybrana z listy, ilość wpisana (wyjście z pola liczy kwoty), OK.
                bledy.Add(GdyOkno<FrmWystawianieFakturDM>(dm =>
                {
                    ((dynamic)Pole<InfraC1Combo>(dm, "cbbPozycje")).SelectedValue = "PAP";
                    InfraNumericEdit ilosc = Pole<InfraNumericEdit>(dm, "tbnIlosc");
                    ilosc.Value = 3m;
                    // Control.OnLeave is protected, so it is called by reflection to raise Leave,
                    // whose handling computes the amounts.
                    typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ilosc, new object[] { EventArgs.Empty });
                    Pole<Button>(dm, "btnOk").PerformClick();
                }));
                dopisz.PerformClick();
                Pole<Button>(f, "btnOk").PerformClick();
            }));
            Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");
            Assert.All(bledy, b => Assert.Null(b()));
            // On opening: quantity 1, net 19.99, VAT 19.99 x 8% = 1.5992 rounded to 1.60.
            Assert.Equal("Książka|1.00|19.99|1.60", stan);
            // 19,99 + VAT 8% 1,60; 3 x 10,15 = 30,45 + VAT 23% 7,00
            Assert.Equal(new[] { "Książka 19.99", "Papier A4 30.45" }, baza.PolDajDT_DA("select NazwaPozycji1, NettoWartosc from FAFaktPoz order by Lp").Rows.Cast<DataRow>()
                .Select(r => r[0] + " " + Convert.ToDecimal(r[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            // Invoice total 19.99 + 1.60 + 30.45 + 7.00 = 59.04.
            Assert.Equal(59.04m, Convert.ToDecimal(baza.PolDajDT_DA("select WalutaKwota from FAFaktNag").Rows[0][0]));
        }

        [Fact]
        public void WystawianieFaktur_DrugaNowaDlaInnegoNabywcy_NumerZeroIKolejnyNumer_PierwszaBezZmian()
        {
            // A second contractor, 400, with only the columns this insert needs.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, TypKth, SyKraj, NaSkrKth, NaKth1, NIP) values ('K', '400', 'F', 'PL', 'Sklep Lis', 'Sklep Lis', '')");
            string numery = "";
            var bledy = new List<Func<Exception>>();
            var pytania = new List<string>();
            // Any question is answered No and recorded; none is expected.
            using (Odpowiadaj(pytania, DialogResult.No))
                foreach (string nabywca in new[] { "100", "400" })
                {
                    bledy.Add(GdyOkno<FrmWystawianieFakturStart>(f =>
                    {
                        Pole<ComboBox>(f, "cbSySlow").SelectedValue = "K";
                        Pole<InfraKthCombo>(f, "cbxSyKth").WybierzKth("K", nabywca);
                        // Pole numeru nowej faktury: 0, lista pola (faktury rejestru z miesiąca) tylko do wyboru; wejście i wyjście o nic nie pytają.
                        InfraC1Combo nr = Pole<InfraC1Combo>(f, "cbxNrFaktury");
                        // numery collects the field's text, and after focusing it, its list count.
                        // The first run gives 0 and 0; the second gives 0 and 1, because invoice 1
                        // is already in the month.
                        numery += nr.Text;
                        nr.Focus();
                        numery += ":" + nr.ListCount + "|";
                        Button dopisz = Pole<InfraForm4Buttons>(f, "infraForm4Buttons1").BtnDopisz;
                        // Focus moves to the add button, so the number field is left before the
                        // position is added.
                        dopisz.Focus();
                        bledy.Add(PozycjaZOkna("Papier A4", 23f, 10.15m, 3));
                        dopisz.PerformClick();
                        Pole<Button>(f, "btnOk").PerformClick();
                    }));
                    Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");
                }
            Assert.All(bledy, b => Assert.Null(b()));
            Assert.Empty(komunikaty);
            Assert.Empty(pytania);
            Assert.Equal("0:0|0:1|", numery);
            // Druga faktura ma kolejny numer i swojego nabywcę; pierwsza (nagłówek i pozycja) została, jak była.
            var zapisane = baza.PolDajDT_DA("select n.NrFaktury, n.PlatnikSyKth, count(p.Lp) as Pozycji from FAFaktNag n join FAFaktPoz p on p.RejestrFaktur = n.RejestrFaktur"
                + " and p.NrFaktury = n.NrFaktury and p.RokSprzedazy = n.RokSprzedazy and p.MiesiacSprzedazy = n.MiesiacSprzedazy group by n.NrFaktury, n.PlatnikSyKth order by n.NrFaktury").Rows.Cast<DataRow>();
            // Each row joins header and positions: number, payer and position count.
            Assert.Equal(new[] { "1 100 1", "2 400 1" }, zapisane.Select(r => r[0] + " " + r[1] + " " + r[2]));
        }

        [Fact]
        public void WystawianieFaktur_ZapisanaOtwartaNumeremIZapisanaZNowaPozycja_PozycjeFakturyZastapione()
        {
            // Zapis zmienionej faktury przepina zlecenia CRM (CRMZlecNag) ze starego klucza na nowy.
            baza.WykonajSkrypt(Path.Combine(BazaTestowa.Repo, "011_CRM/schema.sql"));
            var bledy = new List<Func<Exception>>();
            var pytania = new List<string>();
            using (Odpowiadaj(pytania, DialogResult.Yes))
                foreach (bool ponownie in new[] { false, true })
                {
                    bledy.Add(GdyOkno<FrmWystawianieFakturStart>(f =>
                    {
                        Pole<ComboBox>(f, "cbSySlow").SelectedValue = "K";
                        Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<InfraKthCombo>(f, "cbxSyKth"), "100");
                        Button dopisz = Pole<InfraForm4Buttons>(f, "infraForm4Buttons1").BtnDopisz;
                        if (ponownie)
                        {
                            // Numer zapisanej faktury wpisany w pole numeru, "modyfikujesz?" - Tak: okno wczytuje ją z pozycjami.
                            InfraC1Combo nr = Pole<InfraC1Combo>(f, "cbxNrFaktury");
                            nr.Focus();
                            nr.Text = "1";
                            dopisz.Focus();
                        }
                        bledy.Add(ponownie ? PozycjaZOkna("Teczka", 23f, 4.00m, 1) : PozycjaZOkna("Papier A4", 23f, 10.15m, 3));
                        dopisz.PerformClick();
                        Pole<Button>(f, "btnOk").PerformClick();
                    }));
                    Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");
                }
            Assert.All(bledy, b => Assert.Null(b()));
            Assert.Empty(komunikaty);
            // Only the second run asks.
            Assert.Equal(new[] { "Zdecyduj" }, pytania);
            // Zapis usuwa stary nagłówek, a z nim (ON DELETE CASCADE) pozycje i informacje dodatkowe, i zapisuje całość na nowo.
            Assert.Equal(new[] { "Papier A4", "Teczka" }, baza.PolDajDT_DA("select NazwaPozycji1 from FAFaktPoz where NrFaktury = 1 order by Lp").Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal("1|1", baza.PolDajInt("select count(*) from FAFaktNag") + "|" + baza.PolDajInt("select count(*) from FAFaktNagDodInfo"));
            // 3 x 10,15 = 30,45 + VAT 7,00; 4,00 + VAT 0,92
            Assert.Equal(42.37m, Convert.ToDecimal(baza.PolDajDT_DA("select WalutaKwota from FAFaktNag").Rows[0][0]));
        }

        [Fact]
        public void WystawianieFaktur_BazaOtwartaPrzezNastepnyStart_PoleKontrahentaZAdresemZFunkcjiBazy()
        {
            // Plik bazy tak, jak otwiera go następny start programu: kopia (z dziennikiem WAL) otwarta nowym DostepBd, który z tym, co
            // bazę założył, nie dzieli nic w pamięci; funkcja dbo.AdresJakoTekst katalogu kontrahentów jest tylko w pliku.
            string zrodlo = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = baza.DajConnectionString() }["Data Source"].ToString();
            string plik = Path.Combine(Path.GetTempPath(), "FakturaPonownie-" + Guid.NewGuid().ToString("N") + ".db");
            // The WAL file holds committed changes not yet written back into the main file, so it
            // is copied too when present.
            foreach (string s in new[] { "", "-wal" })
                if (File.Exists(zrodlo + s))
                    File.Copy(zrodlo + s, plik + s);
            string adres = null;
            // A new connection to the copy; Zaloguj is static, so the login and assembly
            // preparation run against this database.
            using (var ponownie = new Infra.Bazy.SqliteDostepBd("Data Source=" + plik))
                try
                {
                    Func<Exception> blad = GdyOkno<FrmWystawianieFakturStart>(f =>
                    {
                        Pole<ComboBox>(f, "cbSySlow").SelectedValue = "K";
                        InfraKthCombo platnik = Pole<InfraKthCombo>(f, "cbxSyKth");
                        Infra.Tests.Formy.WyborKontrahenta.ZListy(platnik, "100");
                        adres = platnik.Katalog.Single(k => k.SyKth == "100").Adres;
                    });
                    // Dopisz is called directly on a handle from this login, because Uruchom would
                    // use the fixture's rights.
                    CntrlWystawianieFaktur.DajUchwyt(Zaloguj(ponownie)).Dopisz();
                    Assert.Null(blad());
                }
                finally
                {
                    // Deletes the copy and any -wal and -shm files beside it even when the test
                    // fails; File.Delete does nothing for a file that does not exist.
                    foreach (string s in new[] { "", "-wal", "-shm" })
                        File.Delete(plik + s);
                }
            // Postcode, street and house number of K/100, joined as the database function returns
            // them.
            Assert.Equal("45-001, Długa 5", adres);
        }

        [Fact]
        public void WystawianieFaktur_TerminZaplatyZDniKontrahentaPoWyborzeSposobu()
        {
            // A 21-day payment term for K/100, stored as contractor info.
            baza.PolBezW("insert into XSlKthInfo(SySlow, SyKth, SyInfo, Info1War) values ('K', '100', '100TerminZaplat', '21')");
            // Cash method G with CzyTermin 0, beside transfer P.
            baza.PolBezW("insert into XSposobyZaplaty(SymbolZaplaty, Nazwa, CzyTermin, CzyKarta, Oper) values ('G', 'Gotówka', 0, 0, 'JAN')");
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('SPOSZAPSTART', 1, 'Sposób zapłaty na start', 'P', 'JAN')");
            string terminy = "";
            var bledy = new List<Func<Exception>>();
            // Reads the days field and the due date's distance from today in days; the two should
            // agree.
            Func<Form, string> termin = f => Pole<NumBox>(f, "nubTerminDni").Wartosc + " " + (Pole<InfraDateEdit>(f, "datTerminzaplaty").Value - DateTime.Today).Days;
            bledy.Add(GdyOkno<FrmWystawianieFakturStart>(f =>
            {
                // Przelew wybrany na start (SPOSZAPSTART); płatnik (jego nazwa z katalogu pola) daje jego termin, potem sposób zapłaty:
                // gotówka - termin dziś, przelew - data wystawienia + dni kontrahenta.
                Pole<ComboBox>(f, "cbSySlow").SelectedValue = "K";
                Pole<InfraKthCombo>(f, "cbxSyKth").WybierzKth("K", "100");
                terminy = Pole<TextBox>(f, "tbxNaKth").Text + " " + termin(f);
                foreach (string sposob in new[] { "G", "P" })
                {
                    Pole<InfraC1Combo>(f, "cbSposobZaplaty").SelectedValue = sposob;
                    terminy += "|" + sposob + " " + termin(f);
                }
                bledy.Add(PozycjaZOkna("Papier A4", 23f, 10.15m, 3));
                Pole<InfraForm4Buttons>(f, "infraForm4Buttons1").BtnDopisz.PerformClick();
                Pole<Button>(f, "btnOk").PerformClick();
            }));
            Uruchom(typeof(CntrlWystawianieFaktur), "Dopisz");
            Assert.All(bledy, b => Assert.Null(b()));
            // The start state and transfer both give 21 and 21, cash gives 0 and 0, and the saved
            // due date is today plus 21.
            Assert.Equal("Hurtownia Nowak 21 21|G 0 0|P 21 21", terminy);
            Assert.Equal(DateTime.Today.AddDays(21), Convert.ToDateTime(baza.PolDajDT_DA("select TerminZaplaty from FAFaktNag").Rows[0][0]));
        }

        [Fact]
        public void WydrukFaktury_SumyWgStawek_VatZaokraglanyNaPozycjachIDodawany()
        {
            // Three positions of 0.07 at 23% and one of two books at 8%.
            FAFaktNag faktura = Wystaw(0, 3, ds =>
            {
                for (int i = 0; i < 3; i++)
                    Pozycja(ds, "Ołówek " + i, 1, 0.07m, 23);
                Pozycja(ds, "Książka", 2, 19.99m, 8);
            });
            global::SyvaTia.Druk druk = new global::SyvaTia.Druk("");
            // Fills the print markers of the invoice into the private dictionary znaczniki.
            new CntrlFaktDok(faktura, upr).Znaczniki_Faktura(druk);
            var z = Pole<System.Collections.Generic.Dictionary<string, string>>(druk, "znaczniki");
            // Stawka 23%: 3 x VAT 0,02 (0,0161) = 0,06, nie 0,05 z 0,21 x 23%; stawka 8% (drugi wiersz podsumowania): 39,98 + 3,20.
            Assert.Equal(string.Join("|", 0.21m.ToString("n2"), "23", 0.06m.ToString("n2"), 0.27m.ToString("n2"), 0.21m.ToString("n2")) + "\n"
                + string.Join("|", 39.98m.ToString("n2"), "8", 3.20m.ToString("n2"), 43.18m.ToString("n2"), 39.98m.ToString("n2")), z["FPOZVAT"]);
            // Totals: net 0.21 + 39.98 = 40.19, VAT 0.06 + 3.20 = 3.26, gross 43.45. Both sides
            // use n2 in the current culture.
            Assert.Equal(40.19m.ToString("n2"), z["FNNETTO"]);
            Assert.Equal(3.26m.ToString("n2"), z["FNVAT"]);
            Assert.Equal(43.45m.ToString("n2"), z["FNBRUTTO"]);
        }

        [Fact]
        public void ListaFaktur_ZaleglePoTerminie_ZaplatyPlatnika()
        {
            // FK-MDF is set to 'MDF'.
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('FK-MDF', 1, 'FK-MDF', 'MDF', 'JAN')");
            // Drugi słownik kontrahentów kategorii K (np. lokatorzy Czynszów): okno zapłat zaczyna od pierwszego z listy.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('L', 'K', 'S', 2, 'Lokatorzy', '', '', 'A', 10, 10, 0, 'T', '', '', '', 0, 0, '', 'FAKT', 0, 0, 'JAN', '2024-01-01', 'AAAAAAAAAA', 'JAN', '2024-01-01')");
            Wystaw();
            Wystaw();
            // Wystawione 20 dni temu (okno pokazuje dwa ostatnie miesiące), termin FV 1 minął 5 dni temu;
            // faktura bez terminu zapłaty liczy się jako zapłacona.
            baza.PolBezW("update FAFaktNag set DataWystawienia=@0, TerminZaplaty=case when NrFaktury=1 then @1 end, PlatnikSyKraj='PL', PlatnikMiejscowosc='Opole'",
                DateTime.Today.AddDays(-20), System.Data.DbType.DateTime, 8, DateTime.Today.AddDays(-5), System.Data.DbType.DateTime, 8);
            // One payment of 50 for each contractor, dated yesterday, with K/100's inserted first;
            // the allocation below links IdZaplaty 1, taken as K/100's payment, to both invoices.
            foreach (string kth in new[] { "100", "200" })
                baza.PolBezW("insert into FAZaplaty(PlatnikSySlow, PlatnikSyKth, DataZaplaty, KwotaWplaty, SyWal, Oper, DataCzas) values ('K', @0, @1, 50, 'PLN', 'JAN', @1)",
                    kth, System.Data.DbType.AnsiString, 3, DateTime.Today.AddDays(-1), System.Data.DbType.DateTime, 8);
            // Wpłata K/100 zapłaciła obie faktury: 30 za FV 1 i 20 za FV 2.
            baza.PolBezW("insert into FAFaktury_Zaplaty(IdZaplaty, RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Kwota, Oper) values (1, 'FV', 1, 2024, 3, 30, 'JAN'), (1, 'FV', 2, 2024, 3, 20, 'JAN')");
            string[] lista = null, otwarte = null, zaplaty = null, puste = null, naStart = null, wplata = null, faktury = null;
            Func<Exception> bladZaplat = null;
            Func<Exception> blad = GdyOkno<FrmListaFaktur>(f =>
            {
                // Each invoice as number, amount minus payments, and days past due (0 when null).
                lista = Pole<DSFaktNagPoz>(f, "ds").FAFaktNag.Select(r => r.NrFaktury + "|" + (r.WalutaKwota - r.Zaplaty) + "|" + (r.IsIleDniPoTermNull() ? 0 : r.IleDniPoTerm)).ToArray();
                // Widoczne kolumny obu siatek to kolumny, które zapytanie listy wypełnia (pozycje, jak ich nazwy, w kolumnie "Pozycja").
                puste = new[] { "grid", "dgPozycje" }.SelectMany(g => BazaTestowa.PusteKolumny(Pole<InfraFlexGrid>(f, g))).ToArray();
                // "Tylko otwarte": faktury, których kwota różni się od zapłat.
                Pole<CheckBox>(f, "cbOtwarte").Checked = true;
                // Rows left in the binding source after the filter is switched on.
                otwarte = Pole<BindingSource>(f, "bdsFaktNag").Cast<DataRowView>().Select(r => r["NrFaktury"].ToString()).ToArray();
                bladZaplat = GdyOkno<FrmFAZaplaty>(z =>
                {
                    // Okno otwiera się tak, jak mówią jego pola: wpłaty za ostatni miesiąc, wszystkich płatników.
                    naStart = Wiersze(Pole<InfraFlexGrid>(z, "grid"), "PlatnikSyKth", "KwotaWplaty");
                    // Jeden kontrahent (K/100), za ostatni miesiąc, Odśwież.
                    Pole<CheckBox>(z, "cbxJedenKontrahent").Checked = true;
                    Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<InfraKthCombo>(z, "cbxSyKth"), "100");
                    Pole<Button>(z, "btnOdswiez").PerformClick();
                    // Payments in the window's private set after the refresh, as payer and amount.
                    zaplaty = Pole<DSZaplaty>(z, "ds").FAZaplaty.Select(r => r["PlatnikSyKth"] + "|" + Convert.ToDecimal(r["KwotaWplaty"]).ToString("0.##")).ToArray();
                    wplata = Wiersze(Pole<InfraFlexGrid>(z, "grid"), "DataZaplaty", "KwotaWplaty", "SyWal", "NaSkrKth");
                    faktury = Wiersze(Pole<InfraFlexGrid>(z, "dgFaktury"), "NrFaktury", "Kwota");
                });
                Pole<Button>(f, "btnZaplaty").PerformClick();
            });
            Uruchom(typeof(CntrlFakturaPrzegladarki), "PrzegladanieFakturBezUprawnien");
            Assert.Null(blad());
            Assert.Null(bladZaplat());
            Assert.Empty(puste);
            // FV 1 stays 80.63 open and 5 days overdue; FV 2, with no due date, shows 0.00 open
            // and 0 days.
            Assert.Equal(new[] { "1|80.63|5", "2|0.00|0" }, lista.OrderBy(x => x).ToArray());
            Assert.Equal(new[] { "1" }, otwarte);
            // On opening, both payers' payments of 50 appear.
            Assert.Equal(new[] { "100|50.00", "200|50.00" }, naStart.OrderBy(x => x).ToArray());
            // Zapłaty płatnika wybranej faktury z ostatniego miesiąca: data, kwota, waluta i płatnik wpłaty, faktury, które zapłaciła.
            Assert.Equal(new[] { "100|50" }, zaplaty);
            Assert.Equal(new[] { DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "|50.00|PLN|Hurtownia Nowak" }, wplata);
            // The chosen payment is linked to FV 1 for 30 and to FV 2 for 20.
            Assert.Equal(new[] { "1|30.00", "2|20.00" }, faktury.OrderBy(x => x).ToArray());
        }

        /// <summary>Wiersze siatki (pod wierszami stałymi): wartości kolumn rozdzielone '|', kwoty z dwoma miejscami, daty jako rrrr-mm-dd.</summary>
        private static string[] Wiersze(InfraFlexGrid g, params string[] kolumny)
        {
            // Decimals use two places with the invariant culture, dates use year-month-day, and
            // anything else goes through Convert.ToString.
            Func<object, string> tekst = v => v is decimal ? ((decimal)v).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : Convert.ToString(v);
            // Rows from the first non-fixed row to the last, with each cell read by row index and
            // column name.
            return Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).Select(w => string.Join("|", kolumny.Select(k => tekst(g[w, k])))).ToArray();
        }

        /// <summary>
        /// Lista faktur → Raporty → "Lista niezapłaconych dla wybranego kontrahenta" z dwiema niezapłaconymi fakturami dwóch
        /// kontrahentów, wybrany K/200 (pierwszy wiersz listy to faktura 2 K/100): na wydruku tylko faktura 1 K/200, w nagłówku
        /// jego nazwa i miejscowość; po wydruku lista znów z obiema fakturami.
        /// </summary>
        [Fact]
        public void ListaFaktur_NiezaplaconeDlaKontrahenta_TylkoJegoFaktury()
        {
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('FK-MDF', 1, 'FK-MDF', 'MDF', 'JAN')");
            // Contractor 200 with its full name and address columns.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, TypKth, SyKraj, NaSkrKth, NaKth1, NaKth2, NaKth3, NaKth4, NaKth5, NaKth6, KodPoczt, Ulica, NrDomu, NrLokalu, NIP)"
                + " values ('K', '200', 'F', 'PL', 'Księgarnia Kowalska', 'Księgarnia Kowalska', '', '', '', '', '', '49-300', 'Rynek', '1', '', '747-000-22-33')");
            // A default mail account row.
            baza.PolBezW("insert into XNaszaPoczta(ServerSMTP, PortSMTP, AdresMail, PolaczenieSSL, Domyslny, Oper) values ('smtp.firma.pl', 25, 'biuro@firma.pl', 0, 1, 'JAN')");
            Wystaw();
            Wystaw(pozycje: ds => Pozycja(ds, "Usługa transportowa", 1, 100m, 23));
            // Invoice 1 moves to payer 200 and invoice 2 to payer 100, each with its own town;
            // both are dated 20 days ago, inside the list's range.
            baza.PolBezW("update FAFaktNag set DataWystawienia=@0, PlatnikSyKth=case when NrFaktury=1 then '200' else '100' end, PlatnikMiejscowosc=case when NrFaktury=1 then 'Brzeg' else 'Opole' end",
                DateTime.Today.AddDays(-20), System.Data.DbType.DateTime, 8);
            baza.PolBezW("delete from XFirmaCechy");
            Infra.Tests.WydrukiInfra.PodgladWydruku.Przygotuj(baza, upr);
            Func<string> wydruk = Infra.Tests.WydrukiInfra.PodgladWydruku.Tekst();
            Func<Exception> bladKth = null;
            int poWydruku = 0;
            Func<Exception> blad = GdyOkno<FrmListaFaktur>(f =>
            {
                // Registered inside the list callback before the menu item opens the contractor
                // window; contractor 200 is picked and OK pressed.
                bladKth = GdyOkno<FrmZaleglosciKth>(z =>
                {
                    Infra.Tests.Formy.WyborKontrahenta.ZListy(Pole<InfraKthCombo>(z, "cbxSyKth"), "200");
                    Pole<Button>(z, "btnOk").PerformClick();
                });
                Pole<ToolStripMenuItem>(f, "listaNiezaplaconychDlaKth").PerformClick();
                // Read after the print, when the list must again hold both invoices.
                poWydruku = Pole<BindingSource>(f, "bdsFaktNag").Count;
            });
            Uruchom(typeof(CntrlListaFaktur), "PokazSlownik");
            Assert.Null(blad());
            Assert.Null(bladKth());
            string tekst = wydruk();
            Assert.Contains("Księgarnia Kowalska, Brzeg", tekst);
            Assert.Contains(FAFaktNag.DajObiekt("FV", 1, 2024, 3).DajNrFaktText(), tekst);
            Assert.DoesNotContain(FAFaktNag.DajObiekt("FV", 2, 2024, 3).DajNrFaktText(), tekst);
            // The other payer's town must not appear on the print.
            Assert.DoesNotContain("Opole", tekst);
            Assert.Equal(2, poWydruku);
        }

        [Fact]
        public void OtwarcieOkresu_XOkresyOtwierajaModulFAKTPoNazwie()
        {
            // Opens module FAKT in period 1 through the reflection controller.
            new global::Infra.GarmeTor.CntrlXOkresyRefleksja(upr).OtworzOkresFAKT(1);
            Assert.Equal("O", global::Infra.GarmeTor.XOkresyModuly.DajOkres(1, "FAKT").status);
            // Exactly one message, caught by the fixture hook.
            Assert.Equal(new[] { "Moduł otwarty w okresie" }, komunikaty);
        }

        /// <summary>Odpowiada na każde okno komunikatu (MessageBox), zapisując jego tytuł; koniec przy Dispose.</summary>
        private static Timer Odpowiadaj(List<string> tytuly, DialogResult odpowiedz)
        {
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Matches by type name and visibility. Setting DialogResult closes the modal box
                // with the given answer.
                Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && o.GetType().Name == "MessageBoxForm");
                if (m != null) { tytuly.Add(m.Text); m.DialogResult = odpowiedz; }
            };
            zegar.Start();
            // Returned so that a using block disposes it and polling stops.
            return zegar;
        }

        private static void Zdarzenie(Form f, string metoda)
        {
            // Handlers get a null sender, so only handlers that ignore their sender can be driven
            // this way.
            f.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Pozycja poza cennikiem (jedyny "cennik" pustej bazy) w oknie pozycji, gdy się pokaże, tak, jak wpisuje ją użytkownik: nazwa, stawka VAT, cena i ilość (wyjście z pola liczy kwoty), OK.</summary>
        private static Func<Exception> PozycjaZOkna(string nazwa, float vat, decimal cena, decimal ilosc)
        {
            return GdyOkno<FrmWystawianieFakturDM>(dm =>
            {
                Pole<TextBox>(dm, "tbxNazwa1").Text = nazwa;
                Pole<ComboBox>(dm, "cbProcVAT").SelectedValue = vat;
                // Price first, then quantity, each followed by Leave, so the last computation sees
                // both values.
                foreach (var p in new[] { Tuple.Create("tbnCena", cena), Tuple.Create("tbnIlosc", ilosc) })
                {
                    InfraNumericEdit pole = Pole<InfraNumericEdit>(dm, p.Item1);
                    pole.Value = p.Item2;
                    // OnLeave is protected on Control and is reached by reflection to raise Leave.
                    typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pole, new object[] { EventArgs.Empty });
                }
                Pole<Button>(dm, "btnOk").PerformClick();
            });
        }

        private static T Pole<T>(object o, string nazwa)
        {
            // Finds only fields declared on the runtime type, not private fields of base classes.
            // A wrong name makes GetField return null, and the call throws NullReferenceException.
            return (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Korekta ilości pierwszej pozycji faktury do nowaIlosc tak, jak okno korekty: siatka z kontrolera, netto i VAT po korekcie, zapis.</summary>
        private static void Koryguj(CntrlWystawianieKorekt k, FAFaktNag faktura, decimal nowaIlosc)
        {
            k.faFaktNag = faktura;
            k.ds = new DSFaktNagPoz();
            // The controller fills the correction rows from the invoice's current state, earlier
            // corrections included, as the second correction in the test above relies on.
            k.DajPozycjeDoGrida(k.ds);
            // Only the first position changes; the others keep their values and so show zero
            // differences.
            DSFaktNagPoz.FAKorPozRow r = (DSFaktNagPoz.FAKorPozRow)k.ds.FAKorPoz.Rows[0];
            r.KorIlosc = nowaIlosc;
            // The net after correction is unit price times the new quantity, rounded half away:
            // 10.15 x 2 = 20.30. VAT is 20.30 x 23 / 100 = 4.669, giving 4.67.
            r.KorNettoWartosc = Math.Round(r.KorCenaJednostkowa * nowaIlosc, 2, MidpointRounding.AwayFromZero);
            r.KorVatWartosc = Math.Round(r.KorNettoWartosc * r.KorVatProcent / 100, 2, MidpointRounding.AwayFromZero);
            r.KorBruttoWartosc = r.KorNettoWartosc + r.KorVatWartosc;
            // Number 0 lets the KOR numbering assign it. The invoice key and payer are copied from
            // the invoice, so the correction refers to it.
            k.faKorNag = new FAKorNag
            {
                rejestrKorekt = "KOR", formatNumeruKorekty = "1234", znakRozdzielajacy = "/", nrKorekty = 0, rokKorekty = 2024, miesiacKorekty = 3, dataKorekty = new DateTime(2024, 3, 20),
                rejestrFaktur = faktura.rejestrFaktur, nrFaktury = faktura.nrFaktury, rokSprzedazy = faktura.rokSprzedazy, miesiacSprzedazy = faktura.miesiacSprzedazy,
                platnikSySlow = faktura.platnikSySlow, platnikSyKth = faktura.platnikSyKth, platnikTypKth = 'F', przyczynaKorekty = "Zwrot towaru"
            };
            // Fails the test here when the save returns false.
            Assert.True(k.ZapiszKorekte());
        }
    }
}
