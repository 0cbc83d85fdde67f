namespace Infra.KP.ListaPlac.Wydruki
{
  partial class RptKasowaPokwitowaniowa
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptKasowaPokwitowaniowa));
      this.label1 = new System.Windows.Forms.Label();
      this.dsWydruk = new DSWydrukListyPlac();
      this.rptKasowaDetale = new C1.Win.C1Report.C1Report();
      ((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptKasowaDetale)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(220, 63);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(94, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kontener raportów";
      // 
      // dsWydruk
      // 
      this.dsWydruk.DataSetName = "DSWydrukListyPlac";
      this.dsWydruk.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // rptKasowaDetale
      // 
      this.rptKasowaDetale.ReportDefinition = resources.GetString("rptKasowaDetale.ReportDefinition");
      this.rptKasowaDetale.ReportName = "rptKasowaDetale";
      this.rptKasowaDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptKasowaDetale_StartSection);
      // 
      // RptKasowaPokwitowaniowa
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(570, 172);
      this.Controls.Add(this.label1);
      this.Name = "RptKasowaPokwitowaniowa";
      this.Text = "RptKasowa";
      ((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rptKasowaDetale)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label label1;
    private DSWydrukListyPlac dsWydruk;
    private C1.Win.C1Report.C1Report rptKasowaDetale;
  }
}
