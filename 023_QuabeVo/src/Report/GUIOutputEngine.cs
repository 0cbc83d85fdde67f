/*
 * Collects report records and builds a report definition file from embedded XML fragments, then
 * shows it in GUIReportPreview with the records as data. The constructor sets the header and
 * footer fragment names and a temporary output path. Append stores each record and the content
 * fragment its form needs. Generate runs PrepareReport, which copies the report template and
 * replaces its placeholders with page sizes and the header, footer and content fragments, and then
 * opens the preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.IO;
using QuabeVo.Lang;

namespace QuabeVo.Report {
	public class GUIOutputEngine {
		/// <summary>
		/// When set before an engine is built, the constructor starts a fresh GlobalStorage and
		/// each Append also copies its record there.
		/// </summary>
		public static bool GlobalStoreData;
		public static List<OutputRecord> GlobalStorage;
		
		private object prog;
		private bool pageHeaderOnFirst;
		private string pageHeader;
		private string pageFooter;
		private string outputPath = "_report.rdlc";
		private string headerPath;
		private string footerPath;
		private bool portraitLayout = true;
		private	List<string> reportFiles = new List<string>();
		private List<OutputRecord> records = new List<OutputRecord>();
		private int groupCount = 1;
		
		public GUIOutputEngine(object prog, string path, string pageHeader, string pageFooter, bool portraitLayout, bool pageHeaderOnFirstPage) {
			this.prog = prog;
			this.portraitLayout = portraitLayout;
			this.pageHeaderOnFirst = pageHeaderOnFirstPage;
			this.pageHeader = pageHeader;
			this.pageFooter = pageFooter;
			this.headerPath = (pageHeader != null) ? path + "." + pageHeader : null;
			this.footerPath = (pageFooter != null) ? path + "." + pageFooter : null;
			
			// The page-data fragment is named after the header, or after the footer when there is
			// no header, and is the first content fragment.
			string pg = (headerPath != null) ? headerPath : footerPath;
			if (pg != null) {
				reportFiles.Add(pg + "PageData");
			}
			if (GlobalStoreData) {
				GlobalStorage = new List<OutputRecord>();
			}
			
			// GetTempFileName creates an empty file; only its name plus .rdlc is used, so the
			// empty file is deleted, ignoring failure.
			string fileName = Path.GetTempFileName();
			outputPath = fileName + ".rdlc";
			try {
				File.Delete(fileName);
			} catch (Exception e) {
			}
		}
		
		public GUIOutputEngine(object prog, string path, string pageHeader, string pageFooter) 
			: this(prog, path, pageHeader, pageFooter, true, false) {
		}
		
		public void Append(string path, string file, object [] data, object [] head, object [] foot) {
			// Only the first record can be dropped: when its form is the page header's and each
			// data value equals the matching head value by ToString, with null as an empty string,
			// the header is marked for the first page instead. For file "Inv" and pageHeader
			// "InvHeader", data {"A", null} matches head {"A", ""}.
			if (!pageHeaderOnFirst && pageHeader != null && records.Count == 0 && file + "Header" == pageHeader) {
				bool same = data.Length == head.Length;
				if (data.Length == head.Length) {
					for (int i = 0; i < data.Length; i++) {
						string d = (data[i] != null) ? data[i].ToString() : "";
						string h = (head[i] != null) ? head[i].ToString() : "";
						if (d != h) { same = false; }
					}					
				}
				if (same) {
					pageHeaderOnFirst = true;
					return;
				}
			}
			
			string fl = path + "." + file;
			if (!reportFiles.Contains(fl)) {
				reportFiles.Add(fl);
			}
			records.Add(new OutputRecord(file, groupCount, data, null, null));
			groupCount++;

			// head and foot must not be null; when either has values, a record carrying them under
			// the page header's name takes the next group number.
			if (foot.Length != 0 || head.Length != 0) {
				records.Add(new OutputRecord(pageHeader, groupCount, null, head, foot));
				groupCount++;
			}				
			
			if (GlobalStoreData) {
				// Store all the data that was generated in a static list. 
				GlobalStorage.Add(new OutputRecord(file, groupCount, data, head, foot));
			}
		}
		
		/// <summary>
		/// Reads the embedded resource "[baseNamespace.]fileName.xml" from the assembly of source's
		/// type, one entry per line; a missing resource gives an empty list.
		/// </summary>
		private List<string> fileReader(object source, string baseNamespace, string fileName) {
			List<string> res = new List<string>();
			Stream reportStream = null;
			StreamReader reader = null;
			string path = fileName + ".xml";
			
			if (!String.IsNullOrEmpty(baseNamespace)) {
				path = baseNamespace + "." + path;
			}
			
			string line = null;
			try {
				reportStream = source.GetType().Assembly.GetManifestResourceStream(path);
				
				if (reportStream != null) {
					reader = new StreamReader(reportStream);
					
					while ((line = reader.ReadLine()) != null) { 
						res.Add(line);
					}

					reader.Close();
					reportStream.Close();			
				}
			}
			catch (Exception e) {
				Console.WriteLine(e);
				UserMessages.DisplayReportPreparationError(e);
			}
			return res;
		}
		
		/// <summary>
		/// Returns the larger of maxHeight and this fragment's height, so a call with 0 gives the
		/// fragment's own height. "&lt;ReportHeight&gt;120pt&lt;/ReportHeight&gt;" counts as 120
		/// and is written as Height; a height that is not a whole number throws into
		/// PrepareReport's handler.
		/// </summary>
		private int processReportFile(string source, int maxHeight, int[] pageSize, StreamWriter writer) {
			List<string> pageHeader = fileReader(prog, "", source);
			foreach (string pgHdrLine in pageHeader) {
				string line = pgHdrLine;
				if (line.Contains("<ReportHeight>")) {
					int currHeight = Int32.Parse(line.Replace("<ReportHeight>", "").Replace("</ReportHeight>", "").Replace("pt", "").Trim());
					
					maxHeight = Math.Max(maxHeight, currHeight);
					
					line = line.Replace("<ReportHeight>", "<Height>");
					line = line.Replace("</ReportHeight>", "</Height>");
				}
				
				if (line.Contains("@@REPORT-WIDTH@@") && line.Contains("<ReportWidth>")) {
					line = line.Replace("<ReportWidth>", "<Width>");
					line = line.Replace("</ReportWidth>", "</Width>");
					line = line.Replace("@@REPORT-WIDTH@@", pageSize[2] + "mm");
				}
				
				writer.WriteLine(line);
			}
			
			return maxHeight;
		}
		
		/// <summary>
		/// Returns page width, page height and report width in millimetres plus a fourth value not
		/// read here; landscape swaps each pair, giving {297, 210, 296, 209}.
		/// </summary>
		private int[] GetPageConfiguration() {
			int[] sizes = new int[] { 210, 297, 209, 296 };
			if (!this.portraitLayout) {
				sizes = new int[] { sizes[1], sizes[0], sizes[3], sizes[2] };
			}
			return sizes;
		}
		
		private void PrepareReport() {
			StreamWriter writer = null;
			int[] pageConf = GetPageConfiguration();
			
			try { 
				int maxHeight = 0;
				
				writer = new StreamWriter(outputPath);

				List<string> report = fileReader(this, "QuabeVo", "Report.report-template");
				foreach (string line in report) {
					string row = line;
					// One placeholder is replaced per line, tested in this order. maxHeight holds
					// the content height only after @@CONTENT@@ is processed, so an earlier height
					// placeholder gets 0pt.
					if (row.Contains("@@REPORT-HEIGHT@@")) {
						row = row.Replace("@@REPORT-HEIGHT@@", maxHeight + "pt");
						writer.WriteLine(row);
					}
					else if (row.Contains("@@REPORT-WIDTH@@")) {
						row = row.Replace("@@REPORT-WIDTH@@", pageConf[2] + "mm");
						writer.WriteLine(row);
					}
					else if (row.Contains("@@PAGE-HEIGHT@@")) {
						row = row.Replace("@@PAGE-HEIGHT@@", pageConf[1] + "mm");
						writer.WriteLine(row);
					}
					else if (row.Contains("@@PAGE-WIDTH@@")) {
						row = row.Replace("@@PAGE-WIDTH@@", pageConf[0] + "mm");
						writer.WriteLine(row);
					}
					else if (row.Contains("@@PAGEHEADER@@")) {
						if (headerPath != null) {
							writer.WriteLine("<PageHeader>");
							writer.WriteLine("<ReportItems>");
							int hrows = processReportFile(headerPath, 0, pageConf, writer);
							writer.WriteLine("</ReportItems>");
							writer.WriteLine("<Height>" + hrows + "pt</Height>");
							// pageHeaderOnFirst may have been set by the first Append as well as
							// by the constructor.
							if (pageHeaderOnFirst) {
								writer.WriteLine("<PrintOnFirstPage>true</PrintOnFirstPage>");
							}
							writer.WriteLine("<PrintOnLastPage>true</PrintOnLastPage>");
							writer.WriteLine("</PageHeader>");
							
						}
					}
					else if (row.Contains("@@PAGEFOOTER@@")) {
						if (footerPath != null) {
							
							writer.WriteLine("<PageFooter>");
							writer.WriteLine("<PrintOnFirstPage>true</PrintOnFirstPage>");
							writer.WriteLine("<ReportItems>");
							int hrows = processReportFile(footerPath, 0, pageConf, writer);
							writer.WriteLine("</ReportItems>");
							writer.WriteLine("<Height>" + hrows + "pt</Height>");
							writer.WriteLine("<PrintOnLastPage>true</PrintOnLastPage>");
							writer.WriteLine("</PageFooter>");
							
						}
					}
					else if (row.Contains("@@CONTENT@@")) {
						maxHeight = 0;
						for (int i = 0; i < reportFiles.Count; i++) {
							string rfile = reportFiles[i];
							// A content entry named like the header or footer fragment is skipped
							// with a console message.
							if (rfile != footerPath && rfile != headerPath) {
								maxHeight = processReportFile(rfile, maxHeight, pageConf, writer);
							}
							else {
								Console.WriteLine("Report template error: Footer/header mixed with report content.");
							}
						}
					}					
					else {
						writer.WriteLine(row);
					}
				}
				writer.Flush();
			} catch (Exception e) {
				Console.WriteLine(e);
				UserMessages.DisplayReportPreparationError(e);
			} finally {
				if (writer != null) writer.Close();
			}
		}
		
		/// <summary>
		/// Generates the report by the preparation of necessary files and running the report viewer.
		/// </summary>
		/// <returns>Always returns true</returns>
		public bool Generate() {
			PrepareReport();
			GUIReportPreview preview = new GUIReportPreview(outputPath, records);
			preview.ShowDialog();
			preview.Dispose();
			return true;
		}
	}
}
