using Narzedzia;
namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    partial class RptWariantZbiorczy
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWariantZbiorczy));
            this.rptTabelaNaglowkowWariant12 = new C1.Win.C1Report.C1Report();
            this.label1 = new System.Windows.Forms.Label();
            this.rptWarunkiRaportu = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkowWariant11 = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerowWariant11 = new C1.Win.C1Report.C1Report();
            this.rptDetaleWariant11 = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkowWariant21 = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerowWariant21 = new C1.Win.C1Report.C1Report();
            this.rptDetaleWariant21 = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerowWariant12 = new C1.Win.C1Report.C1Report();
            this.rptDetaleWariant12 = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkowWariant22 = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerowWariant22 = new C1.Win.C1Report.C1Report();
            this.rptDetaleWariant22 = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptWarunkiRaportu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant22)).BeginInit();
            this.SuspendLayout();
            // 
            // rptTabelaNaglowkowWariant12
            // 
            this.rptTabelaNaglowkowWariant12.ReportDefinition = resources.GetString("rptTabelaNaglowkowWariant12.ReportDefinition");
            this.rptTabelaNaglowkowWariant12.ReportName = "New Report";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(344, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Forma nie będzie otwierana. Służy wyłącznie jako kontener dla raportu.";
            // 
            // rptWarunkiRaportu
            // 
            this.rptWarunkiRaportu.ReportDefinition = resources.GetString("rptWarunkiRaportu.ReportDefinition");
            this.rptWarunkiRaportu.ReportName = "rptRaportWarunkow";
            // 
            // rptTabelaNaglowkowWariant11
            // 
            this.rptTabelaNaglowkowWariant11.ReportDefinition = resources.GetString("rptTabelaNaglowkowWariant11.ReportDefinition");
            this.rptTabelaNaglowkowWariant11.ReportName = "New Report";
            // 
            // rptTabelaNumerowWariant11
            // 
            this.rptTabelaNumerowWariant11.ReportDefinition = resources.GetString("rptTabelaNumerowWariant11.ReportDefinition");
            this.rptTabelaNumerowWariant11.ReportName = "New Report";
            // 
            // rptDetaleWariant11
            // 
            this.rptDetaleWariant11.ReportDefinition = resources.GetString("rptDetaleWariant11.ReportDefinition");
            this.rptDetaleWariant11.ReportName = "ROBAbsencje Report";
            // 
            // rptTabelaNaglowkowWariant21
            // 
            this.rptTabelaNaglowkowWariant21.ReportDefinition = resources.GetString("rptTabelaNaglowkowWariant21.ReportDefinition");
            this.rptTabelaNaglowkowWariant21.ReportName = "New Report";
            // 
            // rptTabelaNumerowWariant21
            // 
            this.rptTabelaNumerowWariant21.ReportDefinition = resources.GetString("rptTabelaNumerowWariant21.ReportDefinition");
            this.rptTabelaNumerowWariant21.ReportName = "New Report";
            // 
            // rptDetaleWariant21
            // 
            this.rptDetaleWariant21.ReportDefinition = resources.GetString("rptDetaleWariant21.ReportDefinition");
            this.rptDetaleWariant21.ReportName = "ROBAbsencje Report";
            // 
            // rptTabelaNumerowWariant12
            // 
            this.rptTabelaNumerowWariant12.ReportDefinition = resources.GetString("rptTabelaNumerowWariant12.ReportDefinition");
            this.rptTabelaNumerowWariant12.ReportName = "New Report";
            // 
            // rptDetaleWariant12
            // 
            this.rptDetaleWariant12.ReportDefinition = resources.GetString("rptDetaleWariant12.ReportDefinition");
            this.rptDetaleWariant12.ReportName = "New Report";
            // 
            // rptTabelaNaglowkowWariant22
            // 
            this.rptTabelaNaglowkowWariant22.ReportDefinition = resources.GetString("rptTabelaNaglowkowWariant22.ReportDefinition");
            this.rptTabelaNaglowkowWariant22.ReportName = "New Report";
            // 
            // rptTabelaNumerowWariant22
            // 
            this.rptTabelaNumerowWariant22.ReportDefinition = resources.GetString("rptTabelaNumerowWariant22.ReportDefinition");
            this.rptTabelaNumerowWariant22.ReportName = "New Report";
            // 
            // rptDetaleWariant22
            // 
            this.rptDetaleWariant22.ReportDefinition = resources.GetString("rptDetaleWariant22.ReportDefinition");
            this.rptDetaleWariant22.ReportName = "New Report";
            // 
            // RptWariantZbiorczy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 140);
            this.Controls.Add(this.label1);
            this.Name = "RptWariantZbiorczy";
            this.Text = "RptWariantZbiorczy";
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptWarunkiRaportu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkowWariant22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerowWariant22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetaleWariant22)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkowWariant12;
        private C1.Win.C1Report.C1Report rptWarunkiRaportu;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkowWariant11;
        private C1.Win.C1Report.C1Report rptTabelaNumerowWariant11;
        private C1.Win.C1Report.C1Report rptDetaleWariant11;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkowWariant21;
        private C1.Win.C1Report.C1Report rptTabelaNumerowWariant21;
        private C1.Win.C1Report.C1Report rptDetaleWariant21;
        private C1.Win.C1Report.C1Report rptTabelaNumerowWariant12;
        private C1.Win.C1Report.C1Report rptDetaleWariant12;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkowWariant22;
        private C1.Win.C1Report.C1Report rptTabelaNumerowWariant22;
        private C1.Win.C1Report.C1Report rptDetaleWariant22;

    }
}
