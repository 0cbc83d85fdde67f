/*
 * Prints a grid as a paginated table through System.Drawing.Printing, or renders the same pages
 * into bitmaps when no printer is installed. The constructor takes a text snapshot of the grid
 * with EksportSiatki.DaneSiatki. For a C1FlexGrid given summary texts, it also builds a summary
 * row for the visible non-fixed columns. BeginPrint and RenderujStrony both reset the shared
 * cursor fields before RysujStrone draws pages one by one, so one instance can be previewed and
 * printed several times. Row 0 of the snapshot is drawn as the header at the top of every page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Wydruk zawartości siatki (InfraFlexGrid, C1FlexGrid, InfraTrueDbGrid, DataGridView) jako
    /// tabeli: nagłówek z nazwą firmy i datą, tytuł, podtytuł, tabela widocznych kolumn
    /// (szerokości w proporcji do tekstów, powtarzany wiersz nagłówków na każdej stronie),
    /// legenda pod tabelą i numer strony. PokazPodgladWydruku otwiera podgląd, DrukujGrid drukuje.
    /// </summary>
    public class DrukowanieGrida
    {
        private readonly Control grid;
        private readonly object zrodloDanych;
        /// <summary>
        /// Snapshot taken in the constructor, so later changes to the grid are not printed; row 0
        /// is drawn as the header row.
        /// </summary>
        private readonly List<string[]> dane;
        /// <summary>
        /// Stays null when there are no summary texts or the grid is not a C1FlexGrid.
        /// </summary>
        private readonly string[] wierszPodsumowania;
        private readonly bool poziomo;
        /// <summary>
        /// Rows of the current print pass. nastepnyWiersz is the index of the next row to draw and
        /// starts at 1 to skip the header; numerStrony counts pages drawn in the pass.
        /// </summary>
        private List<string[]> wiersze;
        private int nastepnyWiersz;
        private int numerStrony;

        /// <param name="grid">Drukowana siatka (jej kolumny i wiersze są brane w chwili utworzenia).</param>
        /// <param name="zrodloDanych">Źródło danych siatki (jego bieżący filtr i porządek są w siatce).</param>
        public DrukowanieGrida(Control grid, object zrodloDanych)
            : this(grid, zrodloDanych, C1.Win.C1Report.OrientationEnum.Portrait, null)
        {
        }

        /// <summary>
        /// Same as the full constructor, without a summary row.
        /// </summary>
        public DrukowanieGrida(Control grid, object zrodloDanych, C1.Win.C1Report.OrientationEnum orientacja)
            : this(grid, zrodloDanych, orientacja, null)
        {
        }

        /// <param name="grid">Drukowana siatka (jej kolumny i wiersze są brane w chwili utworzenia).</param>
        /// <param name="zrodloDanych">Źródło danych siatki.</param>
        /// <param name="orientacja">Położenie strony.</param>
        /// <param name="tekstyPodsumowania">Teksty wiersza podsumowania pod tabelą, wg kolumn siatki.</param>
        public DrukowanieGrida(Control grid, object zrodloDanych, C1.Win.C1Report.OrientationEnum orientacja,
            Dictionary<C1.Win.C1FlexGrid.Column, object> tekstyPodsumowania)
        {
            if (grid == null) throw new ArgumentNullException("grid");
            this.grid = grid;
            this.zrodloDanych = zrodloDanych;
            poziomo = orientacja == C1.Win.C1Report.OrientationEnum.Landscape;
            dane = EksportSiatki.DaneSiatki(grid, true, true);
            C1.Win.C1FlexGrid.C1FlexGrid flex = grid as C1.Win.C1FlexGrid.C1FlexGrid;
            // The summary dictionary is used only for a C1FlexGrid; for other grid types it is
            // ignored.
            if (tekstyPodsumowania != null && tekstyPodsumowania.Count > 0 && flex != null)
            {
                List<C1.Win.C1FlexGrid.Column> widoczne = new List<C1.Win.C1FlexGrid.Column>();
                for (int c = flex.Cols.Fixed; c < flex.Cols.Count; c++)
                    if (flex.Cols[c].Visible) widoczne.Add(flex.Cols[c]);
                wierszPodsumowania = new string[widoczne.Count];
                for (int i = 0; i < widoczne.Count; i++)
                {
                    object t;
                    // Columns missing from the dictionary, or mapped to null, print as empty
                    // cells.
                    wierszPodsumowania[i] = tekstyPodsumowania.TryGetValue(widoczne[i], out t) && t != null ? Convert.ToString(t) : "";
                }
            }
        }

        /// <summary>Wiersze wydruku: nagłówki, dane i (gdy jest) podsumowanie.</summary>
        private List<string[]> WierszeWydruku()
        {
            // Copying the list keeps the constructor's snapshot unchanged when the summary row is
            // appended.
            List<string[]> w = new List<string[]>(dane);
            if (wierszPodsumowania != null) w.Add(wierszPodsumowania);
            return w;
        }

        public string NazwaFirmy { get; set; }
        public string Tytul { get; set; }
        public string Podtytul { get; set; }
        public string Legenda { get; set; }

        /// <summary>Dokument wydruku siatki.</summary>
        public PrintDocument UtworzDokument()
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = string.IsNullOrEmpty(Tytul) ? "Wydruk" : Tytul;
            // Margins are 50 hundredths of an inch, that is half an inch, on every side.
            doc.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
            doc.DefaultPageSettings.Landscape = poziomo;
            // PrintPreviewDialog and Print each raise BeginPrint, so this reset makes every pass
            // start again from the first row and page 1.
            doc.BeginPrint += delegate
            {
                wiersze = WierszeWydruku();
                nastepnyWiersz = 1;
                numerStrony = 0;
            };
            doc.PrintPage += Doc_PrintPage;
            return doc;
        }

        /// <summary>
        /// Pokazuje podgląd wydruku; bez zainstalowanej drukarki strony (A4) są pokazywane
        /// w zwykłym oknie podglądu.
        /// </summary>
        public void PokazPodgladWydruku(IWin32Window oknoRodzica)
        {
            // With a printer installed, the standard preview dialog is used; both the document and
            // the dialog are disposed when it closes.
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                using (PrintDocument doc = UtworzDokument())
                using (PrintPreviewDialog podglad = new PrintPreviewDialog())
                {
                    podglad.Document = doc;
                    podglad.Text = doc.DocumentName;
                    podglad.ShowDialog(oknoRodzica);
                }
                return;
            }
            // A4 in hundredths of an inch is 827 by 1169, swapped for landscape; each bitmap pixel
            // stands for one hundredth of an inch.
            List<Bitmap> strony = poziomo ? RenderujStrony(1169, 827) : RenderujStrony(827, 1169);
            using (Form okno = new Form())
            {
                okno.Text = string.IsNullOrEmpty(Tytul) ? "Podgląd wydruku" : Tytul;
                okno.Size = new Size(900, 700);
                okno.StartPosition = FormStartPosition.CenterParent;
                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.Dock = DockStyle.Fill;
                panel.AutoScroll = true;
                panel.FlowDirection = FlowDirection.TopDown;
                panel.WrapContents = false;
                foreach (Bitmap b in strony)
                {
                    PictureBox pb = new PictureBox();
                    pb.Image = b;
                    pb.SizeMode = PictureBoxSizeMode.AutoSize;
                    pb.BorderStyle = BorderStyle.FixedSingle;
                    panel.Controls.Add(pb);
                }
                okno.Controls.Add(panel);
                okno.ShowDialog(oknoRodzica);
            }
            // The page bitmaps are released only after the window has closed.
            foreach (Bitmap b in strony) b.Dispose();
        }

        /// <summary>Strony wydruku jako obrazy podanej wielkości (1/100 cala, marginesy 50).</summary>
        public List<Bitmap> RenderujStrony(int szerokosc, int wysokosc)
        {
            List<Bitmap> strony = new List<Bitmap>();
            wiersze = WierszeWydruku();
            nastepnyWiersz = 1;
            numerStrony = 0;
            // Uses the same 50-unit margins as the printed document; for example, 827 by 1169
            // gives a 727 by 1069 area at (50,50).
            Rectangle obszar = new Rectangle(50, 50, szerokosc - 100, wysokosc - 100);
            bool dalej = true;
            // Rendering stops at 1000 pages even if rows remain.
            while (dalej && strony.Count < 1000)
            {
                Bitmap b = new Bitmap(szerokosc, wysokosc);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    dalej = RysujStrone(g, obszar);
                }
                strony.Add(b);
            }
            return strony;
        }

        /// <summary>Drukuje siatkę na drukarce domyślnej.</summary>
        public void DrukujGrid()
        {
            DrukujGrid(null);
        }

        /// <summary>Drukuje siatkę z podanymi ustawieniami drukarki.</summary>
        public void DrukujGrid(PrinterSettings ustawienia)
        {
            using (PrintDocument doc = UtworzDokument())
            {
                if (ustawienia != null) doc.PrinterSettings = ustawienia;
                doc.Print();
            }
        }

        /// <summary>Szerokości kolumn (w proporcji do najdłuższych tekstów), razem szerokość strony.</summary>
        internal static float[] SzerokosciKolumn(List<string[]> dane, float szerokosc)
        {
            // The column count comes from the first row; cells past that count in other rows are
            // ignored.
            int n = dane.Count == 0 ? 0 : dane[0].Length;
            float[] w = new float[n];
            float suma = 0;
            for (int c = 0; c < n; c++)
            {
                // A column's weight is its longest text, at least 3 and at most 40 characters. For
                // example, longest texts of 5 and 60 characters on a width of 700 give weights 5
                // and 40, so widths of about 77.8 and 622.2.
                int najdluzszy = 3;
                foreach (string[] r in dane)
                    if (c < r.Length) najdluzszy = Math.Max(najdluzszy, Math.Min((r[c] ?? "").Length, 40));
                w[c] = najdluzszy;
                suma += najdluzszy;
            }
            for (int c = 0; c < n; c++) w[c] = suma > 0 ? w[c] * szerokosc / suma : 0;
            return w;
        }

        private void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The printing system keeps requesting pages while RysujStrone reports that rows
            // remain.
            e.HasMorePages = RysujStrone(e.Graphics, e.MarginBounds);
        }

        /// <summary>Rysuje kolejną stronę; true - są jeszcze wiersze na następnych stronach.</summary>
        private bool RysujStrone(Graphics g, Rectangle obszar)
        {
            // The counter is increased first, so the first call draws page 1, which carries the
            // title and subtitle.
            numerStrony++;
            float y = obszar.Top;
            using (Font zwykla = new Font(FontFamily.GenericSansSerif, 8f))
            using (Font pogrubiona = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            using (Font tytulowa = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
            {
                // Each table row is one line of the normal font plus 4 units of padding.
                float wiersz = zwykla.GetHeight(g) + 4;
                g.DrawString(NazwaFirmy ?? "", zwykla, Brushes.Black, obszar.Left, y);
                // The time is read while each page is drawn, not once for the whole print.
                string data = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                g.DrawString(data, zwykla, Brushes.Black, obszar.Right - g.MeasureString(data, zwykla).Width, y);
                y += wiersz;
                if (numerStrony == 1)
                {
                    if (!string.IsNullOrEmpty(Tytul))
                    {
                        SizeF r = g.MeasureString(Tytul, tytulowa, obszar.Width);
                        g.DrawString(Tytul, tytulowa, Brushes.Black, new RectangleF(obszar.Left, y, obszar.Width, r.Height), Srodek());
                        y += r.Height + 2;
                    }
                    if (!string.IsNullOrEmpty(Podtytul))
                    {
                        SizeF r = g.MeasureString(Podtytul, zwykla, obszar.Width);
                        g.DrawString(Podtytul, zwykla, Brushes.Black, new RectangleF(obszar.Left, y, obszar.Width, r.Height), Srodek());
                        y += r.Height + 6;
                    }
                }

                // Widths are computed from all rows on every page, so the columns line up the same
                // way on each page.
                float[] w = SzerokosciKolumn(wiersze, obszar.Width);
                if (wiersze.Count > 0) y = RysujWiersz(g, wiersze[0], w, obszar.Left, y, wiersz, pogrubiona, true);
                // Rows are added only while the next row would end at least one row height above
                // the bottom of the area.
                float dol = obszar.Bottom - wiersz;
                while (nastepnyWiersz < wiersze.Count && y + wiersz <= dol)
                {
                    // When a summary exists, it is the last row and is drawn in bold.
                    bool podsumowanie = wierszPodsumowania != null && nastepnyWiersz == wiersze.Count - 1;
                    y = RysujWiersz(g, wiersze[nastepnyWiersz++], w, obszar.Left, y, wiersz, podsumowanie ? pogrubiona : zwykla, false);
                }

                // The legend appears only on the last page, just below the table.
                bool koniec = nastepnyWiersz >= wiersze.Count;
                if (koniec && !string.IsNullOrEmpty(Legenda))
                {
                    SizeF r = g.MeasureString(Legenda, zwykla, obszar.Width);
                    g.DrawString(Legenda, zwykla, Brushes.Black, new RectangleF(obszar.Left, y + 4, obszar.Width, r.Height));
                }
                string strona = "Strona " + numerStrony;
                // The page number is right-aligned at the bottom edge of the area, in the margin.
                g.DrawString(strona, zwykla, Brushes.Black, obszar.Right - g.MeasureString(strona, zwykla).Width, obszar.Bottom);
                return !koniec;
            }
        }

        private static float RysujWiersz(Graphics g, string[] komorki, float[] w, float x, float y, float wysokosc, Font czcionka, bool naglowek)
        {
            // Cells beyond the number of computed widths are not drawn.
            for (int c = 0; c < komorki.Length && c < w.Length; c++)
            {
                RectangleF k = new RectangleF(x, y, w[c], wysokosc);
                if (naglowek) g.FillRectangle(Brushes.Gainsboro, k);
                g.DrawRectangle(Pens.Gray, k.X, k.Y, k.Width, k.Height);
                // Text stays on one line, is centred vertically, is inset 2 units on each side and
                // ends in an ellipsis when it is too long.
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(komorki[c] ?? "", czcionka, Brushes.Black, new RectangleF(k.X + 2, k.Y, k.Width - 4, k.Height), sf);
                x += w[c];
            }
            // The returned value is the top of the next row.
            return y + wysokosc;
        }

        private static StringFormat Srodek()
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            return sf;
        }
    }
}
