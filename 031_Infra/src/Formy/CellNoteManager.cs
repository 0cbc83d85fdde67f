/*
 * Shows a note for each grid row as a tooltip over one display column of a C1FlexGrid, and marks
 * each row that has a note with a small red triangle in that column's top-right corner. The
 * constructor hooks the grid's MouseMove, MouseLeave and Paint events, and Dispose unhooks them.
 * DajNotatke is the one lookup behind both the tooltip and the painting. wierszPodpowiedzi records
 * which row the tooltip currently shows, so the text is not reset on every mouse move.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Notatki komórek siatki (jak komentarze w arkuszu): tekst z kolumny notatki (zwykle ukrytej
    /// albo tylko w danych) jest pokazywany jako podpowiedź nad komórką kolumny wyświetlania tego
    /// samego wiersza, a komórka z notatką ma czerwony róg. Puste notatki nie są pokazywane, chyba
    /// że PokazPusteNotatki.
    /// </summary>
    public class CellNoteManager : IDisposable
    {
        /// <summary>
        /// Length in pixels of each leg of the red corner triangle.
        /// </summary>
        private const int RozmiarRogu = 6;

        private readonly C1FlexGrid grid;
        private readonly string kolumnaNotatki;
        private readonly string kolumnaWyswietlania;
        private readonly ToolTip podpowiedz = new ToolTip();
        private bool enabled = true;
        private bool pokazPuste;
        /// <summary>
        /// Row whose note the tooltip currently holds; -1 means no tooltip is set, which lets
        /// Schowaj skip redundant clears.
        /// </summary>
        private int wierszPodpowiedzi = -1;
        private bool zwolniony;

        public CellNoteManager(C1FlexGrid grid, string kolumnaNotatki, string kolumnaWyswietlania)
        {
            if (grid == null) throw new ArgumentNullException("grid");
            this.grid = grid;
            this.kolumnaNotatki = kolumnaNotatki;
            this.kolumnaWyswietlania = kolumnaWyswietlania;
            // The tooltip appears after 300 ms and stays up for up to 20 seconds.
            podpowiedz.AutoPopDelay = 20000;
            podpowiedz.InitialDelay = 300;
            grid.MouseMove += Grid_MouseMove;
            grid.MouseLeave += Grid_MouseLeave;
            grid.Paint += Grid_Paint;
            // Repaint right away so the corners for existing notes appear without waiting for the
            // next paint.
            grid.Invalidate();
        }

        /// <summary>Czy notatki są pokazywane.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                // Disabling also clears a visible tooltip; the repaint then removes the corners,
                // because Grid_Paint returns early while disabled.
                if (!value) Schowaj();
                grid.Invalidate();
            }
        }

        /// <summary>True - także pusta notatka oznacza komórkę i pokazuje się (jako pusta).</summary>
        public bool PokazPusteNotatki
        {
            get { return pokazPuste; }
            set { pokazPuste = value; grid.Invalidate(); }
        }

        /// <summary>Tekst notatki wiersza; null, gdy wiersz nie ma notatki do pokazania.</summary>
        public string DajNotatke(int wiersz)
        {
            // Fixed header rows and out-of-range indices never have a note.
            if (wiersz < grid.Rows.Fixed || wiersz >= grid.Rows.Count) return null;
            object v = null;
            // A real grid column with the note name takes precedence; otherwise the value is read
            // from the property of that name on the row's bound object, matched
            // case-insensitively.
            if (grid.Cols.Contains(kolumnaNotatki)) v = grid[wiersz, kolumnaNotatki];
            else
            {
                object dane = grid.Rows[wiersz].DataSource;
                if (dane != null)
                {
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(dane).Find(kolumnaNotatki, true);
                    if (pd != null) v = pd.GetValue(dane);
                }
            }
            // null and DBNull become "", and whitespace-only text counts as empty, so with
            // PokazPusteNotatki false a note of "  " returns null and neither shows a tooltip nor
            // paints a corner.
            string tekst = v == null || v is DBNull ? "" : Convert.ToString(v);
            if (tekst.Trim().Length == 0 && !pokazPuste) return null;
            return tekst;
        }

        private int KolumnaWyswietlania
        {
            // Looked up on every use, so it follows column reordering; -1 when no column has that
            // name.
            get { return grid.Cols.IndexOf(kolumnaWyswietlania); }
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (!enabled || zwolniony) return;
            C1.Win.C1FlexGrid.HitTestInfo h = grid.HitTest(e.X, e.Y);
            int kolumna = KolumnaWyswietlania;
            // Only the display column of a row with a note produces a tooltip; pointing at any
            // other cell hides it.
            string notatka = h.Column == kolumna && kolumna >= 0 ? DajNotatke(h.Row) : null;
            if (notatka == null)
            {
                Schowaj();
                return;
            }
            // Still on the same row, so the tooltip is left alone and not restarted on every pixel
            // of movement.
            if (h.Row == wierszPodpowiedzi) return;
            wierszPodpowiedzi = h.Row;
            podpowiedz.SetToolTip(grid, notatka);
        }

        private void Grid_MouseLeave(object sender, EventArgs e)
        {
            Schowaj();
        }

        private void Schowaj()
        {
            if (wierszPodpowiedzi < 0) return;
            wierszPodpowiedzi = -1;
            podpowiedz.SetToolTip(grid, null);
        }

        private void Grid_Paint(object sender, PaintEventArgs e)
        {
            int kolumna = KolumnaWyswietlania;
            // Nothing is drawn while disabled or disposed, when the display column is missing or
            // hidden, or when there are no rows on screen.
            if (!enabled || zwolniony || kolumna < 0 || !grid.Cols[kolumna].Visible || grid.TopRow < 0) return;
            using (Brush pedzel = new SolidBrush(Color.Red))
            {
                // Walks only the rows on screen, skipping fixed rows; for example, with TopRow 0
                // and one fixed row the loop starts at row 1.
                for (int r = Math.Max(grid.TopRow, grid.Rows.Fixed); r <= grid.BottomRow && r < grid.Rows.Count; r++)
                {
                    if (DajNotatke(r) == null) continue;
                    Rectangle k = grid.GetCellRect(r, kolumna);
                    if (k.IsEmpty) continue;
                    // For a cell with Right 100 and Top 20, the triangle is (93,20), (99,20),
                    // (99,26), which keeps it inside the cell's last pixel column.
                    Point[] rog = { new Point(k.Right - RozmiarRogu - 1, k.Top), new Point(k.Right - 1, k.Top), new Point(k.Right - 1, k.Top + RozmiarRogu) };
                    e.Graphics.FillPolygon(pedzel, rog);
                }
            }
        }

        public void Dispose()
        {
            // A repeated Dispose does nothing.
            if (zwolniony) return;
            zwolniony = true;
            grid.MouseMove -= Grid_MouseMove;
            grid.MouseLeave -= Grid_MouseLeave;
            grid.Paint -= Grid_Paint;
            podpowiedz.Dispose();
            // Repaint so the red corners drawn earlier disappear.
            grid.Invalidate();
        }
    }
}
