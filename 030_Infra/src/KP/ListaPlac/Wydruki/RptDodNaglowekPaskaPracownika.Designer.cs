namespace Infra.KP.ListaPlac.Wydruki {
  partial class RptDodNaglowekPaskaPracownika {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources =
          new System.ComponentModel.ComponentResourceManager(typeof(RptDodNaglowekPaskaPracownika));
      this.label1 = new System.Windows.Forms.Label();
      this.rptNaglowekPaska = new C1.Win.C1Report.C1Report();
      ((System.ComponentModel.ISupportInitialize)(this.rptNaglowekPaska)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(171, 62);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(94, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kontener raportów";
      // 
      // rptNaglowekPaska
      // 
      this.rptNaglowekPaska.ReportDefinition = resources.GetString("rptNaglowekPaska.ReportDefinition");
      this.rptNaglowekPaska.ReportName = "rptNaglowekPracownika";
      this.rptNaglowekPaska.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptNaglowekPaska_StartSection);
      // 
      // RptDodNaglowekPaskaPracownika
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(467, 158);
      this.Controls.Add(this.label1);
      this.Name = "RptDodNaglowekPaskaPracownika";
      this.Text = "RptDodNaglowekPaskaPracownika";
      ((System.ComponentModel.ISupportInitialize)(this.rptNaglowekPaska)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private C1.Win.C1Report.C1Report rptNaglowekPaska;
  }
}
