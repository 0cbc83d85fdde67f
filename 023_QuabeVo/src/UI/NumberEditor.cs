/*
 * Numeric entry on the inherited text box. Keystrokes are filtered to number characters. On
 * Validating or Leave the text is parsed, rounded to DecimalPlaces, clamped to Minimum and
 * Maximum, stored as acceptedValue and rewritten with a custom format from GetMask. Unparseable
 * text is replaced by the last accepted value.
 */
using System;
using System.Globalization;

namespace QuabeVo.UI
{
  public class NumberEditor : TextEditor
  {
    int decimalPlaces;
    bool thousandsSep;
    decimal maxValue;
    decimal minValue;

    // Number accepted by the UI
    decimal acceptedValue;
    bool hasPadding;

    public NumberEditor()
    {
      textBox.Validating += new System.ComponentModel.CancelEventHandler(textBox_Validating);
      textBox.Leave += new EventHandler(textBox_Leave);
      textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox_KeyPress);
    }

    private void textBox_Leave(object sender, EventArgs e)
    {
      textBox_Validating(sender, null);
    }

    private void updateTextFromValue()
    {
      Text = acceptedValue.ToString(GetMask());
    }

    private void updateEditMask()
    {
      
    }

    private void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      NumberFormatInfo fi = CultureInfo.CurrentCulture.NumberFormat;
      string decimalSep = fi.NumberDecimalSeparator;
      string thousandSep = fi.NumberGroupSeparator;
      string negSep = fi.NegativeSign;
      // Digits, '.', backspace and Enter always pass; ',' passes only with decimal places and '-'
      // only when Minimum is negative. Any other key is marked handled so it never reaches the
      // text.
      if (char.IsDigit(e.KeyChar))
        return;
      if (e.KeyChar.Equals('.'))
        return;
      if (decimalPlaces > 0)
      {
        if (e.KeyChar.Equals(','))
          return;
      }
      if (minValue < (decimal)0)
      {
        if (e.KeyChar.Equals('-'))
          return;
      }
      if (e.KeyChar == '\b')
        return;
      if (e.KeyChar == '\r')
        return;
      e.Handled = true;
    }

    private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      bool wasChanged = isUserModified;
      decimal d = new decimal();
      // decimal.TryParse follows the current culture; in one using '.' for decimals, with Maximum
      // 100 and DecimalPlaces 1, input 123.456 rounds to 123.5 and is clamped to 100.
      if (!decimal.TryParse(Text, out d))
        updateTextFromValue();
      else
      {
        d = Math.Round(d, decimalPlaces);
        if (d > maxValue)
          d = maxValue;
        if (d < minValue)
          d = minValue;
        acceptedValue = d;
        updateTextFromValue();
      }
      // Restored so rewriting the text does not alter the inherited modified flag.
      isUserModified = wasChanged;
    }

    private string GetMask()
    {
      string mask = "";
      // The larger magnitude of the two limits sets the digit count; with Maximum 12345, Minimum
      // -50, ThousandsSeparator on, no padding and two decimals, x is 5 and the mask becomes
      // ###,#0.00.
      decimal maxMinValue = Math.Round(Math.Max(maxValue, -minValue));
      int x = maxMinValue.ToString().Length;
      int c = 0;
      while (x > 1)
      {
        // With HasPadding, 0 placeholders add leading zeros: for Maximum 999 the mask 000 shows 5
        // as 005.
        if (!hasPadding)
          mask += "#";
        else
          mask += "0";
        x--;
        c++;
        // A comma between digit placeholders turns on standard grouping in a .NET custom format,
        // so placing it after the third placeholder does not shift where separators appear.
        if (thousandsSep && c == 3)
          mask += ",";
      }
      mask += "0";
      int d = decimalPlaces;
      if (d > 0)
        mask += ".";
      while (d > 0)
      {
        mask += "0";
        d--;
      }
      return mask;
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(0)]
    public int DecimalPlaces
    {
      get { return decimalPlaces; }
      set
      {
        decimalPlaces = value;
        updateEditMask();
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(0)]
    public decimal Minimum
    {
      get { return minValue; }
      set
      {
        minValue = value;
        updateEditMask();
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(100)]
    public decimal Maximum
    {
      get { return maxValue; }
      set
      {
        maxValue = value;
        updateEditMask();
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(false)]
    public bool ThousandsSeparator
    {
      get { return thousandsSep; }
      set
      {
        thousandsSep = value;
        updateEditMask();
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(false)]
    public bool HasPadding
    {
      get { return hasPadding; }
      set
      {
        hasPadding = value;
        updateEditMask();
      }
    }

    /// <summary>
    /// Allow to access the accepted value as a decimal value directly.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public decimal Value
    {
      get { return acceptedValue; }
      set
      {
        // Assigning Value skips rounding and clamping; only validated text goes through them.
        acceptedValue = value;
        updateTextFromValue();
      }
    }

    public void SetValueIfDifferent(decimal value)
    {
      // Tag holds the last value set here; object.Equals compares the boxed decimals by value, so
      // a null Tag always triggers the set.
      if (!object.Equals(value, Tag))
      {
        Value = value;
        Tag = value;
      }
    }
  }
}
