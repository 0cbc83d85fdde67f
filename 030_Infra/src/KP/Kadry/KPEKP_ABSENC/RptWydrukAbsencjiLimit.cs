/*
 * Hosts six C1Report definitions loaded from resources and prints the absence-limit listing
 * through FrmWydruk. DrukujZPodgladem picks a header and detail report from the komorkami and
 * zbiorczo flags and binds the detail report to a BindingSource over the given data. It writes the
 * non-empty filter lines into the selection report. Unless the limits are settled in days, it
 * replaces the hour fields' texts with conversion expressions. The Pole properties find those
 * fields through zbiorczy and rptDetale, so they work only after DrukujZPodgladem has set both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    using Wydruki = global::Wydruki;
    public class RptWydrukAbsencjiLimit : Form
    {
        private C1Report rptNaglowek;
        private C1Report rptDetale;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// These five filter description lines are printed in the selection report; empty ones are
        /// skipped.
        /// </summary>
        private string txt_1;
        private string txt_2;
        private string txt_3;
        private string txt_4;
        private string txt_5;
        /// <summary>
        /// True only in collective mode without per-unit grouping; it redirects several Pole
        /// properties to repDetale_Z.
        /// </summary>
        private Boolean zbiorczy;

        private System.ComponentModel.IContainer components = null;
        private C1Report repRaportWyboru;
        private C1Report repNagl_Z;
        private C1Report repDetale_Z;
        private C1Report repNagl_I;
        private C1Report repDetale_I;
        private C1Report repDetale_IAlf;

        public RptWydrukAbsencjiLimit(Infra.Bezpieczenstwo.Uprawnienia up)
        {
            upr = up;

            InitializeComponent();
        }


        public void DrukujZPodgladem(BindingSource bds, String txt1, String txt2,
            String txt3, String txt4, String txt5, Boolean rozliczenieWDniach,
            Boolean komorkami, Boolean zbiorczo, IWin32Window oknoRodzica)
        {
            txt_1 = txt1;
            txt_2 = txt2;
            txt_3 = txt3;
            txt_4 = txt4;
            txt_5 = txt5;

            // komorkami wins: with both flags set, zbiorczy is false and the unit report pair is
            // used.
            zbiorczy = !komorkami & zbiorczo;

            if (komorkami)
            {
                rptNaglowek = repNagl_I;
                rptDetale = repDetale_I;
            }
            else if (zbiorczo)
            {
                rptNaglowek = repNagl_Z;
                rptDetale = repDetale_Z;
            }
            else
            {
                // With neither flag set, the unit header is paired with repDetale_IAlf.
                rptNaglowek = repNagl_I;
                rptDetale = repDetale_IAlf;
            }

            C1Report crpt = repRaportWyboru;

            BindingSource bsource = new BindingSource();
            bsource.DataSource = bds;

            // RecordSource is cleared so that the detail report reads from the bound BindingSource
            // instead.
            rptDetale.DataSource.RecordSource = null;
            rptDetale.DataSource.Recordset = bsource;

            rptNaglowek.DataSource.RecordSource = null;

            Field fld_txt = PoleRaportWyboru;
            // Each non-empty line is indented by ten spaces and ends with a newline.
            fld_txt.Text = (txt_1 != "" ? "          " + txt_1 + Environment.NewLine : "") +
                           (txt_2 != "" ? "          " + txt_2 + Environment.NewLine : "") +
                           (txt_3 != "" ? "          " + txt_3 + Environment.NewLine : "") +
                           (txt_4 != "" ? "          " + txt_4 + Environment.NewLine : "") +
                           (txt_5 != "" ? "          " + txt_5 + Environment.NewLine : "");


            if (!rozliczenieWDniach)
            {
                // The expression removes the fractional part of the decimal hours and adds it back
                // times 3/5. For example, 7.5 gives 7.5 - 0.5 + 0.3 = 7.3.
                PoleLimitWykorzystany.Text = "LimitWykorzGodzDec-((100*(LimitWykorzGodzDec) Mod 100)/100)  +(((100*(LimitWykorzGodzDec) Mod 100)/100) *3/5)";



                // Unit subtotal fields exist only in the unit or collective layouts.
                if (komorkami | zbiorczo)
                {
                    PoleSumaKomorkiLimitWykorzystany.Text = "LimitWykorzSumDec-((100*(LimitWykorzSumDec) Mod 100)/100)  +(((100*(LimitWykorzSumDec) Mod 100)/100) *3/5)";
                }

                PoleSumaOgolemLimitWykorzystany.Text = "LimitWykorzSumOgDec-((100*(LimitWykorzSumOgDec) Mod 100)/100)  +(((100*(LimitWykorzSumOgDec) Mod 100)/100) *3/5)";

                PoleLimitPozostaly.Text = "LimitPozostGodz-((100*(LimitPozostGodz) Mod 100)/100)  +(((100*(LimitPozostGodz) Mod 100)/100) *3/5)";

                if (komorkami | zbiorczo)
                {
                    PoleSumaKomorkiLimitPozostaly.Text = "LimitPozostalySumDec-((100*(LimitPozostalySumDec) Mod 100)/100)  +(((100*(LimitPozostalySumDec) Mod 100)/100) *3/5)";
                }

                PoleSumaOgolemLimitPozostaly.Text = "LimitPozostalySumOgDec-((100*(LimitPozostalySumOgDec) Mod 100)/100)  +(((100*(LimitPozostalySumOgDec) Mod 100)/100) *3/5)";

                PoleLimitPozostalyZalegly.Text = "LimitPozostBoGodzDec-((100*(LimitPozostBoGodzDec) Mod 100)/100)  +(((100*(LimitPozostBoGodzDec) Mod 100)/100) *3/5)";

                if (komorkami | zbiorczo)
                {
                    PoleSumaKomorkiLimitPozostalyZalegly.Text = "LimitPozostalySumBODec-((100*(LimitPozostalySumBODec) Mod 100)/100)  +(((100*(LimitPozostalySumBODec) Mod 100)/100) *3/5)";
                }

                PoleSumaOgolemLimitPozostalyZalegly.Text = "LimitPozostalySumOgBODec-((100*(LimitPozostalySumOgBODec) Mod 100)/100)  +(((100*(LimitPozostalySumOgBODec) Mod 100)/100) *3/5)";
            }

            Wydruki.Prezentacja.FrmWydruk dialog =
                new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-RK-ABSLIM", crpt,
                    null, rptNaglowek,
                    null,
                    rptDetale,
                    null,
                    bsource,
                    new Dictionary<string, string>(),
                    new string[0]);

            // If the print dialog reports Anuluj, nothing is shown.
            if (dialog.Anuluj)
                return;

            dialog.PokazSlownik();
        }



        C1.Win.C1Report.Field PoleRaportWyboru
        {
            get { return repRaportWyboru.Fields["txtRaportWyboru"] as C1.Win.C1Report.Field; }
        }

        C1.Win.C1Report.Field PoleLimitWykorzystany
        {
            // In collective mode this field is taken from repDetale_I, not from the selected
            // detail report.
            get { return (zbiorczy ? repDetale_I : rptDetale).Fields["LimitWykorzystany_osoba"] as C1.Win.C1Report.Field; }
        }


        C1.Win.C1Report.Field PoleSumaKomorkiLimitWykorzystany
        {
            get {
                // Subtotals come from repDetale_Z in collective mode and from the selected detail
                // report otherwise.
                if (!zbiorczy)
                    return rptDetale.Fields["LimitWykorzystany_Kom"] as C1.Win.C1Report.Field;
                else
                    return repDetale_Z.Fields["LimitWykorzystany"] as C1.Win.C1Report.Field;
            }
        }

        C1.Win.C1Report.Field PoleSumaOgolemLimitWykorzystany
        {
            get 
            {
                if (!zbiorczy)
                {
                    return rptDetale.Fields["LimitWykorzystanyOgolem"] as C1.Win.C1Report.Field;
                }
                else
                    return repDetale_Z.Fields["LimitWykorzystanyOgolem"] as C1.Win.C1Report.Field;
            }
        }

        C1.Win.C1Report.Field PoleLimitPozostaly
        {
            get { return rptDetale.Fields["LimitPozostaly_osoba"] as C1.Win.C1Report.Field; }
        }

        C1.Win.C1Report.Field PoleSumaKomorkiLimitPozostaly
        {
            get
            {
                if (!zbiorczy)
                    return rptDetale.Fields["LimitPozostaly_Kom"] as C1.Win.C1Report.Field;
                else
                    return repDetale_Z.Fields["LimitPozostaly"] as C1.Win.C1Report.Field;
            }
        }

        C1.Win.C1Report.Field PoleSumaOgolemLimitPozostaly
        {
            get
            {
                if (!zbiorczy)
                {
                    return rptDetale.Fields["LimitPozostalyOgolem"] as C1.Win.C1Report.Field;
                }
                else
                    return repDetale_Z.Fields["LimitPozostalyOgolem"] as C1.Win.C1Report.Field;
            }
        }

        C1.Win.C1Report.Field PoleLimitPozostalyZalegly
        {
            get { return rptDetale.Fields["LimitPozostalyZalegly_osoba"] as C1.Win.C1Report.Field; }
        }

        C1.Win.C1Report.Field PoleSumaKomorkiLimitPozostalyZalegly
        {
            get
            {
                if (!zbiorczy)
                    return rptDetale.Fields["LimitPozostalyZalegly_Kom"] as C1.Win.C1Report.Field;
                else
                    return repDetale_Z.Fields["LimitPozostalyZalegly"] as C1.Win.C1Report.Field;
            }
        }

        C1.Win.C1Report.Field PoleSumaOgolemLimitPozostalyZalegly
        {
            get {
                if (!zbiorczy)
                {
                    return rptDetale.Fields["LimitPozostalyZaleglyOgolem"] as C1.Win.C1Report.Field;
                }
                else
                    return repDetale_Z.Fields["LimitPozostalyZaleglyOgolem"] as C1.Win.C1Report.Field;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each report's layout is read as a string from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWydrukAbsencjiLimit));
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.repNagl_Z = new C1.Win.C1Report.C1Report();
            this.repDetale_Z = new C1.Win.C1Report.C1Report();
            this.repNagl_I = new C1.Win.C1Report.C1Report();
            this.repDetale_I = new C1.Win.C1Report.C1Report();
            this.repDetale_IAlf = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_I)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_I)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_IAlf)).BeginInit();
            this.SuspendLayout();
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // repNagl_Z
            // 
            this.repNagl_Z.ReportDefinition = resources.GetString("repNagl_Z.ReportDefinition");
            this.repNagl_Z.ReportName = "repNagl_Z";
            // 
            // repDetale_Z
            // 
            this.repDetale_Z.ReportDefinition = resources.GetString("repDetale_Z.ReportDefinition");
            this.repDetale_Z.ReportName = "repDetale_Z";
            // 
            // repNagl_I
            // 
            this.repNagl_I.ReportDefinition = resources.GetString("repNagl_I.ReportDefinition");
            this.repNagl_I.ReportName = "repNagl_I";
            // 
            // repDetale_I
            // 
            this.repDetale_I.ReportDefinition = resources.GetString("repDetale_I.ReportDefinition");
            this.repDetale_I.ReportName = "repDetale_I";
            // 
            // repDetale_IAlf
            // 
            this.repDetale_IAlf.ReportDefinition = resources.GetString("repDetale_IAlf.ReportDefinition");
            this.repDetale_IAlf.ReportName = "repDetale_IAlf";
            // 
            // RptWydrukAbsencjiLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "RptWydrukAbsencjiLimit";
            this.Text = "RptWydrukAbsencjiLimit";
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_I)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_I)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_IAlf)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
