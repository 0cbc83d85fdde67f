/*
 * Button that lets the base class paint background and border with no text, then draws the text
 * itself on one line, centered, or in the disabled style when disabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace QuabeVo.UI
{
  public class WideButton : Button
  {
    protected string userName = "";
    protected bool userEnabled = true;
    private System.Reflection.FieldInfo infoText;
    private StringFormat format = new StringFormat(StringFormatFlags.NoWrap);

    public WideButton()
    {
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(string), "")]
    public virtual string UserName
    {
      get { return userName; }
      set { userName = value; }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(bool), "true")]
    public new bool Enabled
    {
      get { return base.Enabled; }
      set 
      {
        base.Enabled = value;
        // userEnabled keeps the last value assigned through this property.
        userEnabled = value;
      }
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
      string s = Text;
      if (infoText == null)
        infoText = typeof(Control).GetField("text", 
          System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      // The private Control field text is blanked through reflection so base.OnPaint draws no
      // caption, then restored; the FieldInfo is looked up once and cached.
      infoText.SetValue(this, "");
      base.OnPaint(pevent);
      infoText.SetValue(this, s);
      string t = s.Replace("&", "");

      SolidBrush foregroundbrush = new SolidBrush(ForeColor);
      SizeF sz = pevent.Graphics.MeasureString(t, Font);
      int textheight = (int)sz.Height;
      int textwidth = (int)sz.Width;
      int width = Size.Width + 5;

      // For a 100-pixel-wide button and 40-pixel-wide text, x is (105 - 40) / 2 - 2 = 30.
      Rectangle r = new Rectangle((width - textwidth) / 2 - 2, (Size.Height - textheight) / 2 - 1,
        (int)(sz.Width + 1), Size.Height);
      if (base.Enabled)
        pevent.Graphics.DrawString(t, Font, foregroundbrush, r, format);
      else
      {
        ControlPaint.DrawStringDisabled(pevent.Graphics, t, Font, SystemColors.InactiveCaptionText,
          r, StringFormat.GenericDefault);
      }
      foregroundbrush.Dispose();
    }
    public void SetToolTipText(string text)
    {
    }
  }
}
