namespace Infra.KP.ListaPlac.Wydruki
{
	partial class RptPaski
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptPaski));
			this.label1 = new System.Windows.Forms.Label();
			this.rptPaskiDetale = new C1.Win.C1Report.C1Report();
			this.dsWydruk = new DSWydrukListyPlac();
			((System.ComponentModel.ISupportInitialize)(this.rptPaskiDetale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(130, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kontener raportów";
			// 
			// rptPaskiDetale
			// 
			this.rptPaskiDetale.ReportDefinition = resources.GetString("rptPaskiDetale.ReportDefinition");
			this.rptPaskiDetale.ReportName = "rptPaskiDetale";
			this.rptPaskiDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.rptPaskiDetale_StartSection);
			// 
			// dsWydruk
			// 
			this.dsWydruk.DataSetName = "DSWydrukListyPlac";
			this.dsWydruk.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// RptPaski
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(501, 82);
			this.Controls.Add(this.label1);
			this.Name = "RptPaski";
			this.Text = "RptPaski";
			((System.ComponentModel.ISupportInitialize)(this.rptPaskiDetale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsWydruk)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private C1.Win.C1Report.C1Report rptPaskiDetale;
		private DSWydrukListyPlac dsWydruk;
	}
}
