/*
 * The window builds its controls in code and hands every user action (a tree selection, a change
 * of the grid's current row, the two move buttons, OK and Load) to the controller. The controller
 * reads and fills the two datasets exposed here and then calls OdswiezDrzewoDostepnych to redraw
 * the tree. The left tree is rebuilt from DSDostepne, with one top node per dictionary and its
 * entries as child nodes; the right grid is bound through a BindingSource to DSSlownik's KPSlRozne
 * table. The selection goes back to the controller as domain objects and as a flat node index, so
 * the tree position can be restored after a rebuild.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Logika;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using Infra.Standardy;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Reorganising a user dictionary: the other user dictionaries with their entries (a tree) on the left,
    /// the target dictionary's entries on the right; "&gt;" moves the chosen entry in, "&lt;" moves it out,
    /// OK saves the moves (CntrlFrmKPSlownikiReorganizuj).
    /// </summary>
    public class FrmKPSlownikiReorganizuj : Form, IFrmKPSlownikiReorganizuj
    {
        /// <summary>
        /// Each event handler set up in the constructor calls into this controller; the form itself
        /// only builds nodes and reads the selection.
        /// </summary>
        private readonly CntrlFrmKPSlownikiReorganizuj cntrl;
        /// <summary>
        /// Owned by the form and handed out through DSDostepne; OdswiezDrzewoDostepnych reads its
        /// KPSlowniki and KPSlRozne tables to build the tree.
        /// </summary>
        private readonly DSKPSlowniki dsDostepne = new DSKPSlowniki();
        private readonly DSKPSlRozne dsSlownik = new DSKPSlRozne();
        /// <summary>
        /// The grid binds through this source so that Current gives the selected row and Sort
        /// orders the view by name without reordering the table.
        /// </summary>
        private readonly BindingSource bdsSlownik = new BindingSource();

        private readonly TreeView drzewoDostepnych = new TreeView { Name = "drzewoDostepnych" };
        private readonly DataGridView gridSlownik = new DataGridView { Name = "gridSlownik" };
        private readonly Label lblSlownik = new Label { Name = "lblSlownik" };
        private readonly Button btnDodaj = new Button { Name = "btnDodaj" };
        private readonly Button btnUsun = new Button { Name = "btnUsun" };
        private readonly Button btnOK = new Button { Name = "btnOK" };
        private readonly Button btnAnuluj = new Button { Name = "btnAnuluj" };

        public FrmKPSlownikiReorganizuj(CntrlFrmKPSlownikiReorganizuj cntrl)
        {
            this.cntrl = cntrl;
            Text = "Reorganizacja słownika";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(640, 440);

            Controls.Add(new Label { Text = "Słowniki dostępne", Left = 8, Top = 8, Width = 280 });
            drzewoDostepnych.SetBounds(8, 28, 280, 364);
            // Keeps the chosen node highlighted while focus is on the buttons or the grid, so the
            // user can still see which entry ">" would move.
            drzewoDostepnych.HideSelection = false;
            // Also fires when the selection is set in code, for example through
            // IndexWierszaDostepnych, so the button states follow that change too.
            drzewoDostepnych.AfterSelect += (s, e) => cntrl.ObsluzZadanieZmianaPozycjiDostepny();
            Controls.Add(drzewoDostepnych);

            lblSlownik.SetBounds(352, 8, 280, 18);
            Controls.Add(lblSlownik);
            bdsSlownik.DataSource = dsSlownik;
            bdsSlownik.DataMember = dsSlownik.KPSlRozne.TableName;
            bdsSlownik.Sort = dsSlownik.KPSlRozne.NazwaColumn.ColumnName;
            // Fires whenever the current row changes, including when rows are added to or removed
            // from the bound table.
            bdsSlownik.CurrentChanged += (s, e) => cntrl.ObsluzZadanieZmianaPozycjiSlownik();
            // Without this the grid would show every column of the table; only the name column
            // added below is shown.
            gridSlownik.AutoGenerateColumns = false;
            gridSlownik.ReadOnly = true;
            gridSlownik.AllowUserToAddRows = gridSlownik.AllowUserToDeleteRows = false;
            gridSlownik.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridSlownik.MultiSelect = false;
            gridSlownik.RowHeadersVisible = false;
            gridSlownik.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = dsSlownik.KPSlRozne.NazwaColumn.ColumnName, HeaderText = "Nazwa", Width = 260 });
            gridSlownik.DataSource = bdsSlownik;
            gridSlownik.SetBounds(352, 28, 280, 364);
            Controls.Add(gridSlownik);

            btnDodaj.Text = ">";
            btnDodaj.SetBounds(300, 160, 40, 25);
            btnDodaj.Click += (s, e) => cntrl.ObsluzZadanieDodajPozycje();
            btnUsun.Text = "<";
            btnUsun.SetBounds(300, 200, 40, 25);
            btnUsun.Click += (s, e) => cntrl.ObsluzZadanieUsunPozycje();
            Controls.Add(btnDodaj);
            Controls.Add(btnUsun);

            btnOK.Text = "OK";
            btnOK.SetBounds(456, 404, 84, 25);
            btnOK.Click += (s, e) => cntrl.ObsluzZadanieOk();
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(548, 404, 84, 25);
            // Anuluj closes the modal window through its DialogResult alone. OK has none, so the
            // window stays open until the controller sets DialogResult or calls Close.
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            CancelButton = btnAnuluj;

            // Initialisation waits for Load, so the datasets stay empty until the controller fills
            // them there.
            Load += (s, e) => cntrl.InicjalizujWidok();
        }

        public DSKPSlowniki DSDostepne
        {
            get { return dsDostepne; }
        }

        public DSKPSlRozne DSSlownik
        {
            get { return dsSlownik; }
        }

        public bool PrzyciskDodajPozycjeWlaczony
        {
            set { btnDodaj.Enabled = value; }
        }

        public bool PrzyciskUsunPozycjeWlaczony
        {
            set { btnUsun.Enabled = value; }
        }

        public string NazwaSlownikaDocelowego
        {
            set { lblSlownik.Text = "Słownik: " + value; }
        }

        /// <summary>The entry selected in the tree of available dictionaries (not a dictionary), or null.</summary>
        public KPSlRozne WybranaPozycjaDostepne
        {
            get
            {
                // A dictionary node carries a KPSlownikiRow in its Tag, so the cast gives null and
                // the property returns null when a dictionary rather than an entry is selected.
                DataRow wiersz = drzewoDostepnych.SelectedNode == null ? null : drzewoDostepnych.SelectedNode.Tag as DSKPSlowniki.KPSlRozneRow;
                return wiersz == null ? null : KPSlRozne.DataRow2KPSlRozne(wiersz);
            }
        }

        public KPSlRozne WybranaPozycjaSlownik
        {
            get
            {
                // Current is null when the target dictionary has no rows.
                DataRowView drv = bdsSlownik.Current as DataRowView;
                return drv == null ? null : KPSlRozne.DataRow2KPSlRozne(drv.Row);
            }
        }

        /// <summary>Position of the selected node among all nodes of the tree, top to bottom (-1: none).</summary>
        public int IndexWierszaDostepnych
        {
            // Counts both levels in display order. With dictionary A (entries a1, a2) and B (entry
            // b1), b1 is at index 4. With no selection, IndexOf(null) returns -1.
            get { return Wezly().IndexOf(drzewoDostepnych.SelectedNode); }
            set
            {
                List<TreeNode> wezly = Wezly();
                if (wezly.Count == 0) return;
                // The value is clamped into range. With 5 nodes, 7 selects index 4 and -1 selects
                // index 0; an empty tree leaves the selection as it is.
                drzewoDostepnych.SelectedNode = wezly[Math.Max(0, Math.Min(value, wezly.Count - 1))];
            }
        }

        /// <summary>
        /// Walks exactly two levels, matching the dictionary and entry levels that
        /// OdswiezDrzewoDostepnych builds.
        /// </summary>
        private List<TreeNode> Wezly()
        {
            List<TreeNode> wynik = new List<TreeNode>();
            foreach (TreeNode slownik in drzewoDostepnych.Nodes)
            {
                wynik.Add(slownik);
                foreach (TreeNode poz in slownik.Nodes) wynik.Add(poz);
            }
            return wynik;
        }

        public void OdswiezDrzewoDostepnych()
        {
            drzewoDostepnych.BeginUpdate();
            // Clearing drops the selection. A caller that wants the old position back must read
            // IndexWierszaDostepnych before the rebuild and set it afterwards.
            drzewoDostepnych.Nodes.Clear();
            // An empty filter selects every dictionary row, sorted by symbol.
            foreach (DSKPSlowniki.KPSlownikiRow slownik in dsDostepne.KPSlowniki.Select("", dsDostepne.KPSlowniki.SymbSlowColumn.ColumnName))
            {
                TreeNode wezel = drzewoDostepnych.Nodes.Add(slownik.IsNazwaNull() ? slownik.SymbSlow : slownik.Nazwa);
                wezel.Tag = slownik;
                // Apostrophes in the symbol are doubled for the filter expression, so O'K becomes
                // 'O''K'. The entries under each dictionary are sorted by name.
                foreach (DSKPSlowniki.KPSlRozneRow poz in dsDostepne.KPSlRozne.Select(
                    dsDostepne.KPSlRozne.SymbSlowColumn.ColumnName + " = '" + slownik.SymbSlow.Replace("'", "''") + "'",
                    dsDostepne.KPSlRozne.NazwaColumn.ColumnName))
                {
                    wezel.Nodes.Add(poz.IsNazwaNull() ? poz.Kod : poz.Nazwa).Tag = poz;
                }
                // Expanded so the entries are visible without clicking each dictionary.
                wezel.Expand();
            }
            drzewoDostepnych.EndUpdate();
            // Both handlers are called explicitly, so the controller re-checks both selections
            // after a rebuild, whatever selection events the rebuild did or did not raise.
            cntrl.ObsluzZadanieZmianaPozycjiDostepny();
            cntrl.ObsluzZadanieZmianaPozycjiSlownik();
        }

        public void PokazBladModyfikacji(Exception err)
        {
            OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, err);
        }
    }
}
