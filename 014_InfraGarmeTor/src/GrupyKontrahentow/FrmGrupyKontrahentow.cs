/*
 * Shows customer groups and subgroups in an upper grid and the customers of the selected group in
 * a lower grid. Both grids are bound to one DSGrupyKontrahentow that the controller fills. Moving
 * in the group grid re-filters the customer grid by the selected group's two codes. Every add,
 * change or delete goes through the controller or a dialog and is followed by OdswiezDane, which
 * reloads the dataset and tries to return to the previously current group. Szukaj reuses the form
 * as a picker by showing the OK button, and the print dialog receives the same dataset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor.GrupyKontrahentow
{
    /// <summary>
    /// Słownik grup kontrahentów: lista grup i podgrup (XGrKthNag; podgrupa ma ten sam symbol grupy
    /// i własny symbol podgrupy, grupa główna - oba symbole równe) oraz kontrahenci bieżącej grupy
    /// (XGrSyKth). Dopisanie i zmiana grupy idą przez FrmGrupyKontrahentowWykazDM, dopisanie
    /// kontrahenta przez FrmGrupyKontrahentowDopisanieKontrahenta, wydruk przez
    /// FrmGrupyKontrachentówWydruk. W trybie wyboru (Szukaj) przycisk OK zwraca bieżącą grupę.
    /// </summary>
    public class FrmGrupyKontrahentow : Form
    {
        private readonly CntrlGrupyKontrahentow cntrl;
        private readonly Uprawnienia upr;
        /// <summary>
        /// A single dataset sits behind both grids, so reloading it refreshes both views.
        /// </summary>
        private readonly DSGrupyKontrahentow ds = new DSGrupyKontrahentow();
        /// <summary>
        /// Holds the result of Szukaj; only the OK button sets it.
        /// </summary>
        private CustomerGroupHeader wybrana;

        private readonly BindingSource bsGrupy = new BindingSource();
        private readonly BindingSource bsKontrahenci = new BindingSource();
        private readonly DataGridView gridGrupy = new DataGridView();
        private readonly DataGridView gridKontrahenci = new DataGridView();
        private readonly FlowLayoutPanel panelGrupy = new FlowLayoutPanel();
        private readonly FlowLayoutPanel panelKontrahenci = new FlowLayoutPanel();
        private readonly Button btnOk = new Button();

        public FrmGrupyKontrahentow(CntrlGrupyKontrahentow cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            BudujOkno();
            // Data is loaded before binding. At this point bsGrupy has no data source, so
            // BiezacaGrupa is null and no repositioning happens.
            OdswiezDane();
            bsGrupy.DataSource = ds;
            bsGrupy.DataMember = ds.XGrKthNag.TableName;
            bsKontrahenci.DataSource = ds;
            bsKontrahenci.DataMember = ds.XGrSyKth.TableName;
            gridGrupy.DataSource = bsGrupy;
            gridKontrahenci.DataSource = bsKontrahenci;
            // Column setup runs after each binding pass, because the grids generate their columns
            // from the dataset.
            gridGrupy.DataBindingComplete += (s, e) => UstawKolumnyGrup();
            gridKontrahenci.DataBindingComplete += (s, e) => UstawKolumnyKontrahentow();
            gridGrupy.CellFormatting += GridGrupy_CellFormatting;
            // The handler is attached after binding, so the explicit call below applies the first
            // filter.
            bsGrupy.CurrentChanged += (s, e) => FiltrujKontrahentow();
            FiltrujKontrahentow();
        }

        /// <summary>Wybór grupy: okno modalne z przyciskiem OK; null, gdy zamknięto je bez wyboru.</summary>
        public CustomerGroupHeader Szukaj()
        {
            // The OK button stays hidden outside picker mode. Its click stores the current group
            // and closes the form; closing any other way returns null.
            btnOk.Visible = true;
            AcceptButton = btnOk;
            wybrana = null;
            ShowDialog();
            return wybrana;
        }

        /// <summary>Grupa bieżącego wiersza listy grup; null, gdy lista jest pusta.</summary>
        internal CustomerGroupHeader BiezacaGrupa
        {
            get
            {
                DataRowView drv = bsGrupy.Current as DataRowView;
                return drv == null ? null : CustomerGroupHeader.DataRow2XGrKthNag(drv.Row);
            }
        }

        /// <summary>
        /// Grupa główna bieżącego wiersza: dla podgrupy jej grupa nadrzędna (ten sam symbol grupy,
        /// symbol podgrupy równy symbolowi grupy), dla grupy głównej ona sama.
        /// </summary>
        internal CustomerGroupHeader GrupaGlowna(CustomerGroupHeader grupa)
        {
            // Null and main groups come back unchanged. For a subgroup with codes A/B the lookup
            // is A/A, and if that row is not in the dataset the result is null.
            if (grupa == null || grupa.GroupCode == grupa.SubgroupCode)
                return grupa;
            DSGrupyKontrahentow.XGrKthNagRow r = ds.XGrKthNag.FindBySyGrKthSyGrKth2(grupa.GroupCode, grupa.GroupCode);
            return r == null ? null : CustomerGroupHeader.DataRow2XGrKthNag(r);
        }

        private void OdswiezDane()
        {
            // The current group is captured before GetData refills the dataset, then found again
            // by its two codes.
            CustomerGroupHeader biezaca = BiezacaGrupa;
            cntrl.GetData(ds);
            UstawNaGrupie(biezaca);
        }

        private void UstawNaGrupie(CustomerGroupHeader grupa)
        {
            if (grupa == null)
                return;
            // Searches the bound rows linearly in view order. If no row matches, the position
            // stays where the reload left it.
            for (int i = 0; i < bsGrupy.Count; i++)
            {
                DataRowView drv = (DataRowView)bsGrupy[i];
                if ((string)drv["SyGrKth"] == grupa.GroupCode && (string)drv["SyGrKth2"] == grupa.SubgroupCode)
                {
                    bsGrupy.Position = i;
                    return;
                }
            }
        }

        private void FiltrujKontrahentow()
        {
            CustomerGroupHeader g = BiezacaGrupa;
            // With no current group the filter is '1=0', which hides every customer. Apostrophes
            // in the codes are doubled for the filter expression, so A'B becomes A''B.
            bsKontrahenci.Filter = g == null ? "1=0"
                : "SyGrKth='" + g.GroupCode.Replace("'", "''") + "' AND SyGrKth2='" + g.SubgroupCode.Replace("'", "''") + "'";
        }

        private void DopiszGrupe(bool podgrupa)
        {
            // A subgroup attaches to the main group of the current row, so adding while a subgroup
            // is selected creates a sibling under the same main group.
            CustomerGroupHeader nadgrupa = podgrupa ? GrupaGlowna(BiezacaGrupa) : null;
            // The add is refused when there is no main group or when its two-level flag is
            // anything other than true.
            if (podgrupa && (nadgrupa == null || nadgrupa.czy2PoziomyGr != true))
            {
                OknaDialogowe.AsteriskSzablon("Podgrupę można dopisać tylko do grupy dwupoziomowej.");
                return;
            }
            using (FrmGrupyKontrahentowWykazDM f = new FrmGrupyKontrahentowWykazDM(cntrl, upr))
            {
                // The list is reloaded whether or not the dialog returned a group. A null result
                // leaves the position alone.
                CustomerGroupHeader nowa = f.Dopisz(nadgrupa, this);
                OdswiezDane();
                UstawNaGrupie(nowa);
            }
        }

        private void ZmienGrupe()
        {
            CustomerGroupHeader g = BiezacaGrupa;
            if (g == null)
                return;
            // A main group is edited without a parent; a subgroup is passed its main group.
            CustomerGroupHeader nadgrupa = g.GroupCode == g.SubgroupCode ? null : GrupaGlowna(g);
            using (FrmGrupyKontrahentowWykazDM f = new FrmGrupyKontrahentowWykazDM(cntrl, upr))
            {
                f.Modyfikuj(g, nadgrupa, this);
                OdswiezDane();
            }
        }

        private void UsunGrupe()
        {
            CustomerGroupHeader g = BiezacaGrupa;
            if (g == null)
                return;
            // Deletion needs a Yes answer; any other answer cancels.
            if (OknaDialogowe.QuestionSzablon("Czy usunąć grupę: " + g.GroupName + " ?") != DialogResult.Yes)
                return;
            cntrl.UsunGrInt(g);
            OdswiezDane();
        }

        private void DopiszKontrahenta()
        {
            CustomerGroupHeader g = BiezacaGrupa;
            if (g == null)
                return;
            // The controller gets this form as owner, and the dataset is reloaded afterwards in
            // every case.
            cntrl.DopiszKontrahentaDoGrupy(g, this);
            OdswiezDane();
        }

        private void UsunKontrahenta()
        {
            DataRowView drv = bsKontrahenci.Current as DataRowView;
            if (drv == null)
                return;
            // The membership record is rebuilt from the selected customer row and deleted only
            // after confirmation.
            XGrSyKth ent = XGrSyKth.DataRow2XGrSyKth(drv.Row);
            if (OknaDialogowe.QuestionSzablon("Czy usunąć kontrahenta " + ent.syKth + " z grupy?") != DialogResult.Yes)
                return;
            cntrl.UsunKthInt(ent);
            OdswiezDane();
        }

        private void Drukuj()
        {
            CustomerGroupHeader g = BiezacaGrupa;
            if (g == null)
                return;
            // Printing uses the already loaded dataset, the current group's code and whether that
            // group is marked two-level. Nothing is printed when no group is current.
            using (FrmGrupyKontrachentówWydruk f = new FrmGrupyKontrachentówWydruk(upr, ds))
                f.PokazWydruk(this, g.GroupCode, g.czy2PoziomyGr == true);
        }

        private void GridGrupy_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A subgroup row is indented under its main group.
            if (e.RowIndex < 0 || gridGrupy.Columns[e.ColumnIndex].DataPropertyName != "NzGrKth")
                return;
            DataRowView drv = gridGrupy.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Equals compares the boxed cell values, so rows whose two codes differ are treated as
            // subgroups. Only their name cell gets a 16-pixel left pad.
            if (drv != null && !Equals(drv["SyGrKth"], drv["SyGrKth2"]))
                e.CellStyle.Padding = new Padding(16, 0, 0, 0);
        }

        private void UstawKolumnyGrup()
        {
            Kolumny(gridGrupy, new[] { "SyGrKth", "SyGrKth2", "NzGrKth", "AutoOpis", "OpisGrKth" },
                new[] { "Grupa", "Podgrupa", "Nazwa", "Automatyczna", "Opis" }, new[] { 70, 70, 220, 90, 200 });
        }

        private void UstawKolumnyKontrahentow()
        {
            Kolumny(gridKontrahenci, new[] { "SySlow", "SyKth", "NzSkr", "NIP", "Miejscowosc", "Ulica" },
                new[] { "Słownik", "Kontrahent", "Nazwa skrócona", "NIP", "Miejscowość", "Ulica" }, new[] { 60, 80, 200, 100, 120, 160 });
        }

        /// <summary>
        /// Hides every generated column, then shows only the listed ones, taking header, width and
        /// order from the parallel arrays. A name missing from the grid is skipped, so the three
        /// arrays must keep the same length and order.
        /// </summary>
        private static void Kolumny(DataGridView grid, string[] nazwy, string[] naglowki, int[] szerokosci)
        {
            foreach (DataGridViewColumn c in grid.Columns)
                c.Visible = false;
            for (int i = 0; i < nazwy.Length; i++)
            {
                DataGridViewColumn c = grid.Columns[nazwy[i]];
                if (c == null)
                    continue;
                c.Visible = true;
                c.HeaderText = naglowki[i];
                c.Width = szerokosci[i];
                c.DisplayIndex = i;
            }
        }

        private void BudujOkno()
        {
            SuspendLayout();
            Text = "Grupy kontrahentów";
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            foreach (DataGridView g in new[] { gridGrupy, gridKontrahenci })
            {
                g.Dock = DockStyle.Fill;
                g.ReadOnly = true;
                g.AllowUserToAddRows = false;
                g.AllowUserToDeleteRows = false;
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.MultiSelect = false;
                g.RowHeadersWidth = 24;
            }
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 260 };
            GroupBox gbGrupy = new GroupBox { Text = "Grupy i podgrupy", Dock = DockStyle.Fill };
            GroupBox gbKth = new GroupBox { Text = "Kontrahenci w grupie", Dock = DockStyle.Fill };
            panelGrupy.Dock = panelKontrahenci.Dock = DockStyle.Bottom;
            panelGrupy.Height = panelKontrahenci.Height = 34;
            Przycisk(panelGrupy, "Dopisz grupę", () => DopiszGrupe(false));
            Przycisk(panelGrupy, "Dopisz podgrupę", () => DopiszGrupe(true));
            Przycisk(panelGrupy, "Zmień", ZmienGrupe);
            Przycisk(panelGrupy, "Usuń", UsunGrupe);
            Przycisk(panelGrupy, "Drukuj", Drukuj);
            Przycisk(panelKontrahenci, "Dopisz kontrahenta", DopiszKontrahenta);
            Przycisk(panelKontrahenci, "Usuń kontrahenta", UsunKontrahenta);
            // Each grid is added before its bottom panel. WinForms docks controls from the last
            // added to the first, so the Fill grid takes whatever space the panel leaves.
            gbGrupy.Controls.Add(gridGrupy);
            gbGrupy.Controls.Add(panelGrupy);
            gbKth.Controls.Add(gridKontrahenci);
            gbKth.Controls.Add(panelKontrahenci);
            split.Panel1.Controls.Add(gbGrupy);
            split.Panel2.Controls.Add(gbKth);

            FlowLayoutPanel dol = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button zamknij = new Button { Text = "Zamknij", AutoSize = true };
            zamknij.Click += (s, e) => Close();
            btnOk.Text = "OK";
            btnOk.AutoSize = true;
            btnOk.Visible = false;
            // OK closes only when a group is current; with an empty list the form stays open and
            // wybrana remains null.
            btnOk.Click += (s, e) => { wybrana = BiezacaGrupa; if (wybrana != null) Close(); };
            dol.Controls.Add(zamknij);
            dol.Controls.Add(btnOk);

            // The same docking rule applies here: the Fill split is added before the bottom bar.
            Controls.Add(split);
            Controls.Add(dol);
            ResumeLayout(true);
        }

        /// <summary>
        /// Each action runs through a lambda, so calls with arguments, such as DopiszGrupe(true),
        /// and plain methods share one helper.
        /// </summary>
        private static void Przycisk(FlowLayoutPanel panel, string tekst, Action akcja)
        {
            Button b = new Button { Text = tekst, AutoSize = true };
            b.Click += (s, e) => akcja();
            panel.Controls.Add(b);
        }
    }
}
