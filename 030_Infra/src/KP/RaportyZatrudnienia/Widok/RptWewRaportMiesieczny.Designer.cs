namespace Infra.KP.RaportyZatrudnienia.Widok {
	partial class RptWewRaportMiesieczny {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptWewRaportMiesieczny));
			this.rptZbiorczy = new C1.Win.C1Report.C1Report();
			this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
			this.rptZbiorczyTabelaNumerow = new C1.Win.C1Report.C1Report();
			this.rptNaglowek = new C1.Win.C1Report.C1Report();
			this.label1 = new System.Windows.Forms.Label();
			this.rptImienny = new C1.Win.C1Report.C1Report();
			this.rptImiennyTabelaNumerow = new C1.Win.C1Report.C1Report();
			((System.ComponentModel.ISupportInitialize)(this.rptZbiorczy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rptZbiorczyTabelaNumerow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rptNaglowek)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rptImienny)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rptImiennyTabelaNumerow)).BeginInit();
			this.SuspendLayout();
			// 
			// rptZbiorczy
			// 
			this.rptZbiorczy.ReportDefinition = resources.GetString("rptZbiorczy.ReportDefinition");
			this.rptZbiorczy.ReportName = "New Report";
			// 
			// rptRaportWyboru
			// 
			this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
			this.rptRaportWyboru.ReportName = "New Report";
			// 
			// rptZbiorczyTabelaNumerow
			// 
			this.rptZbiorczyTabelaNumerow.ReportDefinition = resources.GetString("rptZbiorczyTabelaNumerow.ReportDefinition");
			this.rptZbiorczyTabelaNumerow.ReportName = "New Report";
			// 
			// rptNaglowek
			// 
			this.rptNaglowek.ReportDefinition = resources.GetString("rptNaglowek.ReportDefinition");
			this.rptNaglowek.ReportName = "Naglowek";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(431, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ta forma nigdy nie będzie pokazana. Jej rolą jest bycie kontenerem i operatorem raportów.";
			// 
			// rptImienny
			// 
			this.rptImienny.ReportDefinition = resources.GetString("rptImienny.ReportDefinition");
			this.rptImienny.ReportName = "New Report";
			// 
			// rptImiennyTabelaNumerow
			// 
			this.rptImiennyTabelaNumerow.ReportDefinition = resources.GetString("rptImiennyTabelaNumerow.ReportDefinition");
			this.rptImiennyTabelaNumerow.ReportName = "New Report";
			// 
			// RptWewRaportMiesieczny
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(491, 33);
			this.Controls.Add(this.label1);
			this.Name = "RptWewRaportMiesieczny";
			this.Text = "RptWewRaportMiesiecznyZbiorczy";
			((System.ComponentModel.ISupportInitialize)(this.rptZbiorczy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rptZbiorczyTabelaNumerow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rptNaglowek)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rptImienny)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rptImiennyTabelaNumerow)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private C1.Win.C1Report.C1Report rptZbiorczy;
		private C1.Win.C1Report.C1Report rptRaportWyboru;
		private C1.Win.C1Report.C1Report rptZbiorczyTabelaNumerow;
		private C1.Win.C1Report.C1Report rptNaglowek;
		private System.Windows.Forms.Label label1;
		private C1.Win.C1Report.C1Report rptImienny;
		private C1.Win.C1Report.C1Report rptImiennyTabelaNumerow;
	}
}
