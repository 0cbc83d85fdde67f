/*
 * Date entry on the inherited masked text box: typed digits are parsed as day, month and year,
 * stored in acceptedValue and written back as dd/MM/yyyy. Validation runs on Validating and again
 * on Leave. An all-zero entry stores the null date. While unfocused, the null date shows as an
 * empty box with no mask, and Enter puts the mask back.
 */
using System;
using System.Globalization;

namespace QuabeVo.UI
{
  public class DateEditor : TextEditor
  {
    /// <summary>
    /// Same instant as new DateTime(0) in textBox_Validating, so the Equals checks below recognize
    /// the stored empty value.
    /// </summary>
    private static DateTime nullDate = new DateTime(1, 1, 1);

    // Mask of the date on the screen
    private string textMask;
    // Date accepted by the UI
    private DateTime acceptedValue = DateTime.Today;

    public DateEditor()
    {
      textMask = "00\\/00\\/0000";
      textBox.Mask = textMask;
      textBox.Validating += new System.ComponentModel.CancelEventHandler(textBox_Validating);
      textBox.Leave += new EventHandler(textBox_Leave);
      textBox.Enter += new EventHandler(textBox_Enter);
      this.Enter += new EventHandler(dateEditor_Enter);
    }

    private void dateEditor_Enter(object sender, EventArgs e)
    {
      textBox_Enter(sender, e);
      Lang.Runtime.Focus(textBox);
    }

    void textBox_Enter(object sender, EventArgs e)
    {
      // Puts the mask back after HideText cleared it, so the user has slots to type into.
      if (acceptedValue.Equals(nullDate))
        ShowText();
    }

    private void textBox_Leave(object sender, EventArgs e)
    {
      // Saved and restored around the calls below so rewriting the text on leave does not change
      // the inherited modified flag.
      bool wasChanged = isUserModified;
      textBox_Validating(sender, null);
      if (acceptedValue.Equals(nullDate))
        HideText();
      else
        ShowText();
      isUserModified = wasChanged;
    }

    private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      bool wasChanged = isUserModified;
      DateTime d = new DateTime(0);
      // Text is expected to hold the eight digits without the slashes; input that fails to parse
      // as ddMMyyyy, such as day 31 in month 02, leaves acceptedValue unchanged and the text
      // reverts to it.
      string txt = Text;
      if (txt.Equals("00000000"))
      {
        // null date
        acceptedValue = d;
        updateTextFromValue();
      }
      else if (DateTime.TryParseExact(txt, "ddMMyyyy", null, DateTimeStyles.None, out d))
      {
        acceptedValue = d;
        updateTextFromValue();
      }
      else
      {
        updateTextFromValue();
      }
      isUserModified = wasChanged;
    }

    private void updateTextFromValue()
    {
      if (!textBox.Focused)
      {
        if (acceptedValue.Equals(nullDate))
          HideText();
        else
          ShowText();
      }
      else
        ShowText();
    }

    private void ShowText()
    {
      textBox.Mask = textMask;
      Text = acceptedValue.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
    }

    private void HideText()
    {
      textBox.Text = "";
      label.Text = "";
      textBox.Mask = "";
    }

    /// <summary>
    /// Allow to access the value as a DateTime object directly.
    /// If no value is entered, then the date has nummerical value 0.
    /// Thus there is no DateTime.Empty in this context!
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public DateTime Value
    {
      get { return acceptedValue; }
      set
      {
        acceptedValue = value;
        updateTextFromValue();
      }
    }

    public void SetValueIfDifferent(DateTime value)
    {
      // Tag holds the last value set here, boxed; object.Equals compares the boxed dates by value,
      // and a null Tag always differs.
      if (!object.Equals(value, Tag))
      {
        Value = value;
        Tag = value;
      }
    }
  }
}
