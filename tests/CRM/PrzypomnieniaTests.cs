/*
 * Drives the payment-reminder window end to end against a local SMTP listener. The constructor
 * builds one contractor with an e-mail medium, a default mail account aimed at the listener's
 * port, a reminder template, settlement account 201-K001 and two receivables on it, both due ten
 * days before today. Each test fills the window inside a GdyOkno handler and clicks OK. It then
 * checks the recipients and message data the listener captured, and the report file whose path
 * comes from the controller's raportTxt field. The company period is static shared state: the
 * constructor sets it and Dispose clears it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Infra.GarmeTor;
using Infra.Tests.BriveTra;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>
    /// Przypomnienia o zapłacie (CntrlPrzypomnienieOZaplacie.Pokaz, FrmPrzypomnienieOZaplacie): należności kontrahenta
    /// z rozrachunków FK (FKRDekrety, FKDekrety) po terminie wysłane e-mailem ze wzorca na serwer SMTP konta firmy, z raportem.
    /// </summary>
    public class PrzypomnieniaTests : CRMBaza, IDisposable
    {
        /// <summary>
        /// Listener on fixed port 18152. Its Port is written into the mail account so the window
        /// sends here. Adresaci and Dane hold what arrived.
        /// </summary>
        private readonly SurowySerwerSmtp serwer = new SurowySerwerSmtp(18152);

        public PrzypomnieniaTests()
        {
            // The period is set before the FK data, which is all stored under OkresO 1, the number
            // of this period.
            BazaTestowa_Okres();
            // Runs the test-database setup for the assembly holding FKRDekrety; the FKDekrety and
            // FKRDekrety inserts below need it.
            Infra.Tests.Bazy.BazaTestowa.Przygotuj(typeof(Infra.NFK.FKRDekrety).Assembly, upr);
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('KTH', 'K', 'O', 1, 'Odbiorcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica, NrDomu, NrLokalu) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.', 'Polna', '1', '')");
            // E-mail medium of K001 in group 40EMAIL, the address the reminders are expected to
            // reach.
            baza.PolBezW("insert into XMedia(SySlow, SyKlucz, IdMedia, GrMedia, Zawartosc, SyKth) values ('KTH', 'K001', '1', '40EMAIL', 'biuro@okmet.example.com', 'K001')");
            // Default account (Domyslny 1). The listener's port goes in as parameter @0, passed as
            // value, DbType and size like every PolBezW parameter in these tests.
            baza.PolBezW("insert into XNaszaPoczta(ServerSMTP, PortSMTP, ServerPOP3, PortPOP3, UserLogin, UserPassword, AdresMail, PolaczenieSSL, Domyslny) values ('localhost', @0, 'localhost', 110, 'crm', 'x', 'crm@firma.example.com', 0, 1)",
                serwer.Port, DbType.Int32, 4);
            // Module and function POZ select this template. |KONTRAHENT| and |TABELA| are
            // placeholders; the first test checks through the message data how the first one is
            // filled.
            baza.PolBezW("insert into XWzoryMaile(Modul, Funkcja, Temat, Tresc) values ('POZ', 'POZ', 'Przypomnienie', 'Dla |KONTRAHENT|: |TABELA|')");
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NaSkrFirmy, Aktywny) values (1, 'XFC', 'F1', 'Firma testowa', 1)");
            // Settlement kind FV, used as SyRozrachTran of both receivables.
            baza.PolBezW("insert into FKRozrachTran(OkresO, SyRozrachTran, NzRozrachTran, RozrachTran, CzyZaplata) values (1, 'FV', 'Faktury', 'N', 0)");
            // Settlement account 201-K001, with Analityka K001, ties the receivables to the
            // contractor.
            baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) " +
                "values (1, 2, 'KTH', '201-K001', 'Okmet', 'Okmet', '201', 'K001', 0, 1, 'B', 'A', 'WM', 'S', 'S', 0, 'N', 1, 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            // Faktura po terminie (500) i zapłacona (saldo 0): przypomnienie tylko o pierwszej.
            foreach (string d in new[] { "D1|FV/1/2024|500|0", "D2|FV/2/2024|300|300" })
            {
                // Fields are document number, invoice number, WN balance and MA balance. D1 gives
                // 500 and 0, D2 gives 300 and 300.
                string[] p = d.Split('|');
                // Posting on 201-K001 that uses the document number both as DowodNr and as
                // FKDekretKlucz, matching the settlement entry below.
                baza.PolBezW("insert into FKDekrety(OkresO, SyRejestru, DowodNr, Rok, Mies, FKDekretKlucz, KontoWN, KontoMA, NrPozycjiKs, NrDekretu, DekretDokDtWys) values (1, 'FV', @0, 2024, 5, @1, '201-K001', '700', 1, 1, '2024-05-02')",
                    p[0], DbType.AnsiString, 2, p[0], DbType.AnsiString, 2);
                // The due date is today minus ten days, so the invoice is overdue on whatever day
                // the test runs. NrPary carries the invoice number.
                baza.PolBezW("insert into FKRDekrety(OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, ZStrony, NrPozycjiRozr, SaldoRozlWN, SaldoRozlMA, SyWalRozl, SyRozrachTran, NrPary, DekretTermZapl) values (1, 2024, 5, @0, 1, 1, 'WN', 1, @1, @2, 'PLN', 'FV', @3, @4)",
                    p[0], DbType.AnsiString, 2, decimal.Parse(p[2]), DbType.Currency, 8, decimal.Parse(p[3]), DbType.Currency, 8, p[1], DbType.AnsiString, p[1].Length, DateTime.Today.AddDays(-10), DbType.DateTime, 8);
            }
        }

        /// <summary>
        /// Sets static company period 1 for the whole year. Every test instance shares it, which is
        /// why Dispose sets it back to null.
        /// </summary>
        private static void BazaTestowa_Okres()
        {
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
        }

        void IDisposable.Dispose()
        {
            // Cleared so that a following test does not inherit this period.
            CntrlXOkresy.okresFirmy = null;
            // Releases the listener, which holds fixed port 18152 that the next test instance
            // opens again.
            serwer.Dispose();
            base.Dispose();
        }

        [Fact]
        public void PrzypomnienieOZaplacie_Wysylka_NaleznosciPoTerminieDocierajaDoKontrahenta()
        {
            // Po dwa wiersze w każdej liście okna: okno zaczyna od pierwszego słownika, konta i wzorca, OK bez wyboru.
            SlownikDostawcow();
            // Second account with Domyslny 0, plus a second POZ template below. Each list now has
            // two entries, so the window has to choose the first of each.
            baza.PolBezW("insert into XNaszaPoczta(ServerSMTP, PortSMTP, ServerPOP3, PortPOP3, UserLogin, UserPassword, AdresMail, PolaczenieSSL, Domyslny) values ('localhost', 25, 'localhost', 110, 'biuro', 'x', 'biuro@firma.example.com', 0, 0)");
            baza.PolBezW("insert into XWzoryMaile(Modul, Funkcja, Temat, Tresc) values ('POZ', 'POZ', 'Wezwanie', 'Wezwanie dla |KONTRAHENT|: |TABELA|')");
            object cntrl = null;
            string wybrane = null;
            Func<Exception> blad = GdyOkno("FrmPrzypomnienieOZaplacie", f =>
            {
                // Read before anything is changed, so it records the window's starting dictionary,
                // account and template.
                wybrane = Pole<ComboBox>(f, "cbXNagObEw").SelectedValue + "|" + Pole<ComboBox>(f, "cbSerwer").SelectedValue + "|" + Pole<ComboBox>(f, "cbxTemat").SelectedValue;
                Pole<RadioButton>(f, "rbnWysylka").Checked = true;
                // Koniec pracy pyta o pokazanie raportu: okno pytania zamknięte (bez raportu).
                GdyOkno("MessageBoxForm", m => m.Close());
                // The message-box handler above is registered before this click, because the
                // question about showing the report appears during it.
                Wywolaj(f, "btnOk_Click");
                // The controller is kept so the report path can be read after the window closes.
                cntrl = Pole<object>(f, "cntrl");
            });
            Uruchom("CntrlPrzypomnienieOZaplacie", "Pokaz");

            Assert.Null(blad());
            // Expected selections are dictionary KTH, account 1 and template 1, the first of each
            // list.
            Assert.Equal("KTH|1|1", wybrane);
            // One message only: both invoices belong to K001, and the second one is fully settled.
            Assert.Equal(new[] { "biuro@okmet.example.com" }, serwer.Adresaci.ToArray());
            // The |KONTRAHENT| placeholder became dictionary and symbol, KTH K001.
            Assert.Contains("Dla KTH K001", serwer.Dane);
            // raportTxt is a public field holding the report file's path.
            string raport = (string)cntrl.GetType().GetField("raportTxt").GetValue(cntrl);
            string tekst = File.ReadAllText(raport);
            Assert.Contains("KTH - K001", tekst);
            // The report's total counts a single sent e-mail.
            Assert.Contains("Razem wysłano 1 emaili", tekst);
            File.Delete(raport);
        }

        [Fact]
        public void PrzypomnienieOZaplacie_WybraneKonta_TylkoKontrahenciKontWyboru()
        {
            // Drugi kontrahent z należnością po terminie na koncie 201-K002, poza wyborem kont.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica, NrDomu, NrLokalu) values ('KTH', 'K002', 'Bimet', 'Bimet S.A.', 'Leśna', '2', '')");
            // K002 has its own e-mail address, so only the account selection can keep it out of
            // the mailing.
            baza.PolBezW("insert into XMedia(SySlow, SyKlucz, IdMedia, GrMedia, Zawartosc, SyKth) values ('KTH', 'K002', '1', '40EMAIL', 'biuro@bimet.example.com', 'K002')");
            baza.PolBezW("insert into XTPKOpis(OkresO, Poziom, SySlow, Konto, NzKonta, NzPelnaKonta, KontoParent, Analityka, StatusDopisaniaInt, Ksiegowalny, TpKonta, RdKonta, StronaSalda, Typsalda, JakieSaldo, Walutowe, KartotekaRozr, Rozrachunkowe, RodzRozrach, Blokada, Komentarz512, OperZaloz, DataCzasZaloz, Oper, DataCzas) " +
                "values (1, 2, 'KTH', '201-K002', 'Bimet', 'Bimet', '201', 'K002', 0, 1, 'B', 'A', 'WM', 'S', 'S', 0, 'N', 1, 'N', 0, '', 'JAN', '2024-01-01', 'JAN', '2024-01-01')");
            baza.PolBezW("insert into FKDekrety(OkresO, SyRejestru, DowodNr, Rok, Mies, FKDekretKlucz, KontoWN, KontoMA, NrPozycjiKs, NrDekretu, DekretDokDtWys) values (1, 'FV', 'D3', 2024, 5, 'D3', '201-K002', '700', 1, 1, '2024-05-02')");
            // K002 owes 200 on 201-K002, with the same due date ten days before today.
            baza.PolBezW("insert into FKRDekrety(OkresO, Rok, Mies, DowodNr, NrPozycjiKs, NrDekretu, ZStrony, NrPozycjiRozr, SaldoRozlWN, SaldoRozlMA, SyWalRozl, SyRozrachTran, NrPary, DekretTermZapl) values (1, 2024, 5, 'D3', 1, 1, 'WN', 1, 200, 0, 'PLN', 'FV', 'FV/3/2024', @0)",
                DateTime.Today.AddDays(-10), DbType.DateTime, 8);

            Func<Exception> bladWyboru = null;
            object cntrl = null;
            Func<Exception> blad = GdyOkno("FrmPrzypomnienieOZaplacie", f =>
            {
                Pole<ComboBox>(f, "cbXNagObEw").SelectedValue = "KTH";
                Pole<RadioButton>(f, "rbnWysylka").Checked = true;
                // Index 0 picks the first template.
                Pole<ComboBox>(f, "cbxTemat").SelectedIndex = 0;
                // Wybór kont wpisany w oknie: "+ Dołącz" konta wg maski 201-K001*.
                Pole<CheckBox>(f, "cbxWybraneKonta").Checked = true;
                // Registered before btnWybKontDopisz_Click, which opens the account-selection
                // dialog. Its error is asserted separately.
                bladWyboru = GdyOkno("FrmWybKontDefDM", dm =>
                {
                    Pole<ComboBox>(dm, "cmbDzialanie").SelectedIndex = 0;
                    Pole<ComboBox>(dm, "cmbRodzaj").SelectedIndex = 0;
                    // Mask 201-K001* covers 201-K001 but not 201-K002.
                    Pole<TextBox>(dm, "txtMaska").Text = "201-K001*";
                    // The button is matched by its text "&OK", ampersand included, among all the
                    // dialog's controls returned by Wszystkie.
                    Wszystkie(dm).OfType<Button>().First(b => b.Text == "&OK").PerformClick();
                });
                Wywolaj(f, "btnWybKontDopisz_Click");
                GdyOkno("MessageBoxForm", m => m.Close());
                Wywolaj(f, "btnOk_Click");
                cntrl = Pole<object>(f, "cntrl");
            });
            Uruchom("CntrlPrzypomnienieOZaplacie", "Pokaz");

            Assert.Null(blad());
            Assert.Null(bladWyboru());
            // Only K001 is mailed. K002 is overdue too, but its account lies outside the
            // selection.
            Assert.Equal(new[] { "biuro@okmet.example.com" }, serwer.Adresaci.ToArray());
            File.Delete((string)cntrl.GetType().GetField("raportTxt").GetValue(cntrl));
        }

        [Fact]
        public void PrzypomnienieOZaplacie_WybraneKontaBezWyboru_ZadanieKonczySieBezWysylki()
        {
            string koniec = null;
            object cntrl = null;
            Func<Exception> blad = GdyOkno("FrmPrzypomnienieOZaplacie", f =>
            {
                Pole<ComboBox>(f, "cbXNagObEw").SelectedValue = "KTH";
                Pole<RadioButton>(f, "rbnWysylka").Checked = true;
                // "Wybrane konta" zaznaczone, ale żadne konto nie wybrane: nikt nie należy do wyboru.
                Pole<CheckBox>(f, "cbxWybraneKonta").Checked = true;
                // Captures the closing message's text from the message form's msgbox_text field
                // before closing it.
                GdyOkno("MessageBoxForm", m => { koniec = Pole<string>(m, "msgbox_text"); m.Close(); });
                Wywolaj(f, "btnOk_Click");
                cntrl = Pole<object>(f, "cntrl");
            });
            Uruchom("CntrlPrzypomnienieOZaplacie", "Pokaz");

            Assert.Null(blad());
            // The message opens with the end notice and a count of zero generated e-mails.
            Assert.StartsWith("Zadanie zakończyło się." + Environment.NewLine + "Wygenerowano 0 e-maili", koniec);
            // Nothing reached the listener.
            Assert.Empty(serwer.Adresaci);
            File.Delete((string)cntrl.GetType().GetField("raportTxt").GetValue(cntrl));
        }
    }
}
