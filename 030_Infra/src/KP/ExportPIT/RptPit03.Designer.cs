namespace Infra.KP.ExportPIT {
  partial class RptPit03 {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptPit03));
      this.repNagl = new C1.Win.C1Report.C1Report();
      this.repDetale = new C1.Win.C1Report.C1Report();
      this.repRaportWyboru = new C1.Win.C1Report.C1Report();
      ((System.ComponentModel.ISupportInitialize)(this.repNagl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
      this.SuspendLayout();
      // 
      // repNagl
      // 
      this.repNagl.ReportDefinition = resources.GetString("repNagl.ReportDefinition");
      this.repNagl.ReportName = "repNagl";
      // 
      // repDetale
      // 
      this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
      this.repDetale.ReportName = "repDetale";
      // 
      // repRaportWyboru
      // 
      this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
      this.repRaportWyboru.ReportName = "New Report";
      this.repRaportWyboru.StartReport += new System.EventHandler(this.repRaportWyboru_StartReport);
      // 
      // RptPit03
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(292, 273);
      this.Name = "RptPit03";
      this.Text = "RptPit03";
      ((System.ComponentModel.ISupportInitialize)(this.repNagl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private C1.Win.C1Report.C1Report repNagl;
    private C1.Win.C1Report.C1Report repDetale;
    private C1.Win.C1Report.C1Report repRaportWyboru;
  }
}
