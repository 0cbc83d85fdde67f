/*
 * Shows the WITD deposits returned by MDTKaucjeWITD.DajWszystkoDluznikOpis for the given WITD
 * debtor in a read-only, full-row grid built in code. When a deposit is passed in, its row is made
 * current once the window loads. The OK button stays hidden until PokazOK is called. Its click
 * looks up the current row again with MDTKaucjeWITD.DajObiekt and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Słownik kaucji WITD: lista z MDTKaucjeWITD.DajWszystkoDluznikOpis (dłużnika albo wszystkie); w trybie wyboru (PokazOK)
    /// przycisk OK oddaje wskazaną kaucję w DaneWprowadzoneMDTKaucjeWITD.
    /// </summary>
    public class FrmMDTKaucjeWITD : Form
    {
        private readonly DataSet ds = new DataSet();
        private readonly DataGridView dg = new DataGridView();
        private readonly Button btnOK = new Button();

        public MDTKaucjeWITD DaneWprowadzoneMDTKaucjeWITD { get; set; }

        public FrmMDTKaucjeWITD(DepositController cntrl, Uprawnienia upr, MDTKaucjeWITD ent, MDTDluznicyWITD dluznik)
        {
            Text = "Kaucje WITD";
            Width = 900;
            Height = 450;
            StartPosition = FormStartPosition.CenterParent;
            MDTKaucjeWITD.DajWszystkoDluznikOpis(ds, dluznik);
            dg.Dock = DockStyle.Fill;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The fill call must produce a table named MDTKaucjeWITD; otherwise the lookup gives
            // null and the grid stays empty.
            dg.DataSource = ds.Tables["MDTKaucjeWITD"];
            btnOK.Text = "OK";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.Visible = false;
            btnOK.Click += BtnOK_Click;
            Controls.Add(dg);
            Controls.Add(btnOK);
            // The match compares the text of each NumerProtokolu cell with ent.numerProtokolu; if
            // several rows match, the last one stays current.
            if (ent != null)
                Load += (s, e) =>
                {
                    foreach (DataGridViewRow r in dg.Rows)
                        if (Convert.ToString(r.Cells["NumerProtokolu"].Value) == ent.numerProtokolu)
                            dg.CurrentCell = r.Cells["NumerProtokolu"];
                };
        }

        public void PokazOK()
        {
            btnOK.Visible = true;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With no current row the click does nothing and the dialog stays open.
            if (dg.CurrentRow == null)
                return;
            DaneWprowadzoneMDTKaucjeWITD = MDTKaucjeWITD.DajObiekt(Convert.ToString(dg.CurrentRow.Cells["NumerProtokolu"].Value));
            DialogResult = DialogResult.OK;
        }
    }
}
