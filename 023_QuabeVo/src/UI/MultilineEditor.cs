/*
 * Panel wrapping a multiline text box and a hidden label that both fill it; text, font, colors,
 * border and alignment are written to both. Enabled swaps which one shows, so a disabled editor
 * displays its text in the label. Return is swallowed unless AcceptsReturn is set, and
 * SetValueIfDifferent writes only text that differs from the last value it wrote.
 */
using System;
using System.Windows.Forms;

namespace QuabeVo.UI
{
  public class MultilineEditor : Panel
  {
    protected Label label;
    protected TextBox textBox;
    protected bool acceptsReturn;
    protected string userName = "";

    public MultilineEditor()
    {
      textBox = new TextBox();
      textBox.Multiline = true;
      textBox.Dock = DockStyle.Fill;

      label = new Label();
      label.Dock = DockStyle.Fill;
      label.Visible = false;

      // Copies the text box's initial text into the label so both start equal.
      Text = textBox.Text;

      textBox.KeyDown += new KeyEventHandler(textBox_KeyDown);
      // Keeps the inner text box at the panel's tab index whenever that changes.
      TabIndexChanged += new System.EventHandler(MultilineEditor_TabIndexChanged);

      Controls.Add(label);
      Controls.Add(textBox);
    }

    private void textBox_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyData includes modifiers, so only a bare Return is blocked here, not Return with Shift
      // or Ctrl; SuppressKeyPress also stops the KeyPress that would insert the line break.
      if (!acceptsReturn && e.KeyData == Keys.Return)
      {
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
    }

    void MultilineEditor_TabIndexChanged(object sender, System.EventArgs e)
    {
      textBox.TabIndex = TabIndex;
    }

    private void UpdateBackColor()
    {
      System.Drawing.Color c = label.BackColor;
      // With a border the text box uses the system window color; without one it takes the color
      // last assigned to BackColor, which is kept on the label.
      if (textBox.BorderStyle != System.Windows.Forms.BorderStyle.None)
        textBox.BackColor = System.Drawing.SystemColors.Window;
      else
        textBox.BackColor = c;
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(string), "")]
    public virtual string UserName
    {
      get { return userName; }
      set { userName = value; }
    }

    /// <summary>
    /// Font, ForeColor, BackColor, BorderStyle, TabStop and Enabled hide the Panel members with
    /// new, so code holding this control as a Control or Panel reads and writes the panel's own
    /// values instead.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new System.Drawing.Font Font
    {
      get { return textBox.Font; }
      set
      {
        textBox.Font = value;
        label.Font = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
    public new System.Drawing.Color ForeColor
    {
      get { return textBox.ForeColor; }
      set
      {
        textBox.ForeColor = value;
        label.ForeColor = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
    public new System.Drawing.Color BackColor
    {
      // The getter reads the text box, so with a border it reports SystemColors.Window rather than
      // the assigned color.
      get { return textBox.BackColor; }
      set
      {
        label.BackColor = value;
        UpdateBackColor();
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(BorderStyle.Fixed3D)]
    public new System.Windows.Forms.BorderStyle BorderStyle
    {
      get { return textBox.BorderStyle; }
      set
      {
        label.BorderStyle = value;
        textBox.BorderStyle = value;
        UpdateBackColor();
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("")]
    public override string Text
    {
      get { return textBox.Text; }
      set
      {
        textBox.Text = value;
        label.Text = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("")]
    public new bool TabStop
    {
      get { return textBox.TabStop; }
      set
      {
        base.TabStop = value;
        textBox.TabStop = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(HorizontalAlignment.Left)]
    public HorizontalAlignment TextAlign
    {
      get { return textBox.TextAlign; }
      set
      {
        textBox.TextAlign = value;
        // The label aligns to the top edge, matching where the multiline text box starts its text.
        switch (value)
        {
          case HorizontalAlignment.Left:
            label.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            break;
          case HorizontalAlignment.Right:
            label.TextAlign = System.Drawing.ContentAlignment.TopRight;
            break;
          case HorizontalAlignment.Center:
            label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            break;
        }
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(false)]
    public bool ReadOnly
    {
      get { return textBox.ReadOnly; }
      set { textBox.ReadOnly = value; }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    public new bool Enabled
    {
      get { return textBox.Enabled;}
      set 
      {
        // The panel's own Enabled is left untouched; the label is shown in place of the hidden,
        // disabled text box.
        label.Visible = !value;
        textBox.Enabled = value;
        textBox.Visible = value;
      }
    }


    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(false)]
    public bool AcceptsReturn
    {
      get { return acceptsReturn; }
      set { acceptsReturn = value; }
    }

    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool IsUserModified
    {
      get { return true; }
    }

    public void SetValueIfDifferent(string text)
    {
      // Tag holds the last value set through this method, so an unchanged value does not overwrite
      // what the user typed. A null text is stored as null.
      if (!object.Equals(text, Tag))
      {
        Text = text;
        Tag = text;
      }
    }
    public void SetToolTipText(string text)
    {
    }
  }
}
