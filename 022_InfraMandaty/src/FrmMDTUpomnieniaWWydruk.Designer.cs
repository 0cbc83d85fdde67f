namespace Infra.Mandaty {
    partial class FrmMDTUpomnieniaWWydruk {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTUpomnieniaWWydruk));
            this.rptUpomnienieFront = new C1.Win.C1Report.C1Report();
            this.rptUpomnienieBack = new C1.Win.C1Report.C1Report();
            this.rptUpomnienie = new C1.Win.C1Report.C1Report();
            this.rptUpomOds = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienieFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienieBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomOds)).BeginInit();
            this.SuspendLayout();
            // 
            // rptUpomnienieFront
            // 
            this.rptUpomnienieFront.ReportDefinition = resources.GetString("rptUpomnienieFront.ReportDefinition");
            this.rptUpomnienieFront.ReportName = "MDTUpomnienia Report";
            // 
            // rptUpomnienieBack
            // 
            this.rptUpomnienieBack.ReportDefinition = resources.GetString("rptUpomnienieBack.ReportDefinition");
            this.rptUpomnienieBack.ReportName = "MDTUpomnienia Report";
            // 
            // rptUpomnienie
            // 
            this.rptUpomnienie.ReportDefinition = resources.GetString("rptUpomnienie.ReportDefinition");
            this.rptUpomnienie.ReportName = "MDTUpomnienia Report";
            // 
            // rptUpomOds
            // 
            this.rptUpomOds.ReportDefinition = resources.GetString("rptUpomOds.ReportDefinition");
            this.rptUpomOds.ReportName = "MDTUpomnienia Report";
            // 
            // FrmMDTUpomnieniaWWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMDTUpomnieniaWWydruk";
            this.Text = "FrmMDTUpomnieniaWWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienieFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienieBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomOds)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Report.C1Report rptUpomnienieFront;
        private C1.Win.C1Report.C1Report rptUpomnienieBack;
        private C1.Win.C1Report.C1Report rptUpomnienie;
        private C1.Win.C1Report.C1Report rptUpomOds;

    }
}
