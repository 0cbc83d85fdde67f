/*
 * Fills a text template with collected rows and writes the result to the output file. Append
 * gathers rows and remembers the template. Generate reads the template, splits each line into text
 * units and "<!...>" marker units, parses those into a TemplateBlock tree and lets the tree write
 * itself through a TemplateOutputConsumer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVo.Report.Template;

namespace QuabeVo.Report {
	public class TemplateOutputEngine {
		private string templateFile;
		private string[] parameterNames;
		private TemplateData reportData;
		private TemplateElement reportStructure;
		private string outputFile;
		
		private string startMarker = "<!";
		private string endMarker = ">";
		
		public TemplateOutputEngine(string outputFile) {
			this.outputFile = outputFile;
		}
		
		private List<string> ReadTemplateFile() {
			StreamReader reader = new StreamReader(this.templateFile);
			List<string> result = new List<string>();
			
			while (!reader.EndOfStream) {
				string line = reader.ReadLine();
				result.Add(line);
			}
			
			reader.Close();
			
			return result;
		}
		
		private List<string> BuildLexicalStructure(List<string> templateContent) {
			List<string> lexicalUnits = new List<string>();
			
			for (int i = 0; i < templateContent.Count; i++) {
				string line = templateContent[i];			
				int currentIndex = 0;
				while (currentIndex >= 0) {
					// A line splits around each "<!" ... ">" pair: "Total: <!sum> items" gives
					// "Total: ", "<!sum>" and " items". The marker ends at the first ">" after its
					// start, and a "<!" with no later ">" stays in the text.
					int startIndex = line.IndexOf(this.startMarker, currentIndex);
					int endIndex = -1;
					
					if (startIndex >= 0) {
						endIndex = line.IndexOf(this.endMarker, startIndex);
						if (endIndex >= 0) {
							endIndex += this.endMarker.Length;
						}
					}
					
					if (startIndex >= 0 && endIndex >= 0) {
						string leading = line.Substring(currentIndex, startIndex - currentIndex);
						if (leading.Length > 0) {
							lexicalUnits.Add(leading);
						}
						
						string mgmExprUnit = line.Substring(startIndex, endIndex - startIndex);
						
						lexicalUnits.Add(mgmExprUnit);
						
						currentIndex = endIndex;
					}
					else {
						string trailing = line.Substring(currentIndex);
						if (trailing.Length > 0) {
							lexicalUnits.Add(trailing);
						}
						currentIndex = -1;
					}
					
				}
				
				// Line breaks become their own "<!$MGNEWLINE>" unit between lines, with none after
				// the last line.
				if (i < templateContent.Count - 1) {
					lexicalUnits.Add("<!$MGNEWLINE>");
				}
				
			}
			
			return lexicalUnits;
		}
		
		private void PrintLexicalStructure(List<string> lexems) {
			foreach (string l in lexems) {
				Console.WriteLine(l);
			}
		}
		
		private TemplateElement BuildParseTree(List<string> lexems) {
			TemplateBlock result = new TemplateBlock(null);
			int lexIndex = result.Parse(lexems, 0);
			// Parse returns how many units it consumed; leftover units only print a console
			// message and the tree is still used.
			if (lexIndex != lexems.Count) {
				Console.WriteLine("PARSE ERROR");
			}
			return result;
		}
		
		private bool Parse() {
			List<string> tmpl = ReadTemplateFile();
			List<string> lexic = BuildLexicalStructure(tmpl);
			this.reportStructure = BuildParseTree(lexic);			
			
			return true;
		}
		
		public bool Append(string templateFile, string[] parameterNames, string[] data) {
			this.templateFile = templateFile;
			this.parameterNames = parameterNames;
			this.reportStructure = null;
			// The data store is made on the first call only, so every row is checked against the
			// first call's parameter names, while the template file is the last one given.
			if (this.reportData == null) {
				this.reportData = new TemplateData(this.parameterNames);
			}
			return this.reportData.Append(data);
		}
		
		
		public bool Generate() {
			if (this.templateFile == null) {
				return false;
			}
			
			if (!this.Parse()) {
				return false;
			}
			
			TemplateOutputConsumer output = new TemplateOutputConsumer(this.outputFile); 
			bool ret;
			try {
				ret = this.reportStructure.Generate(output, reportData, -1);
			} finally {
				output.Close();
			}
			
			return ret;
		}
	}
}
