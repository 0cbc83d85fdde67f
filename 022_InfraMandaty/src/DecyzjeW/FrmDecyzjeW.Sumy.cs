/*
 * Keeps a one-row totals table in step with the grid after each data refresh, filters the grid by
 * the text chosen in a combo box, and opens two detail views for the decision in the binding
 * source's current row. A shared stop flag, set when the form begins closing, lets the totals pass
 * quit partway. Both detail actions find the current row the same way, look the record up by its
 * decision number, and pass it to a control that shows it with this form as owner.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.Mandaty.DecyzjeW
{
    public partial class FrmDecyzjeW : Form
    {
        private void dg_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Clearing first means each refresh replaces the totals row instead of appending a new
            // one.
            ds.Sumy.Clear();  //Podsummowanie moze byc tylko jednym wierszem
            decimal suma1 = 0;
            decimal suma2 = 0;
            decimal suma3 = 0;
            decimal suma4 = 0;
            decimal suma5 = 0;
            decimal suma6 = 0;
            decimal suma7 = 0;
            decimal suma8 = 0;
            decimal suma9 = 0;
            decimal suma10 = 0;
            decimal suma11 = 0;
            decimal suma12 = 0;
            decimal suma13 = 0;
            decimal suma14 = 0;
            decimal suma15 = 0;
            decimal suma16 = 0;
            decimal suma17 = 0;
            decimal suma18 = 0;
            decimal suma19 = 0;
            decimal suma20 = 0;
            decimal suma21 = 0;
            // Starting at Rows.Fixed skips the grid's fixed rows, so only data rows are added up.
            for (int i = dg.Rows.Fixed; i < dg.Rows.Count; ++i)
            {
                // When closing has begun, the method returns before AddSumyRow, leaving the totals
                // table empty because it was already cleared.
                if (stop) return;
                // Each column is cast in its own try block. A cell that holds no decimal, such as
                // DBNull, is skipped for that column only. For example, a row with DBNull in
                // Zaplacono still adds its KwotaDecyzjiAkt to suma2.
                try
                {
                    suma2 += (decimal)dg[i, "KwotaDecyzjiAkt"];
                }
                catch { }
                try
                {
                    suma4 += (decimal)dg[i, "Zaplacono"];
                }
                catch { }
                try
                {
                    suma5 += (decimal)dg[i, "ZaplaconoDecyzji"];
                }
                catch { }
                try
                {
                    suma6 += (decimal)dg[i, "ZaplaconoOplKom"];
                }
                catch { }
                try
                {
                    suma7 += (decimal)dg[i, "OpKomDec"];
                }
                catch { }
                try
                {
                    suma8 += (decimal)dg[i, "OpKomOds"];
                }
                catch { }
                try
                {
                    suma9 += (decimal)dg[i, "OpKomUpom"];
                }
                catch { }
                try
                {
                    suma10 += (decimal)dg[i, "ZaplaconoPrBank"];
                }
                catch { }
                try
                {
                    suma11 += (decimal)dg[i, "ZaplaconoUpomnienia"];
                }
                catch { }
                try
                {
                    suma12 += (decimal)dg[i, "ZaplaconoOdsetki"];
                }
                catch { }
                try
                {
                    suma13 += (decimal)dg[i, "ZaplaconoBezRat"];
                }
                catch { }
                try
                {
                    suma14 += (decimal)dg[i, "ZaplaconoWRatach"];
                }
                catch { }
                try
                {
                    suma15 += (decimal)dg[i, "ZaplaconoNadplaty"];
                }
                catch { }
                try
                {
                    suma16 += (decimal)dg[i, "KosztUpomnien"];
                }
                catch { }
                try
                {
                    suma17 += (decimal)dg[i, "SumaRat"];
                }
                catch { }
                try
                {
                    suma1 += (decimal)dg[i, "DoZaplaty"];
                }
                catch { }
            }
            // The arguments are positional and must follow the Sumy table's column order. The
            // "Sumy" label fills a text column, and the accumulated decimals go into the amount
            // columns.
            ds.Sumy.AddSumyRow("", "", "", "", "Sumy", "", "", "", "", "", suma3, suma2, "", "", "", "", "", "", "", "", "", suma18, "", "", "", "", suma19, "", "", "", "", "", suma20, "", suma21, "", "", "", "", "", suma4, suma5, suma7, suma8, suma9, suma6, suma10, suma11, suma12, suma13, suma14, suma15, suma16, suma17, suma1);
        }

        /// <summary>
        /// Setting stop makes a totals pass that is still running return at its next row.
        /// </summary>
        private void FrmDecyzjeW_FormClosing(object sender, FormClosingEventArgs e)
        {
            stop = true;
        }

        private void cmbZarzDrog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected index of zero, or of -1 when nothing is chosen, removes the filter.
            if (cmbZarzDrog.SelectedIndex <= 0)
            {
                dg.OriginalFilter = "";
            }
            else
            {
                // Doubling single quotes keeps the text a valid string literal in the filter
                // expression. For example, a'b becomes 'a''b'.
                dg.OriginalFilter = "ZarzDrogiOpis='" + cmbZarzDrog.Text.Replace("'", "''") + "'";
            }
            // UpdateFilter runs after either branch, so the grid is filtered again once
            // OriginalFilter has changed.
            dg.UpdateFilter();
        }

        private void btnKorespondencja_Click(object sender, EventArgs e)
        {
            // If there is no current item, or it is not a row of the decisions table, r is null
            // and the click does nothing.
            DSDecyzjeW.MDTDecyzjeWRow r = bds.Current is DataRowView ? ((DataRowView)bds.Current).Row as DSDecyzjeW.MDTDecyzjeWRow : null;
            if (r == null) return;
            DebtDecisionRecord naleznosci = DebtDecisionRecord.GetByNumber(r.NrDec);
            CntrlMDTKorespondencjaW ctrl = new CntrlMDTKorespondencjaW(upr);
            ctrl.Pokaz(naleznosci, this);
        }

        private void linkTytuly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The current row is resolved the same way as for correspondence, so a missing
            // selection is ignored.
            DSDecyzjeW.MDTDecyzjeWRow r = bds.Current is DataRowView ? ((DataRowView)bds.Current).Row as DSDecyzjeW.MDTDecyzjeWRow : null;
            if (r == null) return;
            DebtDecisionRecord naleznosci = DebtDecisionRecord.GetByNumber(r.NrDec);
            CntrlMDTKolejneTytulyW ctrl = new CntrlMDTKolejneTytulyW(upr);
            ctrl.Pokaz(naleznosci, this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only on an explicit Dispose, when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
