namespace Infra.Mandaty.Decyzje {
    partial class FrmDecyzjeWymagalneZagrWydruk {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWymagalneZagrWydruk));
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
            // FrmDecyzjeWymagalneZagrWydruk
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

        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;
    }
}
