/*
 * Reads a text file into text forms, one line per buffer row, through repeated Read calls until
 * EOF. A missing file is still registered with Files but reads nothing and is at EOF at once.
 */
using System;
using System.IO;
using System.Text;
using QuabeVo.Lang;

namespace QuabeVo.Report {
	/// <summary>
	/// Handler of text file "reports".
	/// </summary>
	public class TextInputEngine {
		private object owner;
		private string fileName;
		private StreamReader reader;
		private bool endOfFile;
		private string line;
		private string next;
		
		public TextInputEngine(object owner, string fileName) {
			this.owner = owner;
			this.fileName = fileName;
			Files.RegisterFile(this.owner, this);
			
			if (File.Exists(this.fileName)) {
				this.reader = new StreamReader(this.fileName, System.Text.Encoding.Default);
				this.endOfFile = false;
			} else {
				this.endOfFile = true;
			}
		}
		
		public void Read(TextOutputForm form) {
			if (this.reader == null) {
				return;
			}
			if (this.endOfFile) {
				return;
			}
			char[][] data;

			if (this.next == null) {
				this.next = this.reader.ReadLine();
			}

			data = form.MakeDataBuffer();
			
			for (int j = 0; j < data.Length; j++) {
				this.line = this.next;
				this.next = this.reader.ReadLine();

				if (this.next == null || this.line == null) this.endOfFile = true;
				
				if (this.line != null) {
					// Longer lines are cut to the row length.
					int llen = Math.Min(this.line.Length, data[j].Length);
					for (int k = 0; k < llen; k++) {
						data[j][k] = this.line[k];
					}
				}
			}

			form.Read();
		}
		
		public bool EOF() {
			return (this.reader == null || this.endOfFile);
		}
		
		/// <summary>
		/// Unregisters in either case; returns false for a file that was missing.
		/// </summary>
		public bool Close() {
			if (this.reader != null) {
				this.reader.Close();
				Files.UnregisterFile(owner, this);
				return true;
			} else {
				Files.UnregisterFile(owner, this);
				return false;
			}
		}
	}
}
