// Stand-in for the ComponentOne preview library: saves a rendered document as PDF, drawing its items with PDFsharp
// (fonts are looked up among the system's TrueType files, DejaVu Sans standing in for missing ones).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace C1.C1Preview
{
    public static class PdfExport
    {
        private static readonly object gate = new object();

        public static void Save(C1PrintDocument doc, string path)
        {
            EnsureFonts();
            var pdf = new PdfDocument();
            for (int p = 0; p < doc.Pages.Count; p++)
            {
                PdfPage page = pdf.AddPage();
                page.Width = XUnit.FromPoint(doc.PageSize.Width / 20.0);
                page.Height = XUnit.FromPoint(doc.PageSize.Height / 20.0);
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                {
                    foreach (PageItem it in doc.Pages[p]) Draw(gfx, it);
                }
            }
            if (pdf.PageCount == 0) pdf.AddPage();
            pdf.Save(path);
        }

        private static void Draw(XGraphics gfx, PageItem it)
        {
            // Twips to points.
            var r = new XRect(it.Bounds.X / 20.0, it.Bounds.Y / 20.0, Math.Max(0.1, it.Bounds.Width / 20.0), Math.Max(0.1, it.Bounds.Height / 20.0));
            if (it.Line != 0)
            {
                var pen = new XPen(XColor.FromArgb(it.ForeColor.ToArgb()), it.LineWidth / 20.0);
                if (it.Line == 1) gfx.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                else gfx.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                return;
            }
            if (it.BackColor.A > 0) gfx.DrawRectangle(new XSolidBrush(XColor.FromArgb(it.BackColor.ToArgb())), r);
            if (it.Image != null)
            {
                using (var ms = new MemoryStream())
                {
                    it.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    ms.Position = 0;
                    gfx.DrawImage(XImage.FromStream(ms), r);
                }
            }
            if (it.Check.HasValue)
            {
                double s = Math.Min(Math.Min(r.Width, r.Height), 9);
                var box = new XRect(r.X, r.Y + (r.Height - s) / 2, s, s);
                gfx.DrawRectangle(XPens.Black, box);
                if (it.Check.Value)
                {
                    gfx.DrawLine(XPens.Black, box.Left + s * 0.2, box.Top + s * 0.5, box.Left + s * 0.45, box.Bottom - s * 0.2);
                    gfx.DrawLine(XPens.Black, box.Left + s * 0.45, box.Bottom - s * 0.2, box.Right - s * 0.15, box.Top + s * 0.15);
                }
            }
            else if (!string.IsNullOrEmpty(it.Text))
            {
                Font f = it.Font ?? SystemFonts.DefaultFont;
                XFontStyleEx style = (f.Bold ? XFontStyleEx.Bold : 0) | (f.Italic ? XFontStyleEx.Italic : 0);
                var font = new XFont(f.FontFamily.Name, f.SizeInPoints, style);
                var brush = new XSolidBrush(XColor.FromArgb(it.ForeColor.ToArgb()));
                if (it.WordWrap && gfx.MeasureString(it.Text, font).Width > r.Width)
                {
                    var tf = new XTextFormatter(gfx)
                    {
                        Alignment = it.HorizontalAlign == 1 ? XParagraphAlignment.Center : it.HorizontalAlign == 2 ? XParagraphAlignment.Right : XParagraphAlignment.Left
                    };
                    tf.DrawString(it.Text, font, brush, r, XStringFormats.TopLeft);
                }
                else
                {
                    var sf = new XStringFormat
                    {
                        Alignment = it.HorizontalAlign == 1 ? XStringAlignment.Center : it.HorizontalAlign == 2 ? XStringAlignment.Far : XStringAlignment.Near,
                        LineAlignment = it.VerticalAlign == 1 ? XLineAlignment.Center : it.VerticalAlign == 2 ? XLineAlignment.Far : XLineAlignment.Near
                    };
                    gfx.DrawString(it.Text, font, brush, r, sf);
                }
            }
            if (it.Border) gfx.DrawRectangle(new XPen(XColor.FromArgb(it.BorderColor.ToArgb()), 0.5), r);
        }

        private static void EnsureFonts()
        {
            lock (gate)
            {
                if (GlobalFontSettings.FontResolver != null) return;
                try { GlobalFontSettings.FontResolver = new SystemFontResolver(); }
                catch (InvalidOperationException) { }
            }
        }

        /// <summary>Finds the TrueType file of a font family among the system's fonts.</summary>
        private sealed class SystemFontResolver : IFontResolver
        {
            private readonly Dictionary<string, string> files;

            public SystemFontResolver()
            {
                files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string win = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                foreach (string dir in new[] { win, "/usr/share/fonts", "/usr/local/share/fonts" })
                {
                    if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) continue;
                    foreach (string f in Directory.EnumerateFiles(dir, "*.ttf", SearchOption.AllDirectories))
                    {
                        string key = Path.GetFileNameWithoutExtension(f).Replace(" ", "");
                        if (!files.ContainsKey(key)) files[key] = f;
                    }
                }
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                string fam = familyName.Replace(" ", "");
                string suffix = isBold && isItalic ? "BoldOblique" : isBold ? "Bold" : isItalic ? "Oblique" : "";
                string[] tries =
                {
                    fam + (isBold && isItalic ? "bi" : isBold ? "bd" : isItalic ? "i" : ""),
                    fam + "-" + (isBold && isItalic ? "BoldItalic" : isBold ? "Bold" : isItalic ? "Italic" : "Regular"),
                    fam, "DejaVuSans" + (suffix.Length > 0 ? "-" + suffix : ""), "DejaVuSans"
                };
                foreach (string t in tries)
                    if (files.ContainsKey(t)) return new FontResolverInfo(t);
                string any = files.Keys.FirstOrDefault();
                return any == null ? null : new FontResolverInfo(any);
            }

            public byte[] GetFont(string faceName) => files.TryGetValue(faceName, out string f) ? File.ReadAllBytes(f) : null;
        }
    }
}
