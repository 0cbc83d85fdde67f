/*
 * Shows, read-only, the breakdown of one weighing payment returned by
 * PaymentDetailsController.GetData, loaded a single time when the form is built. The grid binds to
 * the table named MDTWplatySzczegolyW, and stays empty if GetData adds no table of that name.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Szczegóły wpłaty (ważenie): na które należności, odsetki i opłaty rozliczono wpłatę (PaymentDetailsController.GetData), do odczytu.
    /// </summary>
    public class FrmMDTWplatySzczegolyW : Form
    {
        private readonly DataSet ds = new DataSet();
        private readonly DataGridView dg = new DataGridView();

        public FrmMDTWplatySzczegolyW(MDTWplatyW wplata, PaymentDetailsController cntrl, Uprawnienia upr)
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
            dg.DataSource = ds.Tables["MDTWplatySzczegolyW"];
            Controls.Add(dg);
        }
    }
}
