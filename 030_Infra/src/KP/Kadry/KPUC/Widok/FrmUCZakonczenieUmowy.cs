/*
 * Lets the user pick an end date and an ending method for a civil-law contract, then passes them
 * to CntrlUC.ZakonczUmowe. The constructor fills the method list from KPSlZUmowy rows of the
 * contract's type and preselects the current code. Zapisz checks the choice and the date. It
 * closes the dialog with OK only when the controller reports success; otherwise the dialog stays
 * open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPUC.Logika;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPUC.Widok
{
    /// <summary>
    /// Zakończenie umowy cywilnoprawnej (FrmUC: "Zakończ"): data i sposób zakończenia z KPSlZUmowy typu umowy;
    /// po OK CntrlUC.ZakonczUmowe zapisuje zakończenie (umowa, wpis historii 'Z', okres ubezpieczenia).
    /// </summary>
    public class FrmUCZakonczenieUmowy : Form
    {
        private readonly CntrlUC cntrl;
        private readonly KPKUPiC umowa;
        private readonly DateTimePicker dtpData = new DateTimePicker();
        private readonly ComboBox cbxKod = new ComboBox();

        public FrmUCZakonczenieUmowy(Uprawnienia upr, CntrlUC cntrl, KPKUPiC umowa, WybranaOsobaXKOP osoba)
        {
            this.cntrl = cntrl;
            this.umowa = umowa;
            Text = "Zakończenie umowy " + umowa.nrUmowy + (osoba == null ? "" : " - " + osoba.Nazwisko);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 110);

            dtpData.Format = DateTimePickerFormat.Short;
            // A year above 1900 marks a date as set. The existing end date wins, then the contract
            // end date, and otherwise today.
            dtpData.Value = umowa.dataZakoncz.Year > 1900 ? umowa.dataZakoncz
                : umowa.dataUmowyDo.Year > 1900 ? umowa.dataUmowyDo : DateTime.Today;
            DataSet ds = new DataSet();
            KPSlZUmowy.DajWszystko(ds);
            cbxKod.DropDownStyle = ComboBoxStyle.DropDownList;
            // Rows match on the string form of the contract type. Grouping by code keeps one item
            // per code with the last row's name, shown as the trimmed code, a space, then the
            // name.
            foreach (DataRow r in ds.Tables["KPSlZUmowy"].Rows.Cast<DataRow>()
                .Where(r => r["TypUmowy"].ToString() == umowa.typUmowy.ToString()).GroupBy(r => r["Kod"].ToString()).Select(g => g.Last()))
                cbxKod.Items.Add(r["Kod"].ToString().Trim() + " " + r["Nazwa"]);
            // Matches the first space-separated token against the stored code. With no match
            // nothing is selected, and Zapisz will then demand a choice.
            for (int i = 0; i < cbxKod.Items.Count; i++)
                if (cbxKod.Items[i].ToString().Split(' ')[0] == (umowa.kodZakoncz ?? "").Trim())
                    cbxKod.SelectedIndex = i;

            Controls.Add(new Label { Text = "Data zakończenia", Left = 12, Top = 15, Width = 120 });
            dtpData.SetBounds(140, 12, 265, 21);
            Controls.Add(new Label { Text = "Sposób zakończenia", Left = 12, Top = 43, Width = 120 });
            cbxKod.SetBounds(140, 40, 265, 21);
            Button btnOk = new Button { Text = "&Ok" };
            btnOk.SetBounds(249, 77, 75, 23);
            // The OK button has no DialogResult, so the dialog closes only from Zapisz.
            btnOk.Click += (s, e) => Zapisz();
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(330, 77, 75, 23);
            Controls.AddRange(new Control[] { dtpData, cbxKod, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        private void Zapisz()
        {
            if (cbxKod.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Sposób zakończenia jest wymagany.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the dates are compared, so ending a contract on its start day is allowed.
            if (dtpData.Value.Date < umowa.dataUmowyOd.Date)
            {
                MessageBox.Show(this, "Data zakończenia nie może być wcześniejsza od daty zawarcia umowy.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The code is the first token of the item text, as built in the constructor.
            if (cntrl.ZakonczUmowe(umowa, cbxKod.Text.Split(' ')[0], dtpData.Value.Date))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
