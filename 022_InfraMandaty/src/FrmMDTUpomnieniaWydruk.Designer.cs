namespace Infra.Mandaty
{
    partial class FrmMDTUpomnieniaWydruk
    {
        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report rptUpomnienieFront;
        private C1.Win.C1Report.C1Report rptUpomnienieBack;
        private C1.Win.C1Report.C1Report rptUpomnienie;
        private C1.Win.C1Report.C1Report rptUpomOds;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTUpomnieniaWydruk));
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
            // FrmMDTUpomnieniaWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMDTUpomnieniaWydruk";
            this.Text = "FrmMDTUpomnieniaWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienieFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienieBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomnienie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptUpomOds)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
