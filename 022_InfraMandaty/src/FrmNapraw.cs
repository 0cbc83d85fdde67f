/*
 * Lets the user pick one of three decision sets held in a shared DSNaprawa, view the decisions in
 * dgDec and the selected decision's instalments in dgRaty, then edit instalment amounts and write
 * them back. The radio buttons choose which pair of decision and instalment tables both binding
 * sources point at. Moving the decision cursor reloads the matching instalment table from the
 * database, and the save button copies each edited amount from that table to its stored record.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.Mandaty
{
    public partial class FrmNapraw : Form
    {
        public FrmNapraw(DSNaprawa ds, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();
            // Replaces the DataSet created in InitializeComponent with the caller's, so both
            // binding sources must be pointed at it again or they would keep showing the
            // designer's empty DataSet.
            this.ds = ds;
            bdsDecyzje.DataSource=ds;
            bdsRaty.DataSource = ds;
            // Row counts are taken once here, so twelve decisions give "Decyzje GITD (12)"; the
            // labels are not refreshed later.
            chkDec.Text += " (" + ds.MDTDecyzje.Count.ToString() + ")";
            chkDecW.Text += " (" + ds.MDTDecyzjeW.Count.ToString() + ")";
            chkDecWITD.Text += " (" + ds.MDTDecyzjeWITD.Count.ToString() + ")";
        }

        private void chkDec_CheckedChanged(object sender, EventArgs e)
        {
            // Detaching the grid first lets it rebuild its generated columns for the newly chosen
            // table. A switch fires this handler for both the button losing and the one gaining
            // the check; the buttons share a panel, so only one stays checked.
            dgDec.DataSource = null;
            if (chkDec.Checked)
            {
                bdsDecyzje.DataMember = "MDTDecyzje";
                // The instalment table is switched together with the decision table, so dgRaty and
                // the save loop work on the set matching the chosen decision type.
                bdsRaty.DataMember = "MDTRaty";
            }
            if (chkDecW.Checked)
            {
                bdsDecyzje.DataMember = "MDTDecyzjeW";
                bdsRaty.DataMember = "MDTRatyW";
            }
            if (chkDecWITD.Checked)
            {
                bdsDecyzje.DataMember = "MDTDecyzjeWITD";
                bdsRaty.DataMember = "MDTRatyWITD";
            }
            dgDec.DataSource = bdsDecyzje;
            dgDec.Refresh();
        }

        private void infraFlexGrid2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each type reloads only its own instalment table for the current decision. When the list
        /// is empty, Current is null and the cast throws. The first catch then leaves the
        /// instalment table cleared; any other load error is shown to the user.
        /// </summary>
        private void bdsDecyzje_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDec.Checked)
                {
                    ds.MDTRaty.Clear();
                    DSNaprawa.MDTDecyzjeRow dec = (DSNaprawa.MDTDecyzjeRow)((DataRowView)bdsDecyzje.Current).Row;
                    MDTRaty.GetAllForDecision(ds, dec.NrDec);
                }
                if (chkDecW.Checked)
                {
                    ds.MDTRatyW.Clear();
                    DSNaprawa.MDTDecyzjeWRow dec = (DSNaprawa.MDTDecyzjeWRow)((DataRowView)bdsDecyzje.Current).Row;
                    MDTRatyW.DajWszystkoDlaDecyzji(ds, dec.NrDec);
                }
                if (chkDecWITD.Checked)
                {
                    ds.MDTRatyWITD.Clear();
                    DSNaprawa.MDTDecyzjeWITDRow dec = (DSNaprawa.MDTDecyzjeWITDRow)((DataRowView)bdsDecyzje.Current).Row;
                    MDTRatyWITD.DajWszystkoDlaDecyzji(ds, dec.NrDec);
                }
            }
            catch (NullReferenceException) { }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Each row of the shown instalment table is matched to its stored record by NrDec and
            // NrRaty; only the amount is taken from the grid, and every other field keeps its
            // stored value.
            if (chkDec.Checked)
            {
                for (int i = 0; i < ds.MDTRaty.Count; i++)
                {
                    MDTRaty m = MDTRaty.GetByKey(ds.MDTRaty[i].NrDec, ds.MDTRaty[i].NrRaty);
                    m.kwotaRaty = ds.MDTRaty[i].KwotaRaty;
                    m.Update();
                }
            }
            if (chkDecW.Checked)
            {
                for (int i = 0; i < ds.MDTRatyW.Count; i++)
                {
                    MDTRatyW m = MDTRatyW.DajObiekt(ds.MDTRatyW[i].NrDec, ds.MDTRatyW[i].NrRaty);
                    m.kwotaRaty = ds.MDTRatyW[i].KwotaRaty;
                    m.Modyfikuj();
                }
            }
            if (chkDecWITD.Checked)
            {
                for (int i = 0; i < ds.MDTRatyWITD.Count; i++)
                {
                    MDTRatyWITD m = MDTRatyWITD.DajObiekt(ds.MDTRatyWITD[i].NrDec, ds.MDTRatyWITD[i].NrRaty);
                    m.kwotaRaty = ds.MDTRatyWITD[i].KwotaRaty;
                    m.Modyfikuj();
                }
            }

            Infra.Automaty.InfraToastNotifier.Sukces("Zapisano zmiany", "");
        }
    }
}
