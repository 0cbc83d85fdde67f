/*
 * Supplies 16x16 button and menu images by drawing them at first use and caching them by name.
 * Each property passes a name, a background colour and a glyph string to Obrazek. Obrazek returns
 * the cached bitmap for that name, or draws a filled circle with the glyph centred in white and
 * stores it. All later reads of a property return that same Bitmap instance.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infra.GarmeTor.Properties
{
    /// <summary>
    /// Obrazki przycisków i menu okien GarmeTor. Pierwsze wydanie nie ma plików zasobów, więc każdy
    /// obrazek jest rysowany w kodzie (16x16): znak funkcji na tle w kolorze jej rodzaju.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Cache keyed by image name. It is shared by all properties and also serves as the lock
        /// object, so a lookup and a store can never interleave.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> obrazki = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Properties with the same glyph and colour, such as OK and button_OK, still get separate
        /// bitmaps, because the cache key is the name, not the look.
        /// </summary>
        internal static Bitmap button_OK { get { return Obrazek("button_OK", Color.ForestGreen, "\u2713"); } }
        internal static Bitmap button_Anuluj { get { return Obrazek("button_Anuluj", Color.Firebrick, "\u2717"); } }
        internal static Bitmap Add { get { return Obrazek("Add", Color.ForestGreen, "+"); } }
        internal static Bitmap Dopisywanie { get { return Obrazek("Dopisywanie", Color.ForestGreen, "+"); } }
        internal static Bitmap Delete { get { return Obrazek("Delete", Color.Firebrick, "\u2212"); } }
        internal static Bitmap Usuwanie { get { return Obrazek("Usuwanie", Color.Firebrick, "\u2212"); } }
        internal static Bitmap Modyfikacja { get { return Obrazek("Modyfikacja", Color.DarkOrange, "\u270E"); } }
        internal static Bitmap Modyfikacja_zestaw { get { return Obrazek("Modyfikacja_zestaw", Color.DarkOrange, "\u2261"); } }
        internal static Bitmap Drukowanie { get { return Obrazek("Drukowanie", Color.SteelBlue, "P"); } }
        internal static Bitmap KursyZInternetu { get { return Obrazek("KursyZInternetu", Color.SteelBlue, "\u20AC"); } }
        internal static Bitmap Web_Download { get { return Obrazek("Web_Download", Color.SteelBlue, "\u2193"); } }
        internal static Bitmap Tree { get { return Obrazek("Tree", Color.SeaGreen, "\u2514"); } }
        internal static Bitmap generuj { get { return Obrazek("generuj", Color.MediumPurple, "\u2699"); } }
        internal static Bitmap informacja { get { return Obrazek("informacja", Color.RoyalBlue, "i"); } }
        internal static Bitmap otworz { get { return Obrazek("otworz", Color.Goldenrod, "\u25B8"); } }
        internal static Bitmap refresh { get { return Obrazek("refresh", Color.SeaGreen, "\u21BB"); } }
        internal static Bitmap Progress { get { return Obrazek("Progress", Color.SteelBlue, "\u2026"); } }
        internal static Bitmap gear_2 { get { return Obrazek("gear_2", Color.MediumPurple, "\u2699"); } }
        internal static Bitmap OK { get { return Obrazek("OK", Color.ForestGreen, "\u2713"); } }
        internal static Bitmap Critical { get { return Obrazek("Critical", Color.Firebrick, "!"); } }
        internal static Bitmap Alert { get { return Obrazek("Alert", Color.DarkOrange, "!"); } }

        /// <summary>
        /// Because the returned bitmap is the cached one, a caller that disposes or draws on it
        /// changes it for every other user of that property.
        /// </summary>
        private static Bitmap Obrazek(string nazwa, Color kolor, string znak)
        {
            lock (obrazki)
            {
                Bitmap b;
                // Cache hit: no drawing happens again.
                if (obrazki.TryGetValue(nazwa, out b))
                    return b;
                // New bitmaps start fully transparent and are cleared again below, so only the
                // circle and the glyph are opaque.
                b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b))
                using (Brush tlo = new SolidBrush(kolor))
                using (Font f = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold, GraphicsUnit.Pixel))
                using (StringFormat sf = new StringFormat())
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(Color.Transparent);
                    // The 14x14 circle at (1,1) leaves a one-pixel transparent margin on every
                    // side of the 16x16 image.
                    g.FillEllipse(tlo, 1, 1, 14, 14);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    // The layout rectangle covers the whole bitmap, and both alignments are
                    // Center, so the glyph lands in the middle of the circle, which has the same
                    // centre.
                    g.DrawString(znak, f, Brushes.White, new RectangleF(0, 0, 16, 16), sf);
                }
                // The bitmap is stored only after the Graphics, brush, font and format are
                // disposed. The image itself stays alive for later calls.
                obrazki[nazwa] = b;
                return b;
            }
        }
    }
}
