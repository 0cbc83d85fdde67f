/*
 * Fetches the breakdown of one WITD payment once, in the constructor, and shows it in a grid that
 * blocks editing, adding and deleting. The caption carries the decision number and the payment's
 * nrKol. Reopening the form is the only way to see fresher data.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Szczegóły wpłaty WITD: na które należności, odsetki i opłaty rozliczono wpłatę (CntrlMDTWplatySzczegolyWITD.GetData), do odczytu.
    /// </summary>
    public class FrmMDTWplatySzczegolyWITD : Form
    {
        private readonly DataSet ds = new DataSet();
        private readonly DataGridView dg = new DataGridView();

        public FrmMDTWplatySzczegolyWITD(MDTWplatyWITD wplata, CntrlMDTWplatySzczegolyWITD cntrl, Uprawnienia upr)
        {
            Text = "Szczegóły wpłaty - decyzja " + wplata.nrDec + ", wpłata " + wplata.nrKol;
            Width = 900;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            cntrl.GetData(wplata, ds);
            dg.Dock = DockStyle.Fill;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            dg.DataSource = ds.Tables["MDTWplatySzczegolyWITD"];
            Controls.Add(dg);
        }
    }
}
