/*
 * Builds a throwaway modal picker over the algorithm dictionary. Every row from
 * KPSlAlgorytm.DajWszystko is loaded into a fresh DataSet and shown sorted by number. Once the
 * form is visible, the caller's current algorithm is preselected. The row chosen on OK is turned
 * back into a KPSlAlgorytm, and null means no choice was made.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Słownik algorytmów KP (KPSlAlgorytm): wybór algorytmu z listy numerów i nazw, jak w polu
    /// numeru algorytmu okna definicji (FrmKPAlgorytmyDM).
    /// </summary>
    public class CntrlKPSlAlgorytm
    {
        private readonly Uprawnienia upr;

        public CntrlKPSlAlgorytm(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Wybór algorytmu; na starcie zaznaczony biezacy. Zwraca wybrany albo null, gdy wyboru nie było.
        /// </summary>
        public KPSlAlgorytm Szukaj(KPSlAlgorytm biezacy, IWin32Window oknoRodzica)
        {
            // A new DataSet is passed on every call, so nothing loaded by an earlier call is
            // reused.
            DataSet ds = KPSlAlgorytm.DajWszystko(new DataSet());
            DataTable dt = ds.Tables["KPSlAlgorytm"];
            // Sorting the DefaultView rather than the table orders the grid, because the grid is
            // bound to this view below.
            dt.DefaultView.Sort = "NrAlgorytmu";
            using (Form frm = new Form())
            using (DataGridView dg = new DataGridView())
            {
                frm.Text = "Słownik algorytmów";
                frm.Size = new Size(600, 420);
                frm.StartPosition = FormStartPosition.CenterParent;
                dg.Dock = DockStyle.Fill;
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = false;
                dg.RowHeadersVisible = false;
                dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dg.MultiSelect = false;
                // With AutoGenerateColumns off, only the two declared columns appear, whatever
                // other columns the table holds.
                dg.AutoGenerateColumns = false;
                dg.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NrAlgorytmu", HeaderText = "Nr", Width = 50 });
                dg.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NazwaAlgorytmu", HeaderText = "Nazwa algorytmu", Width = 500 });
                dg.DataSource = dt.DefaultView;
                // The button's DialogResult closes the modal form with OK, and AcceptButton makes
                // Enter do the same.
                Button ok = new Button { Text = "Wybierz", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                frm.Controls.Add(dg);
                frm.Controls.Add(ok);
                frm.AcceptButton = ok;
                dg.DoubleClick += (s, e) => frm.DialogResult = DialogResult.OK;
                // Preselection waits for Shown, when the bound grid has built its rows; when
                // biezacy or its number is null, the grid's default selection is kept.
                frm.Shown += (s, e) =>
                {
                    if (biezacy == null || biezacy.nrAlgorytmu == null) return;
                    // Numbers are compared as text. Every matching row is selected and the current
                    // cell ends on the last match; with no match the default current row stays.
                    foreach (DataGridViewRow r in dg.Rows)
                        if (((DataRowView)r.DataBoundItem)["NrAlgorytmu"].ToString() == biezacy.nrAlgorytmu.ToString())
                        {
                            r.Selected = true;
                            dg.CurrentCell = r.Cells[0];
                        }
                };
                // Null comes back on Cancel or closing the window, and also when there is no
                // current row, as with an empty table.
                if (frm.ShowDialog(oknoRodzica) != DialogResult.OK || dg.CurrentRow == null)
                    return null;
                // The domain object is built from the DataRow behind the view row, so the sort
                // order cannot pick the wrong record.
                return KPSlAlgorytm.DataRow2KPSlAlgorytm(((DataRowView)dg.CurrentRow.DataBoundItem).Row);
            }
        }
    }
}
