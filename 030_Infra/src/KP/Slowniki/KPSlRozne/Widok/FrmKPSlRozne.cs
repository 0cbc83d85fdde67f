/*
 * Shows the entries of one miscellaneous dictionary, chosen by its symbol, in a read-only grid.
 * The user can add, change or delete entries, or in selection mode return one. The grid is bound
 * through a BindingSource to the data set's KPSlRozne table sorted by code, and Odswiez asks the
 * controller to reload that table and moves the cursor to a given code. Each button reads the
 * current row as a KPSlRozne, passes it to the controller and reloads the grid after a change. The
 * caller sets TrybPracySlownika and WybranyObiekt before showing the form, because Load reads
 * both.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.Bezpieczenstwo;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Logika;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using Infra.Standardy;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Entries of one miscellaneous dictionary (KPSlRozne of one SymbSlow): adding, changing and deleting
    /// them through CntrlFrmKPSlRozne, and in the mode WyborZeSlownika choosing one (WybranyObiekt, OK).
    /// </summary>
    public class FrmKPSlRozne : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlFrmKPSlRozne cntrl;
        private readonly string symbSlow;
        private KPSlRozne wybranyObiekt;

        /// <summary>
        /// Filled only by the controller in Odswiez; the grid reads it through bds.
        /// </summary>
        private readonly DSKPSlRozne dskpSlRozne = new DSKPSlRozne();
        private readonly BindingSource bds = new BindingSource();
        private readonly DataGridView grid = new DataGridView { Name = "grid" };
        private readonly Button btnDopisz = new Button { Name = "btnDopisz" };
        private readonly Button btnModyfikuj = new Button { Name = "btnModyfikuj" };
        private readonly Button btnUsun = new Button { Name = "btnUsun" };
        private readonly Button btnWybierz = new Button { Name = "btnWybierz" };
        private readonly Button btnZamknij = new Button { Name = "btnZamknij" };

        public FrmKPSlRozne(Uprawnienia upr, CntrlFrmKPSlRozne cntrl, string symbSlow)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.symbSlow = symbSlow;

            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 400);
            MinimizeBox = false;

            bds.DataSource = dskpSlRozne;
            bds.DataMember = dskpSlRozne.KPSlRozne.TableName;
            // Sorting by the code column also gives Odswiez's Find the column it searches.
            bds.Sort = dskpSlRozne.KPSlRozne.KodColumn.ColumnName;
            // Without this the grid would add a column for every table column; only the five added
            // below are shown.
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            DodajKolumne(dskpSlRozne.KPSlRozne.KodColumn.ColumnName, "Kod", 70);
            DodajKolumne(dskpSlRozne.KPSlRozne.NazwaColumn.ColumnName, "Nazwa", 220);
            DodajKolumne(dskpSlRozne.KPSlRozne.KodGUSColumn.ColumnName, "Kod GUS", 70);
            DodajKolumne(dskpSlRozne.KPSlRozne.KodZusColumn.ColumnName, "Kod ZUS", 70);
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = dskpSlRozne.KPSlRozne.DomyslnyColumn.ColumnName, HeaderText = "Domyślny", Width = 60 });
            grid.DataSource = bds;
            grid.SetBounds(8, 8, 440, 384);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.CellDoubleClick += grid_CellDoubleClick;
            Controls.Add(grid);

            int y = 8;
            // Buttons are stacked in this order at fixed rows 31 pixels apart (8, 39, 70, 101,
            // 132), whether or not Wybierz is hidden later.
            foreach (Button b in new[] { btnWybierz, btnDopisz, btnModyfikuj, btnUsun, btnZamknij })
            {
                b.SetBounds(456, y, 96, 25);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                Controls.Add(b);
                y += 31;
            }
            btnWybierz.Text = "&Wybierz";
            btnDopisz.Text = "&Dopisz";
            btnModyfikuj.Text = "&Zmień";
            btnUsun.Text = "&Usuń";
            btnZamknij.Text = "Zamknij";
            // Zamknij and Esc close with Cancel, so in selection mode WybranyObiekt keeps the
            // value given before the form opened.
            btnZamknij.DialogResult = DialogResult.Cancel;
            CancelButton = btnZamknij;
            btnWybierz.Click += btnWybierz_Click;
            btnDopisz.Click += btnDopisz_Click;
            btnModyfikuj.Click += btnModyfikuj_Click;
            btnUsun.Click += btnUsun_Click;
            Load += FrmKPSlRozne_Load;
        }

        private void DodajKolumne(string kolumna, string naglowek, int szerokosc)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = kolumna, HeaderText = naglowek, Width = szerokosc });
        }

        /// <summary>Modyfikacja: obsługa słownika; WyborZeSlownika: także wybór pozycji (OK).</summary>
        public TrybPracySlownikaEnum TrybPracySlownika { get; set; }

        /// <summary>Pozycja wskazana przed otwarciem okna, po OK - wybrana.</summary>
        public KPSlRozne WybranyObiekt
        {
            get { return wybranyObiekt; }
            set { wybranyObiekt = value; }
        }

        /// <summary>The entry of the grid's current row, or null.</summary>
        private KPSlRozne BiezacaPozycja
        {
            get
            {
                // When the table is empty there is no current row view, and the property gives
                // null.
                DataRowView drv = bds.Current as DataRowView;
                return drv == null ? null : KPSlRozne.DataRow2KPSlRozne(drv.Row);
            }
        }

        /// <summary>
        /// Reloads the table from the controller and, when ustawNa is given, moves to the row with
        /// its code. If no row has that code, Find returns -1 and the position stays where the
        /// reload left it. Deletion passes null, so only the reload happens.
        /// </summary>
        private void Odswiez(KPSlRozne ustawNa)
        {
            cntrl.DajDaneSlownika(symbSlow, dskpSlRozne);
            if (ustawNa != null)
            {
                int poz = bds.Find(dskpSlRozne.KPSlRozne.KodColumn.ColumnName, ustawNa.kod);
                if (poz >= 0) bds.Position = poz;
            }
        }

        private void FrmKPSlRozne_Load(object sender, EventArgs e)
        {
            // A dictionary for which the controller gives no name is titled by its symbol.
            Text = cntrl.DajNazweSlownika(symbSlow) ?? symbSlow;
            btnWybierz.Visible = TrybPracySlownika == TrybPracySlownikaEnum.WyborZeSlownika;
            // Enter chooses the current entry only in selection mode; in the other mode the form
            // has no default button.
            if (btnWybierz.Visible) AcceptButton = btnWybierz;
            // Puts the cursor on the entry the caller preselected, matched by code.
            Odswiez(wybranyObiekt);
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            // A double click means choose in selection mode and change otherwise.
            if (TrybPracySlownika == TrybPracySlownikaEnum.WyborZeSlownika) btnWybierz_Click(sender, e);
            else btnModyfikuj_Click(sender, e);
        }

        private void btnWybierz_Click(object sender, EventArgs e)
        {
            KPSlRozne poz = BiezacaPozycja;
            // With no current row, as in an empty dictionary, the button does nothing and the form
            // stays open.
            if (poz == null) return;
            wybranyObiekt = poz;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                // The controller runs the adding step with this form as owner. A null result
                // leaves the grid as it is, while a returned entry is reloaded and selected by its
                // code.
                KPSlRozne nowa = cntrl.Dopisz(symbSlow, this);
                if (nowa != null) Odswiez(nowa);
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }
        }

        private void btnModyfikuj_Click(object sender, EventArgs e)
        {
            KPSlRozne poz = BiezacaPozycja;
            if (poz == null) return;
            try
            {
                KPSlRozne zmieniona = cntrl.Modyfikuj(symbSlow, poz, this);
                // The row is found again by the code of the entry the controller returns.
                if (zmieniona != null) Odswiez(zmieniona);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            KPSlRozne poz = BiezacaPozycja;
            if (poz == null) return;
            // The usage check runs before the confirmation, so an entry used in personnel records
            // is refused without asking. Only a Yes answer then deletes.
            if (!cntrl.CzyMoznaUsunac(poz))
            {
                OknaDialogowe.WarningSzablon("Nie można usunąć pozycji, gdyż występuje ona w ewidencji osobowej.", Text, this);
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                cntrl.Usun(poz);
                // Null skips repositioning, since the deleted code no longer has a row.
                Odswiez(null);
            }
            catch (Exception ex)
            {
                // A failing controller call shows the error and leaves the grid unreloaded.
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }
    }
}
