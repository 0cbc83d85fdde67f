/*
 * Writes text to a file that is opened on the first Append, so nothing is created if nothing is
 * written; after Close a further Append starts the file again from empty.
 */
using System.IO;

namespace QuabeVo.Report {
	public class TemplateOutputConsumer {
		private string fileName;
		private StreamWriter writer;
		
		public TemplateOutputConsumer(string fileName) {
			this.fileName = fileName;
			this.writer = null;
		}
		
		public void Append(string val) {
			if (this.writer == null) {
				this.writer = new StreamWriter(this.fileName);
			}
			this.writer.Write(val);
		}
		
		public void Close() {
			if (this.writer != null) {
				this.writer.Flush();
				this.writer.Close();
				this.writer = null;
			}
		}
	}
}
