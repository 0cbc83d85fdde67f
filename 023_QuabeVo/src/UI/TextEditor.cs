/*
 * Builds a text field from an outer Panel that holds an inner panel with a MaskedTextBox and a
 * WideLabel laid over each other. When editing is allowed, the masked box is visible. When the
 * editor's own Enabled flag or the base control is disabled, the label shows the text instead.
 * OnPaint draws a 3D border whose thickness UpdateSizes reserves as Padding. UpdateSizes and
 * UpdateColors are rerun whenever border style, alignment, font, enabled state or focus change.
 * Text set from code goes through initText and UpdateTextFromInit, while typing marks the field
 * user-modified. Masks in the editor's own notation are translated for MaskedTextBox, and AutoSkip
 * sends Tab once the mask is filled.
 */
namespace QuabeVo.UI {
	using System;
	using System.Text;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using VisualStyles = System.Windows.Forms.VisualStyles;

	using QuabeVo.Database;
	using QuabeVo.Lang;

	public class TextEditor : Panel {
		protected Panel panel;
		protected WideLabel label;
		protected MaskedTextBox textBox;
		protected ToolTip toolTip;

		/// <summary>
		/// Becomes true the first time the BackColor setter runs. Until then, a flat editor takes
		/// its colors from its parent.
		/// </summary>
		private bool backColorSet;
		private Color backColor;
		private Color foreColor;
		private ContentAlignment align;
		protected bool readOnlyFlag;
		protected bool enabledFlag;
		protected bool enabledLook;
		protected bool autoSkip;

		protected string userName = "";

		/// <summary>
		/// Set by every TextChanged, including changes made from code. UpdateTextFromInit clears it
		/// again after its own change.
		/// </summary>
		protected bool isUserModified;
		/// <summary>
		/// The last text given through the Text setter, kept so it can be laid into the box again
		/// after a mask change.
		/// </summary>
		protected string initText;

		/// <summary>
		/// Cleared around text set from code, so a value that fills the mask does not send Tab.
		/// textBox_TextChanged sets it back after every change.
		/// </summary>
		protected bool enableAutoSkip = true;

		/// <summary>
		/// Records that the text was already selected on this entry. textBox_MouseUp then selects
		/// only on the first release, and Leave resets the flag.
		/// </summary>
		private bool alreadyFocused;

		protected string mask = "";

		protected Border3DStyle border3dStyle = Border3DStyle.SunkenOuter;

		public TextEditor() {
			Size = new Size(80, 16);

			backColor = SystemColors.Window;
			foreColor = SystemColors.WindowText;
			align = ContentAlignment.MiddleLeft;

			textBox = new MaskedTextBox();
			textBox.BorderStyle = BorderStyle.None;
			// A space prompt combined with ExcludePromptAndLiterals makes Text return only the
			// typed characters. For example, "12:30:00" typed into mask "00:00:00" reads as
			// "123000".
			textBox.PromptChar = ' ';
			textBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

			label = new WideLabel();
			label.Location = new Point(-3, 3);
			label.Visible = false;

			Padding = new Padding(1);

			panel = new Panel();
			panel.BorderStyle = BorderStyle.None;
			panel.Dock = DockStyle.Fill;
			Controls.Add(panel);

			panel.Controls.Add(textBox);
			// Both children share the inner panel. UpdateVisibility shows exactly one of them.
			panel.Controls.Add(label);

			textBox.MaskInputRejected += textBox_MaskInputRejected;
			textBox.TextChanged += textBox_TextChanged;
			textBox.KeyDown += textBox_KeyDown;
			textBox.KeyPress += textBox_KeyPress;
			textBox.MouseUp += textBox_MouseUp;

			// Re-raises a click on the inner box as a Click of the editor itself.
			textBox.Click += TextEditor_Click;

			panel.MouseClick += TextEditor_MouseClick;
			label.MouseClick += TextEditor_MouseClick;

			Enter += editor_Enter;
			Leave += TextEditor_Leave;
			Resize += TextEditor_Resize;
			TabIndexChanged += TextEditor_TabIndexChanged;
			BackColorChanged += TextEditor_BackColorChanged;
			GotFocus += TextEditor_GotFocus;

			EnabledChanged += TextEditor_EnableChanged;

			enabledFlag = true;
			enabledLook = true;
			readOnlyFlag = false;

			UpdateColors();
			UpdateSizes();

			/* Child controls may use tab key. */
			SetStyle(ControlStyles.ContainerControl, false);
		}

		/// <summary>
		/// Flat style draws no frame. The other styles are drawn over the whole client rectangle,
		/// inside the Padding that UpdateSizes keeps free of the inner panel.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (border3dStyle != Border3DStyle.Flat) {
				ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border3dStyle);
			}
		}

		private void TextEditor_EnableChanged(object sender, EventArgs e) {
			UpdateVisibility();
		}

		private void TextEditor_GotFocus(object sender, EventArgs e) {
			// Passes focus on to the box. When the label is showing, the host keeps focus.
			if (textBox.Visible && !textBox.Focused) {
				Runtime.Focus(textBox);
			}
		}

		private void TextEditor_TabIndexChanged(object sender, EventArgs e) {
			// Children share the host's tab index, so the editor keeps one place in the tab order.
			textBox.TabIndex = TabIndex;
			label.TabIndex = TabIndex;
			panel.TabIndex = TabIndex;
		}

		private void TextEditor_BackColorChanged(object sender, EventArgs e) {
			// Only a flat editor with no explicit back color follows its parent.
			if (!backColorSet && Border3DStyle == Border3DStyle.Flat && Parent != null) {
				textBox.BackColor = Parent.BackColor;
				label.BackColor = Parent.BackColor;
				panel.BackColor = Parent.BackColor;
			}
		}

		private void TextEditor_Leave(object sender, EventArgs e) {
			alreadyFocused = false;
			if (Border3DStyle == Border3DStyle.Flat) {
				UpdateColors();
			}
		}

		private void textBox_KeyPress(object sender, KeyPressEventArgs e) {
			// Swallows the Enter character. Its KeyDown still reaches the editor through
			// textBox_KeyDown.
			if (e.KeyChar == (char) 13) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clicks on the inner panel or the label focus the box when it is visible. Otherwise the
		/// host takes focus, so a disabled-looking editor can still be entered.
		/// </summary>
		private void TextEditor_MouseClick(object sender, MouseEventArgs e) {
			if (textBox.Visible) {
				Runtime.Focus(textBox);
				if (Border3DStyle == Border3DStyle.Flat) {
					UpdateColors();
				}
			} else if (!Focused) {
				Runtime.Focus(this);
			}
		}

		private void TextEditor_Click(object sender, EventArgs e) {
			InvokeOnClick(this, e);
		}

		/// <summary>
		/// Takes the column part of the alignment, so TopRight maps to Right. Any value not listed
		/// maps to Left.
		/// </summary>
		private HorizontalAlignment GetHA() {
			switch (align) {
				case ContentAlignment.BottomCenter:
					return HorizontalAlignment.Center;
				case ContentAlignment.BottomLeft:
					return HorizontalAlignment.Left;
				case ContentAlignment.BottomRight:
					return HorizontalAlignment.Right;
				case ContentAlignment.MiddleCenter:
					return HorizontalAlignment.Center;
				case ContentAlignment.MiddleLeft:
					return HorizontalAlignment.Left;
				case ContentAlignment.MiddleRight:
					return HorizontalAlignment.Right;
				case ContentAlignment.TopCenter:
					return HorizontalAlignment.Center;
				case ContentAlignment.TopLeft:
					return HorizontalAlignment.Left;
				case ContentAlignment.TopRight:
					return HorizontalAlignment.Right;
			}
			return HorizontalAlignment.Left;
		}

		/// <summary>
		/// Takes the row part, so BottomCenter maps to Bottom. Any value not listed maps to Center.
		/// </summary>
		private VisualStyles.VerticalAlignment GetVA() {
			switch (align) {
				case ContentAlignment.BottomCenter:
					return VisualStyles.VerticalAlignment.Bottom;
				case ContentAlignment.BottomLeft:
					return VisualStyles.VerticalAlignment.Bottom;
				case ContentAlignment.BottomRight:
					return VisualStyles.VerticalAlignment.Bottom;
				case ContentAlignment.MiddleCenter:
					return VisualStyles.VerticalAlignment.Center;
				case ContentAlignment.MiddleLeft:
					return VisualStyles.VerticalAlignment.Center;
				case ContentAlignment.MiddleRight:
					return VisualStyles.VerticalAlignment.Center;
				case ContentAlignment.TopCenter:
					return VisualStyles.VerticalAlignment.Top;
				case ContentAlignment.TopLeft:
					return VisualStyles.VerticalAlignment.Top;
				case ContentAlignment.TopRight:
					return VisualStyles.VerticalAlignment.Top;
			}
			return VisualStyles.VerticalAlignment.Center;
		}

		private void UpdateSizes() {
			// Padding equals the border width: 0 for Flat, 1 for single-line styles, 2 for Sunken.
			// Styles not listed keep the current Padding.
			switch (border3dStyle) {
				case Border3DStyle.Flat:
					Padding = new Padding(0);
					break;
				case Border3DStyle.RaisedOuter:
				case Border3DStyle.SunkenOuter:
				case Border3DStyle.RaisedInner:
				case Border3DStyle.SunkenInner:
					Padding = new Padding(1);
					break;
				case Border3DStyle.Sunken:
					Padding = new Padding(2);
					break;
			}

			label.TextAlign = align;
			textBox.TextAlign = GetHA();

			// Integer division decides the centering. A panel 14 high with a box 13 high gives
			// 14/2 − 13/2 = 7 − 6 = 1.
			int yArea = 0;
			switch (GetVA()) {
				case VisualStyles.VerticalAlignment.Top:
					yArea = 0;
					break;
				case VisualStyles.VerticalAlignment.Bottom:
					yArea = panel.Height - textBox.Height;
					break;
				case VisualStyles.VerticalAlignment.Center:
					yArea = panel.Height / 2 - textBox.Height / 2;
					break;
			}

			textBox.Left = 0;
			textBox.Top = yArea;
			textBox.Width = panel.Width;

			// The label fills the panel below a 2-pixel top offset.
			label.Location = new Point(0, 2);
			label.Size = new Size(panel.Width, panel.Height - 2);
		}

		private void TextEditor_Resize(object sender, EventArgs e) {
			UpdateSizes();
		}

		private void SelectText() {
			// Reads the text with literals so the length matches positions in the box. Trailing
			// spaces are unfilled prompts and are trimmed. The format is then restored so Text
			// keeps returning bare characters.
			textBox.TextMaskFormat = MaskFormat.IncludeLiterals;
			string text = textBox.Text;
			text = text.TrimEnd(trimChar);
			textBox.Select(0, text.Length);
			textBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
		}

		protected void UpdateVisibility() {
			// The box is read-only if any of three is true: the ReadOnly flag, the editor's own
			// Enabled flag is false, or the base control is disabled.
			textBox.ReadOnly = readOnlyFlag || !enabledFlag || !base.Enabled;

			UpdateSizes();
			UpdateColors();

			// The label is shown exactly when the box is hidden. Its Enabled value follows
			// EnabledLook, so a disabled editor can still look enabled.
			label.Visible = !enabledFlag || !base.Enabled;
			textBox.Visible = enabledFlag && base.Enabled;
			if (label.Visible) {
				label.Enabled = enabledLook;
			}
		}

		private void editor_Enter(object sender, EventArgs e) {
			if (!textBox.Visible) return;
			// Acts only when no mouse button is down, that is, on keyboard entry. For mouse entry,
			// selection happens after the button is released, in textBox_MouseUp.
			if ((int)MouseButtons == 0) {
				textBox.Select();
				if (!textBox.ReadOnly) {
					alreadyFocused = true;
					Runtime.Focus(textBox);
					SelectText();
					if (Border3DStyle == Border3DStyle.Flat) {
						UpdateColors();
					}
				}
			}
		}

		private void textBox_MouseUp(object sender, MouseEventArgs e) {
			if (!alreadyFocused && !textBox.ReadOnly) {
				alreadyFocused = true;
				SelectText();
			}
		}

		private void textBox_TextChanged(object sender, EventArgs e) {
			isUserModified = true;
			// With AutoSkip on, filling the last mask position moves focus on. With mask
			// "00:00:00", that happens at the sixth digit.
			if (autoSkip && enableAutoSkip && textBox.MaskFull) {
				Console.WriteLine("Execute autoskip 1.");
				Keyboard.SendTabKey();
			}
			enableAutoSkip = true;
		}

		private void textBox_MaskInputRejected(object sender, MaskInputRejectedEventArgs e) {
			// Typing past the last edit position also moves on, so further keystrokes go to the
			// next field.
			if (autoSkip && e.RejectionHint == System.ComponentModel.MaskedTextResultHint.UnavailableEditPosition) {
				Console.WriteLine("Execute autoskip 2.");
				Keyboard.SendTabKey();
			}
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e) {
			// End moves the caret past the last character including literals. Other keys are
			// re-raised as the editor's KeyDown.
			if (e.KeyData == Keys.End) {
				e.Handled = true;
				textBox.TextMaskFormat = MaskFormat.IncludeLiterals;
				textBox.SelectionStart = textBox.Text.Length;
				textBox.SelectionLength = 0;
				textBox.Select();
				textBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
			} else {
				OnKeyDown(e);
			}
		}

		/// <summary>
		/// Works from the requested colors. An enabled read-only editor on the default Window color
		/// turns Control. A disabled one turns Control if it has a 3D border or still uses Window.
		/// </summary>
		private void UpdateColors() {
			Color calcBackColor = backColor;
			Color calcForeColor = foreColor;

			if (enabledFlag) {
				if (readOnlyFlag && calcBackColor == SystemColors.Window) {
					calcBackColor = SystemColors.Control;
				}
			} else {
				if (Border3DStyle != Border3DStyle.Flat) {
					calcBackColor = SystemColors.Control;
				} else if (calcBackColor == SystemColors.Window) {
					calcBackColor = SystemColors.Control;
				}
			}

			// A Transparent fore color leaves the children's fore colors unchanged.
			if (calcForeColor != Color.Transparent) {
				panel.ForeColor = calcForeColor;
				textBox.ForeColor = calcForeColor;
				label.ForeColor = calcForeColor;
			}

			// With a 3D border, the back color depends only on whether the box is really editable,
			// and the requested color is not used.
			if (Border3DStyle != Border3DStyle.Flat) {
				if (enabledFlag && base.Enabled && textBox.Enabled && !textBox.ReadOnly) {
					panel.BackColor = SystemColors.Window;
					textBox.BackColor = SystemColors.Window;
					label.BackColor = SystemColors.Window;
				} else {
					panel.BackColor = SystemColors.Control;
					textBox.BackColor = SystemColors.Control;
					label.BackColor = SystemColors.Control;
				}
				return;
			}

			// A flat editor shows Window while focused. Otherwise it uses the explicit color, or
			// the parent's color when that color is Transparent or none was set.
			if (textBox.Focused && alreadyFocused) {
				calcBackColor = SystemColors.Window;
			}

			if (backColorSet) {
				if (calcBackColor != Color.Transparent) {
					panel.BackColor = calcBackColor;
					textBox.BackColor = calcBackColor;
					label.BackColor = calcBackColor;
				} else if (Parent != null) {
					panel.BackColor = Parent.BackColor;
					textBox.BackColor = Parent.BackColor;
					label.BackColor = Parent.BackColor;
				}
			} else if (Parent != null) {
				panel.BackColor = Parent.BackColor;
				textBox.BackColor = Parent.BackColor;
				label.BackColor = Parent.BackColor;
			}
		}

		/* Properties */

		[Browsable(true)]
		[DefaultValue(typeof(String), "")]
		public virtual String UserName {
			get {
				return userName;
			}
			set {
				this.userName = value;
			}
		}

		/// <summary>
		/// Font forwards to the box and the label. Layout is redone because the box height changes
		/// the vertical placement.
		/// </summary>
		[Browsable(true)]
		public Font Font {
			get {
				return textBox.Font;
			}
			set {
				textBox.Font = value;
				label.Font = value;
				UpdateSizes();
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "WindowText")]
		public Color ForeColor {
			get {
				return foreColor;
			}
			set {
				foreColor = value;
				UpdateColors();
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "Window")]
		public Color BackColor {
			get {
				return backColor;
			}
			set {
				backColor = value;
				backColorSet = true;
				UpdateColors();
			}
		}

		[Browsable(false)]
		[DefaultValue(BorderStyle.None)]
		public BorderStyle BorderStyle {
			get {
				return panel.BorderStyle;
			}
			set {
			}
		}

		[Browsable(true)]
		[DefaultValue(Border3DStyle.SunkenOuter)]
		public Border3DStyle Border3DStyle {
			get {
				return border3dStyle;
			}
			set {
				border3dStyle = value;
				UpdateSizes();
				UpdateColors();
			}
		}

		private void UpdateTextFromInit(bool isUserModified) {
			// Does nothing before any Text was set, or when the caller passes true because the
			// user has already typed.
			if (initText == null || isUserModified) {
				return;
			}
			enableAutoSkip = false;
			// Auto-skip is suspended so a complete value set from code does not move focus.
			textBox.Text = initText.TrimEnd(new char[] { ' ' });
			enableAutoSkip = true;

			textBox.TextMaskFormat = MaskFormat.IncludeLiterals;
			// The label gets the formatted text with literals, for example "12:30:00" rather than
			// "123000".
			label.Text = textBox.Text;
			textBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
			textBox.SelectionStart = 0;

			// Clears the flag that TextChanged set during this change made from code.
			this.isUserModified = false;

			if (!textBox.ReadOnly) {
				if (Focused || textBox.Focused) {
					SelectText();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue("")]
		public override string Text {
			get {
				return textBox.Text;
			}
			set {
				// Null is stored as empty. A text set from code always replaces whatever was
				// typed.
				initText = value != null ? value : "";
				UpdateTextFromInit(false);
			}
		}

		[Browsable(true)]
		[DefaultValue("")]
		public bool TabStop {
			get {
				return textBox.TabStop;
			}
			set {
				base.TabStop = value;
				textBox.TabStop = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlign {
			get {
				return align;
			}
			set {
				align = value;
				UpdateSizes();
			}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool ReadOnly {
			get {
				return readOnlyFlag;
			}
			// When the field becomes editable while it has focus, its text is selected again.
			set {
				readOnlyFlag = value;
				textBox.ReadOnly = readOnlyFlag || !enabledFlag;
				UpdateColors();

				if (!readOnlyFlag) {
					if (Focused || textBox.Focused) {
						SelectText();
					}
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(true)]
		public bool Enabled {
			get {
				return enabledFlag;
			}
			set {
				enabledFlag = value;
				UpdateVisibility();
			}
		}

		[Browsable(true)]
		[DefaultValue(true)]
		public bool EnabledLook {
			get {
				return enabledLook;
			}
			set {
				enabledLook = value;
				UpdateVisibility();
			}
		}

		[Browsable(true)]
		[DefaultValue("")]
		public String Mask {
			get {
				return mask;
			}
			set {
				// Only a changed mask is applied. The last text set from code is laid into the new
				// mask unless the user has typed since.
				if (mask != value) {
					mask = value;
					textBox.Mask = TranslateMask();
					UpdateTextFromInit(isUserModified);
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool Password {
			get {
				return textBox.UseSystemPasswordChar;
			}
			set {
				textBox.UseSystemPasswordChar = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(false)]
		public bool AutoSkip {
			get {
				return autoSkip;
			}
			set {
				autoSkip = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsUserModified {
			get {
				return isUserModified;
			}
		}

		/* Methods */

		public void SetToolTipText(String text) {
			// The ToolTip is created on first use and disposed with the editor.
			if (toolTip == null) {
				toolTip = new ToolTip();
				Disposed += delegate { toolTip.Dispose(); };
			}
			if (text == null) {
				text = "";
			}
			// Trailing spaces are dropped, and the tooltip is reset only when the text differs.
			text = text.TrimEnd(new char[] { ' ' });
			String oldText = toolTip.GetToolTip(textBox);
			if (!Object.Equals(text, oldText)) {
				toolTip.RemoveAll();
				toolTip.SetToolTip(textBox, text);
			}
		}

		public void SetTextIfDifferent(String text) {
			// Tag holds the last text set here, so repeated sets of the same value leave user
			// edits in place; a null text is stored as null.
			if (!Object.Equals(text, Tag)) {
				Text = text;
				Tag = text;
			}
		}

		public override string ToString() {
			return "TextEditor(" + Name + "," + Text + ")";
		}

		/// <summary>
		/// The space matches the prompt character, so trimming removes unfilled positions.
		/// </summary>
		private static char[] trimChar = new char[] { ' ' };

		/// <summary>
		/// Maps the editor's mask letters to MaskedTextBox syntax. '/', '.' and ',' are escaped so
		/// they stay literal instead of acting as culture separators. 'A' is dropped when it is the
		/// last character, and any other character is copied. For example, "UU##" becomes
		/// "&gt;&amp;|&gt;&amp;|00" and "##/##" becomes "00\/00".
		/// </summary>
		protected String TranslateMask() {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < mask.Length; i++) {
				char c = mask[i];
				if (c == 'U') {
					sb.Append(">&|");
				} else if (c == 'L') {
					sb.Append("<&|");
				} else if (c == '#') {
					sb.Append("0");
				} else if (c == 'X') {
					sb.Append("&");
				} else if (c == '/') {
					sb.Append("\\/");
				} else if (c == '.') {
					sb.Append("\\.");
				} else if (c == ',') {
					sb.Append("\\,");
				} else if (c == 'A') {
					if (i < mask.Length - 1) {
						sb.Append('A');
					}
				} else {
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

	}

}
