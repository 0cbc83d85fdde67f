namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    partial class RptKPFK0007
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptKPFK0007));
            this.repNaglowek = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.repDetale56 = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale56)).BeginInit();
            this.SuspendLayout();
            // 
            // repNaglowek
            // 
            this.repNaglowek.ReportDefinition = resources.GetString("repNaglowek.ReportDefinition");
            this.repNaglowek.ReportName = "KP-FK-0034";
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "KP-FK-0034";
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            this.repRaportWyboru.StartReport += new System.EventHandler(this.repRaportWyboru_StartReport);
            // 
            // repDetale56
            // 
            this.repDetale56.ReportDefinition = resources.GetString("repDetale56.ReportDefinition");
            this.repDetale56.ReportName = "KP-FK-0056";
            // 
            // RptKPFK0007
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "RptKPFK0007";
            this.Text = "RptKPFK0034";
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale56)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private C1.Win.C1Report.C1Report repNaglowek;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report repDetale56;
    }
}
