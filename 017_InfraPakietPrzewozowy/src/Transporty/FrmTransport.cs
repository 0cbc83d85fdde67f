/*
 * Provides a modal dialog that edits one outgoing transport held in a DaneTransportu object. The
 * constructor lays out labelled rows and then fills them from the data through Pokaz. OK first
 * checks the required fields, then writes every control back into the same object and closes with
 * DialogResult.OK. The static Edytuj prepares the data (fresh defaults or a saved transport loaded
 * from the controller), shows the dialog, and only after OK hands the object to the controller to
 * insert or save. A failed save is reported in a message window and yields false, so callers
 * refresh only on true.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>
    /// Okno danych transportu wychodzącego: nadawca (firma) i adres załadunku, odbiorca z adresem, towar i planowana
    /// data przewozu. Odbiorca, jego miejscowość i nazwa towaru są wymagane; OK zapisuje dane w DaneTransportu.
    /// </summary>
    public class FrmTransport : Form
    {
        /// <summary>
        /// Edited in place: BtnOK_Click writes into this same object, which is how Edytuj sees the
        /// user's changes after the dialog is disposed.
        /// </summary>
        private readonly DaneTransportu dane;

        /// <summary>
        /// Read-only because the sender is the company itself; it is only displayed, through
        /// DajOpisPodmiotu.
        /// </summary>
        private readonly TextBox txtNadawca = new TextBox { Name = "txtNadawca", ReadOnly = true };
        private readonly TextBox txtZalMiejscowosc = new TextBox { Name = "txtZalMiejscowosc" };
        private readonly TextBox txtZalKodPoczt = new TextBox { Name = "txtZalKodPoczt" };
        private readonly TextBox txtZalUlica = new TextBox { Name = "txtZalUlica" };
        private readonly TextBox txtZalNrDomu = new TextBox { Name = "txtZalNrDomu" };
        private readonly TextBox txtOdbiorca = new TextBox { Name = "txtOdbiorca" };
        private readonly TextBox txtOdbiorcaNip = new TextBox { Name = "txtOdbiorcaNip" };
        private readonly TextBox txtOdbKraj = new TextBox { Name = "txtOdbKraj" };
        private readonly TextBox txtOdbMiejscowosc = new TextBox { Name = "txtOdbMiejscowosc" };
        private readonly TextBox txtOdbKodPoczt = new TextBox { Name = "txtOdbKodPoczt" };
        private readonly TextBox txtOdbUlica = new TextBox { Name = "txtOdbUlica" };
        private readonly TextBox txtOdbNrDomu = new TextBox { Name = "txtOdbNrDomu" };
        private readonly TextBox txtTowar = new TextBox { Name = "txtTowar" };
        private readonly TextBox txtKodCN = new TextBox { Name = "txtKodCN" };
        private readonly NumericUpDown numIlosc = new NumericUpDown { Name = "numIlosc", DecimalPlaces = 2, Maximum = 999999999 };
        /// <summary>
        /// DropDownList allows only units from the controller's list; with ValueMember Kod,
        /// SelectedValue is the unit code that ends up in towarJednostka.
        /// </summary>
        private readonly ComboBox cmbJednostka = new ComboBox { Name = "cmbJednostka", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown numWaga = new NumericUpDown { Name = "numWaga", DecimalPlaces = 2, Maximum = 999999 };
        private readonly DateTimePicker dtpPlanData = new DateTimePicker { Name = "dtpPlanData", Format = DateTimePickerFormat.Short };
        private readonly TextBox txtKomentarz = new TextBox { Name = "txtKomentarz" };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "OK" };
        /// <summary>
        /// Only Cancel carries a DialogResult, so it closes the dialog at once; OK has none and
        /// closes only when BtnOK_Click sets DialogResult after validation passes.
        /// </summary>
        private readonly Button btnAnuluj = new Button { Name = "btnAnuluj", Text = "Anuluj", DialogResult = DialogResult.Cancel };

        public FrmTransport(CntrlTransporty cntrl, DaneTransportu dane)
        {
            this.dane = dane;
            // A null id means the transport is not saved yet, so the caption says new; otherwise
            // the id is shown.
            Text = dane.Transport.idTransportu == null ? "Nowy transport" : "Transport " + dane.Transport.idTransportu;
            Name = "FrmTransport";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 500);

            // The unit list items must expose Opis (shown) and Kod (stored) for this binding to
            // work.
            cmbJednostka.DisplayMember = "Opis";
            cmbJednostka.ValueMember = "Kod";
            cmbJednostka.DataSource = cntrl.DajJednostkiMiary();

            // Each Wiersz call places one row at y and moves y down by 27, so the call order is
            // the on-screen order: 16 rows end at y = 10 + 16 × 27 = 442, and the buttons sit at
            // 452, inside the 500-pixel height.
            int y = 10;
            Wiersz("Nadawca", txtNadawca, ref y);
            Wiersz("Załadunek: miejscowość", txtZalMiejscowosc, ref y);
            Wiersz("Załadunek: kod pocztowy", txtZalKodPoczt, ref y);
            Wiersz("Załadunek: ulica, nr domu", txtZalUlica, ref y, txtZalNrDomu);
            Wiersz("Odbiorca *", txtOdbiorca, ref y);
            Wiersz("NIP odbiorcy", txtOdbiorcaNip, ref y);
            Wiersz("Odbiorca: kraj", txtOdbKraj, ref y);
            Wiersz("Odbiorca: miejscowość *", txtOdbMiejscowosc, ref y);
            Wiersz("Odbiorca: kod pocztowy", txtOdbKodPoczt, ref y);
            Wiersz("Odbiorca: ulica, nr domu", txtOdbUlica, ref y, txtOdbNrDomu);
            Wiersz("Towar *", txtTowar, ref y);
            Wiersz("Kod CN", txtKodCN, ref y);
            Wiersz("Ilość, jednostka", numIlosc, ref y, cmbJednostka);
            Wiersz("Masa brutto (kg)", numWaga, ref y);
            Wiersz("Planowana data przewozu", dtpPlanData, ref y);
            Wiersz("Uwagi", txtKomentarz, ref y);
            btnOK.SetBounds(360, y + 10, 90, 26);
            btnAnuluj.SetBounds(460, y + 10, 90, 26);
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            // Enter triggers OK and therefore the same validation; Esc acts as Cancel.
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            btnOK.Click += BtnOK_Click;

            // Runs after the unit list is bound, so assigning cmbJednostka.SelectedValue can find
            // the stored code among the items.
            Pokaz();
        }

        /// <summary>
        /// Dane nowego transportu wychodzącego: nadawcą jest firma z jej adresem, załadunek pod adresem z parametrów
        /// modułu albo pod adresem firmy, kod CN z parametru; stan wprowadzony.
        /// </summary>
        public static DaneTransportu NowyTransportWychodzacy(CntrlTransporty cntrl)
        {
            PPTransporty t = new PPTransporty();
            // DajKod returns the one-letter code "W"; indexing with [0] takes that single
            // character.
            t.kierunek = KierunekTransportuEnumRozszerzenia.DajKod(KierunekTransportuEnum.Wychodzacy)[0];
            t.stan = StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Wprowadzony);
            PPParGlob kodCN = cntrl.DajParametrDomyslnyKodCN();
            // With no default CN parameter the code starts as an empty string rather than null.
            t.towarKodCN = kodCN != null ? kodCN.tekstParam : "";
            return new DaneTransportu
            {
                Transport = t,
                Nadawca = cntrl.DajDaneFirmyJakoPodmiot(),
                NadawcaAdres = cntrl.DajAdresFirmy(),
                AdresZaladunku = cntrl.DajDomyslnyAdresZaladunku() ?? cntrl.DajAdresFirmy()
            };
        }

        /// <summary>Okno dla nowego (id null) albo zapisanego transportu; po OK zapisuje go i zwraca true.</summary>
        public static bool Edytuj(IWin32Window wlasciciel, CntrlTransporty cntrl, int? idTransportu)
        {
            DaneTransportu dane = idTransportu == null ? NowyTransportWychodzacy(cntrl) : cntrl.DajDaneTransportu(idTransportu.Value);
            // The form is disposed on leaving the using block, but dane is a local of this method,
            // so the values written by BtnOK_Click survive for the save below.
            using (FrmTransport frm = new FrmTransport(cntrl, dane))
            {
                // Any result other than OK (Cancel, Esc, closing the window) returns false before
                // anything is saved.
                if (frm.ShowDialog(wlasciciel) != DialogResult.OK)
                    return false;
            }
            try
            {
                // A new transport is inserted from its separate parts; an existing one is saved as
                // the whole DaneTransportu.
                if (idTransportu == null)
                    cntrl.DopiszTransportWychodzacy(dane.Transport, dane.Nadawca, dane.Odbiorca, dane.NadawcaAdres, dane.OdbiorcaAdres, dane.AdresZaladunku);
                else
                    cntrl.ZapiszTransport(dane);
            }
            catch (Exception ex)
            {
                // The message depends on whether an insert or a modification failed; both paths
                // return false.
                if (idTransportu == null)
                    OknaDialogowe.DodawanieNiePowiodloSie(wlasciciel, ex);
                else
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(wlasciciel, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts a label at x 10 and the field at x 200. With a second control the field narrows
        /// from 350 to 250 and the second control takes 90 pixels at x 460, so both layouts end at
        /// x 550 inside the 560-pixel width.
        /// </summary>
        private void Wiersz(string etykieta, Control pole, ref int y, Control drugie = null)
        {
            Controls.Add(new Label { Text = etykieta, Left = 10, Top = y + 3, Width = 180 });
            pole.SetBounds(200, y, drugie == null ? 350 : 250, 22);
            Controls.Add(pole);
            if (drugie != null)
            {
                drugie.SetBounds(460, y, 90, 22);
                Controls.Add(drugie);
            }
            y += 27;
        }

        /// <summary>
        /// Copies the data into the controls. A missing loading address, receiver or receiver
        /// address is shown as blank fields; the missing objects are created only on OK.
        /// </summary>
        private void Pokaz()
        {
            PPTransporty t = dane.Transport;
            txtNadawca.Text = CntrlTransporty.DajOpisPodmiotu(dane.Nadawca);
            PPAdresy zal = dane.AdresZaladunku ?? new PPAdresy();
            txtZalMiejscowosc.Text = zal.miejscowosc;
            txtZalKodPoczt.Text = zal.kodPocztowy;
            txtZalUlica.Text = zal.ulica;
            txtZalNrDomu.Text = zal.nrDomu;
            if (dane.Odbiorca != null)
            {
                txtOdbiorca.Text = dane.Odbiorca.nazwaPodmiotu;
                txtOdbiorcaNip.Text = dane.Odbiorca.nrIdPodatkowej;
            }
            // A receiver without an address shows the country prefilled as "PL".
            PPAdresy odb = dane.OdbiorcaAdres ?? new PPAdresy { syKraj = "PL" };
            txtOdbKraj.Text = odb.syKraj;
            txtOdbMiejscowosc.Text = odb.miejscowosc;
            txtOdbKodPoczt.Text = odb.kodPocztowy;
            txtOdbUlica.Text = odb.ulica;
            txtOdbNrDomu.Text = odb.nrDomu;
            txtTowar.Text = t.towarNazwa;
            txtKodCN.Text = t.towarKodCN;
            // A null quantity or weight is shown as 0, and OK stores it as 0 rather than null.
            numIlosc.Value = t.towarIlosc ?? 0;
            numWaga.Value = t.towarWaga ?? 0;
            // With no stored unit the combo keeps its default selection, normally the first item,
            // which OK will then store.
            if (!string.IsNullOrEmpty(t.towarJednostka))
                cmbJednostka.SelectedValue = t.towarJednostka;
            // A transport without a planned date shows today's date.
            dtpPlanData.Value = t.planDataPrzewozu ?? DateTime.Today;
            txtKomentarz.Text = t.komentarzWpr;
        }

        /// <summary>Pierwsze puste pole wymagane, albo null, gdy wszystkie są wypełnione.</summary>
        private Control PustePoleWymagane()
        {
            // The array order decides which empty field receives focus: receiver, then its town,
            // then the goods. Text of only spaces counts as empty.
            foreach (TextBox pole in new[] { txtOdbiorca, txtOdbMiejscowosc, txtTowar })
                if (string.IsNullOrWhiteSpace(pole.Text))
                    return pole;
            return null;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Validation runs before any write, so a rejected OK leaves dane untouched and the
            // dialog open.
            Control puste = PustePoleWymagane();
            if (puste != null)
            {
                OknaDialogowe.WarningSzablon("Wypełnij pola oznaczone gwiazdką: odbiorcę, jego miejscowość i towar.", Text, this);
                puste.Focus();
                return;
            }

            PPTransporty t = dane.Transport;
            if (dane.AdresZaladunku == null)
                dane.AdresZaladunku = new PPAdresy { syKraj = "PL" };
            dane.AdresZaladunku.miejscowosc = txtZalMiejscowosc.Text;
            dane.AdresZaladunku.kodPocztowy = txtZalKodPoczt.Text;
            dane.AdresZaladunku.ulica = txtZalUlica.Text;
            dane.AdresZaladunku.nrDomu = txtZalNrDomu.Text;
            // A newly typed receiver gets NIP as its kind of tax id.
            if (dane.Odbiorca == null)
                dane.Odbiorca = new PPPodmioty { rdIdPodatkowej = RIdPodatkowejEnumRozszerzenia.DajKod(RIdPodatkowejEnum.NIP) };
            dane.Odbiorca.nazwaPodmiotu = txtOdbiorca.Text.Trim();
            // Dashes and spaces are stripped: "123-456-78 90" is stored as "1234567890".
            dane.Odbiorca.nrIdPodatkowej = txtOdbiorcaNip.Text.Replace("-", "").Replace(" ", "");
            if (dane.OdbiorcaAdres == null)
                dane.OdbiorcaAdres = new PPAdresy();
            // A blank country becomes "PL". Only name, town, goods and country are trimmed;
            // postcode, street and house number are stored as typed.
            dane.OdbiorcaAdres.syKraj = string.IsNullOrWhiteSpace(txtOdbKraj.Text) ? "PL" : txtOdbKraj.Text.Trim();
            dane.OdbiorcaAdres.miejscowosc = txtOdbMiejscowosc.Text.Trim();
            dane.OdbiorcaAdres.kodPocztowy = txtOdbKodPoczt.Text;
            dane.OdbiorcaAdres.ulica = txtOdbUlica.Text;
            dane.OdbiorcaAdres.nrDomu = txtOdbNrDomu.Text;
            t.towarNazwa = txtTowar.Text.Trim();
            t.towarKodCN = txtKodCN.Text;
            t.towarIlosc = numIlosc.Value;
            // Gives the Kod of the chosen item, or null when nothing is selected or the value is
            // not a string.
            t.towarJednostka = cmbJednostka.SelectedValue as string;
            t.towarWaga = numWaga.Value;
            // Date drops the time part of the picker value.
            t.planDataPrzewozu = dtpPlanData.Value.Date;
            t.komentarzWpr = txtKomentarz.Text;
            // Closes the modal dialog, so ShowDialog in Edytuj returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
