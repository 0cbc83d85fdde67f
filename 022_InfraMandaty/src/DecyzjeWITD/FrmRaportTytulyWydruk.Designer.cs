namespace Infra.Mandaty.DecyzjeWITD
{
    partial class FrmRaportTytulyWydruk
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRaportTytulyWydruk));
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
            this.rptDetale.ReportName = "Decyzje Report";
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
            // FrmRaportTytulyWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRaportTytulyWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;



    }
}
