/*
 * Edits one XFirmaCechyPPK in a fixed-size dialog. Load copies the object's fields into the
 * controls, or for a new institution only ticks Aktywna, and OK copies the controls back into the
 * same object or a new one, stamping the operator and the time. Nothing is stored here; the caller
 * reads DaneWprowadzone after DialogResult.OK. Pole places the fields one row apart in the order
 * it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Dopisanie i zmiana instytucji PPK firmy (XFirmaCechyPPK). DaneWprowadzone ustawione przed
    /// otwarciem - zmiana (identyfikator bez zmian), null - nowa instytucja; identyfikator i nazwa
    /// są wymagane.
    /// </summary>
    public class FrmPPKDM : Form
    {
        internal readonly TextBox txtIdPPK = new TextBox();
        internal readonly TextBox txtNazwaPPK = new TextBox();
        internal readonly TextBox txtKodPracodawcy = new TextBox();
        internal readonly TextBox txtNrUmowy = new TextBox();
        internal readonly DateTimePicker dtpDataUmowy = new DateTimePicker();
        internal readonly DateTimePicker dtpDataUruchomienia = new DateTimePicker();
        internal readonly DateTimePicker dtpDataZakonczenia = new DateTimePicker();
        internal readonly TextBox txtRachunek = new TextBox();
        internal readonly TextBox txtKontakt = new TextBox();
        internal readonly TextBox txtSyKth = new TextBox();
        internal readonly CheckBox chkAktywny = new CheckBox();
        internal readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();
        private readonly Uprawnienia upr;
        /// <summary>
        /// Row index of the next field, raised by each Pole call.
        /// </summary>
        private int wiersz;

        public FrmPPKDM(Uprawnienia upr, CntrlPPK cntrl)
        {
            this.upr = upr;
            Text = "Instytucja PPK";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(470, 420);
            Pole("Identyfikator PPK:", txtIdPPK);
            Pole("Nazwa:", txtNazwaPPK);
            Pole("Kod pracodawcy w PPK:", txtKodPracodawcy);
            Pole("Nr umowy:", txtNrUmowy);
            Pole("Data umowy:", dtpDataUmowy);
            Pole("Data uruchomienia:", dtpDataUruchomienia);
            Pole("Data zakończenia:", dtpDataZakonczenia);
            Pole("Rachunek wpłat:", txtRachunek);
            Pole("Kontakt w firmie:", txtKontakt);
            Pole("Kontrahent (instytucja):", txtSyKth);
            chkAktywny.Text = "Aktywna";
            Pole("", chkAktywny);
            // With its checkbox unticked, the end-date picker stands for no end date; a new
            // institution starts without one.
            dtpDataZakonczenia.ShowCheckBox = true;
            dtpDataZakonczenia.Checked = false;
            foreach (DateTimePicker d in new[] { dtpDataUmowy, dtpDataUruchomienia, dtpDataZakonczenia })
                d.Format = DateTimePickerFormat.Short;
            btnOK.Text = "OK";
            // Eleven Pole rows end at y 12 + 10 * 32 = 332, so the buttons at y 380 sit below the
            // last field.
            btnOK.Location = new Point(290, 380);
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.Location = new Point(380, 380);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            Load += (s, e) => PrzepiszDoKontrolek();
        }

        /// <summary>Instytucja do zmiany (przed otwarciem) i wprowadzona (po OK).</summary>
        public XFirmaCechyPPK DaneWprowadzone { get; set; }

        private void Pole(string opis, Control kontrolka)
        {
            // Rows are 32 pixels apart from y 12; the third call (wiersz 2) gives y 76, and its
            // label at 79 lines up with the control's text.
            int y = 12 + wiersz++ * 32;
            Controls.Add(new Label { Text = opis, Location = new Point(12, y + 3), AutoSize = true });
            kontrolka.Location = new Point(180, y);
            kontrolka.Width = 270;
            Controls.Add(kontrolka);
        }

        /// <summary>
        /// A picker throws ArgumentOutOfRangeException for a value before
        /// DateTimePicker.MinimumDateTime, so a missing or earlier date is shown as today; for
        /// example, null gives today.
        /// </summary>
        private static DateTime Data(DateTime? d)
        {
            return d.HasValue && d.Value > DateTimePicker.MinimumDateTime ? d.Value : DateTime.Today;
        }

        private void PrzepiszDoKontrolek()
        {
            // For a new institution, the pickers keep their own default values.
            if (DaneWprowadzone == null)
            {
                chkAktywny.Checked = true;
                return;
            }
            XFirmaCechyPPK p = DaneWprowadzone;
            txtIdPPK.Text = p.idPPK;
            // When an existing institution is edited, its identifier cannot be changed.
            txtIdPPK.ReadOnly = true;
            txtNazwaPPK.Text = p.nazwaPPK;
            txtKodPracodawcy.Text = p.kodPracodawcyPPK;
            txtNrUmowy.Text = p.nrUmowyPPK;
            dtpDataUmowy.Value = Data(p.dataUmowy);
            dtpDataUruchomienia.Value = Data(p.dataUruchomienia);
            // The value is set even when there is no end date, so ticking the box starts from
            // today rather than from the picker's default.
            dtpDataZakonczenia.Checked = p.dataZakonczenia.HasValue;
            dtpDataZakonczenia.Value = Data(p.dataZakonczenia);
            txtRachunek.Text = p.rachBankowyWplat;
            txtKontakt.Text = p.firmaKontakt;
            txtSyKth.Text = p.syKth;
            // A null aktywny shows as unticked and is saved back as false.
            chkAktywny.Checked = p.aktywny ?? false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace alone counts as empty, because the check uses the trimmed text.
            if (txtIdPPK.Text.Trim().Length == 0 || txtNazwaPPK.Text.Trim().Length == 0)
            {
                OknaDialogowe.AsteriskSzablon("Identyfikator i nazwa instytucji PPK są wymagane", "Uwaga", this);
                return;
            }
            // An existing object is changed in place, and only after validation has passed; a new
            // object is created only here.
            XFirmaCechyPPK p = DaneWprowadzone ?? new XFirmaCechyPPK();
            p.idPPK = txtIdPPK.Text.Trim();
            p.nazwaPPK = txtNazwaPPK.Text.Trim();
            p.kodPracodawcyPPK = txtKodPracodawcy.Text.Trim();
            p.nrUmowyPPK = txtNrUmowy.Text.Trim();
            p.dataUmowy = dtpDataUmowy.Value.Date;
            p.dataUruchomienia = dtpDataUruchomienia.Value.Date;
            // An unticked end date is stored as null, whatever date the picker still shows.
            p.dataZakonczenia = dtpDataZakonczenia.Checked ? dtpDataZakonczenia.Value.Date : (DateTime?)null;
            p.rachBankowyWplat = txtRachunek.Text.Trim();
            p.firmaKontakt = txtKontakt.Text.Trim();
            p.syKth = txtSyKth.Text.Trim();
            p.aktywny = chkAktywny.Checked;
            p.oper = upr.Login;
            p.dataCzas = DateTime.Now;
            // A new object is returned to the caller through the property.
            DaneWprowadzone = p;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
