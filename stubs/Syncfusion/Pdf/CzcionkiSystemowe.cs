// Part of the Syncfusion PDF stand-in: PDFsharp needs a font resolver to read a form's text fields (their
// default appearance font) on a system without Windows fonts; this one finds TrueType files among the system's
// fonts (the named family, else DejaVu Sans, else any).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace Syncfusion.Pdf.Parsing
{
    internal sealed class CzcionkiSystemowe : IFontResolver
    {
        private static readonly object blokada = new object();
        private readonly Dictionary<string, string> pliki = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Ustawia ten resolver, jeżeli PDFsharp nie ma żadnego.</summary>
        internal static void Zapewnij()
        {
            lock (blokada)
            {
                if (GlobalFontSettings.FontResolver != null) return;
                try { GlobalFontSettings.FontResolver = new CzcionkiSystemowe(); }
                catch (InvalidOperationException) { }
            }
        }

        private CzcionkiSystemowe()
        {
            foreach (string dir in new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" })
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                    foreach (string f in Directory.EnumerateFiles(dir, "*.ttf", SearchOption.AllDirectories))
                        if (!pliki.ContainsKey(Path.GetFileNameWithoutExtension(f).Replace(" ", "")))
                            pliki[Path.GetFileNameWithoutExtension(f).Replace(" ", "")] = f;
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            foreach (string t in new[] { familyName.Replace(" ", ""), "DejaVuSans" })
                if (pliki.ContainsKey(t)) return new FontResolverInfo(t);
            string dowolna = pliki.Keys.FirstOrDefault();
            return dowolna == null ? null : new FontResolverInfo(dowolna);
        }

        public byte[] GetFont(string faceName)
        {
            string f;
            return pliki.TryGetValue(faceName, out f) ? File.ReadAllBytes(f) : null;
        }
    }
}
