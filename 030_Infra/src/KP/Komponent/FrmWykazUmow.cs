/*
 * Shows a contract picker. The caller sets NrEwid, the filters, WybranaUmowa and MoznaZmienicUmowe
 * before showing it, because OnLoad reads them to fetch short contract data from the employment
 * logic resolved through IoC. The data is bound to a read-only, single-row-selection grid with the
 * passed contract preselected. OK, Enter or a row double-click copies the current row into
 * WybranaUmowa.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Komponent
{
    /// <summary>
    /// Wykaz umów osoby do wyboru (przycisk pomocy panelu warunków umowy UCWarunkiUmowyPanel): umowy osoby NrEwid
    /// zawężone filtrami okresu i typu, jak je daje logika zatrudnienia. OK zwraca wskazaną umowę w WybranaUmowa;
    /// gdy umowy zmienić nie można (MoznaZmienicUmowe false), okno tylko ją pokazuje.
    /// </summary>
    public class FrmWykazUmow : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();
        /// <summary>
        /// Starts empty rather than null, so the index check in BtnOk_Click holds even before
        /// OnLoad replaces it.
        /// </summary>
        private KrotkieDaneUmowy[] umowy = new KrotkieDaneUmowy[0];

        public int NrEwid { get; set; }
        public PrzedzialCzasu FiltrPrzedzialCzasu { get; set; }
        public TypUmowyOPraceEnum? FiltrTypUmowyOPrace { get; set; }
        public TypUmowyEnum? FiltrTypUmowy { get; set; }
        public KrotkieDaneUmowy WybranaUmowa { get; set; }
        /// <summary>
        /// When this is false, the grid is disabled. OK still closes with DialogResult.OK but
        /// leaves WybranaUmowa as it was passed in.
        /// </summary>
        public bool MoznaZmienicUmowe { get; set; } = true;

        public FrmWykazUmow()
        {
            Text = "Wykaz umów";
            Width = 640;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            // Only the five columns added below appear. Each one binds by DataPropertyName to a
            // KrotkieDaneUmowy property.
            grid.AutoGenerateColumns = false;
            DodajKolumne("KodINazwaUmowy", "Umowa", 200);
            DodajKolumne("DataUmowyOd", "Od dnia", 90);
            DodajKolumne("DataUmowyDo", "Do dnia", 90);
            DodajKolumne("DataZakoncz", "Zakończona", 90);
            DodajKolumne("KodINazwaZakonczenia", "Sposób zakończenia", 150);
            // A double-click on the header has RowIndex -1 and is ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOk.PerformClick(); };
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnOk.Text = "OK";
            btnOk.Click += BtnOk_Click;
            // With right-to-left flow, Anuluj, added first, sits at the right edge and OK sits to
            // its left.
            przyciski.Controls.Add(btnAnuluj);
            przyciski.Controls.Add(btnOk);
            Controls.Add(grid);
            // Docking runs from the last-added control back, so the bottom panel takes its strip
            // before the grid fills the rest.
            Controls.Add(przyciski);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        private void DodajKolumne(string pole, string naglowek, int szerokosc)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = pole, HeaderText = naglowek, Width = szerokosc });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A null result becomes an empty array, so the binding and the loop below see zero
            // rows instead of failing.
            umowy = IoC.DajObiekt<ICntrlZatrudnienie>().DajWykazUmowKrotkieDane(NrEwid, FiltrPrzedzialCzasu, FiltrTypUmowyOPrace, FiltrTypUmowy)
                ?? new KrotkieDaneUmowy[0];
            grid.DataSource = umowy;
            grid.Enabled = MoznaZmienicUmowe;
            // Rows match on TypUmowy and NrUmowy. If several rows match, the last one ends up
            // current.
            for (int i = 0; i < umowy.Length; i++)
                if (WybranaUmowa != null && umowy[i].TypUmowy == WybranaUmowa.TypUmowy && umowy[i].NrUmowy == WybranaUmowa.NrUmowy)
                {
                    grid.ClearSelection();
                    grid.Rows[i].Selected = true;
                    // Setting CurrentCell moves CurrentRow, which BtnOk_Click reads.
                    grid.CurrentCell = grid.Rows[i].Cells[0];
                }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, and then the earlier WybranaUmowa is
            // kept.
            if (MoznaZmienicUmowe && grid.CurrentRow != null && grid.CurrentRow.Index < umowy.Length)
                WybranaUmowa = umowy[grid.CurrentRow.Index];
            DialogResult = DialogResult.OK;
        }
    }
}
