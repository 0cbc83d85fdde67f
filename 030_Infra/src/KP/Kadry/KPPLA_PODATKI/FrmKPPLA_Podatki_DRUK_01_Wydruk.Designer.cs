namespace Infra.KP.Kadry.KPPLA_PODATKI
{
    partial class FrmKPPLA_Podatki_DRUK_01_Wydruk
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPPLA_Podatki_DRUK_01_Wydruk));
            this.repNaglowki11 = new C1.Win.C1Report.C1Report();
            this.repNaglowki12 = new C1.Win.C1Report.C1Report();
            this.repNaglowki21 = new C1.Win.C1Report.C1Report();
            this.repNaglowki22 = new C1.Win.C1Report.C1Report();
            this.repNumery11 = new C1.Win.C1Report.C1Report();
            this.repNumery12 = new C1.Win.C1Report.C1Report();
            this.repNumery21 = new C1.Win.C1Report.C1Report();
            this.repNumery22 = new C1.Win.C1Report.C1Report();
            this.repDetale1 = new C1.Win.C1Report.C1Report();
            this.repDetale2 = new C1.Win.C1Report.C1Report();
            this.repOpis = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repOpis)).BeginInit();
            this.SuspendLayout();
            // 
            // repNaglowki11
            // 
            this.repNaglowki11.ReportDefinition = resources.GetString("repNaglowki11.ReportDefinition");
            this.repNaglowki11.ReportName = "New Report";
            // 
            // repNaglowki12
            // 
            this.repNaglowki12.ReportDefinition = resources.GetString("repNaglowki12.ReportDefinition");
            this.repNaglowki12.ReportName = "New Report";
            // 
            // repNaglowki21
            // 
            this.repNaglowki21.ReportDefinition = resources.GetString("repNaglowki21.ReportDefinition");
            this.repNaglowki21.ReportName = "New Report";
            // 
            // repNaglowki22
            // 
            this.repNaglowki22.ReportDefinition = resources.GetString("repNaglowki22.ReportDefinition");
            this.repNaglowki22.ReportName = "New Report";
            // 
            // repNumery11
            // 
            this.repNumery11.ReportDefinition = resources.GetString("repNumery11.ReportDefinition");
            this.repNumery11.ReportName = "New Report";
            // 
            // repNumery12
            // 
            this.repNumery12.ReportDefinition = resources.GetString("repNumery12.ReportDefinition");
            this.repNumery12.ReportName = "New Report";
            // 
            // repNumery21
            // 
            this.repNumery21.ReportDefinition = resources.GetString("repNumery21.ReportDefinition");
            this.repNumery21.ReportName = "New Report";
            // 
            // repNumery22
            // 
            this.repNumery22.ReportDefinition = resources.GetString("repNumery22.ReportDefinition");
            this.repNumery22.ReportName = "New Report";
            // 
            // repDetale1
            // 
            this.repDetale1.ReportDefinition = resources.GetString("repDetale1.ReportDefinition");
            this.repDetale1.ReportName = "WydrukZaliczka Report";
            // 
            // repDetale2
            // 
            this.repDetale2.ReportDefinition = resources.GetString("repDetale2.ReportDefinition");
            this.repDetale2.ReportName = "WydrukZaliczka Report";
            // 
            // repOpis
            // 
            this.repOpis.ReportDefinition = resources.GetString("repOpis.ReportDefinition");
            this.repOpis.ReportName = "Params Report";
            // 
            // FrmKPPLA_Podatki_DRUK_01_Wydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 268);
            this.Name = "FrmKPPLA_Podatki_DRUK_01_Wydruk";
            this.Text = "FrmKPPLA_Podatki_DRUK_01_Wydruk";
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repOpis)).EndInit();
            this.ResumeLayout(false);

        }

        private C1.Win.C1Report.C1Report repNaglowki11;
        private C1.Win.C1Report.C1Report repNaglowki12;
        private C1.Win.C1Report.C1Report repNaglowki21;
        private C1.Win.C1Report.C1Report repNaglowki22;
        private C1.Win.C1Report.C1Report repNumery11;
        private C1.Win.C1Report.C1Report repNumery12;
        private C1.Win.C1Report.C1Report repNumery21;
        private C1.Win.C1Report.C1Report repNumery22;
        private C1.Win.C1Report.C1Report repDetale1;
        private C1.Win.C1Report.C1Report repDetale2;
        private C1.Win.C1Report.C1Report repOpis;
    }
}
