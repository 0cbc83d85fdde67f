/*
 * Extends the C1 grid with record access, search, position restore, an in-grid filter row and
 * keyboard and editing behaviour. The filter row is an extra row kept as the last fixed row.
 * Clicking one of its cells lays a TextBox over that cell, and each keystroke stores the text in
 * the cell. UpdateFilter then turns all non-empty cells into LIKE prefix conditions, ANDed with
 * OriginalFilter on the underlying DataView. Search compares trimmed text of each field and skips
 * the filter row. PozycjaSiatki carries keys, row, column and scroll position so a row can be
 * found again after a reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// <para>Siatka C1FlexGrid standardu INFRA. Dodaje: bieżący rekord danych (_BiezacyRekord,
    /// _BiezacyRekordIndeks, _LiczbaRekordow, _DataView), szukanie wiersza po wartościach pól
    /// (_SzukajWiersza, _UstawNaWierszu), zapamiętanie i odtworzenie położenia przy przeładowaniu
    /// danych (_DajPozycjeSiatki, _PrzywrocPozycjeSiatki) i wiersz filtra pod nagłówkiem
    /// (_WidocznyWierszFiltra): wpisany początek wartości zawęża dane obok filtra OriginalFilter.</para>
    /// <para>Zachowanie: Tab tylko po komórkach edytowalnych (_TabTylkoPoEdytowalnych, z pytaniem
    /// TestujMozliwoscEdycjiDlaTabulacji), edycja od wejścia w komórkę (_EdycjaPoWejsciu), Enter
    /// i Escape w edycji nie trafiają do przycisków formy, podwójne kliknięcie wiersza akceptuje
    /// okno (DoubleClickAkceptujeOkno), zera w wybranych kolumnach są puste (_KolumnyUkryjZera),
    /// wysokość wierszy do treści (_ZmieniajWysokosc), szerokości kolumn skalowane z DPI.</para>
    /// </summary>
    public class InfraFlexGrid : C1FlexGrid
    {
        /// <summary>Wiersz filtra (RowNumber, originalFilter).</summary>
        public readonly FilterRow filterRow;

        /// <summary>
        /// Pytanie przy Tab (_TabTylkoPoEdytowalnych), czy w komórkę można wejść: e.Cancel = true -
        /// komórka jest pomijana. Przed wywołaniem e.Cancel mówi, czy siatka sama uznaje ją za
        /// nieedytowalną.
        /// </summary>
        [Category("INFRA")]
        public event EventHandler<RowColEventArgs> TestujMozliwoscEdycjiDlaTabulacji;

        /// <summary>
        /// Backs _WidocznyWierszFiltra. While it is true, the filter row is row Rows.Fixed - 1.
        /// </summary>
        private bool widocznyWierszFiltra;
        /// <summary>
        /// Never null, because the setter turns null into an empty string.
        /// </summary>
        private string originalFilter = "";
        /// <summary>
        /// Comma- or semicolon-separated column names, trimmed and matched without regard to case.
        /// </summary>
        private string filtrIgnorujKolumne;
        private bool tabTylkoPoEdytowalnych;
        private bool edycjaPoWejsciu;
        private bool domyslneZachowanieTabEnter = true;
        private bool wylaczAcceptICancel = true;
        private bool doubleClickAkceptuje = true;
        private bool pozwalajNaNiezaznaczone;
        private bool zmieniajWysokosc;
        private bool autoSkalowanieKolumn = true;
        private string[] kolumnyUkryjZera;
        /// <summary>
        /// Product of all ScaleControl factors so far, starting at 1 by 1.
        /// </summary>
        private SizeF wspolczynnikSkalowania = new SizeF(1f, 1f);
        /// <summary>
        /// Created on the first click in the filter row, then reused as a child of the grid.
        /// </summary>
        private TextBox edytorFiltra;
        /// <summary>
        /// Column the editor is open on. The value -1 means closed, and it also mutes the editor's
        /// TextChanged handler while its text is being loaded.
        /// </summary>
        private int kolumnaEdytoraFiltra = -1;
        /// <summary>
        /// True only while RowFilter is being assigned; UpdateFilter does nothing during that time.
        /// </summary>
        private bool stosowanieFiltra;

        public InfraFlexGrid()
        {
            filterRow = new FilterRow(this);
            // The zero-hiding handler is always attached, but it returns at once while
            // _KolumnyUkryjZera is null.
            OwnerDrawCell += UkryjZera;
            AfterDataRefresh += Siatka_AfterDataRefresh;
            RowColChange += Siatka_RowColChange;
        }

        // ----------------------------------------------------------------
        // -------------------------- bieżący rekord ----------------------
        // ----------------------------------------------------------------

        /// <summary>Wiersz danych bieżącego wiersza siatki; null, gdy żaden wiersz danych nie jest bieżący.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow _BiezacyRekord
        {
            get
            {
                int r = Row;
                // Fixed rows, such as the header and the filter row, and an out-of-range Row give
                // null.
                if (r < Rows.Fixed || r >= Rows.Count) return null;
                object d = Rows[r].DataSource;
                DataRowView v = d as DataRowView;
                // A DataRowView item gives its row, a DataRow item is returned as is, and any
                // other item gives null.
                return v != null ? v.Row : d as DataRow;
            }
        }

        /// <summary>Numer bieżącego rekordu w danych (od 0); -1, gdy żaden nie jest bieżący.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int _BiezacyRekordIndeks
        {
            get
            {
                int r = Row;
                if (r < Rows.Fixed || r >= Rows.Count) return -1;
                int i = Rows[r].DataIndex;
                // DataIndex is negative for unbound rows, so the position below the fixed rows is
                // used instead. With 2 fixed rows, row 5 gives index 3.
                return i >= 0 ? i : r - Rows.Fixed;
            }
        }

        /// <summary>Liczba wierszy danych (bez stałych).</summary>
        [Browsable(false)]
        public int _LiczbaRekordow
        {
            // Counts only rows below the fixed ones, so the header and a visible filter row are
            // excluded.
            get { return Math.Max(0, Rows.Count - Rows.Fixed); }
        }

        /// <summary>Widok danych, na którym stoi siatka; null, gdy dane nie są tabelą.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataView _DataView
        {
            get
            {
                // The source is resolved in turn: as a DataView, as a BindingSource over one, or
                // through the binding context with DataMember. A source the context rejects with
                // ArgumentException counts as having no view.
                object zrodlo = DataSource;
                if (zrodlo == null) return null;
                DataView v = zrodlo as DataView;
                if (v != null) return v;
                BindingSource bs = zrodlo as BindingSource;
                if (bs != null) return bs.List as DataView;
                if (BindingContext == null) return null;
                try
                {
                    CurrencyManager cm = BindingContext[zrodlo, DataMember] as CurrencyManager;
                    return cm == null ? null : cm.List as DataView;
                }
                catch (ArgumentException) { return null; }
            }
        }

        // ----------------------------------------------------------------
        // -------------------- szukanie i położenie ----------------------
        // ----------------------------------------------------------------

        /// <summary>Wartość pola w wierszu: z kolumny siatki albo, gdy jej nie ma, z danych wiersza.</summary>
        private object WartoscPola(int wiersz, string pole)
        {
            // A grid column with this name takes precedence. Otherwise the property is read from
            // the bound item, with the name matched regardless of case.
            if (Cols.Contains(pole)) return this[wiersz, pole];
            object dane = Rows[wiersz].DataSource;
            if (dane == null) return null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(dane).Find(pole, true);
            return pd == null ? null : pd.GetValue(dane);
        }

        private static string Tekst(object v)
        {
            // Null and DBNull become an empty string and trailing spaces are dropped, so padded
            // text matches its trimmed form.
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture).TrimEnd();
        }

        /// <summary>
        /// Pierwszy wiersz danych o podanych wartościach pól (pary: nazwa pola, wartość; porównanie
        /// tekstowe bez wielkości liter); -1, gdy nie ma takiego.
        /// </summary>
        public int _SzukajWiersza(params string[] pary)
        {
            // No arguments, or a single unpaired one, finds nothing.
            if (pary == null || pary.Length < 2) return -1;
            for (int r = Rows.Fixed; r < Rows.Count; r++)
            {
                if (r == NumerWierszaFiltra) continue;
                bool zgodny = true;
                // Pairs are checked until one differs, and a trailing name without a value is
                // ignored. For example, ("Kod", "a1 ", "Nr", "7") matches the first row whose Kod
                // reads A1 and whose Nr reads 7.
                for (int p = 0; p + 1 < pary.Length && zgodny; p += 2)
                    zgodny = string.Equals(Tekst(WartoscPola(r, pary[p])), (pary[p + 1] ?? "").TrimEnd(), StringComparison.CurrentCultureIgnoreCase);
                if (zgodny) return r;
            }
            return -1;
        }

        /// <summary>Ustawia siatkę na wierszu o podanych wartościach pól; false, gdy go nie ma.</summary>
        public bool _UstawNaWierszu(params string[] pary)
        {
            int r = _SzukajWiersza(pary);
            if (r < 0) return false;
            Row = r;
            // Keeps the current column if it is a data column, otherwise uses the first data
            // column, so ShowCell never targets a fixed column.
            ShowCell(r, Math.Max(Col, Cols.Fixed));
            return true;
        }

        /// <summary>Ustawia siatkę na wierszu danych o numerze wiersz (od 0); pokaz przewija siatkę do niego.</summary>
        public bool _UstawNaWierszu(int wiersz, bool pokaz)
        {
            int r = Rows.Fixed + wiersz;
            if (r == NumerWierszaFiltra) r++;
            // Negative numbers and numbers past the last row return false without moving the grid.
            if (wiersz < 0 || r >= Rows.Count) return false;
            Row = r;
            if (pokaz) ShowCell(r, Math.Max(Col, Cols.Fixed));
            return true;
        }

        /// <summary>Zapamiętuje bieżący wiersz (po wartościach podanych pól).</summary>
        public PozycjaSiatki _DajPozycjeSiatki(params string[] kolumny)
        {
            return _DajPozycjeSiatki(false, false, kolumny);
        }

        /// <summary>Zapamiętuje bieżący wiersz, a na życzenie kolumnę i przewinięcie siatki.</summary>
        public PozycjaSiatki _DajPozycjeSiatki(bool zapamietajKolumne, bool zapamietajPrzewiniecie, string[] kolumny)
        {
            PozycjaSiatki p = new PozycjaSiatki();
            int r = Row;
            p.Wiersz = r;
            if (zapamietajKolumne) p.Kolumna = Col;
            if (zapamietajPrzewiniecie) p.GornyWiersz = TopRow;
            // Keys are taken only when a data row is current. Blank names are skipped, and a
            // repeated name just overwrites the same entry.
            if (r >= Rows.Fixed && r < Rows.Count && kolumny != null)
                foreach (string k in kolumny)
                    if (!string.IsNullOrEmpty(k)) p.Klucze[k] = WartoscPola(r, k);
            return p;
        }

        /// <summary>Wraca na zapamiętany wiersz (po kluczach, inaczej po numerze), kolumnę i przewinięcie.</summary>
        public void _PrzywrocPozycjeSiatki(PozycjaSiatki p)
        {
            // A grid with no data rows has nothing to return to.
            if (p == null || Rows.Count <= Rows.Fixed) return;
            int wiersz = -1;
            if (p.Klucze.Count > 0)
            {
                List<string> pary = new List<string>();
                foreach (KeyValuePair<string, object> k in p.Klucze)
                {
                    pary.Add(k.Key);
                    // Stored values pass through Tekst, so they compare the same way as grid
                    // values in _SzukajWiersza.
                    pary.Add(Tekst(k.Value));
                }
                wiersz = _SzukajWiersza(pary.ToArray());
            }
            if (wiersz < 0 && p.Wiersz >= 0)
                wiersz = Math.Max(Rows.Fixed, Math.Min(p.Wiersz, Rows.Count - 1));
            if (wiersz < 0) return;
            // A stored column outside the data columns falls back to the current column, or to the
            // first data column.
            int kolumna = p.Kolumna >= Cols.Fixed && p.Kolumna < Cols.Count ? p.Kolumna : Math.Max(Col, Cols.Fixed);
            if (kolumna >= Cols.Count) kolumna = Cols.Count - 1;
            Select(wiersz, kolumna, false);
            // The scroll position is restored before ShowCell, which then moves the view only if
            // the chosen cell is not visible.
            if (p.GornyWiersz >= Rows.Fixed && p.GornyWiersz < Rows.Count) TopRow = p.GornyWiersz;
            ShowCell(wiersz, kolumna);
        }

        // ----------------------------------------------------------------
        // --------------------------- wiersz filtra ----------------------
        // ----------------------------------------------------------------

        /// <summary>Czy pod nagłówkiem jest wiersz filtra.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _WidocznyWierszFiltra
        {
            get { return widocznyWierszFiltra; }
            set
            {
                if (widocznyWierszFiltra == value) return;
                // Any open filter editor is closed without saving, because the row it sits on is
                // about to move or disappear.
                ZamknijEdytorFiltra(false);
                if (value)
                {
                    // The filter row goes right after the existing fixed rows and then becomes
                    // fixed itself. With 1 header row it is inserted at 1 and Rows.Fixed becomes
                    // 2. With no fixed rows, row 0 is made fixed first, so the result is the same.
                    int nr = Math.Max(Rows.Fixed, 1);
                    if (Rows.Fixed == 0) Rows.Fixed = 1;
                    Rows.Insert(nr);
                    Rows.Fixed = nr + 1;
                    // Direct grid editing is off for this row; its cells are changed only through
                    // the overlay TextBox.
                    Rows[nr].AllowEditing = false;
                    widocznyWierszFiltra = true;
                }
                else
                {
                    // Read before the flag is cleared, since NumerWierszaFiltra returns -1 once
                    // the flag is off.
                    int nr = NumerWierszaFiltra;
                    widocznyWierszFiltra = false;
                    Rows.Fixed = Math.Max(0, Rows.Fixed - 1);
                    if (nr >= 0 && nr < Rows.Count) Rows.Remove(nr);
                    // With the flag off, the typed conditions no longer count, so the view keeps
                    // only OriginalFilter.
                    UpdateFilter();
                }
                Invalidate();
            }
        }

        /// <summary>Numer wiersza filtra; -1, gdy jest ukryty.</summary>
        internal int NumerWierszaFiltra
        {
            // Relies on the filter row always being the last fixed row.
            get { return widocznyWierszFiltra ? Rows.Fixed - 1 : -1; }
        }

        /// <summary>Filtr danych nakładany niezależnie od wiersza filtra (np. filtr źródła danych).</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string OriginalFilter
        {
            get { return originalFilter; }
            set
            {
                originalFilter = value ?? "";
                // While the filter row is hidden, the new value is only stored. It reaches
                // RowFilter the next time UpdateFilter runs.
                if (widocznyWierszFiltra) UpdateFilter();
            }
        }

        /// <summary>Kolumny (oddzielone przecinkami) pomijane przez wiersz filtra.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string FiltrIgnorujKolumne
        {
            get { return filtrIgnorujKolumne; }
            set { filtrIgnorujKolumne = value; }
        }

        private bool KolumnaIgnorowana(string nazwa)
        {
            if (string.IsNullOrEmpty(filtrIgnorujKolumne)) return false;
            foreach (string k in filtrIgnorujKolumne.Split(',', ';'))
                if (string.Equals(k.Trim(), nazwa, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        /// <summary>Warunek wiersza filtra (bez OriginalFilter); "" gdy nic nie wpisano.</summary>
        internal string WarunekWierszaFiltra()
        {
            int nr = NumerWierszaFiltra;
            DataView widok = _DataView;
            if (nr < 0 || widok == null) return "";
            List<string> czesci = new List<string>();
            for (int c = Cols.Fixed; c < Cols.Count; c++)
            {
                string nazwa = Cols[c].Name;
                // Unnamed columns, ignored columns and columns missing from the DataTable take no
                // part in the filter.
                if (string.IsNullOrEmpty(nazwa) || KolumnaIgnorowana(nazwa) || !widok.Table.Columns.Contains(nazwa)) continue;
                object wpis = GetData(nr, c);
                // Empty or whitespace-only entries add no condition.
                string tekst = wpis == null || wpis is DBNull ? "" : Convert.ToString(wpis, CultureInfo.CurrentCulture).Trim();
                if (tekst.Length == 0) continue;
                // The column name is put in brackets, with ] escaped, as DataColumn expressions
                // require.
                string pole = "[" + nazwa.Replace("]", "\\]") + "]";
                // Text columns get a plain prefix LIKE, and other types are first converted to
                // string. So typing 12 under a numeric column keeps 12, 120 and 1234. "Ab" under
                // Nazwa plus 5 under Ilosc gives [Nazwa] LIKE 'Ab*' AND CONVERT([Ilosc],
                // 'System.String') LIKE '5*'.
                if (widok.Table.Columns[nazwa].DataType == typeof(string))
                    czesci.Add(pole + " LIKE '" + WzorzecLike(tekst) + "*'");
                else
                    czesci.Add("CONVERT(" + pole + ", 'System.String') LIKE '" + WzorzecLike(tekst) + "*'");
            }
            return string.Join(" AND ", czesci.ToArray());
        }

        private static string WzorzecLike(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in tekst)
            {
                // Typed wildcards and brackets are wrapped in brackets so they match literally,
                // and a quote is doubled to stay inside the string literal. For example, a*b
                // becomes a[*]b.
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>Nakłada na dane OriginalFilter i wpisy wiersza filtra; bieżący rekord zostaje, jeśli przeszedł.</summary>
        public void UpdateFilter()
        {
            DataView widok = _DataView;
            // Without a DataView there is nothing to filter, and the flag stops nested calls while
            // RowFilter is being set.
            if (widok == null || stosowanieFiltra) return;
            string warunek = WarunekWierszaFiltra();
            string filtr = originalFilter ?? "";
            // OriginalFilter is parenthesised so its own OR parts cannot mix with the AND-joined
            // row conditions.
            if (warunek.Length > 0) filtr = filtr.Trim().Length == 0 ? warunek : "(" + filtr + ") AND (" + warunek + ")";
            // An unchanged filter is not assigned again, so keystrokes that leave the condition
            // the same cause no refresh.
            if (widok.RowFilter == filtr) return;
            // The current item is remembered by its bound object. After refiltering, the grid row
            // holding that same object is selected again; if the item was filtered out, the grid
            // stays wherever it landed.
            object biezacy = Row >= Rows.Fixed && Row < Rows.Count ? Rows[Row].DataSource : null;
            stosowanieFiltra = true;
            try { widok.RowFilter = filtr; }
            finally { stosowanieFiltra = false; }
            if (biezacy == null) return;
            for (int r = Rows.Fixed; r < Rows.Count; r++)
                if (Equals(Rows[r].DataSource, biezacy)) { Row = r; return; }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int nr = NumerWierszaFiltra;
            // A left click on a data column of the filter row opens the overlay editor. The click
            // is not passed to the grid, so no grid selection or editing starts there.
            if (nr >= 0 && e.Button == MouseButtons.Left)
            {
                C1.Win.C1FlexGrid.HitTestInfo h = HitTest(e.X, e.Y);
                if (h.Row == nr && h.Column >= Cols.Fixed)
                {
                    OtworzEdytorFiltra(h.Column);
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>Pole edycji wpisu filtra nad komórką wiersza filtra.</summary>
        private void OtworzEdytorFiltra(int kolumna)
        {
            // Saves and closes an editor that is already open on another column.
            ZamknijEdytorFiltra(true);
            int nr = NumerWierszaFiltra;
            Rectangle r = GetCellRect(nr, kolumna, true);
            // An empty rectangle, meaning the cell is not on screen, leaves the editor closed.
            if (r.IsEmpty) return;
            if (edytorFiltra == null)
            {
                edytorFiltra = new TextBox();
                edytorFiltra.BorderStyle = System.Windows.Forms.BorderStyle.None;
                edytorFiltra.BackColor = SystemColors.Info;
                edytorFiltra.KeyDown += EdytorFiltra_KeyDown;
                // Leaving the editor saves its text.
                edytorFiltra.Leave += delegate { ZamknijEdytorFiltra(true); };
                edytorFiltra.TextChanged += delegate
                {
                    // Ignored while the column is -1, which is the state while the text is loaded
                    // below.
                    if (kolumnaEdytoraFiltra < 0) return;
                    SetData(NumerWierszaFiltra, kolumnaEdytoraFiltra, edytorFiltra.Text);
                    UpdateFilter();
                };
                Controls.Add(edytorFiltra);
            }
            // Marked closed while loading, so setting Text neither writes back nor refilters.
            kolumnaEdytoraFiltra = -1;
            edytorFiltra.Text = Tekst(GetData(nr, kolumna));
            // Placed 1 pixel inside the cell border, and never smaller than 4 by 4.
            edytorFiltra.Bounds = new Rectangle(r.X + 1, r.Y + 1, Math.Max(r.Width - 2, 4), Math.Max(r.Height - 2, 4));
            kolumnaEdytoraFiltra = kolumna;
            edytorFiltra.Visible = true;
            edytorFiltra.BringToFront();
            edytorFiltra.Focus();
            edytorFiltra.SelectAll();
        }

        private void EdytorFiltra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears this column's condition. The cleared text is then saved, so the
                // data is refiltered without it.
                edytorFiltra.Text = "";
                ZamknijEdytorFiltra(true);
                Focus();
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
            {
                ZamknijEdytorFiltra(true);
                Focus();
                // Enter or Down closes the editor and moves to the first data row.
                if (Rows.Count > Rows.Fixed) Row = Rows.Fixed;
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private void ZamknijEdytorFiltra(bool zapisz)
        {
            if (edytorFiltra == null || kolumnaEdytoraFiltra < 0) return;
            int kolumna = kolumnaEdytoraFiltra;
            // Cleared first so a second call, such as from the Leave handler when the box is
            // hidden, returns at once.
            kolumnaEdytoraFiltra = -1;
            if (zapisz && NumerWierszaFiltra >= 0)
            {
                SetData(NumerWierszaFiltra, kolumna, edytorFiltra.Text);
                UpdateFilter();
            }
            edytorFiltra.Visible = false;
            Invalidate();
        }

        // ----------------------------------------------------------------
        // ----------------------- edycja i klawiatura --------------------
        // ----------------------------------------------------------------

        /// <summary>True - Tab przechodzi tylko po komórkach, które można edytować.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _TabTylkoPoEdytowalnych
        {
            get { return tabTylkoPoEdytowalnych; }
            set { tabTylkoPoEdytowalnych = value; }
        }

        /// <summary>True - wejście w komórkę od razu zaczyna jej edycję.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _EdycjaPoWejsciu
        {
            get { return edycjaPoWejsciu; }
            set { edycjaPoWejsciu = value; }
        }

        /// <summary>False - Tab i Enter przechodzą do następnej kontrolki formy zamiast po siatce.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool DomyslneZachowanieTabEnter
        {
            get { return domyslneZachowanieTabEnter; }
            set { domyslneZachowanieTabEnter = value; }
        }

        /// <summary>True - w czasie edycji komórki Enter i Escape nie uruchamiają przycisków OK/Anuluj formy.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WylaczAcceptButtonICancelButtonWEdycji
        {
            get { return wylaczAcceptICancel; }
            set { wylaczAcceptICancel = value; }
        }

        /// <summary>True - podwójne kliknięcie wiersza danych naciska przycisk akceptacji formy.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool DoubleClickAkceptujeOkno
        {
            get { return doubleClickAkceptuje; }
            set { doubleClickAkceptuje = value; }
        }

        /// <summary>True - po wczytaniu danych żaden wiersz nie musi być bieżący.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _PozwalajNaNiezaznaczoneWiersze
        {
            get { return pozwalajNaNiezaznaczone; }
            set { pozwalajNaNiezaznaczone = value; }
        }

        /// <summary>Czy komórkę można edytować (siatka, kolumna, wiersz).</summary>
        private bool KomorkaEdytowalna(int r, int c)
        {
            // A cell is editable only when the grid, column and row all allow editing and the
            // column and row are visible. Fixed cells and out-of-range coordinates never are.
            if (!AllowEditing || r < Rows.Fixed || c < Cols.Fixed || r >= Rows.Count || c >= Cols.Count) return false;
            return Cols[c].AllowEditing && Rows[r].AllowEditing && Cols[c].Visible && Rows[r].Visible;
        }

        /// <summary>Czy Tab może wejść w komórkę: siatka i obsługa TestujMozliwoscEdycjiDlaTabulacji.</summary>
        private bool MoznaWejscTabem(int r, int c)
        {
            if (!Cols[c].Visible || !Rows[r].Visible) return false;
            RowColEventArgs e = new RowColEventArgs(r, c);
            // The grid's own answer is the default, and a handler may override it either way.
            e.Cancel = !KomorkaEdytowalna(r, c);
            if (TestujMozliwoscEdycjiDlaTabulacji != null) TestujMozliwoscEdycjiDlaTabulacji(this, e);
            return !e.Cancel;
        }

        /// <summary>Następna (poprzednia) komórka, w którą można wejść Tabem; false, gdy nie ma.</summary>
        private bool PrzejdzTabem(bool wstecz)
        {
            int r = Row, c = Col;
            // From a fixed row there is no starting cell, so Tab falls back to leaving the grid.
            if (r < Rows.Fixed) return false;
            int krok = wstecz ? -1 : 1;
            while (true)
            {
                // Walks cell by cell in reading order, wrapping to the first column of the next
                // row, or the last column of the previous row when going backwards. Running past
                // the first or last data row returns false. With columns 0 to 4 and 1 fixed,
                // forward Tab from row 3 column 4 tries row 4 column 1 next.
                c += krok;
                if (c >= Cols.Count || c < Cols.Fixed)
                {
                    r += krok;
                    if (r < Rows.Fixed || r >= Rows.Count) return false;
                    c = wstecz ? Cols.Count - 1 : Cols.Fixed;
                }
                if (MoznaWejscTabem(r, c))
                {
                    // Passing true to Select scrolls the cell into view.
                    Select(r, c, true);
                    if (edycjaPoWejsciu) StartEditing(r, c);
                    return true;
                }
            }
        }

        private bool ObsluzKlawisz(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            bool shift = (keyData & Keys.Shift) != 0;
            // Ctrl and Alt combinations are left to the grid.
            if ((keyData & (Keys.Control | Keys.Alt)) != 0) return false;
            // With DomyslneZachowanieTabEnter off, Tab and Enter finish any edit and move focus
            // out of the grid, and Shift reverses the direction.
            if ((k == Keys.Tab || k == Keys.Enter) && !domyslneZachowanieTabEnter)
            {
                if (IsCurrentCellInEditMode) FinishEditing();
                if (Parent != null) Parent.SelectNextControl(this, !shift, true, true, true);
                return true;
            }
            if (k == Keys.Tab && tabTylkoPoEdytowalnych)
            {
                // If the edit cannot be finished, the key is consumed and the cell stays in edit
                // mode.
                if (IsCurrentCellInEditMode && !FinishEditing()) return true;
                // When no enterable cell is left in that direction, focus moves to the next or
                // previous control.
                if (!PrzejdzTabem(shift) && Parent != null) Parent.SelectNextControl(this, !shift, true, true, true);
                return true;
            }
            if (wylaczAcceptICancel && IsCurrentCellInEditMode)
            {
                if (k == Keys.Escape)
                {
                    // Escape during an edit cancels it and is consumed, so the form's CancelButton
                    // is not pressed.
                    FinishEditing(true);
                    return true;
                }
            }
            return false;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ObsluzKlawisz(keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (ObsluzKlawisz(e.KeyData)) return true;
            return base.ProcessDataGridViewKey(e);
        }

        private void Siatka_RowColChange(object sender, EventArgs e)
        {
            if (!edycjaPoWejsciu || !Focused || IsCurrentCellInEditMode) return;
            int r = Row, c = Col;
            // Editing is started later through BeginInvoke, after the move completes. It starts
            // only if the grid is still on the same cell and not already editing.
            if (KomorkaEdytowalna(r, c)) BeginInvoke((MethodInvoker)delegate { if (Row == r && Col == c && !IsCurrentCellInEditMode) StartEditing(r, c); });
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!doubleClickAkceptuje || IsCurrentCellInEditMode) return;
            C1.Win.C1FlexGrid.HitTestInfo h = HitTest();
            // Double clicks on fixed rows, outside the rows or on an editable cell do not accept
            // the form. Math.Max treats a click left of all columns as column 0.
            if (h.Row < Rows.Fixed || h.Row >= Rows.Count || KomorkaEdytowalna(h.Row, Math.Max(h.Column, 0))) return;
            Form f = FindForm();
            if (f != null && f.AcceptButton != null) f.AcceptButton.PerformClick();
        }

        private void Siatka_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            // Only a reset, an added item or a deleted item leads to reselecting and resizing
            // rows.
            if (e.ListChangedType != ListChangedType.Reset && e.ListChangedType != ListChangedType.ItemAdded
                && e.ListChangedType != ListChangedType.ItemDeleted) return;
            // Unless empty selection is allowed, a grid with data but no current data row moves to
            // the first data row. An InvalidOperationException from that move is ignored.
            if (!pozwalajNaNiezaznaczone && Row < Rows.Fixed && Rows.Count > Rows.Fixed)
            {
                try { Row = Rows.Fixed; }
                catch (InvalidOperationException) { }
            }
            if (zmieniajWysokosc) DopasujWysokosci();
        }

        /// <summary>
        /// Zapisuje siatkę jako arkusz Excela (plik tymczasowy) i otwiera go; flagi jak w zapisie
        /// C1 (nagłówki, tylko widoczne). Zwraca ścieżkę pliku albo null, gdy siatka jest pusta.
        /// </summary>
        public string Excel(FileFlags flagi, string arkusz)
        {
            List<string[]> dane = EksportSiatki.DaneSiatki(this, (flagi & FileFlags.IncludeFixedCells) != 0, (flagi & FileFlags.VisibleOnly) != 0);
            // Returns null without writing a file when the grid gives no rows. Otherwise the file
            // is written and then opened.
            if (dane.Count == 0) return null;
            string sciezka = EksportSiatki.NowyPlik(arkusz, ".xls");
            EksportSiatki.ZapiszExcel(dane, arkusz, sciezka);
            EksportSiatki.OtworzPlik(sciezka);
            return sciezka;
        }

        // ----------------------------------------------------------------
        // ------------------------------ wygląd --------------------------
        // ----------------------------------------------------------------

        /// <summary>Kolumny (nazwy), w których zero jest pokazywane jako puste pole.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string[] _KolumnyUkryjZera
        {
            get { return kolumnyUkryjZera; }
            set
            {
                kolumnyUkryjZera = value;
                // Hidden zeros need owner drawing, so DrawMode is switched on. Clearing the list
                // leaves DrawMode as it is.
                if (value != null && value.Length > 0) DrawMode = DrawModeEnum.OwnerDraw;
                Invalidate();
            }
        }

        private void UkryjZera(object sender, OwnerDrawCellEventArgs e)
        {
            if (kolumnyUkryjZera == null || e.Row < Rows.Fixed || e.Col < Cols.Fixed || e.Col >= Cols.Count) return;
            if (Array.IndexOf(kolumnyUkryjZera, Cols[e.Col].Name) < 0) return;
            // Only the displayed text is blanked; the cell value stays zero.
            if (CzyZero(this[e.Row, e.Col])) e.Text = "";
        }

        internal static bool CzyZero(object v)
        {
            // Strings and booleans are never treated as zero, not even "0" or false. Other values
            // are converted to decimal, and a value that cannot be converted or overflows counts
            // as not zero.
            if (v == null || v is DBNull || v is string || v is bool) return false;
            try { return Convert.ToDecimal(v, CultureInfo.InvariantCulture) == 0m; }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return false; }
        }

        /// <summary>True - wysokość wierszy dopasowuje się do zawijanej treści.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _ZmieniajWysokosc
        {
            get { return zmieniajWysokosc; }
            set
            {
                zmieniajWysokosc = value;
                DataGridView siatka = this;
                siatka.DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                if (value) DopasujWysokosci();
            }
        }

        private void DopasujWysokosci()
        {
            DataGridView siatka = this;
            try { siatka.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders); }
            catch (InvalidOperationException) { }
        }

        /// <summary>Łączny współczynnik, o jaki siatka została przeskalowana (np. przez DPI formy).</summary>
        [Browsable(false)]
        public SizeF WspolczynnikSkalowania
        {
            get { return wspolczynnikSkalowania; }
        }

        /// <summary>True - przy skalowaniu formy szerokości kolumn skalują się razem z nią.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _AutoSkalowanieKolumnyDlaInnychDPI
        {
            get { return autoSkalowanieKolumn; }
            set { autoSkalowanieKolumn = value; }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Factors multiply: a form scaled by 1.25 twice gives 1.5625.
            wspolczynnikSkalowania = new SizeF(wspolczynnikSkalowania.Width * factor.Width, wspolczynnikSkalowania.Height * factor.Height);
            // Column widths scale only when the width factor is not 1, and non-positive widths are
            // left alone. For example, 80 at a factor of 1.25 becomes 100.
            if (autoSkalowanieKolumn && factor.Width != 1f)
                foreach (Column c in Cols)
                    if (c.Width > 0) c.Width = (int)Math.Round(c.Width * factor.Width);
        }
    }
}
