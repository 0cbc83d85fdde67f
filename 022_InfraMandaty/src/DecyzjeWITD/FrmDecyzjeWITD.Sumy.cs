/*
 * Adds up the money columns of the rows in dg into a single row of ds.Sumy after each data
 * refresh. It also opens correspondence and follow-up title views for the decision selected
 * through bds. The FormClosing handler sets the shared stop flag, which the summing loop checks on
 * every row so that it can quit before writing totals. Both button handlers turn the current row's
 * NrDec into an MDTDecyzjeWITD through FindByDecisionNumber. Each then passes that decision and
 * this form to a control built with upr.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty.DecyzjeWITD {
    public partial class FrmDecyzjeWITD : Form {

        private void dg_AfterDataRefresh(object sender, ListChangedEventArgs e) {

            // The earlier summary row is cleared first, so totals never pile up across refreshes;
            // a refresh with no rows still gets one summary row of zeros.
            this.ds.Sumy.Clear();

            decimal sumKwotaOrgin = 0;
            decimal sumKwotaDecyzji = 0;
            decimal sumKwotaKoszt = 0;
            decimal sumkwotaKomUpolPK = 0;
            decimal sumKwotaOpKomUpolWITD = 0;
            decimal sumKwotaRozliczenia = 0;
            decimal sumKwotaZaplacono = 0;
            decimal sumKwotaZaplaconDecyzji = 0;
            decimal sumKwotaOpKomDec = 0;
            decimal sumOpKomOds = 0;
            decimal sumOpKomUpom = 0;
            decimal sumZaplaconoOplKom = 0;
            decimal sumZaplaconoPrBank = 0;
            decimal sumZaplaconoUpomnienia = 0;
            decimal sumZaplaconoOdsetki = 0;
            decimal sumZaplaconoBezRat = 0;
            decimal sumZaplaconoWRatach = 0;
            decimal sumZaplaconoNadplaty = 0;
            decimal sumKosztUpomnien = 0;
            decimal sumSumaRat = 0;
            decimal sumDoZaplaty = 0;

            // The loop starts at dg.Rows.Fixed rather than zero, so rows below that index are left
            // out of the totals.
            for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++) {
                // While the form is closing, this returns before AddSumyRow, so ds.Sumy stays
                // empty because it was cleared above.
                if (this.stop) return;

                // Each cast unboxes the cell as a decimal. A cell holding anything else, such as
                // DBNull, throws and is skipped, so it adds nothing. For example, Zaplacono values
                // of 10.50 and DBNull give a total of 10.50.
                try { sumKwotaDecyzji += (decimal)dg[i, "KwotaDecyzjiAkt"]; } catch { }
                try { sumKwotaZaplacono += (decimal)dg[i, "Zaplacono"]; } catch { }
                try { sumKwotaZaplaconDecyzji += (decimal)dg[i, "ZaplaconoDecyzji"]; } catch { }
                try { sumZaplaconoOplKom += (decimal)dg[i, "ZaplaconoOplKom"]; } catch { }
                try { sumKwotaOpKomDec += (decimal)dg[i, "OpKomDec"]; } catch { }
                try { sumOpKomOds += (decimal)dg[i, "OpKomOds"]; } catch { }
                try { sumOpKomUpom += (decimal)dg[i, "OpKomUpom"]; } catch { }
                try { sumZaplaconoPrBank += (decimal)dg[i, "ZaplaconoPrBank"]; } catch { }
                try { sumZaplaconoUpomnienia += (decimal)dg[i, "ZaplaconoUpomnienia"]; } catch { }
                try { sumZaplaconoOdsetki += (decimal)dg[i, "ZaplaconoOdsetki"]; } catch { }
                try { sumZaplaconoBezRat += (decimal)dg[i, "ZaplaconoBezRat"]; } catch { }
                try { sumZaplaconoWRatach += (decimal)dg[i, "ZaplaconoWRatach"]; } catch { }
                try { sumZaplaconoNadplaty += (decimal)dg[i, "ZaplaconoNadplaty"]; } catch { }
                try { sumKosztUpomnien += (decimal)dg[i, "KosztUpomnien"]; } catch { }
                try { sumSumaRat += (decimal)dg[i, "SumaRat"]; } catch { }
                try { sumDoZaplaty += (decimal)dg[i, "DoZaplaty"]; } catch { }
            }

            // Arguments are matched to the Sumy columns by position, so their order must follow
            // the typed dataset. The label "Sumy" goes in the fifth column, and empty strings fill
            // the text columns.
            this.ds.Sumy.AddSumyRow(
                "", "", "", "", "Sumy", "", "", "", "", "", sumKwotaOrgin, sumKwotaDecyzji, "", "", "", "", "", "", "", "", "", sumKwotaKoszt, "", "", "", "", sumkwotaKomUpolPK, "", "", "", "", "", sumKwotaOpKomUpolWITD, "", sumKwotaRozliczenia, "", "", "", "", "", sumKwotaZaplacono,
                sumKwotaZaplaconDecyzji, sumKwotaOpKomDec, sumOpKomOds, sumOpKomUpom,
                sumZaplaconoOplKom,
                sumZaplaconoPrBank,
                sumZaplaconoUpomnienia,
                sumZaplaconoOdsetki,
                sumZaplaconoBezRat,
                sumZaplaconoWRatach,
                sumZaplaconoNadplaty,
                sumKosztUpomnien,
                sumSumaRat,
                sumDoZaplaty
            );

        }

        private void FrmDecyzjeWITD_FormClosing(object sender, FormClosingEventArgs e) {
            // This only raises the flag that the summing loop reads; the close itself is not
            // cancelled.
            this.stop = true;
        }

        private void btnKorespondencja_Click(object sender, EventArgs e) {
            // Nothing happens when bds has no current item or when that item is not a DataRowView.
            DataRowView view = this.bds.Current as DataRowView;
            if (view == null) return;
            DSDecyzjeWITD.MDTDecyzjeWITDRow row = (DSDecyzjeWITD.MDTDecyzjeWITDRow)view.Row;
            if (row == null) return;

            // The decision is fetched again by its number, so the control gets an MDTDecyzjeWITD
            // object rather than the dataset row.
            MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);

            CntrlMDTKorespondencjaWITD korDec = new CntrlMDTKorespondencjaWITD(upr);
            korDec.Pokaz(decyzja, this);
        }

        private void linkTytuly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            DataRowView view = this.bds.Current as DataRowView;
            if (view == null) return;
            DSDecyzjeWITD.MDTDecyzjeWITDRow row = (DSDecyzjeWITD.MDTDecyzjeWITDRow)view.Row;
            if (row == null) return;

            // This uses the same lookup by NrDec as the correspondence button, so both views open
            // on the same decision.
            MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);

            CntrlMDTKolejneTytulyWITD kolTyl = new CntrlMDTKolejneTytulyWITD(upr);
            kolTyl.Pokaz(decyzja, this);
        }

        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit Dispose call, not when
            // disposing is false.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }



}
