namespace Infra.KP.Kadry.KPPLA_PODATKI
{
    partial class RptPodatkiPrac_Druk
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptPodatkiPrac_Druk));
            this.repNagl_Z = new C1.Win.C1Report.C1Report();
            this.repDetale_Z = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.kopiaDet = new C1.Win.C1Report.C1Report();
            this.repNagl_R = new C1.Win.C1Report.C1Report();
            this.repDetale_R = new C1.Win.C1Report.C1Report();
            this.repDetale_Z_wgPrzych = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_Z)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kopiaDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_Z_wgPrzych)).BeginInit();
            this.SuspendLayout();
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
            this.repDetale_Z.StartReport += new System.EventHandler(this.repDetale_StartReport);
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            // 
            // kopiaDet
            // 
            this.kopiaDet.ReportDefinition = resources.GetString("kopiaDet.ReportDefinition");
            this.kopiaDet.ReportName = "repDetale";
            // 
            // repNagl_R
            // 
            this.repNagl_R.ReportDefinition = resources.GetString("repNagl_R.ReportDefinition");
            this.repNagl_R.ReportName = "repNagl_Z";
            // 
            // repDetale_R
            // 
            this.repDetale_R.ReportDefinition = resources.GetString("repDetale_R.ReportDefinition");
            this.repDetale_R.ReportName = "repDetale_R";
            // 
            // repDetale_Z_wgPrzych
            // 
            this.repDetale_Z_wgPrzych.ReportDefinition = resources.GetString("repDetale_Z_wgPrzych.ReportDefinition");
            this.repDetale_Z_wgPrzych.ReportName = "repDetale_Z_wgPrzych";
            // 
            // RptPodatkiPrac_Druk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Name = "RptPodatkiPrac_Druk";
            this.Text = "RptPodatkiPrac_Druk";
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_Z)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kopiaDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale_Z_wgPrzych)).EndInit();
            this.ResumeLayout(false);

        }

        private C1.Win.C1Report.C1Report repNagl_Z;
        private C1.Win.C1Report.C1Report repDetale_Z;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report kopiaDet;
        private C1.Win.C1Report.C1Report repNagl_R;
        private C1.Win.C1Report.C1Report repDetale_R;
        private C1.Win.C1Report.C1Report repDetale_Z_wgPrzych;
    }
}
