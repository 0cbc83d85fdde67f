namespace Infra.KP.ExportZUS
{
    partial class FrmKPZUSDRA01
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZUSDRA01));
            this.repNagl1 = new C1.Win.C1Report.C1Report();
            this.repNumery = new C1.Win.C1Report.C1Report();
            this.repDetaleWariant1 = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            this.repDetaleWariant23 = new C1.Win.C1Report.C1Report();
            this.repNagl2 = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetaleWariant1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetaleWariant23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl2)).BeginInit();
            this.SuspendLayout();
            // 
            // repNagl1
            // 
            this.repNagl1.ReportDefinition = resources.GetString("repNagl1.ReportDefinition");
            this.repNagl1.ReportName = "RobRCZA Report";
            // 
            // repNumery
            // 
            this.repNumery.ReportDefinition = resources.GetString("repNumery.ReportDefinition");
            this.repNumery.ReportName = "RetAbsencje ReportNumery";
            // 
            // repDetaleWariant1
            // 
            this.repDetaleWariant1.ReportDefinition = resources.GetString("repDetaleWariant1.ReportDefinition");
            this.repDetaleWariant1.ReportName = "RobRCZA ReportDet";
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            this.repRaportWyboru.StartReport += new System.EventHandler(this.repRaportWyboru_StartReport);
            // 
            // repDetaleWariant23
            // 
            this.repDetaleWariant23.ReportDefinition = resources.GetString("repDetaleWariant23.ReportDefinition");
            this.repDetaleWariant23.ReportName = "5";
            this.repDetaleWariant23.StartReport += new System.EventHandler(this.repDetaleWariant23_StartReport);
            // 
            // repNagl2
            // 
            this.repNagl2.ReportDefinition = resources.GetString("repNagl2.ReportDefinition");
            this.repNagl2.ReportName = "RobRCZA Report";
            // 
            // FrmKPZUSDRA01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 264);
            this.Name = "FrmKPZUSDRA01";
            this.Text = "FrmKPZUSDRA01";
            ((System.ComponentModel.ISupportInitialize)(this.repNagl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetaleWariant1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetaleWariant23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Report.C1Report repNagl1;
        private C1.Win.C1Report.C1Report repNumery;
        private C1.Win.C1Report.C1Report repDetaleWariant1;
        private C1.Win.C1Report.C1Report repRaportWyboru;
        private C1.Win.C1Report.C1Report repDetaleWariant23;
        private C1.Win.C1Report.C1Report repNagl2;

    }
}
