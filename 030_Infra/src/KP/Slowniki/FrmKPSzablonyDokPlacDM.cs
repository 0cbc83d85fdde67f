/*
 * Runs a modal dialog, built in code, for one payroll document template. Leaving DaneWprowadzone
 * null means adding. Setting it before opening fills the fields and locks the symbol. OK checks
 * that the trimmed symbol is not empty and, only when adding, asks the controller whether the
 * symbol is taken. It then writes the fields into an object and closes with OK.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Dopisanie / modyfikacja szablonu dokumentu płacowego (symbol, nazwa, czy dokument).
    /// Przy modyfikacji (DaneWprowadzone podane przed otwarciem) symbol - klucz szablonu - się nie zmienia.
    /// </summary>
    public class FrmKPSzablonyDokPlacDM : Form
    {
        private readonly CntrlKPSzablonyDokPlac cntrl;
        private Uprawnienia upr;
        private KPSzablonyDokPlac dane;

        private readonly TextBox txtSymbol = new TextBox();
        private readonly TextBox txtNazwa = new TextBox();
        private readonly CheckBox chkCzyDokument = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmKPSzablonyDokPlacDM(Uprawnienia upr, CntrlKPSzablonyDokPlac cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Szablon dokumentu płacowego";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(460, 140);

            Controls.Add(new Label { Text = "Symbol szablonu", Left = 10, Top = 14, Width = 120 });
            txtSymbol.SetBounds(135, 10, 150, 20);
            // MaxLength limits only what the user types into the boxes, not text assigned in code.
            txtSymbol.MaxLength = 20;
            Controls.Add(txtSymbol);
            Controls.Add(new Label { Text = "Nazwa szablonu", Left = 10, Top = 42, Width = 120 });
            txtNazwa.SetBounds(135, 38, 310, 20);
            txtNazwa.MaxLength = 100;
            Controls.Add(txtNazwa);
            chkCzyDokument.Text = "Czy dokument";
            chkCzyDokument.SetBounds(135, 66, 150, 20);
            Controls.Add(chkCzyDokument);

            btnOK.Text = "OK";
            btnOK.SetBounds(280, 104, 80, 25);
            btnOK.Click += btnOK_Click;
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(366, 104, 80, 25);
            // Anuluj closes through its DialogResult, while OK has none, so OK and Enter go
            // through btnOK_Click validation instead of closing directly.
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>Szablon: na wejściu modyfikowany (null przy dopisywaniu), po OK wprowadzony.</summary>
        public KPSzablonyDokPlac DaneWprowadzone
        {
            get { return dane; }
            set
            {
                dane = value;
                // Assigning null leaves the fields as they are and the symbol editable, which is
                // add mode.
                if (dane == null) return;
                txtSymbol.Text = dane.symbolSzablonu;
                txtSymbol.ReadOnly = true;
                txtNazwa.Text = dane.nazwaSzablonu;
                // A null czyDokument is shown unchecked, and after OK it is written back as false
                // rather than null.
                chkCzyDokument.Checked = dane.czyDokument ?? false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming first means a symbol of only spaces counts as empty.
            string symbol = txtSymbol.Text.Trim();
            if (symbol.Length == 0)
            {
                MessageBox.Show(this, "Nie podano symbolu szablonu", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSymbol.Focus();
                return;
            }
            // The uniqueness check runs only when adding; when modifying, the symbol is read-only
            // and cannot collide.
            if (dane == null && cntrl.CzyIstniejeSymbolSzablonu(symbol))
            {
                MessageBox.Show(this, "Szablon o symbolu " + symbol + " już istnieje", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSymbol.Focus();
                return;
            }
            // When modifying, the object passed in is updated in place, so the caller's instance
            // already holds the new values after OK.
            KPSzablonyDokPlac wynik = dane ?? new KPSzablonyDokPlac();
            wynik.symbolSzablonu = symbol;
            wynik.nazwaSzablonu = txtNazwa.Text.Trim();
            wynik.czyDokument = chkCzyDokument.Checked;
            dane = wynik;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
