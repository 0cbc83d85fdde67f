/*
 * Shows the status history of one order in a read-only grid. Pokaz titles the window with the
 * order number, empties the history table, lets the controller fill it for that order, binds it
 * and shows the form modally.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Historia zmian statusu zlecenia (CntrlZlecenia.PokazHistorie): wpisy CRMZlecHistoria typu STATUS, od najnowszego.
    /// </summary>
    public class FrmZleceniaHistoria : Form
    {
        private Uprawnienia upr;
        private CntrlZlecenia cntrl;
        private DSZleceniaHistoria ds = new DSZleceniaHistoria();
        private DataGridView dgMain = new DataGridView();

        public FrmZleceniaHistoria(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            ClientSize = new System.Drawing.Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;
            dgMain.SetBounds(0, 0, 640, 320);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = dgMain.AllowUserToDeleteRows = false;
            Button btnZamknij = new Button { Text = "Zamknij", Left = 555, Top = 328, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { dgMain, btnZamknij });
            CancelButton = btnZamknij;
        }

        public void Pokaz(string pNrZlec, IWin32Window oknoRodzica)
        {
            Text = "Historia zlecenia " + pNrZlec;
            // Clearing first means a second call on the same form does not keep the rows of the
            // earlier order.
            ds.CRMZlecHistoria.Clear();
            cntrl.DajHistorie(pNrZlec, ds);
            dgMain.DataSource = ds.CRMZlecHistoria;
            ShowDialog(oknoRodzica);
        }
    }
}
