namespace Infra.KP.ExportZUS
{
    partial class FrmKPZUSDRA02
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZUSDRA02));
            this.repNagl = new C1.Win.C1Report.C1Report();
            this.repNumery = new C1.Win.C1Report.C1Report();
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.repRaportWyboru = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repNagl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
            this.SuspendLayout();
            // 
            // repNagl
            // 
            this.repNagl.ReportDefinition = resources.GetString("repNagl.ReportDefinition");
            this.repNagl.ReportName = "RetAbsencje Report";
            // 
            // repNumery
            // 
            this.repNumery.ReportDefinition = resources.GetString("repNumery.ReportDefinition");
            this.repNumery.ReportName = "RetAbsencje ReportNumery";
            // 
            // repDetale
            // 
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "RetAbsencje ReportDet";
            this.repDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_StartSection);
            // 
            // repRaportWyboru
            // 
            this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            this.repRaportWyboru.ReportName = "New Report";
            this.repRaportWyboru.StartReport += new System.EventHandler(this.repRaportWyboru_StartReport);
            // 
            // FrmKPZUSDRA02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 264);
            this.Name = "FrmKPZUSDRA02";
            this.Text = "FrmKPZUSDRA02";
            ((System.ComponentModel.ISupportInitialize)(this.repNagl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Report.C1Report repNagl;
        private C1.Win.C1Report.C1Report repNumery;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repRaportWyboru;


    }
}
