/*
 * Shows the AMNKaSTra rows for the year and month from CntrlWyborRoku in a grid, beside a tree of
 * KRST groups with DSP sub-groups and above a read-only detail control for the current row.
 * GetData fills the dataset and builds the tree. Picking a node rewrites the binding source
 * filter, and after Load each change of the current row refills the detail control. Load can
 * preselect a group and row from the DaneWprowadzone properties, and OK writes the chosen row back
 * to them. Adding and changing open FrmKartotekaSrTrDM, while deleting is done here.
 */
using C1.Win.C1FlexGrid;
using Infra.Zentenor.WyborRoku;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.Zentenor.KartotekaSrodkowTrwalych
{
    public partial class FrmKartotekaSrTr : Form
    {
        private CntrlKartotekaSrTr cntrl;
        private Uprawnienia upr;

        /// <summary>
        /// Read only in Load to show or hide the OK button, so it must be set before the form is
        /// shown.
        /// </summary>
        public bool PrzyciskOKWidoczny { get; set; }
        /// <summary>
        /// These are both input and output. Set before showing, they preselect a group and row in
        /// Load. After OK they hold the chosen row, with exactly one of DaneWprowadzone and
        /// DaneWprowadzoneBA non-null.
        /// </summary>
        public int? DaneWprowadzoneKRST { get; set; }
        public AMNKaSTra DaneWprowadzone { get; set; }
        public AMNKaSTraBA DaneWprowadzoneBA { get; set; }

        public FrmKartotekaSrTr(CntrlKartotekaSrTr cntrl, Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// Rebuilds the tree from scratch, so any node selection is lost. The tree gets a tagless
        /// Wszystkie node, a 0 - Brak node tagged 0, and then one top-level node per AMSKRST row,
        /// tagged with its KRST.
        /// </summary>
        private void GetData()
        {
            ds.AMSKRST.Clear();
            AMSKRST.DajWszystko(CntrlWyborRoku.Rok, ds);
            ds.AMSDSP.Clear();
            AMSDSP.DajWszystko(CntrlWyborRoku.Rok, ds);
            ds.AMNKaSTra.Clear();
            // Both loaders write into the AMNKaSTra table, so it is cleared once before them. It
            // then holds both kinds of row, which are told apart later by the ZENTENOR column.
            AMNKaSTra.DajWszystkoKartSrTr(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies, ds.AMNKaSTra.TableName, ds);
            AMNKaSTraBA.DajWszystkoKartSrTr(CntrlWyborRoku.Rok, CntrlWyborRoku.Mies, ds.AMNKaSTra.TableName, ds);
            trvTree.Nodes.Clear();
            trvTree.Nodes.Add("Wszystkie");

            TreeNode node;
            node = new TreeNode("0 - Brak");
            node.Tag = 0;
            trvTree.Nodes.Add(node);

            for (int i = 0; i < ds.AMSKRST.Rows.Count; i++)
            {
                node = new TreeNode(ds.AMSKRST[i].KRST + " - " + ds.AMSKRST[i].Nazwa1);
                node.Tag = ds.AMSKRST[i].KRST;
                trvTree.Nodes.Add(node);
            }
            // Dodaj Działy
            for (int i = 0; i < ds.AMSDSP.Rows.Count; i++)
            {
                // Each DSP node goes under the top-level node whose int tag equals its KRST, which
                // may be 0 - Brak. A DSP whose KRST has no node is not shown, and the null check
                // skips Wszystkie.
                node = new TreeNode(ds.AMSDSP[i].DSP + " - " + ds.AMSDSP[i].NaDSP);
                node.Tag = ds.AMSDSP[i].DSP;
                for (int j = 0; j < trvTree.Nodes.Count; j++)
                {
                    TreeNode tn = trvTree.Nodes[j];
                    if (tn.Tag != null && ((int)tn.Tag) == ds.AMSDSP[i].KRST)
                    {
                        tn.Nodes.Add(node);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is current, for example when the filter leaves no rows.
        /// </summary>
        private DSKartotekaSrTr.AMNKaSTraRow DajWybranyWiersz()
        {
            DSKartotekaSrTr.AMNKaSTraRow row = null;
            if (bds.Current != null)
            {
                row = (DSKartotekaSrTr.AMNKaSTraRow)((DataRowView)bds.Current).Row;
            }
            return row;
        }

        /// <summary>
        /// loaded stays false during setup, so bds_CurrentChanged ignores the interim moves. The
        /// explicit call at the end then fills the detail control once.
        /// </summary>
        private void FrmKartotekaSrTr_Load(object sender, EventArgs e)
        {
            loaded = false;
            infraForm5Buttons1.BtnOkVisible = PrzyciskOKWidoczny;
            GetData();
            if (DaneWprowadzoneKRST != null)
            {
                WybierzKRST(DaneWprowadzoneKRST.Value);
            }
            // A passed object overrides DaneWprowadzoneKRST, and DaneWprowadzone wins over
            // DaneWprowadzoneBA. The group is selected first so its filter applies, and only then
            // is the grid positioned on the matching NrInw.
            if (DaneWprowadzone != null)
            {
                WybierzKRST(DaneWprowadzone.kRST.Value);
                dg._UstawNaWierszu(new string[] {ds.AMNKaSTra.NrInwColumn.ColumnName, DaneWprowadzone.nrInw});
            }
            else if (DaneWprowadzoneBA != null)
            {
                WybierzKRST(DaneWprowadzoneBA.kRST.Value);
                dg._UstawNaWierszu(new string[] { ds.AMNKaSTra.NrInwColumn.ColumnName, DaneWprowadzoneBA.nrInw });
            }
            infraFormExtender1.ExtendForm();
            loaded = true;
            bds_CurrentChanged(null, null);
        }

        /// <summary>
        /// Searches only top-level nodes, so it can pick a KRST group but never a DSP sub-group.
        /// Selecting a node raises AfterSelect, which sets the filter. If no node matches, nothing
        /// changes.
        /// </summary>
        private void WybierzKRST(int value)
        {
            TreeNode wybrany = null;
            foreach (TreeNode node in trvTree.Nodes)
            {
                object o = node.Tag;
                if (o != null && o is int && ((int) o) == value)
                {
                    wybrany = node;
                    break;
                }
            }
            if (wybrany != null)
            {
                trvTree.SelectedNode = wybrany;
            }
        }
            
        /// <summary>
        /// A tagless node clears the filter, a top-level node filters on krst, and a child node
        /// also filters on its DSP. For example, a child tagged A'B under KRST 3 gives krst=3 AND
        /// DSP='A''B'. The quote is doubled so it stays inside the string literal.
        /// </summary>
        private void trvTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            int krstDsp = 0;
            string krst = "";
            string dsp = "";
            if (tn == null || tn.Tag == null)
            {
                krstDsp = 0;
            }
            else if (tn.Parent == null)
            {
                krstDsp = 1;
                krst = tn.Tag.ToString();
            }
            else
            {
                krstDsp = 2;
                dsp = tn.Tag.ToString();
                krst = tn.Parent.Tag.ToString();
            }
            switch (krstDsp)
            {
                case 0:
                    bds.Filter = "";
                    break;
                case 1:
                    bds.Filter = "krst=" + krst;
                    break;
                case 2:
                    bds.Filter = "krst=" + krst + " AND DSP='" + dsp.Replace("'", "''") + "'";
                    break;
                default:
                    break;
            }
        }
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // Load calls this with null arguments, which are never read here.
            if (!loaded)
                return;
            if (bds.Current != null)
            {
                var row = DajWybranyWiersz();
                // The ZENTENOR flag chooses which object type the detail control shows. The other is
                // set to null so the control never holds both.
                if (row.ZENTENOR)
                {
                    cSrTr.KASTRA = AMNKaSTra.DataRow2AMNKaSTra(row);
                    cSrTr.KASTRABA = null;
                }
                else
                {
                    cSrTr.KASTRA = null;
                    cSrTr.KASTRABA = AMNKaSTraBA.DataRow2AMNKaSTraBA(row);
                }
                cSrTr.SetReadonly(true);
            }
            else
            {
                // With no current row, such as an empty filter result, both objects are dropped
                // and the control is cleared.
                cSrTr.KASTRA = null;
                cSrTr.KASTRABA = null;
                cSrTr.Clear();
            }
        }
        private bool loaded;

        /// <summary>
        /// FrmWyborTrybuDM picks the add mode, then the edit dialog gets no objects and that mode.
        /// Cancelling the mode choice skips both the edit dialog and the reload.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmWyborTrybuDM frmWT = new FrmWyborTrybuDM())
            {
                if (frmWT.ShowDialog(this) == DialogResult.OK)
                {
                    using (FrmKartotekaSrTrDM frm = new FrmKartotekaSrTrDM(null, null, cntrl, upr, frmWT.DaneWprowadzoneTrybDodawania))
                    {
                        frm.ShowDialog(this);
                    }
                    // The list is read again, so the asset just added shows in it.
                    GetData();
                }
            }
            return;
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The chosen object is re-read through DajObiekt by year, month, KRST and NrInw, not
        /// converted from the grid row. It is stored in the property that matches ZENTENOR.
        /// </summary>
        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            DSKartotekaSrTr.AMNKaSTraRow row = DajWybranyWiersz();
            if (row == null)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie wybrano obiektu", "Brak wyboru", this);
                return;
            }
            DaneWprowadzoneKRST = row.KRST;
            if (row.ZENTENOR)
            {
                DaneWprowadzone = AMNKaSTra.DajObiekt(row.Rok, row.Miesiac, row.KRST, row.NrInw);
                DaneWprowadzoneBA = null;
            }
            else
            {
                DaneWprowadzone = null;
                DaneWprowadzoneBA = AMNKaSTraBA.DajObiekt(row.Rok, row.Miesiac, row.KRST, row.NrInw);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// ZENTENOR rows are refused. For other rows, Usun runs first, and the local row is deleted
        /// only if Usun returns. Delete followed by AcceptChanges removes the row at once, so the
        /// grid drops it without a reload.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            int row = dg.Row;
            DSKartotekaSrTr.AMNKaSTraRow r = DajWybranyWiersz();
            if (r != null)
            {
                if (r.ZENTENOR)
                {
                    MessageBox.Show("Ten środek trwały można usuwać tylko w module ZENTENOR",
                        "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                AMNKaSTraBA o = AMNKaSTraBA.DataRow2AMNKaSTraBA(r);
                if (MessageBox.Show("Usunąć środek trwały?", 
                    "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    o.Usun();
                    r.Delete();
                    r.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog in Modyfikacja mode for the current row, or does nothing when no
        /// row is current.
        /// </summary>
        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSKartotekaSrTr.AMNKaSTraRow r = DajWybranyWiersz();
            if (r != null)
            {
                // Exactly one of o and oBA is non-null, chosen by the ZENTENOR flag.
                AMNKaSTra o = r.ZENTENOR ? AMNKaSTra.DataRow2AMNKaSTra(r) : null;
                AMNKaSTraBA oBA = r.ZENTENOR ? null : AMNKaSTraBA.DataRow2AMNKaSTraBA(r);
                using (FrmKartotekaSrTrDM frm = new FrmKartotekaSrTrDM(o, oBA, cntrl, upr, TrybDodawania.Modyfikacja))
                {
                    frm.ShowDialog(this);
                }
            }
        }
    }
}
