/*
 * Shows DataSet data as a tree inside one grid: expanding a row creates a nested grid of this same
 * class, bound to the row's child view, added as a child control and laid over the lower part of
 * that row, which is enlarged to make room. The dictionary from rows to nested grids is the shared
 * state; expanding, collapsing, data refresh and disposal change it, and UlozPodsiatki re-lays
 * every nested grid after each change and on scroll, resize and paint. Enter and focus events pass
 * the active nested grid up the chain of parents, so _SelectedRow can descend to the deepest one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// <para>Siatka danych hierarchicznych: pod wierszem tabeli nadrzędnej rozwija się siatka
    /// podrzędna (również C1FlexDataTree) z wierszami relacji (KolumnaRelacjiDoRozwijania albo
    /// pierwsza relacja tabeli). Każda siatka - główna i każda podrzędna - po podpięciu danych
    /// wywołuje SetupColumns, w którym forma ustawia kolumny (sender to ta siatka).</para>
    /// <para>Wiersz rozwija się znakiem +/- w kolumnie stałej (gdy _PozwolNaRozwijanieZwijanie),
    /// ExpandRow, ExpandAll(poziom); zwija CollapseAll. _SelectedRow() podaje wiersz danych
    /// bieżący w najgłębszej aktywnej siatce.</para>
    /// </summary>
    public class C1FlexDataTree : InfraFlexGrid
    {
        /// <summary>
        /// Gap in pixels below a nested grid; ExpandRow adds it to the row height and UlozPodsiatki
        /// subtracts it again, so both sizes stay in step.
        /// </summary>
        private const int OdstepPodsiatki = 2;

        /// <summary>
        /// Keyed by Row objects rather than indices, so a nested grid stays with its row when rows
        /// move; a row no longer in the grid is recognised by a negative Index.
        /// </summary>
        private readonly Dictionary<Row, C1FlexDataTree> podsiatki = new Dictionary<Row, C1FlexDataTree>();
        private Column kolumnaRelacji;
        private bool pozwolNaRozwijanie = true;
        private CellNoteManager cellNoteManager;
        /// <summary>
        /// Cleared whenever that nested grid is removed; _SelectedRow also checks that it is still
        /// owned and not disposed.
        /// </summary>
        private C1FlexDataTree aktywnaPodsiatka;
        /// <summary>
        /// Guards UlozPodsiatki against being entered again while it moves nested grids, since
        /// paint, resize and scroll all call it.
        /// </summary>
        private bool ukladanie;

        /// <summary>Siatka po podpięciu danych czeka na ustawienie kolumn (sender - ta siatka).</summary>
        [Category("INFRA")]
        public event EventHandler SetupColumns;

        public C1FlexDataTree()
        {
            // Subscribed in the constructor, so nested grids made by ExpandRow get the same
            // refresh handling.
            AfterDataRefresh += Drzewo_AfterDataRefresh;
        }

        /// <summary>Siatka nadrzędna (null dla głównej).</summary>
        [Browsable(false)]
        public C1FlexDataTree SiatkaNadrzedna { get; private set; }

        /// <summary>Kolumna relacji, której wiersze pokazuje rozwinięcie; null - pierwsza relacja tabeli.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Column KolumnaRelacjiDoRozwijania
        {
            get { return kolumnaRelacji; }
            set { kolumnaRelacji = value; }
        }

        /// <summary>Czy użytkownik może rozwijać i zwijać wiersze.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _PozwolNaRozwijanieZwijanie
        {
            get { return pozwolNaRozwijanie; }
            set { pozwolNaRozwijanie = value; Invalidate(); }
        }

        /// <summary>Ostatnia kolumna sięga prawej krawędzi siatki.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ExtendLastColEx
        {
            get { return ExtendLastCol; }
            set { ExtendLastCol = value; }
        }

        /// <summary>Notatki komórek tej siatki (zwalniane razem z nią).</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public CellNoteManager CellNoteManager
        {
            get { return cellNoteManager; }
            set { cellNoteManager = value; }
        }

        // ----------------------------------------------------------------
        // ----------------------------- dane -----------------------------
        // ----------------------------------------------------------------

        private void Drzewo_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            // An edited value leaves the set of rows unchanged, so the nested grids stay as they
            // are.
            if (e.ListChangedType == ListChangedType.ItemChanged) return;
            // After a reset every row may be new, so all nested grids go and the form sets up
            // columns again; for added, deleted or moved rows only the nested grids whose rows
            // left the grid are removed.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                UsunPodsiatki();
                if (SetupColumns != null) SetupColumns(this, EventArgs.Empty);
            }
            else UsunOsierocone();
        }

        /// <summary>
        /// Po odświeżeniu danych (także po obsłudze AfterDataRefresh przez formę, która dodaje kolumny relacji)
        /// kolumny z wierszami podrzędnymi (typu listy) są ukryte: ich wiersze pokazuje rozwinięcie wiersza.
        /// </summary>
        protected override void OnAfterDataRefresh(ListChangedEventArgs e)
        {
            // Runs after the base raises AfterDataRefresh, so list-typed columns added by the
            // form's handler are hidden too.
            base.OnAfterDataRefresh(e);
            foreach (Column c in Cols)
                if (c.Visible && typeof(System.Collections.IList).IsAssignableFrom(c.DataType)) c.Visible = false;
        }

        /// <summary>Relacja, której wiersze pokazuje rozwinięcie wiersza; null - brak.</summary>
        private DataRelation Relacja(int wiersz)
        {
            // Fixed rows and indices out of range have nothing to expand.
            if (wiersz < Rows.Fixed || wiersz >= Rows.Count) return null;
            DataRowView v = Rows[wiersz].DataSource as DataRowView;
            if (v == null) return null;
            DataRelationCollection relacje = v.Row.Table.ChildRelations;
            if (relacje.Count == 0) return null;
            // When a relation column is set, its Name must name a child relation of the row's
            // table; if not, the row has nothing to expand and there is no fallback to the first
            // relation.
            if (kolumnaRelacji != null && !string.IsNullOrEmpty(kolumnaRelacji.Name))
                return relacje.Contains(kolumnaRelacji.Name) ? relacje[kolumnaRelacji.Name] : null;
            return relacje[0];
        }

        /// <summary>Czy wiersz ma co rozwinąć.</summary>
        public bool MaPodrzedne(int wiersz)
        {
            return Relacja(wiersz) != null;
        }

        /// <summary>Czy wiersz jest rozwinięty.</summary>
        public bool Rozwiniety(int wiersz)
        {
            return wiersz >= Rows.Fixed && wiersz < Rows.Count && podsiatki.ContainsKey(Rows[wiersz]);
        }

        /// <summary>Siatka podrzędna rozwiniętego wiersza; null, gdy nie jest rozwinięty.</summary>
        public C1FlexDataTree DajPodsiatke(int wiersz)
        {
            C1FlexDataTree p;
            return wiersz >= Rows.Fixed && wiersz < Rows.Count && podsiatki.TryGetValue(Rows[wiersz], out p) ? p : null;
        }

        /// <summary>Rozwija wiersz: pod nim pokazuje się siatka wierszy relacji.</summary>
        public void ExpandRow(int wiersz)
        {
            // Expanding an expanded row does nothing, so ExpandAll can call this for every row.
            if (Rozwiniety(wiersz)) return;
            DataRelation rel = Relacja(wiersz);
            if (rel == null) return;
            DataRowView v = (DataRowView)Rows[wiersz].DataSource;
            C1FlexDataTree p = new C1FlexDataTree();
            p.SiatkaNadrzedna = this;
            // The nested grid gets the handlers present now, so the same form code sets up columns
            // at every depth and tells grids apart by sender; handlers added to this grid later do
            // not reach existing nested grids.
            p.SetupColumns = SetupColumns;
            p.pozwolNaRozwijanie = pozwolNaRozwijanie;
            p.AllowEditing = AllowEditing;
            p.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            // Entering the nested grid marks it active here and, through UstawAktywna, in every
            // ancestor.
            p.Enter += delegate { UstawAktywna(p); };
            podsiatki[Rows[wiersz]] = p;
            Controls.Add(p);
            p.DataSource = v.CreateChildView(rel);
            // Room for the child rows, at least two, plus 6 pixels, capped at half the client
            // height but never below 80. With a row size of 20 and a client height of 300: 5 rows
            // give min(106, 150) = 106; 20 rows give min(406, 150) = 150 and the nested grid
            // scrolls.
            int wysokosc = Math.Min(Math.Max(p.Rows.Count, 2) * Rows.DefaultSize + 6, Math.Max(ClientSize.Height / 2, 80));
            p.Height = wysokosc;
            // One default line stays for the row's own cells; UlozPodsiatki places the nested grid
            // below that line.
            Rows[wiersz].Height = Rows.DefaultSize + wysokosc + OdstepPodsiatki;
            UlozPodsiatki();
        }

        /// <summary>Zwija wiersz.</summary>
        public void CollapseRow(int wiersz)
        {
            if (!Rozwiniety(wiersz)) return;
            Row r = Rows[wiersz];
            C1FlexDataTree p = podsiatki[r];
            podsiatki.Remove(r);
            if (aktywnaPodsiatka == p) aktywnaPodsiatka = null;
            Controls.Remove(p);
            p.Dispose();
            // -1 returns the row to the default height.
            r.Height = -1;
            UlozPodsiatki();
        }

        /// <summary>Rozwija wiersze do podanej głębokości (1 - tylko wiersze tej siatki).</summary>
        public void ExpandAll(int poziom)
        {
            // Depth 2 expands this grid's rows and then the rows of each new nested grid.
            if (poziom < 1) return;
            for (int r = Rows.Fixed; r < Rows.Count; r++)
            {
                // Expanding changes only row heights, not the row count, so the loop covers every
                // data row once.
                ExpandRow(r);
                C1FlexDataTree p = DajPodsiatke(r);
                if (p != null && poziom > 1) p.ExpandAll(poziom - 1);
            }
        }

        /// <summary>Zwija wszystkie wiersze (i grupy).</summary>
        public new void CollapseAll()
        {
            // Nested grids are removed before the base collapses grouped rows.
            UsunPodsiatki();
            base.CollapseAll();
        }

        /// <summary>
        /// Ustawia na wierszu o podanych wartościach pól na danym poziomie drzewa (0 - wiersze tej
        /// siatki, 1 - wiersze rozwiniętych podsiatek, ...); false, gdy go nie ma.
        /// </summary>
        public bool _UstawNaWierszu(int poziom, params string[] pary)
        {
            // Depth 0 searches this grid's own rows; deeper levels search nested grids one by one,
            // and the first match stops the search.
            if (poziom <= 0) return _UstawNaWierszu(pary);
            foreach (C1FlexDataTree p in podsiatki.Values)
                if (p._UstawNaWierszu(poziom - 1, pary)) return true;
            return false;
        }

        /// <summary>Wiersz danych bieżący w najgłębszej aktywnej siatce.</summary>
        public DataRow _SelectedRow()
        {
            // The active nested grid counts only while it still belongs to this grid; when it has
            // no current row, this grid's own record is returned.
            if (aktywnaPodsiatka != null && !aktywnaPodsiatka.IsDisposed && podsiatki.ContainsValue(aktywnaPodsiatka))
            {
                DataRow w = aktywnaPodsiatka._SelectedRow();
                if (w != null) return w;
            }
            return _BiezacyRekord;
        }

        private void UstawAktywna(C1FlexDataTree p)
        {
            aktywnaPodsiatka = p;
            // Each ancestor then points to the child on the path to the focused grid.
            if (SiatkaNadrzedna != null) SiatkaNadrzedna.UstawAktywna(this);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // When focus lands on this grid itself and not on a descendant, this grid becomes the
            // deepest active one.
            if (!ContainsFocus || Focused) aktywnaPodsiatka = null;
            if (SiatkaNadrzedna != null) SiatkaNadrzedna.UstawAktywna(this);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            aktywnaPodsiatka = null;
        }

        private void UsunPodsiatki()
        {
            foreach (KeyValuePair<Row, C1FlexDataTree> k in new List<KeyValuePair<Row, C1FlexDataTree>>(podsiatki))
            {
                Controls.Remove(k.Value);
                k.Value.Dispose();
                // Rows still in the grid get their default height back; rows already removed are
                // skipped.
                if (k.Key.Index >= 0) k.Key.Height = -1;
            }
            podsiatki.Clear();
            aktywnaPodsiatka = null;
        }

        private void UsunOsierocone()
        {
            foreach (KeyValuePair<Row, C1FlexDataTree> k in new List<KeyValuePair<Row, C1FlexDataTree>>(podsiatki))
            {
                // Only nested grids whose rows have left the grid are removed; the rest stay
                // expanded.
                if (k.Key.Index >= 0) continue;
                podsiatki.Remove(k.Key);
                Controls.Remove(k.Value);
                k.Value.Dispose();
            }
            UlozPodsiatki();
        }

        // ----------------------------------------------------------------
        // ------------------------- układ i rysowanie --------------------
        // ----------------------------------------------------------------

        /// <summary>Kładzie siatki podrzędne w dolnej części rozwiniętych wierszy.</summary>
        private void UlozPodsiatki()
        {
            if (ukladanie) return;
            ukladanie = true;
            try
            {
                foreach (KeyValuePair<Row, C1FlexDataTree> k in podsiatki)
                {
                    int wiersz = k.Key.Index;
                    // The cell in the first scrollable column, or in the last column when every
                    // column is fixed, gives the row's top and current height.
                    Rectangle r = wiersz < 0 ? Rectangle.Empty : GetCellRect(wiersz, Math.Min(Cols.Fixed, Cols.Count - 1));
                    // A row out of view, or no taller than one line, has no room, so its nested
                    // grid is hidden rather than removed.
                    if (r.IsEmpty || r.Height <= Rows.DefaultSize)
                    {
                        k.Value.Visible = false;
                        continue;
                    }
                    // Indent is a quarter of the cell width, at least 12 pixels, so a 100-pixel
                    // cell gives 25; with both fixed and scrollable columns it is a flat 12.
                    int x = r.Left + Math.Max(r.Width / 4, 12);
                    if (Cols.Fixed > 0 && Cols.Fixed < Cols.Count) x = r.Left + 12;
                    // Width keeps 4 pixels to the right edge with a floor of 50; height is the row
                    // height minus the first line and the gap, matching ExpandRow.
                    k.Value.SetBounds(x, r.Top + Rows.DefaultSize, Math.Max(ClientSize.Width - x - 4, 50), r.Height - Rows.DefaultSize - OdstepPodsiatki);
                    k.Value.Visible = true;
                }
            }
            finally { ukladanie = false; }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            UlozPodsiatki();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UlozPodsiatki();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Re-laying on every repaint keeps nested grids aligned with their rows.
            if (podsiatki.Count > 0) UlozPodsiatki();
            if (!pozwolNaRozwijanie || Cols.Fixed == 0 || TopRow < 0) return;
            // Znak + / - w kolumnie stałej wierszy, które mają wiersze podrzędne.
            for (int r = Math.Max(TopRow, Rows.Fixed); r <= BottomRow && r < Rows.Count; r++)
            {
                if (!MaPodrzedne(r)) continue;
                Rectangle k = GetCellRect(r, 0);
                if (k.IsEmpty) continue;
                // An 8-pixel box centred in the cell width and in the first line of the row, not
                // in the full enlarged height; the horizontal stroke draws minus, and the vertical
                // stroke added for collapsed rows turns it into plus.
                Rectangle znak = new Rectangle(k.Left + (k.Width - 9) / 2, k.Top + (Rows.DefaultSize - 9) / 2, 8, 8);
                e.Graphics.FillRectangle(SystemBrushes.Window, znak);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, znak);
                e.Graphics.DrawLine(SystemPens.ControlText, znak.Left + 2, znak.Top + 4, znak.Right - 2, znak.Top + 4);
                if (!Rozwiniety(r)) e.Graphics.DrawLine(SystemPens.ControlText, znak.Left + 4, znak.Top + 2, znak.Left + 4, znak.Bottom - 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (pozwolNaRozwijanie && e.Button == MouseButtons.Left && Cols.Fixed > 0)
            {
                C1.Win.C1FlexGrid.HitTestInfo h = HitTest(e.X, e.Y);
                if (h.Row >= Rows.Fixed && h.Column == 0 && MaPodrzedne(h.Row))
                {
                    Rectangle k = GetCellRect(h.Row, 0);
                    // Only a click in the first line of the fixed cell toggles; returning here
                    // skips the base handling of that click.
                    if (e.Y < k.Top + Rows.DefaultSize)
                    {
                        if (Rozwiniety(h.Row)) CollapseRow(h.Row);
                        else ExpandRow(h.Row);
                        return;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nested grids are disposed before the base; the cell note manager is disposed
                // with this grid.
                UsunPodsiatki();
                if (cellNoteManager != null)
                {
                    cellNoteManager.Dispose();
                    cellNoteManager = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
