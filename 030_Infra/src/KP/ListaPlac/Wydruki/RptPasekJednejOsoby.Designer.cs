namespace Infra.KP.ListaPlac.Wydruki
{
  partial class RptPasekJednejOsoby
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptPasekJednejOsoby));
      this.rptPasek = new C1.Win.C1Report.C1Report();
      this.dsWydruk = new DSWydrukListyPlac();
      this.label1 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.rptPasek)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).BeginInit();
      this.SuspendLayout();
      // 
      // rptPasek
      // 
      this.rptPasek.ReportDefinition = resources.GetString("rptPasek.ReportDefinition");
      this.rptPasek.ReportName = "rptPasek";
      this.rptPasek.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptPasek_StartSection);
      // 
      // dsWydruk
      // 
      this.dsWydruk.DataSetName = "DSWydrukListyPlac";
      this.dsWydruk.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(127, 32);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(94, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kontener raportów";
      // 
      // RptPasekJednejOsoby
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(324, 77);
      this.Controls.Add(this.label1);
      this.Name = "RptPasekJednejOsoby";
      this.Text = "RptPasekJednejOsoby";
      ((System.ComponentModel.ISupportInitialize)(this.rptPasek)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private C1.Win.C1Report.C1Report rptPasek;
    private DSWydrukListyPlac dsWydruk;
    private System.Windows.Forms.Label label1;
  }
}
