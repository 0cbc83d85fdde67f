using Infra.XKadry;
using Infra.XKadry.INT;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infra.Standardy;
using Infra.Logic;
using Infra.Wprowadzenia;
using Infra.Formularze;
using Infra.Bufory;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;
using C1.Win.C1Report;


namespace Infra.KP.Kadry.KPZATR_Stkosz
{
	partial class FrmKPZATR_StKosz_Wydruk
	{
        
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_StKosz_Wydruk));
			this.repDetale = new C1.Win.C1Report.C1Report();
			this.ds = new Infra.KP.Kadry.KPZATR_Stkosz.DSKPZATR_StKosz();
			this.repNaglowki = new C1.Win.C1Report.C1Report();
			this.repNumery = new C1.Win.C1Report.C1Report();
			this.repFiltr = new C1.Win.C1Report.C1Report();
			((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repNaglowki)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repNumery)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repFiltr)).BeginInit();
			this.SuspendLayout();
			// 
			// repDetale
			// 
			this.repDetale.DataSource.DataObject = this.ds;
			this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
			this.repDetale.ReportName = "KPKUPiCStKosz Report";
			// 
			// ds
			// 
			this.ds.DataSetName = "DSKPZATR_StKosz";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// repNaglowki
			// 
			this.repNaglowki.DataSource.DataObject = this.ds;
			this.repNaglowki.ReportDefinition = resources.GetString("repNaglowki.ReportDefinition");
			this.repNaglowki.ReportName = "KPKUPiCStKosz Report";
			// 
			// repNumery
			// 
			this.repNumery.DataSource.DataObject = this.ds;
			this.repNumery.ReportDefinition = resources.GetString("repNumery.ReportDefinition");
			this.repNumery.ReportName = "KPKUPiCStKosz Report";
			// 
			// repFiltr
			// 
			this.repFiltr.DataSource.DataObject = this.ds;
			this.repFiltr.ReportDefinition = resources.GetString("repFiltr.ReportDefinition");
			this.repFiltr.ReportName = "KPKUPiCStKosz Report";
			// 
			// FrmKPZATR_StKosz_Wydruk
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(554, 114);
			this.Name = "FrmKPZATR_StKosz_Wydruk";
			this.Text = "FrmKPZATR_StKosz_Wydruk";
			((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repNaglowki)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repNumery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repFiltr)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
