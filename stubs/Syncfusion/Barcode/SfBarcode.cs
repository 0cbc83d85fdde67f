// Stand-in for Syncfusion.Windows.Forms.Barcode.SfBarcode, which no registry serves: a control drawing its Text as a
// Code 128 barcode (black bars on white, a quiet zone of ten modules each side, the text under the bars on request).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Barcode
{
    public class SfBarcode : Control
    {
        private const int QuietZone = 10;
        private bool displayText = true;
        private BarcodeSymbolType symbology = BarcodeSymbolType.Code128;
        private BarcodeTextAlignment textAlignment = BarcodeTextAlignment.Center;

        public SfBarcode()
        {
            BackColor = Color.White;
            ForeColor = Color.Black;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool DisplayText
        {
            get { return displayText; }
            set { displayText = value; Invalidate(); }
        }

        public BarcodeSymbolType Symbology
        {
            get { return symbology; }
            set { symbology = value; Invalidate(); }
        }

        public BarcodeTextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        /// <summary>Draws the barcode at its current size into the given part of the bitmap.</summary>
        public new void DrawToBitmap(Bitmap bitmap, Rectangle targetBounds)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SetClip(targetBounds);
                Draw(g, new Rectangle(targetBounds.Location, Size));
            }
        }

        /// <summary>
        /// Bars as wide as whole pixels allow (at least one pixel a module), centred; the text, when shown,
        /// takes one line at the bottom.
        /// </summary>
        private void Draw(Graphics g, Rectangle area)
        {
            using (Brush background = new SolidBrush(BackColor))
                g.FillRectangle(background, area);

            List<int> modules = Code128.Modules(Text);
            int total = 2 * QuietZone;
            foreach (int w in modules)
                total += w;
            int moduleWidth = Math.Max(1, area.Width / total);
            int x = area.Left + (area.Width - total * moduleWidth) / 2 + QuietZone * moduleWidth;

            int textHeight = displayText ? Font.Height : 0;
            int barHeight = Math.Max(1, area.Height - textHeight);
            using (Brush bars = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < modules.Count; i++)
                {
                    int width = modules[i] * moduleWidth;
                    if (i % 2 == 0)
                        g.FillRectangle(bars, x, area.Top, width, barHeight);
                    x += width;
                }
                if (displayText)
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = textAlignment == BarcodeTextAlignment.Left ? StringAlignment.Near
                        : textAlignment == BarcodeTextAlignment.Right ? StringAlignment.Far : StringAlignment.Center;
                    g.DrawString(Text, Font, bars, new RectangleF(area.Left, area.Top + barHeight, area.Width, textHeight), format);
                }
            }
        }
    }
}
