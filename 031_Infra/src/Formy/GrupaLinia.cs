/*
 * Draws a group caption: the text at the left edge, centred vertically, followed by a two-pixel
 * etched line that runs to the right edge. The control paints itself, takes no focus and repaints
 * when its text or size changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Nagłówek grupy pól na formie: tekst, a za nim pozioma linia do prawej krawędzi kontrolki.
    /// </summary>
    public class GrupaLinia : Control
    {
        public GrupaLinia()
        {
            // Double buffering together with ResizeRedraw repaints the whole control on every
            // resize without flicker, and the transparent back colour lets the parent show
            // through.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
            Size = new Size(200, 23);
        }

        /// <summary>
        /// Browsable brings Text back into the Properties window so the caption can be set in the
        /// designer.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string tekst = Text ?? "";
            Size rozmiar = tekst.Length == 0 ? Size.Empty : TextRenderer.MeasureText(e.Graphics, tekst, Font);
            // At the default height of 23, y is 11, so the dark line lies on row 11 and the light
            // line on row 12. If the caption measures 60 pixels wide, x is 64.
            int y = Height / 2;
            if (tekst.Length > 0)
                TextRenderer.DrawText(e.Graphics, tekst, Font, new Point(0, y - rozmiar.Height / 2),
                    Enabled ? ForeColor : SystemColors.GrayText);
            int x = tekst.Length == 0 ? 0 : rozmiar.Width + 4;
            // A caption as wide as the control leaves no room for the line.
            if (x >= Width) return;
            using (Pen ciemna = new Pen(SystemColors.ControlDark))
                e.Graphics.DrawLine(ciemna, x, y, Width - 1, y);
            using (Pen jasna = new Pen(SystemColors.ControlLightLight))
                e.Graphics.DrawLine(jasna, x, y + 1, Width - 1, y + 1);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
