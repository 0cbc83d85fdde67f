/*
 * Panel that builds one radio button per comma-separated entry of RadioItems, lays them out in
 * Columns columns, and keeps Value in step with the checked button. Every change to items, size,
 * tab stop, tab index or column count disposes and rebuilds the buttons, then reapplies Value by
 * prefix match. A user click stores the clicked text and raises CheckedChanged.
 */
using System;
using System.Windows.Forms;


namespace QuabeVo.UI
{
  public class MultiRadioButton : Panel
  {
    private string checkValue;
    private string radioText;
    private int columns;

    public event EventHandler CheckedChanged;

    public MultiRadioButton()
    {
    }

    private void UpdateRadioProperties()
    {
      int idx = 0;
      int tabIdx = Controls.Count - 1;
      while (idx < Controls.Count)
      {
        Control c = Controls[idx];
        c.ForeColor = ForeColor;
        c.BackColor = BackColor;
        c.Font = Font;
        c.TabStop = TabStop;
        c.TabIndex = TabIndex + tabIdx + 1;
        idx++;
        tabIdx--;
      }
    }

    private void UpdateRadioButtons()
    {
      string[] items = (radioText ?? "").Split(new char[] { ',' });
      Control[] oldButtons = new Control[Controls.Count];
      Controls.CopyTo(oldButtons, 0);
      // Old buttons are removed and disposed before rebuilding so each rebuild starts from an
      // empty panel.
      Controls.Clear();
      foreach (Control old in oldButtons)
        old.Dispose();
      int cols = Math.Max(columns, 1);
      // Items fill each column top to bottom, with col (i % rows) as the vertical slot and row (i
      // / rows) as the horizontal one: for "A, B, C, D, E" in two columns, rows is 3 and item 4
      // gets col 1, row 1, the second slot down in the second column.
      int rows = (int)Math.Ceiling(items.Length / (double)cols);
      // Buttons are added last item first, while TabIndex + i + 1 keeps the tab order in item
      // order.
      for (int i = items.Length - 1; i >= 0; i--)
      {
        int height = (Size.Height - 4) / rows;
        int width = Size.Width / cols - 4;
        int col = i % rows;
        int row = i / rows;

        int top = 2 + (height * col);
        int left = 2 + (width * row);

        RadioButton rb = new RadioButton();
        // Leading spaces are dropped so "A, B" yields the texts A and B.
        rb.Text = items[i].TrimStart(new char[] { ' '});
        rb.Size = new System.Drawing.Size(width, height);
        rb.Location = new System.Drawing.Point(left, top);

        rb.ForeColor = ForeColor;
        rb.BackColor = BackColor;
        rb.Font = Font;
        rb.TabStop = true;
        rb.TabIndex = TabIndex + i + 1;

        rb.CheckedChanged += new EventHandler(rb_CheckedChanged);

        Controls.Add(rb);
      }
    }

    private void UpdateCheckValue()
    {
      string value = checkValue != null ? checkValue.TrimEnd(new char[] {' '}) : "";
      foreach (Control c in Controls)
      {
        if (c != null && c is RadioButton && c.Text != null)
        {
          RadioButton rb = (RadioButton)c;
          // A button matches when its text starts with the trimmed Value, so an empty Value
          // matches every button; setting Checked fires rb_CheckedChanged, which replaces
          // checkValue with the full button text.
          if (rb.Text.StartsWith(value))
            rb.Checked = true;
        }
      }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      UpdateRadioButtons();
      UpdateCheckValue();
      base.OnSizeChanged(e);
    }

    protected override void OnTabStopChanged(EventArgs e)
    {
      UpdateRadioButtons();
      UpdateCheckValue();
      base.OnTabStopChanged(e);
    }

    protected override void OnTabIndexChanged(EventArgs e)
    {
      UpdateRadioButtons();
      UpdateCheckValue();
      base.OnTabIndexChanged(e);
    }

    private void rb_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton rb = (RadioButton)sender;
      if (rb.Checked)
      {
        checkValue = rb.Text;
        if (CheckedChanged != null)
          CheckedChanged(this, new EventArgs());
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("")]
    public string RadioItems
    {
      get { return radioText != null ? radioText : ""; }
      set 
      {
        if (!string.Equals(radioText, value))
        {
          radioText = value;
          UpdateRadioButtons();
          UpdateCheckValue();
        }
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("")]
    public string Value
    {
      get { return checkValue != null ? checkValue : ""; }
      set 
      {
        if (!string.Equals(checkValue, value))
        {
          checkValue = value != null ? value : "";
          UpdateCheckValue();
        }
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(0)]
    public int Columns
    {
      get { return columns; }
      set
      {
        if (columns != value)
        {
          columns = value;
          // Zero and negative counts are stored as 1, and the layout is rebuilt only once buttons
          // exist.
          if (columns < 1)
            columns = 1;
          if (Controls.Count > 0)
          {
            UpdateRadioButtons();
            UpdateCheckValue();
          }
        }
      }
    }
    public void SetToolTipText(string text)
    {
    }
  }
}
