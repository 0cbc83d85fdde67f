/*
 * Shows the letters recorded for one decision in a read-only grid and lets the user add another or
 * print them all. The constructor builds the layout and fills the grid at once through Odswiez.
 * The add button opens the entry dialog for the same decision and reloads the grid only when that
 * dialog returns OK. The decision, controller and permissions passed in are handed on unchanged to
 * both child forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Korespondencja decyzji : lista pism (MDTKorespondencjaW) i dopisanie kolejnego w FrmMDTKorespondencjaWDM;
    /// Drukuj drukuje pisma decyzji (FrmMdtKorespondencjaWWydruk).
    /// </summary>
    public class FrmMDTKorespondencjaW : Form
    {
        private readonly DebtDecisionRecord decyzja;
        private readonly CntrlMDTKorespondencjaW cntrl;
        private readonly Uprawnienia upr;
        private readonly DataGridView dg = new DataGridView();
        private readonly Button btnDopisz = new Button();

        public FrmMDTKorespondencjaW(DebtDecisionRecord decyzja, CntrlMDTKorespondencjaW cntrl, Uprawnienia upr)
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
            // The Fill grid is added before the bottom buttons, so the buttons take their strips
            // first and the grid fills what is left.
            Controls.Add(dg);
            Controls.Add(btnDopisz);
            Button btnDrukuj = new Button { Text = "Drukuj", Dock = DockStyle.Bottom };
            // The print form is disposed as soon as PokazWydruk returns.
            btnDrukuj.Click += (s, e) => { using (FrmMdtKorespondencjaWWydruk f = new FrmMdtKorespondencjaWWydruk(upr, cntrl)) f.PokazWydruk(this, decyzja.nrDec); };
            Controls.Add(btnDrukuj);
            Odswiez();
        }

        private void Odswiez()
        {
            // A new DataSet on each call replaces the grid's source instead of merging into the
            // old rows. If the named table is absent, the grid shows nothing.
            DataSet ds = new DataSet();
            MDTKorespondencjaW.DajWszystko(ds, decyzja.nrDec);
            dg.DataSource = ds.Tables["MDTKorespondencjaW"];
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            using (FrmMDTKorespondencjaWDM f = new FrmMDTKorespondencjaWDM(cntrl, decyzja, upr))
            {
                if (f.Dopisz(this) == DialogResult.OK)
                    Odswiez();
            }
        }
    }
}
