/*
 * Lets the user switch contractors' VIP status from a grid. Data loads once the window is shown:
 * the controller fills the XSlKth table, the grid shows four bound text columns, and an unbound
 * check-box column is set row by row from the table's VIP value. Clicking a check box flips the
 * value, saves it at once as the contractor's '220VIP' information through UstawVIP, and then
 * updates the cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Faktura
{
    /// <summary>
    /// Status VIP kontrahentów: lista kontrahentów z kolumną VIP (cntrl.GetDataXSlKthVIP); zmiana
    /// znacznika zapisuje informację '220VIP' kontrahenta (XSlKthInfo, Info1War 'TRUE'/'FALSE').
    /// </summary>
    internal class FrmParametryKontrahenta : Form
    {
        public const string SyInfoVIP = "220VIP";

        private Uprawnienia upr;
        private CntrlListaKontrahentow cntrl;
        private DSXSlKth ds = new DSXSlKth();
        private DataGridView dgKth;

        public FrmParametryKontrahenta(Uprawnienia pUpr, CntrlListaKontrahentow pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Status VIP kontrahentów";
            ClientSize = new Size(700, 480);
            StartPosition = FormStartPosition.CenterScreen;
            // With column generation turned off, only the four text columns below and the VIP
            // check box appear.
            dgKth = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoGenerateColumns = false };
            foreach (string k in new string[] { "SySlow", "SyKth", "NaSkrKth", "NIP" })
                dgKth.Columns.Add(new DataGridViewTextBoxColumn { Name = k, DataPropertyName = k, HeaderText = k, ReadOnly = true });
            // Has no DataPropertyName: the check box is not bound, and DajDane fills it by hand.
            dgKth.Columns.Add(new DataGridViewCheckBoxColumn { Name = "VIP", HeaderText = "VIP" });
            dgKth.CellContentClick += dgKth_CellContentClick;
            Button btnZamknij = new Button { Text = "Zamknij", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.Cancel };
            Controls.Add(dgKth);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            // Loading waits until the window is visible, so the grid rows exist when the check
            // boxes are set.
            Shown += delegate { DajDane(); };
        }

        private void DajDane()
        {
            cntrl.GetDataXSlKthVIP(ds);
            dgKth.DataSource = ds.XSlKth;
            foreach (DataGridViewRow w in dgKth.Rows)
                w.Cells["VIP"].Value = CzyVIP(((DataRowView)w.DataBoundItem).Row);
        }

        /// <summary>
        /// A missing VIP column or a null value counts as not VIP; any non-zero number counts as
        /// VIP.
        /// </summary>
        private static bool CzyVIP(DataRow r)
        {
            if (!r.Table.Columns.Contains("VIP") || r.IsNull("VIP"))
                return false;
            return Convert.ToInt32(r["VIP"]) != 0;
        }

        private void dgKth_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (row -1) and clicks outside the VIP column.
            if (e.RowIndex < 0 || dgKth.Columns[e.ColumnIndex].Name != "VIP")
                return;
            DataRow r = ((DataRowView)dgKth.Rows[e.RowIndex].DataBoundItem).Row;
            // The new status is the opposite of what the cell shows, with an empty cell treated as
            // false.
            bool vip = !Convert.ToBoolean(dgKth.Rows[e.RowIndex].Cells["VIP"].Value ?? false);
            UstawVIP(r["SySlow"].ToString(), r["SyKth"].ToString(), vip, upr.Login);
            // The cell changes only after UstawVIP returns, so it shows the status that was sent
            // to the database.
            dgKth.Rows[e.RowIndex].Cells["VIP"].Value = vip;
        }

        /// <summary>Zapisuje status VIP kontrahenta w jego informacji '220VIP'.</summary>
        private static void UstawVIP(string pSySlow, string pSyKth, bool pVIP, string pOper)
        {
            XSlKthInfo info = XSlKthInfo.DajObiekt(pSySlow, pSyKth, SyInfoVIP);
            // When no '220VIP' information exists yet, a new one is built with the description
            // 'Status VIP' and added with Dopisz; otherwise the existing one is changed with
            // Modyfikuj.
            bool nowa = info == null;
            if (nowa)
                info = new XSlKthInfo(pSySlow, pSyKth, SyInfoVIP, "", "", "", "", "Status VIP", pOper, DateTime.Now);
            info.info1War = pVIP ? "TRUE" : "FALSE";
            info.oper = pOper;
            info.dataCzas = DateTime.Now;
            if (nowa)
                info.Dopisz();
            else
                info.Modyfikuj();
        }
    }
}
