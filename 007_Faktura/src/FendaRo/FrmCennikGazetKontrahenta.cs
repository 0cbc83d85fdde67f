/*
 * Dialog listing the prices the controller loads for one contractor. The constructor writes the
 * contractor's symbols into the shared CntrlGazety before the first DajDane, so both the
 * controller's query and the add/change dialog work on that contractor. Each button action reloads
 * the grid through DajDane afterwards. Biezaca turns the selected grid row back into an FAGCeny
 * entity for change and delete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Faktura.FendaRo
{
    /// <summary>
    /// Cennik gazet kontrahenta: ceny numerów gazet dla kontrahenta (FAGCeny), z dopisaniem, zmianą
    /// (okno FrmCennikGazetKontrahentaDM przez kontroler) i usunięciem ceny.
    /// </summary>
    public class FrmCennikGazetKontrahenta : Form
    {
        private Uprawnienia upr;
        private CntrlGazety cntrl;
        private DSGazety ds = new DSGazety();
        private DataGridView dgCeny;

        public FrmCennikGazetKontrahenta(XSlKth pXSlKth, Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            // These symbols must be set before DajDane at the end of the constructor, and they
            // stay on the controller after the form closes.
            cntrl.xSySlow = pXSlKth.sySlow;
            cntrl.xSyKth = pXSlKth.syKth;
            Text = "Cennik gazet kontrahenta " + pXSlKth.syKth + " " + pXSlKth.naSkrKth;
            ClientSize = new Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            dgCeny = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnZamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };
            Button btnUsun = new Button { Text = "Usuń" };
            Button btnZmien = new Button { Text = "Zmień" };
            Button btnDodaj = new Button { Text = "Dodaj" };
            // With RightToLeft flow, the first control added, Zamknij, lands at the right edge.
            panel.Controls.AddRange(new Control[] { btnZamknij, btnUsun, btnZmien, btnDodaj });
            Controls.Add(dgCeny);
            Controls.Add(panel);
            CancelButton = btnZamknij;
            // Passing null asks the dialog for a new price. The grid is reloaded whatever the
            // dialog's outcome.
            btnDodaj.Click += delegate { cntrl.CennikGazetKontrahentaDM(null, this); DajDane(); };
            btnZmien.Click += delegate
            {
                FAGCeny c = Biezaca();
                if (c != null) { cntrl.CennikGazetKontrahentaDM(c, this); DajDane(); }
            };
            btnUsun.Click += delegate
            {
                FAGCeny c = Biezaca();
                // Deletion needs a selected row and a Yes answer to the prompt, which shows the
                // number and year.
                if (c != null && MessageBox.Show(this, "Usunąć cenę numeru " + c.numer.ToString() + "/" + c.rokWydaniaNumeru.ToString() + "?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    c.Usun();
                    DajDane();
                }
            };
            DajDane();
        }

        private void DajDane()
        {
            cntrl.DajDaneGridaCennikGazetKontrahenta(ds);
            // Rebinding after each reload makes the grid show the refilled table.
            dgCeny.DataSource = ds.FAGCeny;
        }

        private FAGCeny Biezaca()
        {
            if (dgCeny.CurrentRow == null)
                return null;
            // The cast works because DataSource is a DataTable, whose rows bind as DataRowView.
            return FAGCeny.DataRow2FAGCeny(((DataRowView)dgCeny.CurrentRow.DataBoundItem).Row);
        }
    }
}
