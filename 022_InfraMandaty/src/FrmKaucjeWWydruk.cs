/*
 * Shows a print preview of payment deposits: three C1 reports loaded from the form's resources are
 * bound to one BindingSource and passed to a FrmWydruk dialog along with the user's permissions.
 * The constructor must run before PokazWydruk, because InitializeComponent creates the reports.
 */
using Infra.Bezpieczenstwo;
using System.Collections.Generic;
using System.Windows.Forms;
using Wydruki.Prezentacja;

namespace Infra.Mandaty
{
    public class FrmKaucjeWWydruk : Form
    {
        #region Pola

        /// <summary>
        /// Uprawnienia i informacje o uzytkowniku
        /// </summary>
        private Uprawnienia upr;
        private CntrlMDTKaucjeW cntrl;
        private DebtDecisionRecord decyzja;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FrmKaucjeWWydruk(Uprawnienia upr, CntrlMDTKaucjeW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        #endregion



        /// <summary>
        /// Dane do wydruku
        /// </summary>
        /// <param name="bds"></param>
        public void PokazWydruk(BindingSource bds, IWin32Window oknoRodzica)
        {
            // All three reports read from the same BindingSource, so they print the same rows.
            this.rptDetale.DataSource.Recordset = bds;
            this.rptTabelaNaglowkow.DataSource.Recordset = bds;
            this.rptTabelaNumerow.DataSource.Recordset = bds;

            // FrmWydruk gets an empty dictionary and an empty string array rather than null.
            Dictionary<string, string> slo = new Dictionary<string, string>();
            FrmWydruk fw = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-KAU-WYKAZW",
                null, null, this.rptTabelaNaglowkow, this.rptTabelaNumerow, this.rptDetale, null, bds, slo, new string[0]);
            // The dialog opens only if Anuluj is false after construction; fw is disposed in both
            // cases.
            if (!fw.Anuluj)
            {
                fw.ShowDialog(this);
            }
            fw.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so here only base.Dispose does
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKaucjeWWydruk));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            this.SuspendLayout();
            // 
            // rptDetale
            // 
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTWplaty Report";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "Tables Report";
            // 
            // rptTabelaNumerow
            // 
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "Tables Report";
            // 
            // FrmKaucjeWWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmKaucjeWWydruk";
            this.Text = "FrmWplatyWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
