/*
 * Shows the numbers of the selected orders and lets the user pick one realization status for all
 * of them. Status loads the status list, fills the order list, shows the dialog and returns the
 * chosen symbol; saving is left to the caller.
 */
using System.Collections;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Zmiana statusu wielu zleceń naraz (CntrlZlecenia.StatusGrupowo): lista zaznaczonych zleceń i jeden nowy
    /// status; zwraca wybrany status (OK) albo status początkowy (Anuluj), a zapisuje kontroler.
    /// </summary>
    public class FrmZleceniaStatusGrupowo : Form
    {
        private Uprawnienia upr;
        private CntrlZlecenia cntrl;
        private DSCRMStatusyRealizacji dsStatusy = new DSCRMStatusyRealizacji();
        private ComboBox cbStatusy = new ComboBox { Left = 90, Top = 8, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private ListBox lbZlecenia = new ListBox { Left = 8, Top = 40, Width = 332, Height = 200 };

        public FrmZleceniaStatusGrupowo(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Zmiana statusu zleceń";
            ClientSize = new System.Drawing.Size(350, 280);
            StartPosition = FormStartPosition.CenterParent;
            Button btnOk = new Button { Text = "OK", Left = 180, Top = 248, Width = 75, DialogResult = DialogResult.OK };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 265, Top = 248, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Nowy status:", Left = 8, Top = 11, Width = 80 }, cbStatusy, lbZlecenia, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        public string Status(string statusPocz, ArrayList entArray, IWin32Window oknoRodzica)
        {
            // Each call appends the order numbers to the list again, so one form instance serves
            // one call.
            CRMStatusyRealizacji.DajWszystko(dsStatusy);
            cbStatusy.DataSource = dsStatusy.CRMStatusyRealizacji;
            cbStatusy.DisplayMember = "Nazwa";
            cbStatusy.ValueMember = "StatusSymbol";
            // Every element of entArray must be a CRMZlecNag; otherwise the cast in foreach throws
            // InvalidCastException.
            foreach (CRMZlecNag zlec in entArray)
                lbZlecenia.Items.Add(zlec.nrZlec);
            // The initial status is selected on Shown, once the bound list is ready.
            Shown += delegate { cbStatusy.SelectedValue = statusPocz; };
            // Cancel, closing the window, or having no selected status all return statusPocz
            // unchanged.
            if (ShowDialog(oknoRodzica) != DialogResult.OK || cbStatusy.SelectedValue == null)
                return statusPocz;
            return cbStatusy.SelectedValue.ToString();
        }
    }
}
