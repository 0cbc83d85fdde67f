using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Reporting.WinForms;
using QuabeVo.Lang;

namespace QuabeVo.Report {
	partial class GUIReportPreview {
		private IContainer components = null;
		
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GUIReportPreview));
			this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
			this.SuspendLayout();
			// 
			// reportViewer
			// 
			resources.ApplyResources(this.reportViewer, "reportViewer");
			this.reportViewer.Name = "reportViewer";
			//
			// GUIReportPreview
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.reportViewer);
			this.KeyPreview = true;
			this.Name = "GUIReportPreview";
			this.WindowState = FormWindowState.Maximized;
			this.Load += new EventHandler(this.GUIReportPreview_Load);
			this.KeyDown += new KeyEventHandler(this.GUIReportPreview_KeyDown);
			this.ResumeLayout(false);
		}
		
		private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
		
		#endregion
	}
}
