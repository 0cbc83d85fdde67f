using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Odsetki naliczone w upomnieniu GITD: okresy z należnością, rodzajem i stawką, liczbą dni i kwotą odsetek
    /// (CntrlMDTUpomnieniaOdsetki.GetData, tabela MDTUpomnieniaOdsetki), tylko do przeglądania.
    /// </summary>
    public class FrmMDTUpomnieniaOdsetki : Form
    {
        private DataGridView dgOdsetki = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
        private Button btnZamknij = new Button { Text = "Zamknij", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

        public FrmMDTUpomnieniaOdsetki(MDTUpomnienia upom, CntrlMDTUpomnieniaOdsetki cntrl, Uprawnienia upr)
        {
            Text = "Odsetki upomnienia " + upom.nrUpomnienia + " (decyzja " + upom.nrDec + ")";
            ClientSize = new Size(760, 300);
            Controls.Add(dgOdsetki);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            DataSet ds = new DataSet();
            cntrl.GetData(upom, ds);
            dgOdsetki.DataSource = ds.Tables["MDTUpomnieniaOdsetki"];
        }
    }
}
