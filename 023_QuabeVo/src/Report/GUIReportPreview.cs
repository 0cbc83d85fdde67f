/*
 * Shows the generated report definition in a ReportViewer with the records bound as its data, and
 * closes on Escape.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using Microsoft.Reporting.WinForms;
using QuabeVo.Lang;

namespace QuabeVo.Report {
	public partial class GUIReportPreview : Form {
		public GUIReportPreview() {
			InitializeComponent();
		}
		
		private string reportPath;
		private System.Collections.Generic.List<OutputRecord> records;
		
		public GUIReportPreview(string reportPath, System.Collections.Generic.List<OutputRecord> records) {
			this.reportPath = reportPath;
			this.records = records;
			InitializeComponent();
		}
		
		private void GUIReportPreview_Load(object sender, EventArgs e) {
            try {
				// Load the report.
				if (reportPath != null) 
					reportViewer.LocalReport.ReportPath = reportPath;
				
				// Any UI culture other than en-US takes the viewer's texts from
				// CustomReportViewerMessages.
				if (!System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Equals("en-US")) {
					reportViewer.Messages = new CustomReportViewerMessages();					
				}
			
				if (records != null) {
					// The name ReportData must match the dataset name in the report definition.
					ReportDataSource reportSource = new ReportDataSource("ReportData", records);
					this.reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
    				reportViewer.LocalReport.DataSources.Add(reportSource);				
				}
    			
  			  	// Refresh the report.
  			 	reportViewer.RefreshReport();

  			} catch (Exception err) {
  				// Load and render errors are shown to the user and the form stays open.
  				UserMessages.DisplayReportPreparationError(err);
  				Console.WriteLine(err);
			}
		}
		
		private void GUIReportPreview_KeyDown(object sender, KeyEventArgs e) {
			// The form sets KeyPreview, so Escape closes it even while the viewer has focus.
			if (e.KeyCode == Keys.Escape) {
				this.Close();
			}
		}
	}
}
