/*
 * Collects records and writes them to a text file in one go: Generate creates each record's form
 * type, lets it build character rows and writes each row as a line, appending or overwriting as
 * set.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using QuabeVo.Lang;

namespace QuabeVo.Report {
	/// <summary>
	/// Handler of text file "reports".
	/// </summary>
	public class TextOutputEngine {
		private object owner;
		private string fileName;
		private bool appendMode;
		private bool newLineAtEnd;
		
		private List<OutputRecord> records = new List<OutputRecord>();
		
		public TextOutputEngine(object owner, string fileName, bool appendMode, bool newLineAtEnd) {
			this.owner = owner;
			this.fileName = fileName;
			this.appendMode = appendMode;
			this.newLineAtEnd = newLineAtEnd;
		}

		public void Append(Type file, object [] data, object [] head, object [] foot) {
			// Only the form type and data are kept.
			OutputRecord rec = new OutputRecord(file, data, null, null);
			records.Add(rec);
		}

		private void WriteLine(FileStream stream, string line) {
			for (int i = 0; i < line.Length; i++) {
				stream.WriteByte((byte)line[i]);
			}
			stream.WriteByte((byte)13);
			stream.WriteByte((byte)10);
			stream.Flush();
		}
		
		public bool Generate() {
			StreamWriter writer = null;
			try {
				writer = new StreamWriter(this.fileName, this.appendMode, Encoding.Default);
				
				for (int p = 0; p < records.Count; p++) {
					OutputRecord record = records[p];
					// The form type needs a public parameterless constructor; any failure here is
					// shown to the user and makes Generate return false.
					char[][] data = ((TextOutputForm)record.formClass.GetConstructor(new Type[] {}).Invoke(null)).BuildReport(record);
					for (int i = 0; i < data.Length; i++) {
						string line = new string(data[i]);
						// Trailing spaces are dropped, but an all-space row keeps one: "   " gives
						// " ", while an empty row stays empty.
						bool startWithSpace = line.Length > 0 && line[0] == ' ';
						line = line.TrimEnd(new char[] { ' ' });
						if (startWithSpace && line.Length == 0) {
							line += " ";
						}
						// Only the last row of the last record may end without a line break, when
						// newLineAtEnd is false.
						if (p == records.Count - 1 && i == data.Length - 1) {
							if (newLineAtEnd) {
								writer.WriteLine(line);
							} else {
								writer.Write(line);
							}
						} else {
							writer.WriteLine(line);
						}
					}
				}
				writer.Flush();
				writer.Close();
			} catch (Exception err) {
				if (writer != null) {
					try {
						writer.Close();
					} catch (Exception) {
					}
				}
				UserMessages.DisplayReportPreparationError(err);
				Console.WriteLine(err);
				return false;			
			}
			return true;
		}
	}
}
