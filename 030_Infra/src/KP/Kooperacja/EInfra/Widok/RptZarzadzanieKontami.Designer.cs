namespace Infra.KP.Kooperacja.EInfra.Widok
{
    partial class RptZarzadzanieKontami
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptZarzadzanieKontami));
            this.rptRaport = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaport)).BeginInit();
            this.SuspendLayout();
            // 
            // rptRaport
            // 
            this.rptRaport.ReportDefinition = resources.GetString("rptRaport.ReportDefinition");
            this.rptRaport.ReportName = "RptZarzadzanieKontami";
            this.rptRaport.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptRaport_StartSection);
            // 
            // RptZarzadzanieKontami
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 7);
            this.Name = "RptZarzadzanieKontami";
            this.Text = "FORMA JEST TYLKO KONTENEREM RAPORTU";
            ((System.ComponentModel.ISupportInitialize)(this.rptRaport)).EndInit();
            this.ResumeLayout(false);
        }

        private C1.Win.C1Report.C1Report rptRaport;
    }
}
