/*
 * Shows a debtor's additional data in a read-only grid that is filled when the form loads, through
 * MDTDaneDodatkowe.DajWszystkoFrmMDTDaneDodatkowe, from the "MDTDaneDodatkowe" table of the form's
 * DataSet. Shown directly, it only lets the user close it. Szukaj must be called instead of
 * ShowDialog to reveal the OK button and, given an entity, to place the cursor on its row. OK
 * rebuilds the chosen item from the row's Dluznik and NrKol through MDTDaneDodatkowe.DajObiekt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Dane dodatkowe dłużnika (osoby i adresy, MDTDaneDodatkowe.DajWszystkoFrmMDTDaneDodatkowe): wykaz;
    /// w trybie wyboru (Szukaj) OK oddaje zaznaczoną pozycję w wartosc.
    /// </summary>
    public class FrmMDTDaneDodatkowe : Form
    {
        private readonly MDTDluznicy dluznik;
        private readonly CntrlMDTDaneDodatkowe cntrl;
        private readonly Uprawnienia upr;
        private readonly DataSet ds = new DataSet();
        private readonly DataGridView dg = new DataGridView();
        private readonly Button btnOK = new Button();
        /// <summary>
        /// Set only by OK; after Cancel or Escape it keeps its previous value, null on a fresh
        /// form.
        /// </summary>
        public MDTDaneDodatkowe wartosc;

        public FrmMDTDaneDodatkowe(MDTDluznicy dluznik, CntrlMDTDaneDodatkowe cntrl, Uprawnienia upr)
        {
            this.dluznik = dluznik;
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Dane dodatkowe dłużnika " + dluznik.nzSkr;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 360);
            dg.SetBounds(8, 8, 744, 308);
            dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            btnOK.Text = "OK";
            btnOK.Visible = false;
            btnOK.SetBounds(592, 326, 75, 24);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Click += (s, e) =>
            {
                // An empty grid has no current row, so OK does nothing and the dialog stays open.
                if (dg.CurrentRow == null)
                    return;
                // The Dluznik and NrKol columns must hold int, or the casts throw.
                DataRow r = ((DataRowView)dg.CurrentRow.DataBoundItem).Row;
                wartosc = MDTDaneDodatkowe.DajObiekt((int)r["Dluznik"], (int)r["NrKol"]);
                DialogResult = DialogResult.OK;
            };
            Button btnZamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };
            btnZamknij.SetBounds(677, 326, 75, 24);
            btnZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { dg, btnOK, btnZamknij });
            CancelButton = btnZamknij;
            // Data is fetched on the first showing, not in the constructor, so building the form
            // costs no query.
            Load += (s, e) =>
            {
                MDTDaneDodatkowe.DajWszystkoFrmMDTDaneDodatkowe(dluznik, ds);
                dg.DataSource = ds.Tables["MDTDaneDodatkowe"];
            };
        }

        /// <summary>Wybór pozycji: okno z przyciskiem OK, kursor na podanej pozycji.</summary>
        public DialogResult Szukaj(MDTDaneDodatkowe ent, IWin32Window parent)
        {
            btnOK.Visible = true;
            if (ent != null)
                Shown += (s, e) =>
                {
                    foreach (DataGridViewRow r in dg.Rows)
                        if (Equals(((DataRowView)r.DataBoundItem).Row["NrKol"], ent.nrKol))
                            dg.CurrentCell = r.Cells[0];
                };
            return ShowDialog(parent);
        }
    }
}
