/*
 * Shows the AMNKaSTra table, which cntrl.GetData fills into the form's DataSet, in a read-only
 * grid, with the window title taken from CntrlWyborRoku. Data is loaded and bound through a
 * BindingSource in the Load handler. After binding, technical columns are hidden and two columns
 * get readable captions, each only if the bound table has that column.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor.WartoscOdtworzeniowa
{
    /// <summary>
    /// Wartość odtworzeniowa środków trwałych miesiąca wybranego w CntrlWyborRoku: środki z ZENTENOR i
    /// bez niego (CntrlWartoscOdtworzeniowa.GetData) z wartością początkową brutto i odtworzeniową.
    /// </summary>
    public class FrmWartoscOdtworzeniowa : Form
    {
        private readonly CntrlWartoscOdtworzeniowa cntrl;
        private readonly Uprawnienia upr;
        private readonly InfraFlexGrid dg = new InfraFlexGrid();
        private readonly BindingSource bds = new BindingSource();
        private readonly DataSet ds = new DataSet();

        public FrmWartoscOdtworzeniowa(CntrlWartoscOdtworzeniowa cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            // The title is built once in the constructor, so it shows CntrlWyborRoku.Rok and Mies
            // as they were when the form was created.
            Text = "Wartość odtworzeniowa - " + CntrlWyborRoku.Rok + "/" + CntrlWyborRoku.Mies;
            ClientSize = new Size(900, 500);
            dg.Dock = DockStyle.Fill;
            dg.AllowEditing = false;
            // DialogResult.Cancel together with CancelButton lets both the button and Esc close
            // the form.
            Button btnZamknij = new Button { Text = "&Zamknij", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            // The grid is added before the button so the bottom-docked button is laid out first
            // and the Fill grid takes only the space left above it.
            Controls.Add(dg);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            Load += delegate
            {
                // Loading runs in Load, not in the constructor, so GetData is called only when the
                // form is shown; ds must then contain AMNKaSTra for the DataMember binding.
                cntrl.GetData(ds);
                bds.DataSource = ds;
                bds.DataMember = "AMNKaSTra";
                dg.DataSource = bds;
                // Each Contains check means a column missing from the loaded table is skipped
                // instead of failing.
                foreach (string k in new[] { "ZENTENOR", "Rok", "Miesiac", "SyZak", "SyMod", "SyStan" })
                    if (dg.Cols.Contains(k))
                        dg.Cols[k].Visible = false;
                // Each pair is a column name and its caption.
                foreach (string[] k in new[] { new[] { "WPBrutto", "Wartość pocz. brutto" }, new[] { "Puste111", "Wartość odtworzeniowa" } })
                    if (dg.Cols.Contains(k[0]))
                        dg.Cols[k[0]].Caption = k[1];
            };
        }
    }
}
