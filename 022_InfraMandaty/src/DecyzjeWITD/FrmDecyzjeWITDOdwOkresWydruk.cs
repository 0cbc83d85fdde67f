/*
 * Fetches decisions for a date range through DajWszystkoFrmMDTDecyzjeOdwOkresWydruk into a
 * DSFrmDecyzjeWITDOdwOkresWydruk dataset and shows them as a printed report. The title starts with
 * "Decyzje niewymagalne (odwołania GITD)". The constructor builds four report objects from stored
 * definitions. PokazWydruk then checks for rows, adds a title row, binds the reports and passes
 * them to FrmWydruk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Report;

using Wydruki.Prezentacja;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Automaty;

namespace Infra.Mandaty.DecyzjeWITD
{
    /// <summary>
    /// wydruk raportu przedstawiającego decyzje na podstawie daty wysyłki
    /// </summary>
    public class FrmDecyzjeWITDOdwOkresWydruk : System.Windows.Forms.Form
    {
        /// <summary>
        /// uprawnienia użytkownika
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// obiekt zapewnia interaktywność z serwerem
        /// </summary>
        private CntrlDecyzjeWITD cntrl;

        private C1Report rptRapWyboru;
        private C1Report rptDetale;
        private C1Report rptTabelaNaglowkow;
        private C1Report rptTabelaNumerow;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// konstruktor
        /// </summary>
        public FrmDecyzjeWITDOdwOkresWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            // Creates the report objects that PokazWydruk binds, so it must come before any call
            // to that method.
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// pokazuje wydruk
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWITDOdwOkresWydruk ds = new DSFrmDecyzjeWITDOdwOkresWydruk();
            MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeOdwOkresWydruk(ds, dataOd, dataDo);
            // With no rows the user gets a notice and the method returns before any binding or
            // viewer.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }


            // kodRap is passed to FrmWydruk together with the "MDT" code, and each of these report
            // forms passes a different one.
            string kodRap = "MDT-DEC-ODWOKRESWITD";
            string tytul = "Decyzje niewymagalne (odwołania GITD) za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // One title row is added per call, and it is the only content rptRapWyboru prints.
            ds.RapWyboru.AddRapWyboruRow(tytul);

            // The detail, header and number reports share this one source over the decision table,
            // so all three show the same rows.
            BindingSource src = new BindingSource(ds, "MDTDecyzjeWITD");
            this.rptDetale.DataSource.Recordset = src;
            this.rptTabelaNaglowkow.DataSource.Recordset = src;
            this.rptTabelaNumerow.DataSource.Recordset = src;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr,
                "MDT", kodRap, rptRapWyboru,
                null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, src,
                new Dictionary<string, string>());

            // The viewer is shown modally, owned by this form, only when Anuluj is false, and is
            // disposed afterwards either way.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// default
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing explicitly and when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region What do designer say

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWITDOdwOkresWydruk));
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            this.SuspendLayout();
            // 
            // rptRapWyboru
            // 
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru Report";
            // 
            // rptDetale
            // 
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTDecyzje Report";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "MDTDecyzje Report";
            // 
            // rptTabelaNumerow
            // 
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "MDTDecyzje Report";
            // 
            // FrmDecyzjeWITDOdwOkresWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWITDOdwOkresWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
