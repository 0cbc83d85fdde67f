/*
 * Sets up a print preview of prepared C1 reports in one of three variants, '1', '2' or '3', and
 * hands the reports to Wydruki.Prezentacja.FrmWydruk. DrukujZPodgladem stores the period text, the
 * variant and the pKwotaWynNal flag in fields. It picks the header and detail reports for the
 * variant, shows or hides sections and fields, rewrites the footer formulas and binds the
 * BindingSource. The two StartReport handlers run when the reports are rendered and read those
 * fields. repDetaleWariant23_StartReport also reads the SumaFP_PL and SumaFGSP_PL texts that
 * DrukujZPodgladem may have replaced, so DrukujZPodgladem has to run before rendering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using C1.Win.C1Report;


namespace Infra.KP.ExportZUS
{
    using Wydruki = global::Wydruki;
    public partial class FrmKPZUSDRA01 : Form
    {

        Uprawnienia upr;
        String zaklad;
        string txtOkresOdDO;
        MenedzerKolumnRaportu menDetale;
        /// <summary>
        /// Holds '1', '2' or '3'; the Wariant caption and the variant branches in DrukujZPodgladem
        /// test only these values.
        /// </summary>
        char wariant;
        /// <summary>
        /// Copied from pKwotaWynNal so that repDetaleWariant23_StartReport can add the same
        /// deduction term when it rebuilds the ZUS8 formula.
        /// </summary>
        bool kwotaWynNal;

        public FrmKPZUSDRA01(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        /// <summary>
        /// Any character other than '1', '2' or '3' leaves the caption as an empty string.
        /// </summary>
        private string Wariant
        {
            get
            {
                string wariant = "";
                switch (this.wariant)
                {
                    case '1':
                        wariant = "Imiennie";
                        break;
                    case '2':
                        wariant = "Według list płac";
                        break;
                    case '3':
                        wariant = "Zestawienie zbiorcze";
                        break;
                }
                return wariant;
            }
        }

        public void DrukujZPodgladem(BindingSource bds, string zaklad, char pwariant,
             bool pMiesiacObr, string txtOkres, bool pKwotaWynNal, bool parSklFP, bool parSklFGSP,
            bool czyFEP, decimal parProcFP, decimal parProcFGSP, IWin32Window oknoRodzica)
        {
            this.zaklad = zaklad;
            this.menDetale = new MenedzerKolumnRaportu(repDetaleWariant1, SectionTypeEnum.Detail);
            this.txtOkresOdDO = txtOkres;
            this.wariant = pwariant;
            this.kwotaWynNal = pKwotaWynNal;


            C1.Win.C1Report.C1Report repNaglowek = null;
            C1.Win.C1Report.C1Report repTabelaNumerow = repNumery;
            C1.Win.C1Report.C1Report repDetale = null;
            C1.Win.C1Report.C1Report repRaportWyboru = this.repRaportWyboru;


            // Clearing RecordSource makes the report take its rows from an assigned Recordset
            // instead of a query stored in its definition; the same pattern is used for the detail
            // and header reports.
            repTabelaNumerow.DataSource.RecordSource = null;

            // Variant '1' prints per-row detail with no section toggling. Variants '2' and '3'
            // share repDetaleWariant23, with the detail section hidden, so only its footers print.
            if (wariant == '1')
            {
                repNaglowek = repNagl1;
                repDetale = repDetaleWariant1;
                repDetale.DataSource.RecordSource = null;
                repDetale.DataSource.Recordset = bds;
            }
            else
            {
                repDetale = repDetaleWariant23;
                repDetale.Sections[SectionTypeEnum.Detail].Visible = false;
                repNaglowek = repNagl2;
                // The header of repNagl2 appears only in variant '2'.
                repNaglowek.Sections[SectionTypeEnum.Header].Visible = (wariant == '2');
                // Rejestr_Footer prints in both variants '2' and '3' and is shaded light gray only
                // in '2'.
                repDetale.Sections["Rejestr_Footer"].Visible = true;
                if (wariant == '3')
                {
                    repDetale.Sections["Rejestr_Footer"].BackColor = Color.Transparent;
                }
                else {
                    repDetale.Sections["Rejestr_Footer"].BackColor = Color.LightGray;
                }

                repDetale.Sections["Lista_Footer"].Visible = (wariant == '2');
                // ZUS1–ZUS8 show only in variant '3' when pMiesiacObr is false. ZUS9 and ZUS10
                // also need pKwotaWynNal.
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS1"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS2"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS3"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS4"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS5"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS6"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS7"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS8"].Visible = (wariant == '3' && !pMiesiacObr);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS9"].Visible = (wariant == '3' && !pMiesiacObr && pKwotaWynNal);
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS10"].Visible = (wariant == '3' && !pMiesiacObr && pKwotaWynNal);

                // The FEP fields in all three footers follow czyFEP alone, whichever variant is
                // chosen.
                repDetale.Sections["Rejestr_Footer"].Fields["FEP1"].Visible = czyFEP;
                repDetale.Sections["Rejestr_Footer"].Fields["FEP2"].Visible = czyFEP;
                repDetale.Sections["Rejestr_Footer"].Fields["FEP3"].Visible = czyFEP;
                repDetale.Sections["Lista_Footer"].Fields["FEP4"].Visible = czyFEP;
                repDetale.Sections["Lista_Footer"].Fields["FEP5"].Visible = czyFEP;
                repDetale.Sections["Lista_Footer"].Fields["FEP6"].Visible = czyFEP;
                repDetale.Sections["Footer"].Fields["FEP7"].Visible = czyFEP;
                repDetale.Sections["Footer"].Fields["FEP8"].Visible = czyFEP;
                repDetale.Sections["Footer"].Fields["FEP9"].Visible = czyFEP;

                // When pKwotaWynNal is set, the formula subtracts 0.001 of (WyplatyZUS minus
                // WyplatyWypadkowe). For example, sums of 5000 and 1000 subtract 4.
                // repDetaleWariant23_StartReport overwrites this text when the report starts.
                repDetale.Sections[SectionTypeEnum.Footer].Fields["ZUS8"].Text = "SUM(OE_Ub + OE_Pl + OR_Ub + OR_Pl+OC_Ub + OC_Pl +OW_Ub + OW_Pl + OZ_Ub + OZ_Pl +O1_Pl + O2_Pl + FEP -WyplatyZUS)" 
                    + (pKwotaWynNal ? " - (Sum(WyplatyZUS) -sum(WyplatyWypadkowe))* 0.001" : "");

                // In variant '3' with parSklFP, the FP contribution is taken from the summed base
                // rather than from per-row amounts. F2 formatting plus the comma-to-dot
                // replacement keeps the decimal literal valid for the report expression in any
                // culture. For example, 2.45 on a base of 1234.56 gives 30.24672, then 3024.672,
                // rounded to 3025, so 30.25.
                if (wariant == '3' & parSklFP)
                {
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["SumaFP_PL"].Text = "Round((SUM(O1_Podst) * " + parProcFP.ToString("F2").Replace(",", ".") + " /100)*100)/100";
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["SumaFP"].Text = "Round((SUM(O1_Podst) * " + parProcFP.ToString("F2").Replace(",", ".") + " /100)*100)/100";
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleFP"].Text = repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleFP"].Text + " *";
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleLegenda"].Visible = true;
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleLegenda"].Text = " * Składki obliczono od łącznej podstawy za okres";

                }
                // Same treatment for FGSP using parProcFGSP and O2_Podst. PoleLegenda is shown if
                // either branch runs.
                if (wariant == '3' & parSklFGSP)
                {
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["SumaFGSP_PL"].Text = "Round((SUM(O2_Podst) * " + parProcFGSP.ToString("F2").Replace(",", ".") + " /100)*100)/100";
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["SumaFGSP"].Text = "Round((SUM(O2_Podst) * " + parProcFGSP.ToString("F2").Replace(",", ".") + " /100)*100)/100";
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleFGSP"].Text = repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleFGSP"].Text + " *";
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleLegenda"].Visible = true;
                    repDetale.Sections[SectionTypeEnum.Footer].Fields["PoleLegenda"].Text = " * Składki obliczono od łącznej podstawy za okres";
                }

                repDetale.DataSource.RecordSource = null;
                    repDetale.DataSource.Recordset = bds;
            }
            // The header report only has its RecordSource cleared and gets no Recordset here.
            repNaglowek.DataSource.RecordSource = null;


            Wydruki.Prezentacja.FrmWydruk frmWydruk = new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-ZUS-DRA-01",
                repRaportWyboru, null, repNaglowek, null, repDetale, null, bds,
                new Dictionary<string, string>());

            // When frmWydruk.Anuluj is set after construction, PokazSlownik is not called.
            if (frmWydruk.Anuluj) return;
            frmWydruk.PokazSlownik();
        }

        private C1.Win.C1Report.Field PoleRaportWyboru
        {
            get
            {
                return repRaportWyboru.Fields["txtRaportWyboru"];
            }
        }

        private void repRaportWyboru_StartReport(object sender, EventArgs e)
        {
            // The period text comes first, then a new line and a ten-space indent before the
            // variant caption. For example, variant '2' gives "<period>\n          Według list
            // płac".
            PoleRaportWyboru.Text = txtOkresOdDO + Environment.NewLine + "          " + Wariant;
        }


        /// <summary>
        /// Each of these getters looks up a footer field of repDetaleWariant23 by name on every
        /// access.
        /// </summary>
        private C1.Win.C1Report.Field PoleSumaAUb
        {
            get
            {
                return repDetaleWariant23.Sections[SectionTypeEnum.Footer].Fields["PoleSumaAUb"];
            }
        }


        private C1.Win.C1Report.Field PoleSumaAPl
        {
            get
            {
                return repDetaleWariant23.Sections[SectionTypeEnum.Footer].Fields["PoleSumaAPl"];
            }
        }

        private C1.Win.C1Report.Field PoleSumaAPl_Ub
        {
            get
            {
                return repDetaleWariant23.Sections[SectionTypeEnum.Footer].Fields["PoleSumaA_Pl_Ub"];
            }
        }

        private C1.Win.C1Report.Field PoleSumaFPPl
        {
            get
            {
                return repDetaleWariant23.Sections[SectionTypeEnum.Footer].Fields["SumaFP_PL"];
            }
        }

        private C1.Win.C1Report.Field PoleSumaFGSPPl
        {
            get
            {
                return repDetaleWariant23.Sections[SectionTypeEnum.Footer].Fields["SumaFGSP_PL"];
            }

        }


        private C1.Win.C1Report.Field PoleSumaZUS
        {
            get
            {
                return repDetaleWariant23.Sections[SectionTypeEnum.Footer].Fields["ZUS8"];
            }

        }

        private void repDetaleWariant23_StartReport(object sender, EventArgs e)
        {
            // Every component is rounded to cents per row before summing: Round(x*100)/100 turns
            // 12.346 into 1234.6, then 1235, then 12.35.
            PoleSumaAUb.Text = "SUM((Round(OE_Ub*100)/100) + (Round(OR_Ub*100)/100) + (Round(OC_Ub*100)/100) + (Round(OW_Ub*100)/100) + (Round(OZ_Ub*100)/100))";
            // The SumaFP_PL and SumaFGSP_PL texts are appended as they stand at render time. They
            // hold either the design-time expressions or those set in DrukujZPodgladem.
            PoleSumaAPl.Text = "SUM((Round(OE_Pl*100)/100) + " +
                "(Round(OR_Pl*100)/100) + (Round(OC_Pl*100)/100) + (Round(OW_Pl*100)/100) + (Round(OZ_Pl*100)/100) + (Round(FEP*100)/100)) + "
                 + PoleSumaFPPl.Text + " + " + PoleSumaFGSPPl.Text;
            // Must follow the two assignments above because it concatenates their texts.
            PoleSumaAPl_Ub.Text = PoleSumaAPl.Text + " + " + PoleSumaAUb.Text;
            // Replaces the ZUS8 formula from DrukujZPodgladem. The FP and FGSP parts here come
            // from the SumaFP_PL and SumaFGSP_PL expressions instead of O1_Pl and O2_Pl.
            PoleSumaZUS.Text = "SUM(OE_Ub + OE_Pl + OR_Ub + OR_Pl+OC_Ub + OC_Pl +OW_Ub + OW_Pl + OZ_Ub + OZ_Pl + FEP -WyplatyZUS) + "
                + PoleSumaFPPl.Text + " + " + PoleSumaFGSPPl.Text + (kwotaWynNal ? " - (Sum(WyplatyZUS) -sum(WyplatyWypadkowe))* 0.001" : "");
        }

    }
}
