/*
 * Fixed dialog that asks for a payroll register (P or C) and an accounting month and year before
 * the register opens. Year and month start at today's date and the register starts unselected. The
 * caller can preset both through the two DaneWprowadzone properties and read them back after OK.
 * OK closes only through its Click handler, which refuses an empty register; Escape and Anuluj
 * close with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// Warunki rejestru list płac: rejestr (P umowy o pracę, C umowy cywilnoprawne) i miesiąc
    /// obrachunkowy, z którymi otwiera się rejestr.
    /// </summary>
    public class FrmWarunkiKPLpRejestr : Form
    {
        internal readonly ComboBox cmbRejestr = new ComboBox();
        internal readonly NumericUpDown numRok = new NumericUpDown();
        internal readonly NumericUpDown numMiesiac = new NumericUpDown();
        internal readonly Button btnOK = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmWarunkiKPLpRejestr(Uprawnienia upr, CntrlListaPlac cntrl)
        {
            Text = "Rejestr list płac - warunki";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 150);
            Label lRej = new Label { Text = "Rejestr:", Location = new Point(12, 15), AutoSize = true };
            cmbRejestr.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRejestr.Items.AddRange(new object[] { "P - umowy o pracę", "C - umowy cywilnoprawne" });
            cmbRejestr.Location = new Point(130, 12);
            cmbRejestr.Width = 180;
            Label lMc = new Label { Text = "Miesiąc/rok:", Location = new Point(12, 50), AutoSize = true };
            numMiesiac.Minimum = 1;
            numMiesiac.Maximum = 12;
            numMiesiac.Location = new Point(130, 47);
            numMiesiac.Width = 50;
            numRok.Minimum = 1900;
            numRok.Maximum = 2100;
            numRok.Location = new Point(190, 47);
            numRok.Width = 70;
            DateTime dzis = DateTime.Today;
            // Value is set only after Minimum and Maximum. A NumericUpDown throws for a value
            // outside its range, and its default maximum of 100 is below any year.
            numRok.Value = dzis.Year;
            numMiesiac.Value = dzis.Month;
            btnOK.Text = "OK";
            btnOK.Location = new Point(150, 110);
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.Location = new Point(240, 110);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lRej, cmbRejestr, lMc, numMiesiac, numRok, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        /// <summary>Rejestr list: "P" albo "C" (null, gdy nie wybrano).</summary>
        public string DaneWprowadzoneRejestr
        {
            // Index 0 maps to P and 1 to C, matching the order of the two items added in the
            // constructor; reordering the items would swap the codes.
            get { return cmbRejestr.SelectedIndex < 0 ? null : cmbRejestr.SelectedIndex == 0 ? "P" : "C"; }
            set { cmbRejestr.SelectedIndex = value == "P" ? 0 : value == "C" ? 1 : -1; }
        }

        public RokMiesiac? DaneWprowadzoneRokMiesiac
        {
            // The getter never returns null: it always builds the value from the two fields, whose
            // ranges keep the month within 1 to 12.
            get { return new RokMiesiac((int)numRok.Value, (int)numMiesiac.Value); }
            set
            {
                // A null value leaves both fields unchanged, while a year outside 1900 to 2100
                // makes the NumericUpDown throw.
                if (value == null) return;
                numRok.Value = value.Value.Rok;
                numMiesiac.Value = value.Value.Miesiac;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (DaneWprowadzoneRejestr == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano rejestru", "Uwaga", this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
