/*
 * Stores template rows as arrays whose positions match a fixed list of parameter names, and reads
 * single values by row and name.
 */
using System;
using System.Collections.Generic;

namespace QuabeVo.Report {
	public class TemplateData {
		private string[] parameterNames;
		private List<object[]> data;
		private Dictionary<string,int> paramMap;
		
		public TemplateData(string[] parameterNames) {
			this.parameterNames = parameterNames;
			this.data = new List<object[]>();
			
			this.paramMap = new Dictionary<string,int>();
			for (int i = 0; i < this.parameterNames.Length; i++) {
				// Dictionary.Add throws on a repeated parameter name.
				this.paramMap.Add(this.parameterNames[i], i);
			}
		}
		
		public bool Append(object[] row) {
			// A row of the wrong length is refused with false and not stored.
			if (row.Length != this.parameterNames.Length) {
				return false;
			}
			this.data.Add(row);
			return true;
		}
		
		public string[] Parameters {
			get { return this.parameterNames; }
		}
		
		public object this[int row, string parameter] {
			get {
				// An out-of-range row or an unknown name gives null, the same as a stored null
				// value.
				if (row < 0 || row >= this.data.Count) {
					return null;
				}
				
				if (!this.paramMap.ContainsKey(parameter)) {
					return null;
				}
				
				object[] rowData = this.data[row];
				int column = this.paramMap[parameter];
				return rowData[column];
			}
		}
		
		public int Count {
			get { return this.data.Count; }
		}
	}
}
