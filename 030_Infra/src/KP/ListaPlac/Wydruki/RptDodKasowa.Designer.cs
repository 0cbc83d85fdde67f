namespace Infra.KP.ListaPlac.Wydruki {
  partial class RptDodKasowa {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources =
          new System.ComponentModel.ComponentResourceManager(typeof(RptDodKasowa));
      this.label1 = new System.Windows.Forms.Label();
      this.rptKasowa = new C1.Win.C1Report.C1Report();
      this.rptKasowaNaglowek = new C1.Win.C1Report.C1Report();
      ((System.ComponentModel.ISupportInitialize)(this.rptKasowa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptKasowaNaglowek)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(173, 52);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(94, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kontener raportów";
      // 
      // rptKasowa
      // 
      this.rptKasowa.ReportDefinition = resources.GetString("rptKasowa.ReportDefinition");
      this.rptKasowa.ReportName = "rptKasowa";
      this.rptKasowa.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptKasowa_StartSection);
      // 
      // rptKasowaNaglowek
      // 
      this.rptKasowaNaglowek.ReportDefinition = resources.GetString("rptKasowaNaglowek.ReportDefinition");
      this.rptKasowaNaglowek.ReportName = "rptKasowaNaglowek";
      // 
      // RptDodKasowa
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(548, 159);
      this.Controls.Add(this.label1);
      this.Name = "RptDodKasowa";
      this.Text = "RptDodKasowa";
      ((System.ComponentModel.ISupportInitialize)(this.rptKasowa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptKasowaNaglowek)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private C1.Win.C1Report.C1Report rptKasowa;
    private C1.Win.C1Report.C1Report rptKasowaNaglowek;
  }
}
