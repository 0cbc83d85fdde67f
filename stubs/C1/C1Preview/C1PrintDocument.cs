// Stand-in for the ComponentOne preview library: a rendered document, its pages of items (twips), which prints
// through the WinForms PrintDocument, draws its pages for a preview, and saves as text or PDF (through PDFsharp).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;

namespace C1.C1Preview
{
    public class C1PrintDocument : PrintDocument
    {
        private int printing;

        public C1PrintDocument()
        {
        }

        /// <summary>Page size in twips.</summary>
        public SizeF PageSize { get; set; } = new SizeF(11906, 16838);

        public List<List<PageItem>> Pages { get; } = new List<List<PageItem>>();

        public int PageCount => Pages.Count;

        /// <summary>Draws a page; the graphics is in pixels of the given resolution (dots per inch).</summary>
        public void DrawPage(Graphics g, int index, float dpi)
        {
            float k = dpi / 1440f;
            foreach (PageItem it in Pages[index])
            {
                var r = new RectangleF(it.Bounds.X * k, it.Bounds.Y * k, it.Bounds.Width * k, it.Bounds.Height * k);
                if (it.Line != 0)
                {
                    using (var p = new Pen(it.ForeColor, Math.Max(1f, it.LineWidth * k)))
                    {
                        if (it.Line == 1) g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                        else g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Top);
                    }
                    continue;
                }
                if (it.BackColor.A > 0)
                    using (var b = new SolidBrush(it.BackColor)) g.FillRectangle(b, r);
                if (it.Image != null) g.DrawImage(it.Image, r);
                if (it.Check.HasValue)
                {
                    float s = Math.Min(Math.Min(r.Width, r.Height), 12 * dpi / 96f);
                    var box = new RectangleF(r.X, r.Y + (r.Height - s) / 2, s, s);
                    g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
                    if (it.Check.Value)
                    {
                        g.DrawLine(Pens.Black, box.Left + s * 0.2f, box.Top + s * 0.5f, box.Left + s * 0.45f, box.Bottom - s * 0.2f);
                        g.DrawLine(Pens.Black, box.Left + s * 0.45f, box.Bottom - s * 0.2f, box.Right - s * 0.15f, box.Top + s * 0.15f);
                    }
                }
                else if (!string.IsNullOrEmpty(it.Text))
                {
                    Font font = it.Font ?? SystemFonts.DefaultFont;
                    using (var f = new Font(font.FontFamily, font.SizeInPoints * dpi / 72f, font.Style, GraphicsUnit.Pixel))
                    using (var b = new SolidBrush(it.ForeColor))
                    using (var sf = new StringFormat())
                    {
                        sf.Alignment = it.HorizontalAlign == 1 ? StringAlignment.Center : it.HorizontalAlign == 2 ? StringAlignment.Far : StringAlignment.Near;
                        sf.LineAlignment = it.VerticalAlign == 1 ? StringAlignment.Center : it.VerticalAlign == 2 ? StringAlignment.Far : StringAlignment.Near;
                        // A text that wraps is laid out in lines (a grown box holds them all, a fixed one the whole lines that fit);
                        // one that doesn't ends in "…" when cut.
                        if (!it.WordWrap)
                        {
                            sf.FormatFlags |= StringFormatFlags.NoWrap;
                            sf.Trimming = StringTrimming.EllipsisCharacter;
                        }
                        else if (it.WholeLines) sf.FormatFlags |= StringFormatFlags.LineLimit;
                        g.DrawString(it.Text, f, b, r, sf);
                    }
                }
                if (it.Border)
                    using (var p = new Pen(it.BorderColor)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>A page as a picture of the given resolution.</summary>
        public Bitmap RenderPage(int index, float dpi)
        {
            var bmp = new Bitmap(Math.Max(1, (int)(PageSize.Width * dpi / 1440)), Math.Max(1, (int)(PageSize.Height * dpi / 1440)));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                DrawPage(g, index, dpi);
            }
            return bmp;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            printing = 0;
            DefaultPageSettings.Landscape = PageSize.Width > PageSize.Height;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (printing < Pages.Count)
            {
                // The page units of printing are hundredths of an inch; the items are placed from the paper's corner.
                e.Graphics.PageUnit = GraphicsUnit.Display;
                e.Graphics.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
                DrawPage(e.Graphics, printing, 100);
            }
            printing++;
            e.HasMorePages = printing < Pages.Count;
        }

        /// <summary>The pages as text: the items of each line of the page, left to right.</summary>
        public void ExportText(string path)
        {
            var sb = new StringBuilder();
            for (int p = 0; p < Pages.Count; p++)
            {
                if (p > 0) sb.Append('\f').AppendLine();
                foreach (var line in Pages[p].Where(i => !string.IsNullOrEmpty(i.Text) || i.Check.HasValue)
                    .GroupBy(i => (int)Math.Round(i.Bounds.Y / 60)).OrderBy(gr => gr.Key))
                {
                    sb.AppendLine(string.Join("  ", line.OrderBy(i => i.Bounds.X)
                        .Select(i => i.Check.HasValue ? (i.Check.Value ? "[x]" : "[ ]") : i.Text.Replace("\r", "").Replace("\n", " "))));
                }
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>Saves the pages as PDF.</summary>
        public void ExportPdf(string path) => PdfExport.Save(this, path);
    }
}
