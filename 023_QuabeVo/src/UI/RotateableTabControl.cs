/*
 * Tab control that draws each tab caption itself in black with '&' markers removed, rotating by 90
 * degrees for right-aligned tabs.
 */
using System.Windows.Forms;
using System.Drawing;

namespace QuabeVo.UI
{
  public class RotateableTabControl : TabControl
  {
    public RotateableTabControl()
    {
      DrawMode = TabDrawMode.OwnerDrawFixed;
      DrawItem += new DrawItemEventHandler(VerticalTabControl_DrawItem);
    }

    private void VerticalTabControl_DrawItem(object sender, DrawItemEventArgs e)
    {
      Graphics g = e.Graphics;
      TabPage page = TabPages[e.Index];
      Rectangle rect = GetTabRect(e.Index);
      Font font = page.Font;
      string text = page.Text.Replace("&", "");
      if (Alignment == TabAlignment.Right)
      {
        g.RotateTransform(90.0F);
        // After rotation the axes swap, so the tab's Y becomes the x coordinate and its negated X,
        // shifted by the font height, the y coordinate.
        g.DrawString(text, font, Brushes.Black, rect.Y, -rect.X - font.Height - 2);
      }
      else
        g.DrawString(text, font, Brushes.Black, rect.Left + 2, rect.Top + 1);
    }

  }
}
