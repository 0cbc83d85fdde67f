/*
 * Holds one report row: the form it belongs to, either as a name with a group number or as a type,
 * and its data, head and foot values.
 */
using System;

namespace QuabeVo.Report {
	public class OutputRecord {
		private static long RecordCounter;

		private long recordId;
		private string form;
		public Type formClass;
		private int group;
		private object[] data;
		private object[] head;
		private object[] foot;
			
		public OutputRecord(string form, int group, object [] data, object [] head, object [] foot) {
			// Ids come from a static counter shared by every record, so they keep rising across
			// reports; the Type constructor leaves the id, group and name at their defaults.
			this.recordId = RecordCounter++;
			this.form = form;
			this.group = group;
			this.data = data;
			this.head = head;
			this.foot = foot;
		}

		public OutputRecord(Type form, object [] data, object [] head, object [] foot) {
			this.formClass = form;
			this.data = data;
			this.head = head;
			this.foot = foot;			
		}
		
		public long RecordId {
			get { return this.recordId; }
		}
		public string Form {
			get { return this.form; }
		}
		public int Group {
			get { return this.group; }
		}
		public object [] Data {
			get { return this.data; }
		}
		public object [] Head {
			get { return this.head; }
		}
		public object [] Foot {
			get { return this.foot; }
		}
	}
}
