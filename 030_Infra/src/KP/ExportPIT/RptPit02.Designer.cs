namespace Infra.KP.ExportPIT {
  partial class RptPit02 {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptPit02));
      this.repNagl_40 = new C1.Win.C1Report.C1Report();
      this.repRaportWyboru = new C1.Win.C1Report.C1Report();
      this.repDetale_40 = new C1.Win.C1Report.C1Report();
      this.repNagl_11 = new C1.Win.C1Report.C1Report();
      this.repDetale_11 = new C1.Win.C1Report.C1Report();
      ((System.ComponentModel.ISupportInitialize)(this.repNagl_40)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale_40)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repNagl_11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale_11)).BeginInit();
      this.SuspendLayout();
      // 
      // repNagl_40
      // 
      this.repNagl_40.ReportDefinition = resources.GetString("repNagl_40.ReportDefinition");
      this.repNagl_40.ReportName = "repNagl_40";
      // 
      // repRaportWyboru
      // 
      this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
      this.repRaportWyboru.ReportName = "New Report";
      this.repRaportWyboru.StartReport += new System.EventHandler(this.repRaportWyboru_StartReport);
      // 
      // repDetale_40
      // 
      this.repDetale_40.ReportDefinition = resources.GetString("repDetale_40.ReportDefinition");
      this.repDetale_40.ReportName = "repDetale";
      // 
      // repNagl_11
      // 
      this.repNagl_11.ReportDefinition = resources.GetString("repNagl_11.ReportDefinition");
      this.repNagl_11.ReportName = "repNagl_11";
      // 
      // repDetale_11
      // 
      this.repDetale_11.ReportDefinition = resources.GetString("repDetale_11.ReportDefinition");
      this.repDetale_11.ReportName = "repDetale";
      // 
      // RptPit02
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 77);
      this.Name = "RptPit02";
      this.Text = "RptPit02";
      ((System.ComponentModel.ISupportInitialize)(this.repNagl_40)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repRaportWyboru)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale_40)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repNagl_11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repDetale_11)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private C1.Win.C1Report.C1Report repNagl_40;
    private C1.Win.C1Report.C1Report repRaportWyboru;
    private C1.Win.C1Report.C1Report repDetale_40;
    private C1.Win.C1Report.C1Report repNagl_11;
    private C1.Win.C1Report.C1Report repDetale_11;
  }
}
