/*
 * Prepares and previews tax printouts through two paths: a zaliczka path and a ryczałt path. Each
 * DrukujZPodgladem method stores its texts, picks a header and a detail report, and wraps the
 * caller's binding source as the detail report's data. It then writes the selection and header
 * text fields and opens FrmWydruk, calling PokazSlownik unless the window reports Anuluj. The
 * zaliczka path can also prepare the annual settlement summary held in a subreport.
 * repDetale_StartReport fills the rest of that summary from rPod and the tax sums when repDetale_Z
 * starts, if podsumowanieRR_ is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Wydruki.Prezentacja;
using Infra.Formy;
using System.Linq;
using Infra.KPPLA_Comp;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Kadry.KPPLA_PODATKI
{
    public partial class RptPodatkiPrac_Druk : System.Windows.Forms.Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr = null;
        string txt_1, txt_2, txt_3, txt_4, txt_5, txt_6, txt_7;
        Infra.KP.Kadry.KPPLA.RozliczenieRocznePodatku rPod;
        bool podsumowanieRR_ = false;
        /// <summary>
        /// Sums of PodatekPobrany and PodatekZaniechany over kPPodatki rows whose KodPrzych is not
        /// "RR"; the zaliczka path fills them and repDetale_StartReport reads them.
        /// </summary>
        decimal s_podatek = 0, s_podatekZan = 0;
        KPPodatkiDS.KPPodatkiDataTable kPPodatki = null;

        /// <summary>
        /// The preview opened by the zaliczka path, reset to null on cancel; the ryczałt path uses
        /// a local variable, so this field does not change there.
        /// </summary>
        global::Wydruki.Prezentacja.FrmWydruk frmW;
        public global::Wydruki.Prezentacja.FrmWydruk FrmWyd
        {
            get { return frmW; }
            set { frmW = value; }
        }

        /// <summary>
        /// Header report of the current path; PoleNaglPrac and PoleNagl2 read from it, so it must
        /// be assigned before they are used.
        /// </summary>
        C1.Win.C1Report.C1Report rptNaglowek = null;
        char zal_rycz = 'Z';

        public RptPodatkiPrac_Druk(Infra.Bezpieczenstwo.Uprawnienia upr, KPPodatkiDS.KPPodatkiDataTable kPPodatki)
        {
            InitializeComponent();

            this.upr = upr;
            this.kPPodatki = kPPodatki;
        }

        /// <summary>
        /// With wgPrzychodow, the detail report grouped by income is used, and the caller's own bds
        /// is re-sorted by KodPrzych and then DataPrzychodu.
        /// </summary>
        public void DrukujZPodgladem_Z(System.Windows.Forms.BindingSource bds, string txt1, string txt2, string txt3, string txt4, string txt5, string txt6, string txt7, bool podsumowanieRR, Infra.KP.Kadry.KPPLA.RozliczenieRocznePodatku rrPod, string nipP, System.Windows.Forms.IWin32Window oknoRodzica, bool wgPrzychodow = false)
        {

            zal_rycz = 'Z';
            txt_1 = txt1;
            txt_2 = txt2;
            txt_3 = txt3;
            txt_4 = txt4;
            txt_5 = txt5;
            txt_6 = txt6;
            txt_7 = txt7;
            rPod = rrPod;
            podsumowanieRR_ = false;
            podsumowanieRR = false;

            repNagl_Z.Fields["NaglPrac"].Text = "";
            rptNaglowek = repNagl_Z;

            C1.Win.C1Report.C1Report repDet;
            if (!wgPrzychodow)
            {
                repDet = repDetale_Z;
            }
            else
            {
                repDet = repDetale_Z_wgPrzych;
                bds.Sort = "KodPrzych, DataPrzychodu";
            }
            C1.Win.C1Report.C1Report repRap = repRaportWyboru;

            // A new source is layered over bds and the definition's record source is cleared, so
            // the detail report reads its rows from bd.
            System.Windows.Forms.BindingSource bd = new BindingSource();
            bd.DataSource = bds;

            repDet.DataSource.RecordSource = null;
            repDet.DataSource.Recordset = bd;


            rptNaglowek.DataSource.RecordSource = null;


            C1.Win.C1Report.Field pr = PoleRaportWyboru;
            // The txt1 and txt2 lines, and the NIP line, are each indented ten spaces and end in
            // CRLF; empty values add no line.
            pr.Text = txt_1 != "" ? "          " + txt_1 + "\r\n" : "";
            pr.Text += txt_2 != "" ? "          " + txt_2 + "\r\n" : "";
            if (!String.IsNullOrEmpty(nipP))
            {
                pr.Text += "          NIP Płatnika: " + nipP + "\r\n";
            }

            C1.Win.C1Report.Field pn2 = PoleNagl2;
            string np = txt_3 + "\r\n";
            np += txt_4 + "\r\n";
            np += txt_5 + "\r\n";

            pn2.Text = txt_6 + "\r\n";
            pn2.Text += txt_7 + "\r\n";

            rptNaglowek.Fields["NaglPrac"].Text = np;

            C1.Win.C1Report.Field psRR = PoleSumaRR;
            // Without a summary, the footer is set to height 270 and SumaRR is hidden. With one,
            // any exception is swallowed, and the rate and both sums then stay as they were.
            if (!podsumowanieRR)
            {
                repDet.Sections[C1.Win.C1Report.SectionTypeEnum.Footer].Height = 270;
                repDet.Fields["SumaRR"].Visible = false;
            }
            else
            {
                try
                {
                    psRR.Subreport.Fields["Stopa"].Text = "\"{352} \"& [Now] & \" {335} " + rPod.Stopa.ToString("F2") + "%\"";

                    s_podatek = kPPodatki.Where(rw => rw.KodPrzych != "RR").Sum(rw => rw.PodatekPobrany);
                    s_podatekZan = kPPodatki.Where(rw => rw.KodPrzych != "RR").Sum(rw => rw.PodatekZaniechany);
                }
                catch { }
            }
            


            // On cancel the field is cleared and no preview follows.
            frmW = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-DOK-PDF", repRap, null, rptNaglowek, null, repDet, null, bd, new Dictionary<string, string>());
            if (frmW.Anuluj)
            {
                frmW = null;
                return;
            }

            frmW.PokazSlownik();
        }

        /// <summary>
        /// Works like the zaliczka path but has no NIP line and no summary, and clears rPod. The
        /// header lines go through PoleNaglPrac only after rptNaglowek points to repNagl_R.
        /// </summary>
        public void DrukujZPodgladem_R(System.Windows.Forms.BindingSource bds, string txt1, string txt2, string txt3, string txt4, string txt5, string txt6, string txt7, System.Windows.Forms.IWin32Window oknoRodzica)
        {

            zal_rycz = 'R';
            txt_1 = txt1;
            txt_2 = txt2;
            txt_3 = txt3;
            txt_4 = txt4;
            txt_5 = txt5;
            txt_6 = txt6;
            txt_7 = txt7;
            rPod = null;
            podsumowanieRR_ = false;

            rptNaglowek = repNagl_R;
            C1.Win.C1Report.C1Report repDet = repDetale_R;
            C1.Win.C1Report.C1Report repRap = repRaportWyboru;

            System.Windows.Forms.BindingSource bd = new BindingSource();
            bd.DataSource = bds;

            repDet.DataSource.RecordSource = null;
            repDet.DataSource.Recordset = bd;

            rptNaglowek.DataSource.RecordSource = null;

            C1.Win.C1Report.Field pr = PoleRaportWyboru;
            pr.Text = txt_1 != "" ? "          " + txt_1 + "\r\n" : "";
            pr.Text += txt_2 != "" ? "          " + txt_2 + "\r\n" : "";

            C1.Win.C1Report.Field pn = PoleNaglPrac;
            C1.Win.C1Report.Field pn2 = PoleNagl2;
            pn.Text = txt_3 + "\r\n";
            pn.Text += txt_4 + "\r\n";
            pn.Text += txt_5 + "\r\n";

            pn2.Text = txt_6 + "\r\n";
            pn2.Text += txt_7 + "\r\n";

            FrmWydruk frmW = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-DOK-PDR", repRap, null, rptNaglowek, null, repDet, null, bd, new Dictionary<string, string>());
            if (frmW.Anuluj)
            {
                return;
            }

            frmW.PokazSlownik();

        }

        private C1.Win.C1Report.Field PoleRaportWyboru
        {
            get { return repRaportWyboru.Fields["txtRaportWyboru"]; }
        }

        private C1.Win.C1Report.Field PoleNaglPrac
        {
            get { return rptNaglowek.Fields["NaglPrac"]; }
        }

        private C1.Win.C1Report.Field PoleNagl2
        {
            get { return rptNaglowek.Fields["Nagl2"]; }
        }

        /// <summary>
        /// Always reads from repDetale_Z, whichever detail report is in use.
        /// </summary>
        private C1.Win.C1Report.Field PoleSumaRR
        {
            get { return repDetale_Z.Fields["SumaRR"]; }
        }

        private void repRaportWyboru_StartReport(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hooked to repDetale_Z's StartReport. RR_PodatekStopa adds rPod.Podatek to both sums and
        /// rounds to a whole number: 1000.40 + 200.30 + 0 = 1200.70 becomes 1201.
        /// </summary>
        private void repDetale_StartReport(object sender, EventArgs e)
        {
            if (podsumowanieRR_)
            {
                C1.Win.C1Report.Field psRR = PoleSumaRR;
                psRR.Subreport.Fields["RR_Ulga"].Text = rPod.Ulga.ToString("F2");
                psRR.Subreport.Fields["RR_OdliczOdPrzych"].Text = rPod.OdliczOdPrzych.ToString("F2");
                psRR.Subreport.Fields["RR_OdliczOdPodatku"].Text = rPod.OdliczOdPodatku.ToString("F2");
                psRR.Subreport.Fields["RR_PodatekStopa"].Text = Math.Round(rPod.Podatek + s_podatek + s_podatekZan, 0).ToString();
                psRR.Subreport.Fields["RR_PodatekPob"].Text = (s_podatek + s_podatekZan).ToString("F2");
                psRR.Subreport.Fields["RR_Podatek"].Text = rPod.Podatek.ToString("F2");
            }
        }
    }
}
