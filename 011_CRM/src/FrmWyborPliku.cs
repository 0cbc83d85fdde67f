/*
 * Lets the user pick one file of an attachment, listed by the PlikNazwa column of the first table
 * in ds. The list is filled on Load in row order, so a list index equals the row index, and the
 * first entry is preselected. On close, retLp takes that index after OK and -1 otherwise; for
 * example, choosing the third name gives 2.
 */
using System.Data;
using System.Windows.Forms;

namespace CRM
{
    /// <summary>
    /// Wybór jednego z plików załącznika (CntrlZalaczniki.PokazPlik): retLp to numer wiersza wybranego pliku w ds,
    /// -1 po Anuluj.
    /// </summary>
    public class FrmWyborPliku : Form
    {
        public DataSet ds;
        public int retLp = -1;
        private ListBox lbPliki = new ListBox { Left = 0, Top = 0, Width = 360, Height = 220 };

        public FrmWyborPliku(DataSet pDs)
        {
            ds = pDs;
            Text = "Wybór pliku";
            ClientSize = new System.Drawing.Size(360, 260);
            StartPosition = FormStartPosition.CenterParent;
            Button btnOk = new Button { Text = "OK", Left = 190, Top = 228, Width = 75, DialogResult = DialogResult.OK };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 275, Top = 228, Width = 75, DialogResult = DialogResult.Cancel };
            // Setting DialogResult closes the modal dialog, so a double-click works like OK.
            lbPliki.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { lbPliki, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            Load += delegate
            {
                foreach (DataRow r in ds.Tables[0].Rows) lbPliki.Items.Add(r["PlikNazwa"].ToString());
                if (lbPliki.Items.Count > 0) lbPliki.SelectedIndex = 0;
            };
            FormClosed += delegate { retLp = DialogResult == DialogResult.OK ? lbPliki.SelectedIndex : -1; };
        }
    }
}
