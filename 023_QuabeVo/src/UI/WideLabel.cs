/*
 * Label that paints its own text with TextRenderer instead of the base painting, using flags
 * derived from TextAlign, no clipping and a drawing rectangle slightly larger than the control.
 * With AllowBreak, every double space in the text becomes a line break.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeVo.UI
{
  public class WideLabel : Label
  {
    private bool allowBreak;

    public WideLabel()
    {
      // Matches the DefaultValue declared on the TextAlign override below, so the designer treats
      // MiddleLeft as unchanged.
      TextAlign = ContentAlignment.MiddleLeft;
    }

    /// <summary>
    /// Overridden only to carry the MiddleLeft DefaultValue attribute; the value itself stays in
    /// the base Label.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(ContentAlignment.MiddleLeft)]
    public override ContentAlignment TextAlign
    {
      get { return base.TextAlign; }
      set { base.TextAlign = value; }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(false)]
    public bool AllowBreak
    {
      get { return allowBreak; }
      set { allowBreak = value; }
    }

    private StringFormat GetStringFormat()
    {
      StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
      switch (TextAlign)
      {
        case ContentAlignment.TopRight:
          sf.Alignment = StringAlignment.Far;
          sf.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleRight:
          sf.Alignment = StringAlignment.Far;
          sf.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomRight:
          sf.Alignment = StringAlignment.Far;
          sf.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopCenter:
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleCenter:
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomCenter:
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopLeft:
          sf.Alignment = StringAlignment.Near;
          sf.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleLeft:
          sf.Alignment = StringAlignment.Near;
          sf.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomLeft:
          sf.Alignment = StringAlignment.Near;
          sf.LineAlignment = StringAlignment.Far;
          break;
      }
      return sf;
    }

    private TextFormatFlags GetTextFormat()
    {
      // TextFormatFlags.Default, Left and Top are all zero, so the Default terms below add nothing
      // and top or left placement comes from leaving those bits clear; MiddleRight, for example,
      // yields VerticalCenter | Right.
      TextFormatFlags sf = TextFormatFlags.Default;
      switch (TextAlign)
      {
        case ContentAlignment.TopRight:
          sf |= TextFormatFlags.Default | TextFormatFlags.Right;
          break;
        case ContentAlignment.MiddleRight:
          sf |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
          break;
        case ContentAlignment.BottomRight:
          sf |= TextFormatFlags.Bottom | TextFormatFlags.Right;
          break;
        case ContentAlignment.TopCenter:
          sf |= TextFormatFlags.Default | TextFormatFlags.HorizontalCenter;
          break;
        case ContentAlignment.MiddleCenter:
          sf |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
          break;
        case ContentAlignment.BottomCenter:
          sf |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
          break;
        case ContentAlignment.TopLeft:
          sf |= TextFormatFlags.Default | TextFormatFlags.Default;
          break;
        case ContentAlignment.MiddleLeft:
          sf |= TextFormatFlags.VerticalCenter | TextFormatFlags.Default;
          break;
        case ContentAlignment.BottomLeft:
          sf |= TextFormatFlags.Bottom | TextFormatFlags.Default;
          break;
      }
      // NoClipping lets glyphs extend past the rectangle instead of being cut at its edge.
      sf |= TextFormatFlags.NoClipping;
      return sf;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // The rectangle reaches 3 pixels left, 4 pixels right and 2 pixels above the control, with
      // its bottom at the control's bottom edge.
      Rectangle r = new Rectangle(-3, -2, Size.Width+7, Size.Height+2);
      string text = Text;
      // Each pair of spaces is replaced, so "A  B" draws on two lines and four spaces give two
      // breaks.
      if (allowBreak)
        text = text.Replace("  ", "\n");
      // base.OnPaint is not called, so this call alone draws the text.
      TextRenderer.DrawText(e.Graphics, text, Font, r, ForeColor, BackColor, GetTextFormat());
    }

  }
}
