/*
 * Asks for the invoice register to use when an invoice is issued from an order. The caller sets
 * walutowy and may preset rejestrFaktur before showing the form. The Load handler fills the list
 * with the registers selected by walutowy and preselects the preset. FormClosed writes the chosen
 * register back to rejestrFaktur, or an empty string if the form did not close with OK.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Rejestr faktur dla faktury ze zlecenia (CntrlZlecenia.WystawFakture): rejestry walutowe albo złotowe
    /// (walutowy) z podpowiedzianym rejestrFaktur; po Anuluj rejestrFaktur jest pusty i faktura nie powstaje.
    /// </summary>
    public class FrmDaneDoFaktury : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Must be set before the form is shown, because only the Load handler reads it.
        /// </summary>
        public bool walutowy;
        public string rejestrFaktur = "";
        private DataSet ds = new DataSet();
        private ComboBox cbRejestr = new ComboBox { Left = 110, Top = 8, Width = 260, DropDownStyle = ComboBoxStyle.DropDownList };

        public FrmDaneDoFaktury(Uprawnienia pUpr)
        {
            upr = pUpr;
            Text = "Dane do faktury";
            ClientSize = new System.Drawing.Size(380, 80);
            StartPosition = FormStartPosition.CenterParent;
            Button btnOk = new Button { Text = "OK", Left = 210, Top = 45, Width = 75, DialogResult = DialogResult.OK };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 295, Top = 45, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Rejestr faktur:", Left = 8, Top = 11, Width = 100 }, cbRejestr, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            // The list is filled on Load rather than in the constructor, so values the caller sets
            // after construction are used.
            Load += delegate
            {
                Faktura.FARejFakt.DajWszystko(walutowy, ds);
                cbRejestr.DataSource = ds.Tables["FARejFakt"];
                cbRejestr.DisplayMember = "Nazwa";
                cbRejestr.ValueMember = "RejestrFaktur";
                cbRejestr.SelectedValue = rejestrFaktur ?? "";
            };
            FormClosed += delegate
            {
                // An empty string tells the caller not to create the invoice. It also results when
                // OK is pressed with no register selected.
                rejestrFaktur = DialogResult == DialogResult.OK && cbRejestr.SelectedValue != null ? cbRejestr.SelectedValue.ToString() : "";
            };
        }
    }
}
