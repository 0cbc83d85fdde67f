/*
 * Prints the decisions found for a date range under a month caption. PokazWydruk fills a typed
 * dataset through DebtDecisionRecord and stops with a toast when no decision rows come back.
 * Otherwise it adds a one-row caption table, binds the decision rows to three C1 report sections
 * and hands everything to FrmWydruk, which is shown modally unless it reports Anuluj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;
using Infra.Automaty;

namespace Infra.Mandaty.DecyzjeW
{
    public class FrmDecyzjeWWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeW cntrl;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmDecyzjeWWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWWydruk dsWydruk = new DSFrmDecyzjeWWydruk();
            DebtDecisionRecord.DajWszystkoFrmMDTDecyzjeWydruk(dsWydruk, dataOd, dataDo);

            if (dsWydruk.MDTDecyzjeW.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // Only dataOd's month and year enter the caption, with no zero padding: a March dataOd
            // gives "3/" followed by the year, and dataDo is used only by the query above.
            string tekst = "Decyzje za miesiąc " + dataOd.Month.ToString() + "/" + dataOd.Year.ToString();

            dsWydruk.RapWyboru.AddRapWyboruRow(tekst);

            // The three decision sections share this BindingSource so their current row and row
            // order stay in step, while rptRapWyboru reads only the caption table.
            BindingSource BindSrc = new BindingSource(dsWydruk, dsWydruk.MDTDecyzjeW.TableName);
            rptDetale.DataSource.Recordset = BindSrc;
            rptTabelaNaglowkow.DataSource.Recordset = BindSrc;
            rptTabelaNumerow.DataSource.Recordset = BindSrc;
            rptRapWyboru.DataSource.Recordset = dsWydruk.RapWyboru;

            var fWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-MIESIACW",
                                        rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null,
                                        BindSrc, new Dictionary<string, string>(), new string[0]);
            if (!fWydruk.Anuluj)
                fWydruk.ShowDialog(this);
            fWydruk.Dispose();
                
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
        /// Each report layout is loaded from the form's resources under a key built from its field
        /// name, so renaming a field needs the matching resource key renamed too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWWydruk));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            this.SuspendLayout();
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
            // rptRapWyboru
            // 
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru Report";
            // 
            // FrmDecyzjeWWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
