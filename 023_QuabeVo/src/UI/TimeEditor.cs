/*
 * Extends the text editor to hold a TimeSpan. Validating, or leaving the inner box, parses the
 * bare digits with Language.TVal using the short format, stores the result, and rewrites the text
 * through Dates.TimeToString. Setting Format rebuilds both the mask and the short format from its
 * H, M and S letters.
 */
namespace QuabeVo.UI {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using QuabeVo.Database;
	using QuabeVo.Lang;

	public class TimeEditor : TextEditor {

		private TimeSpan acceptedValue;
		private String format = "HH:MM:SS";
		private String shortFormat = "HHMMSS";

		public TimeEditor() {
			textBox.Mask = "00:00:00";
			textBox.Validating += textBox_Validating;
			textBox.Leave += textBox_Leave;
		}

		private void textBox_Leave(object sender, EventArgs e) {
			// Leaving runs the same parse and rewrite, with null event arguments.
			textBox_Validating(sender, null);
		}

		private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Rewriting the text sets isUserModified, so the value from before the parse is
			// restored.
			bool userModified = isUserModified;
			acceptedValue = Language.TVal(Text, shortFormat, acceptedValue);
			updateTextFromValue();
			isUserModified = userModified;
		}

		/// <summary>
		/// "HH:MM:SS" becomes mask "00:00:00" and short format "HHMMSS", which matches the six bare
		/// digits that Text returns.
		/// </summary>
		private void updateMaskFromFormat() {
			String mask = format;
			mask = mask.Replace('H', '0');
			mask = mask.Replace('M', '0');
			mask = mask.Replace('S', '0');
			textBox.Mask = mask;
			shortFormat = "";
			String f = format;
			for (int i = 0; i < f.Length; i++) {
				char c = f[i];
				if (c == 'H' || c == 'M' || c == 'S') {
					shortFormat += c.ToString();
				}
			}
		}

		private void updateTextFromValue() {
			Text = Dates.TimeToString(acceptedValue, shortFormat);
		}

		[Browsable(true)]
		public String Format {
			get {
				return format;
			}
			set {
				format = value;
				updateMaskFromFormat();
				updateTextFromValue();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan Value {
			get {
				return acceptedValue;
			}
			set {
				acceptedValue = value;
				updateTextFromValue();
			}
		}

		public void SetValueIfDifferent(TimeSpan value) {
			// Tag holds a boxed TimeSpan, and Equals compares it by value, so setting the same
			// time again leaves edits in place.
			if (!Object.Equals(value, Tag)) {
				Value = value;
				Tag = value;
			}
		}

	}

}
