/*
 * Lists the letters of one WITD decision in a read-only grid, with buttons to add a letter and to
 * print them. The grid is filled in the constructor through Odswiez. It is filled again only after
 * the entry dialog opened by the add button closes with OK. The same decision, controller and
 * permissions feed both the entry dialog and the print form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Korespondencja decyzji WITD: lista pism (MDTKorespondencjaWITD) i dopisanie kolejnego w FrmMDTKorespondencjaWITDDM;
    /// Drukuj drukuje pisma decyzji (FrmMdtKorespondencjaWITDWydruk).
    /// </summary>
    public class FrmMDTKorespondencjaWITD : Form
    {
        private readonly MDTDecyzjeWITD decyzja;
        private readonly CntrlMDTKorespondencjaWITD cntrl;
        private readonly Uprawnienia upr;
        private readonly DataGridView dg = new DataGridView();
        private readonly Button btnDopisz = new Button();

        public FrmMDTKorespondencjaWITD(MDTDecyzjeWITD decyzja, CntrlMDTKorespondencjaWITD cntrl, Uprawnienia upr)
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
            // The grid is added ahead of the two Bottom buttons, so the buttons are docked first
            // and the grid takes the remaining space.
            Controls.Add(dg);
            Controls.Add(btnDopisz);
            Button btnDrukuj = new Button { Text = "Drukuj", Dock = DockStyle.Bottom };
            // The print form lives only for the PokazWydruk call and is disposed right after.
            btnDrukuj.Click += (s, e) => { using (FrmMdtKorespondencjaWITDWydruk f = new FrmMdtKorespondencjaWITDWydruk(upr, cntrl)) f.PokazWydruk(this, decyzja.nrDec); };
            Controls.Add(btnDrukuj);
            Odswiez();
        }

        private void Odswiez()
        {
            DataSet ds = new DataSet();
            // Each refresh loads into a fresh DataSet, so rows from an earlier load never linger.
            // A missing table name leaves the grid empty.
            MDTKorespondencjaWITD.DajWszystko(ds, decyzja.nrDec);
            dg.DataSource = ds.Tables["MDTKorespondencjaWITD"];
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            using (FrmMDTKorespondencjaWITDDM f = new FrmMDTKorespondencjaWITDDM(cntrl, decyzja, upr))
            {
                if (f.Dopisz(this) == DialogResult.OK)
                    Odswiez();
            }
        }
    }
}
