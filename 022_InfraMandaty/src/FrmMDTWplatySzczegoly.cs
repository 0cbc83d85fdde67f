/*
 * Loads, once in the constructor, how a single payment was split across charges, and shows it in a
 * grid the user cannot edit, add to or delete from. The caption names the decision and the
 * payment's nrKol. Nothing reloads the data while the form is open.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Szczegóły wpłaty: na które należności, odsetki i opłaty rozliczono wpłatę (CntrlMDTWplatySzczegoly.GetData), do odczytu.
    /// </summary>
    public class FrmMDTWplatySzczegoly : Form
    {
        private readonly DataSet ds = new DataSet();
        private readonly DataGridView dg = new DataGridView();

        public FrmMDTWplatySzczegoly(MDTWplaty wplata, CntrlMDTWplatySzczegoly cntrl, Uprawnienia upr)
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
            dg.DataSource = ds.Tables["MDTWplatySzczegoly"];
            Controls.Add(dg);
        }
    }
}
