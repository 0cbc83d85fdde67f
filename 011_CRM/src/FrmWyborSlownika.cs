/*
 * Lets the user pick one auxiliary dictionary. PokazSlownik loads the list of dictionaries into
 * the read-only grid and shows the dialog. It returns the KodSlownika cell of the current row
 * after OK or a double-click. It returns an empty string after Cancel or when no row is current.
 * Because the grid is filled only in PokazSlownik, showing the form through ShowDialog alone
 * leaves it empty.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Wybór słownika pomocniczego (CntrlCRMTabelaCen.WybierzSlownik): wykaz słowników (CRMWykazSlownikow);
    /// PokazSlownik zwraca kod wybranego albo "" po Anuluj.
    /// </summary>
    public class FrmWyborSlownika : Form
    {
        private Uprawnienia upr;
        private CntrlCRMTabelaCen cntrl;
        private DataSet ds = new DataSet();
        private DataGridView dgMain = new DataGridView();

        internal FrmWyborSlownika(Uprawnienia pUpr, CntrlCRMTabelaCen pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Wybór słownika";
            ClientSize = new System.Drawing.Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
            dgMain.SetBounds(0, 0, 400, 260);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = dgMain.AllowUserToDeleteRows = false;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Setting DialogResult closes the dialog, so a double-click accepts the current row.
            dgMain.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Button btnOk = new Button { Text = "OK", Left = 230, Top = 268, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 315, Top = 268, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { dgMain, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        public string PokazSlownik(IWin32Window oknoRodzica)
        {
            CRMWykazSlownikow.DajWszystko(ds);
            dgMain.DataSource = ds.Tables["CRMWykazSlownikow"];
            if (ShowDialog(oknoRodzica) != DialogResult.OK || dgMain.CurrentRow == null) return "";
            // With FullRowSelect, the current row is the highlighted one, so the returned code
            // comes from the row the user picked.
            return dgMain.CurrentRow.Cells["KodSlownika"].Value.ToString();
        }
    }
}
