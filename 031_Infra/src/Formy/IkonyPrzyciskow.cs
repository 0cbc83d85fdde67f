/*
 * Draws the five 16x16 button images in code and hands them out as an ImageList. The order of the
 * Add calls fixes the index that each designer refers to.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Obrazki standardowych przycisków INFRA (indeksy jak w designerach): 0 - OK, 1 - Dopisz,
    /// 2 - Zmień, 3 - Usuń, 4 - Drukuj. Rysowane w kodzie, bez plików zasobów.
    /// </summary>
    internal static class IkonyPrzyciskow
    {
        /// <summary>
        /// Each call builds a new list of new bitmaps. Nothing is cached between calls.
        /// </summary>
        internal static ImageList Utworz()
        {
            ImageList lista = new ImageList();
            lista.ColorDepth = ColorDepth.Depth32Bit;
            lista.ImageSize = new Size(16, 16);
            lista.Images.Add(Rysuj(RysujOk));
            lista.Images.Add(Rysuj(RysujDopisz));
            lista.Images.Add(Rysuj(RysujZmien));
            lista.Images.Add(Rysuj(RysujUsun));
            lista.Images.Add(Rysuj(RysujDrukuj));
            return lista;
        }

        private delegate void Rysunek(Graphics g);

        /// <summary>
        /// Creates a transparent 16x16 bitmap and runs the given drawing on it with antialiasing.
        /// The Graphics object is released before the bitmap is returned.
        /// </summary>
        private static Bitmap Rysuj(Rysunek rysunek)
        {
            Bitmap b = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                rysunek(g);
            }
            return b;
        }

        /// <summary>
        /// A green check mark: a short stroke down to (6,12), then a long stroke up to the top
        /// right.
        /// </summary>
        private static void RysujOk(Graphics g)
        {
            using (Pen p = new Pen(Color.ForestGreen, 2.5f))
                g.DrawLines(p, new[] { new Point(2, 8), new Point(6, 12), new Point(14, 3) });
        }

        private static void RysujDopisz(Graphics g)
        {
            using (Pen p = new Pen(Color.SteelBlue, 3f))
            {
                g.DrawLine(p, 8, 2, 8, 14);
                g.DrawLine(p, 2, 8, 14, 8);
            }
        }

        /// <summary>
        /// A thick diagonal stroke with a thin grey tip at its lower-left end.
        /// </summary>
        private static void RysujZmien(Graphics g)
        {
            using (Pen p = new Pen(Color.DarkGoldenrod, 3f))
                g.DrawLine(p, 3, 13, 13, 3);
            using (Pen p = new Pen(Color.DimGray, 1f))
                g.DrawLine(p, 2, 14, 4, 12);
        }

        private static void RysujUsun(Graphics g)
        {
            using (Pen p = new Pen(Color.Firebrick, 2.5f))
            {
                g.DrawLine(p, 3, 3, 13, 13);
                g.DrawLine(p, 13, 3, 3, 13);
            }
        }

        /// <summary>
        /// A paper tray on top, the printer body in the middle and a white sheet overlapping the
        /// lower part. Each fill is drawn before its outline so the outline stays visible.
        /// </summary>
        private static void RysujDrukuj(Graphics g)
        {
            using (Pen p = new Pen(Color.DimGray, 1f))
            {
                g.DrawRectangle(p, 4, 1, 8, 5);
                g.FillRectangle(Brushes.LightGray, 1, 6, 14, 6);
                g.DrawRectangle(p, 1, 6, 14, 6);
                g.FillRectangle(Brushes.White, 4, 10, 8, 5);
                g.DrawRectangle(p, 4, 10, 8, 5);
            }
        }
    }
}
