/*
 * Prints foreign decisions for a period. DebtDecisionRecord.DajPrzeterminowaneZagrWydruk fills the
 * print dataset directly from dataOd, dataDo and naDzien. If any rows came back, PokazWydruk adds
 * a caption row, binds the rows to three report sections and shows FrmWydruk modally unless it
 * reports Anuluj; otherwise it shows a toast.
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
    public class FrmDecyzjeWWymagalneZagrWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeW cntrl;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmDecyzjeWWymagalneZagrWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien)
        {

            DSDecyzjeWWymagalneZagrWydruk dsWydruk = new DSDecyzjeWWymagalneZagrWydruk();

            // Row selection, including how naDzien is applied, happens inside this call;
            // PokazWydruk adds no filter of its own.
            DebtDecisionRecord.DajPrzeterminowaneZagrWydruk(dsWydruk, dataOd, dataDo, naDzien);


            if (dsWydruk.MDTDecyzjeW.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            string tekst = "Wydruk decyzji wymagalnych zagranicznych – przekaz kaucji - za okres od " + dataOd.ToShortDateString()
            + " do " + dataDo.ToShortDateString();

            dsWydruk.RapWyboru.AddRapWyboruRow(tekst);

            // The three decision sections share this BindingSource so their current row and row
            // order stay in step, while rptRapWyboru is bound straight to the one-row caption
            // table.
            BindingSource BindSrc = new BindingSource(dsWydruk, dsWydruk.MDTDecyzjeW.TableName);
            rptDetale.DataSource.Recordset = BindSrc;
            rptTabelaNaglowkow.DataSource.Recordset = BindSrc;
            rptTabelaNumerow.DataSource.Recordset = BindSrc;
            rptRapWyboru.DataSource.Recordset = dsWydruk.RapWyboru;

            // The using block disposes the print form when Anuluj skips the dialog, after the
            // dialog closes, and also when ShowDialog throws.
            using (var fWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WYMZAGRW",
                                        rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null,
                                        BindSrc, new Dictionary<string, string>(), new string[0]))
            {
                if (!fWydruk.Anuluj)
                    fWydruk.ShowDialog(this);
            }

        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then lets Form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWWymagalneZagrWydruk));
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
            // FrmDecyzjeWWymagalneZagrWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWymagalneZagrWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
