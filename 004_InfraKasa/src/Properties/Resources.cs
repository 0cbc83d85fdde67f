/*
 * Draws button images on demand and caches them by name. Each property calls Obrazek, which on
 * first use paints a coloured disc with a white centred sign on a transparent 16x16 bitmap and
 * stores it. Later calls return that same instance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infra.Kasa.Properties
{
    /// <summary>
    /// Obrazki przycisków okien kasy. Pierwsze wydanie nie ma plików zasobów, więc każdy
    /// obrazek jest rysowany w kodzie (16x16): znak funkcji na tle w kolorze jej rodzaju.
    /// </summary>
    internal static class Resources
    {
        private static readonly Dictionary<string, Bitmap> obrazki = new Dictionary<string, Bitmap>();

        internal static Bitmap button_Anuluj { get { return Obrazek("button_Anuluj", Color.Firebrick, "\u2717"); } }
        internal static Bitmap Usuwanie { get { return Obrazek("Usuwanie", Color.Firebrick, "\u2212"); } }
        internal static Bitmap Drukowanie { get { return Obrazek("Drukowanie", Color.SteelBlue, "P"); } }
        internal static Bitmap OK { get { return Obrazek("OK", Color.ForestGreen, "\u2713"); } }

        private static Bitmap Obrazek(string nazwa, Color kolor, string znak)
        {
            // The lock keeps two threads from drawing and storing the same name at once.
            lock (obrazki)
            {
                Bitmap b;
                // Cached bitmaps are shared by every caller, so none of them should dispose one.
                if (obrazki.TryGetValue(nazwa, out b))
                    return b;
                b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b))
                using (Brush tlo = new SolidBrush(kolor))
                using (Font f = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold, GraphicsUnit.Pixel))
                using (StringFormat sf = new StringFormat())
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.Transparent);
                    // The 14-pixel disc is inset by one pixel, which leaves a transparent border
                    // around the sign.
                    g.FillEllipse(tlo, 1, 1, 14, 14);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    g.DrawString(znak, f, Brushes.White, new RectangleF(0, 0, 16, 16), sf);
                }
                // The cache key is the name only, so a colour and sign given for a name after its
                // first call are ignored.
                obrazki[nazwa] = b;
                return b;
            }
        }
    }
}
