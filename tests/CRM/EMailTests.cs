/*
 * Runs the CRM e-mail window against the CRMBaza test database and a raw SMTP receiver. The
 * constructor seeds a KTH customer dictionary, customer K001 with an e-mail medium, a default
 * company mailbox whose SMTP port is the receiver's, a mail template for status GOT, and order
 * Z/9/2024 in that status. Each test arms GdyOkno handlers before opening FrmEMail. The handlers
 * fill fields, pick a template through a nested handler on FrmCRMWzoryMaile, and press OK by
 * invoking click handlers through reflection. Afterwards the test checks captured errors, that no
 * message box appeared, what the receiver got, and, for the order, the stored attachment.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CRM;
using Infra.Tests.BriveTra;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>
    /// Wysyłka e-maila (CntrlEMail.Pokaz, FrmEMail) do zlecenia: treść ze wzorca, załącznik, serwer SMTP konta
    /// pocztowego firmy (XNaszaPoczta) na tym komputerze; wysłany e-mail zapisany w załącznikach zlecenia.
    /// </summary>
    public class EMailTests : CRMBaza, IDisposable
    {
        /// <summary>
        /// This receiver's port is written into XNaszaPoczta below, which is how the window's
        /// sending reaches it.
        /// </summary>
        private readonly SurowySerwerSmtp serwer = new SurowySerwerSmtp(18151);

        public EMailTests()
        {
            // Dictionary KTH has category K and is stored in table XSlKth, the table the customer
            // row below goes into.
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('KTH', 'K', 'O', 1, 'Odbiorcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica, NrDomu, NrLokalu) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.', 'Polna', '1', '')");
            // Medium IdMedia '1' of group 40EMAIL holds the address; the order's platnikIdMedia
            // refers to it by that id.
            baza.PolBezW("insert into XMedia(SySlow, SyKlucz, IdMedia, GrMedia, Zawartosc, SyKth) values ('KTH', 'K001', '1', '40EMAIL', 'biuro@okmet.example.com', 'K001')");
            // Domyslny 1 marks this mailbox as the default sender; its address appears later in
            // the stored attachment description.
            baza.PolBezW("insert into XNaszaPoczta(ServerSMTP, PortSMTP, ServerPOP3, PortPOP3, UserLogin, UserPassword, AdresMail, PolaczenieSSL, Domyslny) values ('localhost', @0, 'localhost', 110, 'crm', 'x', 'crm@firma.example.com', 0, 1)",
                serwer.Port, DbType.Int32, 4);
            // The template's status GOT is the same as the order's statusRealizacji, which the
            // test expects to decide the subject and text used.
            new CRMWzoryMaile { statusSymbol = "GOT", temat = "Zlecenie gotowe", tresc = "Zlecenie czeka na odbiór." }.Dopisz();
            new CRMZlecNag { nrZlec = "Z/9/2024", nrZlecNumer = 9, dataZlec = DateTime.Today, statusRealizacji = "GOT", okresO = 1, platnikSySlow = "KTH", platnikSyKth = "K001", platnikIdMedia = "1" }.Dopisz();
        }

        /// <summary>
        /// Re-declaring IDisposable with an explicit implementation makes disposal reach this
        /// method, which stops the receiver before the base class restores the dialog hook and
        /// closes the database.
        /// </summary>
        void IDisposable.Dispose()
        {
            serwer.Dispose();
            base.Dispose();
        }

        [Fact]
        public void WysylkaEMail_DoZlecenia_WzorzecZalacznikDocieraDoSerwera()
        {
            string plik = Path.Combine(Path.GetTempPath(), "crm_oferta_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(plik, "Oferta na okna");
            string adres = null;
            Func<Exception> bladWzorca = null;
            Func<Exception> blad = GdyOkno("FrmEMail", f =>
            {
                // Read before any change, so it shows the address the window filled in from the
                // order's payer medium.
                adres = Pole<Control>(f, "cmbKthMail").Text;
                // Treść ze wzorca: okno wzorców (CntrlCRMWzoryMaile.Szukaj), wzorzec wybrany przyciskiem OK.
                bladWzorca = GdyOkno("FrmCRMWzoryMaile", w => Wywolaj(w, "infraForm4Buttons_OkClick"));
                Wywolaj(f, "btnWzorzec_Click");
                Pole<Control>(f, "txtZalacznikNazwa").Text = plik;
                // Pressing OK sends the mail.
                Wywolaj(f, "btnOk_Click");
                // Wysłany e-mail zamyka okno; odmowa (np. walidacja) zostawia je otwarte.
                if (f.Visible) f.Close();
            });

            Type t = Klasa("CntrlEMail");
            object cntrl = t.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Reflection sets the handle's public fields to the dictionary, the customer, the
            // to-order flag and the loaded order before Pokaz, as the order screen would.
            t.GetField("sySlow").SetValue(cntrl, "KTH");
            t.GetField("syKth").SetValue(cntrl, "K001");
            t.GetField("doZlecenia").SetValue(cntrl, true);
            t.GetField("crmZlecNag").SetValue(cntrl, CRMZlecNag.DajObiekt("Z/9/2024"));
            // The Pokaz overload taking an owner window is used, with no owner.
            t.GetMethod("Pokaz", new[] { typeof(IWin32Window) }).Invoke(cntrl, new object[] { null });
            // The file is deleted right after Pokaz, so its content checked below must already
            // have been saved into the database.
            File.Delete(plik);

            Assert.Null(blad());
            Assert.Null(bladWzorca());
            // Any message box would have been recorded by the PokazOkno hook that CRMBaza
            // installs.
            Assert.Empty(komunikaty);
            Assert.Equal("biuro@okmet.example.com", adres);
            // Dane waits up to five seconds for the session and is null if nothing arrived in that
            // time.
            string dane = serwer.Dane;
            Assert.Equal(new[] { "biuro@okmet.example.com" }, serwer.Adresaci.ToArray());
            Assert.Contains("Subject: Zlecenie gotowe", dane);
            Assert.Contains("crm_oferta_", dane);
            // E-mail zapisany w załącznikach zlecenia, z plikiem.
            DataSet ds = CRMZalaczniki.DajWszystko(new DataSet(), "Z/9/2024");
            DataRow zal = Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("Zlecenie gotowe|Zlecenie czeka na odbiór.", zal["Temat"] + "|" + zal["Komentarz"]);
            Assert.Equal("EMail wysłany z adresu crm@firma.example.com na adres biuro@okmet.example.com", zal["Opis"]);
            // The sent file is stored as bytes read back by the attachment id.
            CRMZalacznikiPliki zapisany = CRMZalacznikiPliki.DajObiektPierwszy(Convert.ToInt32(zal["IdZalacznika"]));
            Assert.Equal("Oferta na okna", System.Text.Encoding.UTF8.GetString(zapisany.plik));
        }

        [Fact]
        public void WysylkaEMail_ZMenu_KontrahentIWzorzecWybraneWOknieDocieraDoSerwera()
        {
            // Drugi słownik kontrahentów kategorii K i druga skrzynka nadawcy (zwykłe ustawienie): obie listy do wyboru.
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('DOS', 'K', 'D', 2, 'Dostawcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
            // A second customer in KTH and one in DOS give both lists more than one entry, so
            // choosing index 0 matters.
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1, Ulica, NrDomu, NrLokalu) values ('DOS', 'D01', 'Stal', 'Stal sp. j.', 'Krótka', '3', ''), ('KTH', 'K002', 'Budrex', 'Budrex S.A.', 'Długa', '5', '')");
            // Domyslny 0 makes this mailbox a second, non-default sender that must be picked by
            // hand.
            baza.PolBezW("insert into XNaszaPoczta(ServerSMTP, PortSMTP, ServerPOP3, PortPOP3, UserLogin, UserPassword, AdresMail, PolaczenieSSL, Domyslny) values ('localhost', @0, 'localhost', 110, 'biuro', 'x', 'biuro@firma.example.com', 0, 0)",
                serwer.Port, DbType.Int32, 4);
            string tresc = null, adres = null, nadawca = null, listy = null;
            Func<Exception> bladWzorca = null;
            // Wiersz, który lista pola pokazuje dla wybranej pozycji: wartości jej kolumn.
            Func<Infra.Formy.InfraC1Combo, string> wiersz = c => string.Join("|", c.Columns.Cast<C1.Win.C1List.C1DataColumn>()
                .Select(k => ((DataRowView)c.Items[c.SelectedIndex])[k.DataField]));
            Func<Exception> blad = GdyOkno("FrmEMail", f =>
            {
                // Selecting the dictionary first fills the customer list, and the customer then
                // fills the address list, so the order of these steps matters.
                Pole<ComboBox>(f, "cbXNagObEw").SelectedValue = "KTH";
                Pole<Infra.Formy.InfraC1Combo>(f, "cmbSyKth").SelectedIndex = 0;
                Pole<Infra.Formy.InfraC1Combo>(f, "cmbKthMail").SelectedIndex = 0;
                adres = Pole<Control>(f, "cmbKthMail").Text;
                listy = wiersz(Pole<Infra.Formy.InfraC1Combo>(f, "cmbSyKth")) + "/" + wiersz(Pole<Infra.Formy.InfraC1Combo>(f, "cmbKthMail"));
                ComboBox skrzynki = Pole<ComboBox>(f, "cbSerwer");
                // FindStringExact finds the non-default mailbox by its address text; the sender
                // box then shows that address.
                skrzynki.SelectedIndex = skrzynki.FindStringExact("biuro@firma.example.com");
                nadawca = Pole<Control>(f, "txtNadawca").Text;
                // Temat i treść ze wzorca wybranego w oknie wzorców.
                bladWzorca = GdyOkno("FrmCRMWzoryMaile", w => Wywolaj(w, "infraForm4Buttons_OkClick"));
                Wywolaj(f, "btnWzorzec_Click");
                // The text is read after the template is chosen, to check that the template filled
                // it.
                tresc = Pole<Control>(f, "txtKomentarz").Text;
                Wywolaj(f, "btnOk_Click");
                if (f.Visible) f.Close();
            });
            // Opened as the menu does it, with no order or customer set on the handle, so
            // everything comes from choices in the window.
            Uruchom("CntrlEMail", "Pokaz");

            Assert.Null(blad());
            Assert.Null(bladWzorca());
            Assert.Empty(komunikaty);
            Assert.Equal("Zlecenie czeka na odbiór.", tresc);
            Assert.Equal("biuro@okmet.example.com|biuro@firma.example.com", adres + "|" + nadawca);
            // Listy pokazują kontrahenta (nazwę) i adres, nie słownik kontrahentów.
            Assert.Matches("^KTH.K001.*Okmet Sp. z o.o..*/KTH.K001.*biuro@okmet.example.com", listy);
            Assert.Equal(new[] { "biuro@okmet.example.com" }, serwer.Adresaci.ToArray());
            Assert.Contains("Subject: Zlecenie gotowe", serwer.Dane);
            // The chosen sender mailbox must show up in the mail text.
            Assert.Contains("biuro@firma.example.com", serwer.Dane);
        }
    }
}
