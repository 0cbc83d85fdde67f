/*
 * Lists the letters of one decision, loaded by MDTKorespondencja.DajWszystko for its number, with
 * Dopisz and Drukuj buttons docked under the grid. Dopisz opens FrmMDTKorespondencjaDM modally and
 * reloads the list only when it returns OK. Drukuj opens FrmMdtKorespondencjaWydruk for the same
 * decision number. Both dialogs are disposed as soon as they close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Korespondencja decyzji : lista pism (MDTKorespondencja) i dopisanie kolejnego w FrmMDTKorespondencjaDM;
    /// Drukuj drukuje pisma decyzji (FrmMdtKorespondencjaWydruk).
    /// </summary>
    public class FrmMDTKorespondencja : Form
    {
        private readonly MDTDecyzje decyzja;
        private readonly CntrlMDTKorespondencja cntrl;
        /// <summary>
        /// Kept so that each FrmMDTKorespondencjaDM opened by Dopisz gets the same rights.
        /// </summary>
        private readonly Uprawnienia upr;
        private readonly DataGridView dg = new DataGridView();
        private readonly Button btnDopisz = new Button();

        public FrmMDTKorespondencja(MDTDecyzje decyzja, CntrlMDTKorespondencja cntrl, Uprawnienia upr)
        {
            this.decyzja = decyzja;
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Korespondencja - decyzja " + decyzja.nrDec;
            Width = 800;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            dg.Dock = DockStyle.Fill;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            btnDopisz.Text = "Dopisz";
            btnDopisz.Dock = DockStyle.Bottom;
            btnDopisz.Click += btnDopisz_Click;
            Controls.Add(dg);
            Controls.Add(btnDopisz);
            Button btnDrukuj = new Button { Text = "Drukuj", Dock = DockStyle.Bottom };
            // The print window gets the same rights and controller as this list.
            btnDrukuj.Click += (s, e) => { using (FrmMdtKorespondencjaWydruk f = new FrmMdtKorespondencjaWydruk(upr, cntrl)) f.PokazWydruk(this, decyzja.nrDec); };
            Controls.Add(btnDrukuj);
            Odswiez();
        }

        /// <summary>
        /// Each refresh uses a new DataSet, so the grid shows a freshly loaded copy of the table
        /// rather than an updated old one.
        /// </summary>
        private void Odswiez()
        {
            DataSet ds = new DataSet();
            MDTKorespondencja.DajWszystko(ds, decyzja.nrDec);
            dg.DataSource = ds.Tables["MDTKorespondencja"];
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            using (FrmMDTKorespondencjaDM f = new FrmMDTKorespondencjaDM(cntrl, decyzja, upr))
            {
                // A cancelled dialog leaves the grid as it was.
                if (f.Dopisz(this) == DialogResult.OK)
                    Odswiez();
            }
        }
    }
}
