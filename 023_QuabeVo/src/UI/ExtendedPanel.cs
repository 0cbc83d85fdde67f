/*
 * Panel that paints a 3D border of the chosen style around its client area after the normal panel
 * painting.
 */
using System.Windows.Forms;
using System.Drawing;

namespace QuabeVo.UI
{
  public class ExtendedPanel : Panel
  {
    private Border3DStyle border = Border3DStyle.RaisedInner;

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(typeof(Border3DStyle), "RaisedInner")]
    public Border3DStyle BorderStyle
    {
      get { return border; }
      // No repaint is requested here; the new style appears on the next paint.
      set { border = value; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, border);
    }
  }
}
