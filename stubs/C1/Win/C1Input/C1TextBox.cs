// Stand-in for the ComponentOne C1TextBox: a WinForms TextBox that holds a typed Value (DataType), shows it through
// a display format and an edit format (FormatType, CustomFormat, NullText, the Formatting event), parses typed text
// back into the value on validation (ParseInfo, the Parsing and Parsed events, ErrorInfo when it fails), takes input
// through an edit mask (MaskInfo) and binds its Value to a data source (DataSource/DataField or DataBindings).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class C1TextBox : TextBox, ISupportInitialize, ICustomTypeDescriptor
    {
        private object value = DBNull.Value;
        private Type dataType = typeof(string);
        private FormatTypeEnum formatType = FormatTypeEnum.DefaultFormat;
        private string customFormat = "";
        private string nullText = "";
        private bool emptyAsNull;
        private bool trimStart, trimEnd;
        private CultureInfo cultureInfo;
        private bool textDetached;
        private bool initializing;
        private int settingText;
        private bool comparingShownText;
        private bool textDirty;
        private object dataSource;
        private string dataField = "";

        public C1TextBox()
        {
            DisplayFormat = new FormatInfo(this);
            EditFormat = new FormatInfo(this);
            ParseInfo = new ParseInfo(this);
            ErrorInfo = new ErrorInfo();
            MaskInfo = new MaskInfo(this);
            DataBindings.CollectionChanged += DataBindings_CollectionChanged;
        }

        #region events
        /// <summary>Raised when Value changes.</summary>
        public event EventHandler ValueChanged;
        /// <summary>Raised before the text is parsed; a handler may give the value.</summary>
        public event ParseEventHandler Parsing;
        /// <summary>Raised after the text was parsed.</summary>
        public event ParseEventHandler Parsed;
        /// <summary>Raised to make the text of the value when the format type is UseEvent.</summary>
        public event FormatEventHandler Formatting;
        /// <summary>Raised when a binding of Value formats the data source's value for the control.</summary>
        public event ConvertEventHandler BindingFormatting;
        /// <summary>Raised when a binding of Value parses the control's value for the data source.</summary>
        public event ConvertEventHandler BindingParsing;

        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);

        protected virtual void OnParsing(ParseEventArgs e) => Parsing?.Invoke(this, e);

        protected virtual void OnParsed(ParseEventArgs e) => Parsed?.Invoke(this, e);

        protected virtual void OnFormatting(FormatEventArgs e) => Formatting?.Invoke(this, e);
        #endregion

        #region value
        /// <summary>The value of the control, of DataType; DBNull.Value when empty.</summary>
        [Bindable(true), RefreshProperties(RefreshProperties.All)]
        public object Value
        {
            get { return value; }
            set { SetValue(value, true); }
        }

        /// <summary>Whether the value is empty (DBNull); setting true empties it.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ValueIsDbNull
        {
            get { return value == null || value is DBNull; }
            set { if (value) Value = DBNull.Value; }
        }

        /// <summary>The type of Value.</summary>
        public Type DataType
        {
            get { return dataType; }
            set
            {
                dataType = value ?? typeof(string);
                if (!ValueIsDbNull && !dataType.IsInstanceOfType(this.value)) SetValue(this.value, true);
            }
        }

        /// <summary>When true, Text and Value are independent: setting Value leaves the text, and the text reaches
        /// Value on validation or UpdateValueWithCurrentText.</summary>
        public bool TextDetached
        {
            get { return textDetached; }
            set { textDetached = value; }
        }

        protected void SetValue(object newValue, bool updateText)
        {
            object v = Coerce(newValue);
            bool changed = !Equals(v, value);
            value = v;
            if (updateText && !textDetached) ShowText();
            if (changed) OnValueChanged(EventArgs.Empty);
            // A date editor raises TextChanged when it takes the typed text into a new Value, as C1DateEdit does.
            if (changed && !updateText && this is C1DateEdit) base.OnTextChanged(EventArgs.Empty);
        }

        private object Coerce(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            Type t = Nullable.GetUnderlyingType(dataType) ?? dataType;
            if (t == typeof(object) || t.IsInstanceOfType(v)) return v;
            var s = v as string;
            if (s != null)
            {
                object parsed;
                if (TryParseDefault(s, t, out parsed)) return parsed;
                return v;
            }
            try { return Convert.ChangeType(v, t, CultureInfo); }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return v; }
        }

        /// <summary>Parses the current text into Value (as validation does).</summary>
        public void UpdateValueWithCurrentText()
        {
            object v;
            if (TryParse(CurrentContent(), out v))
            {
                SetValue(v, false);
                textDirty = false;
                if (!textDetached && !Focused) ShowText();
            }
        }

        /// <summary>Whether the text typed so far parses into a value.</summary>
        public bool IsValid
        {
            get { object v; return TryParse(CurrentContent(), out v); }
        }
        #endregion

        #region formats
        /// <summary>How the value is turned into text (unless the display or edit format says otherwise).</summary>
        public FormatTypeEnum FormatType
        {
            get { return formatType; }
            set { formatType = value; FormatChanged(); }
        }

        /// <summary>The .NET format used when FormatType is CustomFormat.</summary>
        public string CustomFormat
        {
            get { return customFormat; }
            set { customFormat = value ?? ""; FormatChanged(); }
        }

        /// <summary>The text shown for an empty value.</summary>
        public string NullText
        {
            get { return nullText; }
            set { nullText = value ?? ""; FormatChanged(); }
        }

        /// <summary>Whether an empty text gives an empty (DBNull) value rather than an empty string.</summary>
        public bool EmptyAsNull
        {
            get { return emptyAsNull; }
            set { emptyAsNull = value; }
        }

        public bool TrimStart
        {
            get { return trimStart; }
            set { trimStart = value; }
        }

        public bool TrimEnd
        {
            get { return trimEnd; }
            set { trimEnd = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo DisplayFormat { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo EditFormat { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ParseInfo ParseInfo { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ErrorInfo ErrorInfo { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MaskInfo MaskInfo { get; private set; }

        /// <summary>The edit mask (see MaskInfo.EditMask).</summary>
        public string EditMask
        {
            get { return MaskInfo.EditMask; }
            set { MaskInfo.EditMask = value; }
        }

        /// <summary>Culture of formatting and parsing, by its number (LCID).</summary>
        public int Culture
        {
            get { return CultureInfo.LCID; }
            set { cultureInfo = new CultureInfo(value, false); FormatChanged(); }
        }

        /// <summary>Culture of formatting and parsing (the current culture unless set).</summary>
        [Browsable(false)]
        public CultureInfo CultureInfo
        {
            get { return cultureInfo ?? CultureInfo.CurrentCulture; }
            set { cultureInfo = value; FormatChanged(); }
        }

        public InitialSelectionEnum InitialSelection { get; set; } = InitialSelectionEnum.SelectAll;

        /// <summary>Calculator-style numeric input (the stand-in types numbers as text either way).</summary>
        public bool NumericInput { get; set; }

        /// <summary>The keys a numeric editor takes besides the digits.</summary>
        public NumericInputKeyFlags NumericInputKeys { get; set; } = NumericInputKeyFlags.Standard;

        /// <summary>Field-by-field date input, on unless turned off (the stand-in types dates as text, and takes the fields'
        /// digits typed one after another without their separators).</summary>
        public bool DateTimeInput { get; set; } = true;

        /// <summary>Whether the control is disabled when its data source has no rows.</summary>
        public bool DisableOnNoData { get; set; }

        internal void FormatChanged()
        {
            if (!initializing && !textDetached && !textDirty) ShowText();
        }

        internal string FormatWith(FormatInfo fi, object v)
        {
            if (v == null || v is DBNull) return fi.NullText;
            if (fi.FormatType == FormatTypeEnum.UseEvent)
            {
                var e = new FormatEventArgs(v, Convert.ToString(v, CultureInfo));
                OnFormatting(e);
                return e.Text ?? "";
            }
            return FormatValue(v, fi.FormatType, fi.CustomFormat, fi.NullText, CultureInfo);
        }

        /// <summary>The text of a value in the given format.</summary>
        internal static string FormatValue(object v, FormatTypeEnum ft, string customFormat, string nullText, CultureInfo culture)
        {
            if (v == null || v is DBNull) return nullText ?? "";
            if (v is bool)
            {
                bool b = (bool)v;
                switch (ft)
                {
                    case FormatTypeEnum.YesNo: return b ? "Tak" : "Nie";
                    case FormatTypeEnum.OnOff: return b ? "On" : "Off";
                    case FormatTypeEnum.TrueFalse: return b ? "True" : "False";
                }
            }
            string f = NetFormat(ft, customFormat);
            var fm = v as IFormattable;
            if (fm == null || f == null) return Convert.ToString(v, culture);
            try
            {
                if ((f == "D" || f == "X") && (v is decimal || v is double || v is float)) f = f == "D" ? "0" : "G";
                return fm.ToString(f, culture);
            }
            catch (FormatException) { return Convert.ToString(v, culture); }
        }

        /// <summary>The .NET format of a format type (null: the value's own text).</summary>
        internal static string NetFormat(FormatTypeEnum ft, string customFormat)
        {
            switch (ft)
            {
                case FormatTypeEnum.CustomFormat: return string.IsNullOrEmpty(customFormat) ? null : customFormat;
                case FormatTypeEnum.GeneralNumber: return "G";
                case FormatTypeEnum.StandardNumber:
                case FormatTypeEnum.Standard: return "N";
                case FormatTypeEnum.Currency: return "C";
                case FormatTypeEnum.FixedPoint: return "F";
                case FormatTypeEnum.Percent: return "P";
                case FormatTypeEnum.Scientific: return "E";
                case FormatTypeEnum.Integer:
                case FormatTypeEnum.Decimal: return "D";
                case FormatTypeEnum.FloatingPoint: return "G";
                case FormatTypeEnum.Hexadecimal: return "X";
                case FormatTypeEnum.GeneralDate: return "G";
                case FormatTypeEnum.LongDate:
                case FormatTypeEnum.LongDatePattern: return "D";
                case FormatTypeEnum.ShortDate:
                case FormatTypeEnum.ShortDateNumericYear: return "d";
                case FormatTypeEnum.ShortDateMonthFirst: return "MM/dd/yyyy";
                case FormatTypeEnum.MediumDate: return "dd MMM yy";
                case FormatTypeEnum.LongTime: return "T";
                case FormatTypeEnum.MediumTime: return "hh:mm tt";
                case FormatTypeEnum.ShortTime: return "t";
                case FormatTypeEnum.LongDateShortTime: return "f";
                case FormatTypeEnum.LongDateLongTime: return "F";
                case FormatTypeEnum.ShortDateShortTime:
                case FormatTypeEnum.DateTime:
                case FormatTypeEnum.UsuallyDateTime: return "g";
                case FormatTypeEnum.ShortDateLongTime: return "G";
                case FormatTypeEnum.YearMonth:
                case FormatTypeEnum.YearAndMonth: return "y";
                default: return null;
            }
        }
        #endregion

        #region text
        /// <summary>The text (with an edit mask: what was typed with the literals, without placeholder prompts: MaskInfo.TypedText);
        /// setting it parses it into Value unless TextDetached.</summary>
        public override string Text
        {
            get
            {
                if (comparingShownText) { comparingShownText = false; return base.Text; }
                return MaskInfo != null && MaskInfo.Active ? MaskInfo.TypedText : base.Text;
            }
            set
            {
                if (settingText > 0 || MaskInfo == null)
                {
                    base.Text = value;
                    return;
                }
                if (MaskInfo.Active)
                {
                    MaskInfo.Fill(MaskInfo.Provider, value ?? "");
                    MaskTextChanged(!textDetached);
                    return;
                }
                base.Text = value;
                if (initializing || textDetached) return;
                object v;
                if (TryParse(value ?? "", out v))
                {
                    SetValue(v, false);
                    textDirty = false;
                }
            }
        }

        /// <summary>The length of the text shown (with an edit mask: the mask's, prompts included).</summary>
        public override int TextLength => MaskInfo != null && MaskInfo.Active ? base.Text.Length : base.TextLength;

        private void SetTextSilently(string t)
        {
            settingText++;
            // Mono's TextBox sets nothing when the new text equals Text, which it reads first: with a mask that is what was
            // typed, so a mask typed full ("12-345") kept showing the text before its last character. It reads the text shown.
            comparingShownText = true;
            try { base.Text = t; }
            finally { settingText--; comparingShownText = false; }
        }

        /// <summary>Shows the value: the edit format while the control is being edited, else the display format.</summary>
        protected void ShowText()
        {
            if (MaskInfo == null) return;
            if (MaskInfo.Active)
            {
                string s = ValueIsDbNull ? "" : ToStoredText(value);
                MaskInfo.Fill(MaskInfo.Provider, s);
                if (ValueIsDbNull && !Focused && nullText.Length > 0) SetTextSilently(DisplayFormat.NullText);
                else SetTextSilently(MaskInfo.DisplayText);
            }
            else
            {
                bool editing = Focused && !ReadOnly;
                SetTextSilently(FormatWith(editing ? EditFormat : DisplayFormat, value));
            }
            textDirty = false;
        }

        private string ToStoredText(object v)
        {
            if (v is DateTime && !string.IsNullOrEmpty(EditFormat.CustomFormat))
                return ((DateTime)v).ToString(EditFormat.CustomFormat, CultureInfo);
            return Convert.ToString(v, CultureInfo);
        }

        /// <summary>After a new mask (text: what the control held before it) or prompt (null): the value is shown in it, or,
        /// where the text is not the value's (TextDetached, initializing), the text before is kept in the new mask.</summary>
        internal void MaskChanged(string text)
        {
            if (!initializing && !textDetached) ShowText();
            else if (MaskInfo.Active)
            {
                if (text != null) MaskInfo.Fill(MaskInfo.Provider, text);
                SetTextSilently(MaskInfo.DisplayText);
            }
            else if (text != null) SetTextSilently(text);
        }

        internal void MaskTextChanged(bool updateValue)
        {
            SetTextSilently(MaskInfo.DisplayText);
            textDirty = true;
            if (updateValue && !initializing) UpdateValueWithCurrentText();
        }

        /// <summary>What was typed: the stored form of the mask, or the text.</summary>
        private string CurrentContent()
        {
            if (MaskInfo.Active)
                return MaskInfo.Provider.AssignedEditPositionCount == 0 ? "" : MaskInfo.Stored(MaskInfo.Provider);
            return Text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (settingText == 0) textDirty = true;
            base.OnTextChanged(e);
        }
        #endregion

        #region parsing
        /// <summary>Parses a text into a value of DataType (the Parsing event first, then ParseInfo).</summary>
        protected bool TryParse(string text, out object result)
        {
            string t = text ?? "";
            if (ParseInfo.TrimStart) t = t.TrimStart();
            if (ParseInfo.TrimEnd) t = t.TrimEnd();
            var e = new ParseEventArgs(t, dataType);
            OnParsing(e);
            if (e.Succeeded || e.Value != null)
            {
                result = e.Value ?? DBNull.Value;
                e.Succeeded = true;
                OnParsed(e);
                return true;
            }
            Type type = Nullable.GetUnderlyingType(dataType) ?? dataType;
            bool ok;
            if (ParseInfo.FormatType == FormatTypeEnum.UseEvent && type != typeof(string))
            {
                ok = t.Length == 0;
                result = DBNull.Value;
            }
            else if (t.Length == 0 || (ParseInfo.NullText.Length > 0 && t == ParseInfo.NullText))
            {
                ok = true;
                result = type == typeof(string) && !(ParseInfo.EmptyAsNull || emptyAsNull) ? (object)"" : DBNull.Value;
            }
            else ok = TryParseDefault(t, type, out result);
            e.Value = result;
            e.Succeeded = ok;
            OnParsed(e);
            return ok;
        }

        private bool TryParseDefault(string t, Type type, out object result)
        {
            result = DBNull.Value;
            CultureInfo ci = CultureInfo;
            if (t.Length == 0) { result = type == typeof(string) && !emptyAsNull ? (object)"" : DBNull.Value; return true; }
            if (type == typeof(string) || type == typeof(object)) { result = t; return true; }
            if (type == typeof(DateTime))
            {
                DateTime d;
                string[] customFormats = { ParseInfo.CustomFormat, EditFormat.CustomFormat, DisplayFormat.CustomFormat, customFormat };
                foreach (string f in customFormats)
                    if (!string.IsNullOrEmpty(f) && DateTime.TryParseExact(t, f, ci, DateTimeStyles.AllowWhiteSpaces, out d)) { result = d; return true; }
                if (DateTime.TryParse(t, ci, DateTimeStyles.AllowWhiteSpaces, out d)) { result = d; return true; }
                // Field by field the digits fill the edit format's fields in turn, or the first custom format's when the edit
                // format type gives none: "01032024" in dd-MM-yyyy is 1 March 2024.
                if (!DateTimeInput || !t.All(char.IsDigit)) return false;
                string fields = NetFormat(EditFormat.FormatType, EditFormat.CustomFormat) ?? customFormats.FirstOrDefault(f => !string.IsNullOrEmpty(f)) ?? "";
                if (fields.Length == 1) fields = ci.DateTimeFormat.GetAllDateTimePatterns(fields[0])[0];
                fields = new string(fields.Where(char.IsLetter).ToArray());
                if (t.Length != fields.Length || !DateTime.TryParseExact(t, fields, ci, DateTimeStyles.None, out d)) return false;
                result = d;
                return true;
            }
            if (type == typeof(bool))
            {
                string l = t.ToLowerInvariant();
                if (l == "tak" || l == "yes" || l == "on" || l == "true" || l == "1") { result = true; return true; }
                if (l == "nie" || l == "no" || l == "off" || l == "false" || l == "0") { result = false; return true; }
                return false;
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                string s = t.Replace(ci.NumberFormat.CurrencySymbol, "").Replace(ci.NumberFormat.PercentSymbol, "").Trim();
                // A point typed where the culture's separator is a comma still counts as the decimal separator.
                if (ci.NumberFormat.NumberDecimalSeparator == "," && s.IndexOf(',') < 0 && s.Split('.').Length == 2) s = s.Replace('.', ',');
                decimal d;
                if (!decimal.TryParse(s, NumberStyles.Any, ci, out d)) return false;
                try { result = Convert.ChangeType(d, type, ci); return true; }
                catch (OverflowException) { return false; }
            }
            try
            {
                TypeConverter conv = TypeDescriptor.GetConverter(type);
                if (conv != null && conv.CanConvertFrom(typeof(string)))
                {
                    result = conv.ConvertFromString(null, ci, t);
                    return true;
                }
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException)) { }
            return false;
        }

        /// <summary>Tells of text that does not parse, as ErrorInfo says; false when the focus must stay.</summary>
        private bool OnParseError()
        {
            if (ErrorInfo.BeepOnError) SystemSounds.Beep.Play();
            string msg = ErrorInfo.ErrorMessage.Length > 0 ? ErrorInfo.ErrorMessage
                : ParseInfo.ErrorMessage.Length > 0 ? ParseInfo.ErrorMessage : "Wartość \"" + CurrentContent() + "\" nie jest poprawna.";
            ErrorInfo.ErrorProvider?.SetError(this, msg);
            if (ErrorInfo.ShowErrorMessage)
                MessageBox.Show(this, msg, ErrorInfo.ErrorMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (!ErrorInfo.CanLoseFocus) return false;
            ShowText();
            return true;
        }
        #endregion

        #region focus and keys
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!textDetached && !ReadOnly && !textDirty && !MaskInfo.Active) ShowText();
            switch (InitialSelection)
            {
                case InitialSelectionEnum.CaretAtStart: Select(0, 0); break;
                case InitialSelectionEnum.CaretAtEnd: Select(TextLength, 0); break;
                default: SelectAll(); break;
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (textDirty && !ReadOnly)
            {
                object v;
                if (TryParse(CurrentContent(), out v))
                {
                    ErrorInfo.ErrorProvider?.SetError(this, "");
                    SetValue(v, false);
                    textDirty = false;
                }
                else if (!OnParseError())
                {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnValidating(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Typed text is parsed by the validation after Leave: whether it is shown as the value is asked once that is done.
            if (!textDetached) BeginInvokeShow();
        }

        private void BeginInvokeShow()
        {
            if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => { if (!Focused && !textDirty) ShowText(); }));
            else ShowText();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (MaskInfo.Active && !ReadOnly && !e.Handled)
            {
                MaskedTextProvider p = MaskInfo.Provider;
                if (e.KeyChar == '\b')
                {
                    int start = SelectionStart, len = SelectionLength;
                    if (len > 0) p.RemoveAt(start, Math.Min(start + len, p.Length) - 1);
                    else if (start > 0)
                    {
                        int pos = p.FindEditPositionFrom(start - 1, false);
                        if (pos >= 0) { p.RemoveAt(pos); start = pos + 1; }
                    }
                    MaskTextChanged(false);
                    SelectionStart = Math.Max(0, len > 0 ? start : start - 1);
                    e.Handled = true;
                }
                else if (!char.IsControl(e.KeyChar))
                {
                    int start = SelectionStart, len = SelectionLength;
                    int pos = p.FindEditPositionFrom(start, true);
                    int test; MaskedTextResultHint hint;
                    // A key the position refuses leaves what was typed, the selection too.
                    if (pos >= 0 && p.VerifyChar(e.KeyChar, pos, out hint))
                    {
                        if (len > 0) p.RemoveAt(start, Math.Min(start + len, p.Length) - 1);
                        p.Replace(e.KeyChar, pos, out test, out hint);
                        MaskTextChanged(false);
                        int next = p.FindEditPositionFrom(test + 1, true);
                        SelectionStart = next < 0 ? p.Length : next;
                    }
                    else if (ErrorInfo.BeepOnError) SystemSounds.Beep.Play();
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (MaskInfo.Active && !ReadOnly && e.KeyCode == Keys.Delete)
            {
                MaskedTextProvider p = MaskInfo.Provider;
                int start = SelectionStart, len = Math.Max(SelectionLength, 1);
                if (start < p.Length) p.RemoveAt(start, Math.Min(start + len, p.Length) - 1);
                MaskTextChanged(false);
                SelectionStart = start;
                e.Handled = e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }
        #endregion

        #region binding
        /// <summary>Data source of the control's own binding of Value (with DataField).</summary>
        [DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; BindOwn(); }
        }

        /// <summary>Field of DataSource bound to Value.</summary>
        [DefaultValue("")]
        public string DataField
        {
            get { return dataField; }
            set { dataField = value ?? ""; BindOwn(); }
        }

        private Binding ownBinding;

        private void BindOwn()
        {
            if (ownBinding != null) DataBindings.Remove(ownBinding);
            ownBinding = null;
            if (dataSource == null || dataField.Length == 0) return;
            ownBinding = new Binding("Value", dataSource, dataField, true);
            DataBindings.Add(ownBinding);
        }

        private void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            var b = e.Element as Binding;
            if (b == null || b.PropertyName != "Value") return;
            if (e.Action == CollectionChangeAction.Add)
            {
                b.Format += Binding_Format;
                b.Parse += Binding_Parse;
            }
            else if (e.Action == CollectionChangeAction.Remove)
            {
                b.Format -= Binding_Format;
                b.Parse -= Binding_Parse;
            }
        }

        private void Binding_Format(object sender, ConvertEventArgs e) => BindingFormatting?.Invoke(this, e);

        private void Binding_Parse(object sender, ConvertEventArgs e) => BindingParsing?.Invoke(this, e);
        #endregion

        #region ISupportInitialize
        public virtual void BeginInit() => initializing = true;

        public virtual void EndInit()
        {
            initializing = false;
            if (!textDetached) ShowText();
        }
        #endregion
            #region ICustomTypeDescriptor
        // The control describes itself as its type does (the designer and property grid ask through this).
        AttributeCollection ICustomTypeDescriptor.GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        string ICustomTypeDescriptor.GetClassName() => TypeDescriptor.GetClassName(this, true);
        string ICustomTypeDescriptor.GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        TypeConverter ICustomTypeDescriptor.GetConverter() => TypeDescriptor.GetConverter(this, true);
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() => TypeDescriptor.GetDefaultProperty(this, true);
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() => TypeDescriptor.GetEvents(this, true);
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() => PustaWartosc.Owin(TypeDescriptor.GetProperties(this, true));
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) => PustaWartosc.Owin(TypeDescriptor.GetProperties(this, attributes, true));

        /// <summary>
        /// A subclass may narrow Value to a value type (a date control's DateTime). A binding that pushes DBNull into
        /// it must empty the control, as with the object-typed Value, instead of failing to convert: the narrowed
        /// Value is described as object, and DBNull or null set through it empties the control.
        /// </summary>
        private sealed class PustaWartosc : PropertyDescriptor
        {
            private readonly PropertyDescriptor wlasciwa;

            private PustaWartosc(PropertyDescriptor wlasciwa) : base(wlasciwa) { this.wlasciwa = wlasciwa; }

            internal static PropertyDescriptorCollection Owin(PropertyDescriptorCollection wlasciwosci)
            {
                PropertyDescriptor value = wlasciwosci.Find("Value", false);
                if (value == null || !value.PropertyType.IsValueType)
                    return wlasciwosci;
                PropertyDescriptor[] lista = new PropertyDescriptor[wlasciwosci.Count];
                wlasciwosci.CopyTo(lista, 0);
                lista[Array.IndexOf(lista, value)] = new PustaWartosc(value);
                return new PropertyDescriptorCollection(lista, true);
            }

            public override Type ComponentType => wlasciwa.ComponentType;
            public override bool IsReadOnly => wlasciwa.IsReadOnly;
            public override Type PropertyType => typeof(object);
            public override bool CanResetValue(object component) => wlasciwa.CanResetValue(component);
            public override object GetValue(object component) => wlasciwa.GetValue(component);
            public override void ResetValue(object component) => wlasciwa.ResetValue(component);
            public override bool ShouldSerializeValue(object component) => wlasciwa.ShouldSerializeValue(component);

            public override void SetValue(object component, object value)
            {
                if (value == null || value is DBNull)
                    ((C1TextBox)component).Value = DBNull.Value;
                else
                    wlasciwa.SetValue(component, value);
            }
        }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) => this;
        #endregion
    }
}
