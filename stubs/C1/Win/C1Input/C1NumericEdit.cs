// Stand-in for the ComponentOne C1NumericEdit: a number editor (Value of type decimal unless DataType says
// otherwise) that takes only the keys NumericInputKeys allows and steps the value by Increment with its up/down
// buttons and arrow keys.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// OnKeyPress filters typed keys unless a mask is active or parsing uses the UseEvent format.
    /// Digits pass through. A point or comma becomes the culture's decimal separator while the text
    /// has none. Minus flips the sign and plus drops it, both at once. Other printable keys are
    /// dropped. StepValue parses the typed text first, and an empty value steps from zero: one step
    /// up with Increment 1 gives 1.
    /// </summary>
    public class C1NumericEdit : C1DropDownControl
    {
        private object increment = 1m;

        public C1NumericEdit() : base(DropDownControlButtonFlags.UpDown)
        {
            DataType = typeof(decimal);
            FormatType = FormatTypeEnum.GeneralNumber;
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>The step of the up/down buttons.</summary>
        [TypeConverter(typeof(StringConverter))]
        public object Increment
        {
            get { return increment; }
            set { increment = value ?? 1m; }
        }

        /// <summary>When ValueChanged is raised: on validation, or on any change of the text.</summary>
        public ValueChangedBehaviorEnum ValueChangedBehavior { get; set; } = ValueChangedBehaviorEnum.Default;

        protected override bool HasDropDown => false;

        protected override void StepValue(int delta)
        {
            UpdateValueWithCurrentText();
            decimal step = Convert.ToDecimal(increment, CultureInfo.InvariantCulture);
            decimal v = ValueIsDbNull ? 0m : Convert.ToDecimal(Value, CultureInfo);
            Value = v + delta * step;
            SelectAll();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!ReadOnly && !e.Handled && !MaskInfo.Active && !char.IsControl(e.KeyChar) && ParseInfo.FormatType != FormatTypeEnum.UseEvent)
            {
                char c = e.KeyChar;
                string sep = CultureInfo.NumberFormat.NumberDecimalSeparator;
                string rest = SelectionLength > 0 ? Text.Remove(SelectionStart, SelectionLength) : Text;
                if (char.IsDigit(c)) { }
                else if ((c == '.' || c == ',') && (NumericInputKeys & NumericInputKeyFlags.Decimal) != 0 && !rest.Contains(sep))
                {
                    if (c.ToString() != sep)
                    {
                        int at = SelectionStart;
                        Text = rest.Insert(Math.Min(at, rest.Length), sep);
                        SelectionStart = at + sep.Length;
                        e.Handled = true;
                    }
                }
                else if (c == '-' && (NumericInputKeys & NumericInputKeyFlags.Minus) != 0)
                {
                    // Minus changes the sign of the number typed so far.
                    int at = SelectionStart;
                    if (rest.StartsWith("-")) { Text = rest.Substring(1); SelectionStart = Math.Max(0, at - 1); }
                    else { Text = "-" + rest; SelectionStart = at + 1; }
                    e.Handled = true;
                }
                else if (c == '+' && (NumericInputKeys & NumericInputKeyFlags.Plus) != 0)
                {
                    int at = SelectionStart;
                    if (rest.StartsWith("-")) { Text = rest.Substring(1); SelectionStart = Math.Max(0, at - 1); }
                    e.Handled = true;
                }
                else e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!ReadOnly && e.KeyCode == Keys.F9 && (NumericInputKeys & NumericInputKeyFlags.F9) != 0)
            {
                UpdateValueWithCurrentText();
                if (!ValueIsDbNull) Value = -Convert.ToDecimal(Value, CultureInfo);
                e.Handled = e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChangedBehavior == ValueChangedBehaviorEnum.FireOnAnyChange && Focused) UpdateValueWithCurrentText();
        }
    }
}
