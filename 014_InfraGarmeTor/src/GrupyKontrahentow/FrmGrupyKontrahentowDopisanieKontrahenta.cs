/*
 * Lets the user pick one customer from a chosen customer dictionary and adds it to the group
 * passed to the constructor. The constructor loads dictionary headers and customers into its own
 * dataset through the controller. It binds the combo to the headers and the grid to the customers
 * sorted by symbol. The grid is then filtered by the selected dictionary and the search text.
 * Dopisz shows the form modally and returns the membership record created by DopiszBiezacego, or
 * null when the form closes without one.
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
    /// Dopisanie kontrahenta do grupy: wybór słownika kontrahentów (nagłówki kategorii 'K') i
    /// kontrahenta z niego; kontrahent już należący do grupy nie jest dopisywany drugi raz.
    /// </summary>
    public class FrmGrupyKontrahentowDopisanieKontrahenta : Form
    {
        private readonly CntrlGrupyKontrahentow cntrl;
        private readonly Uprawnienia upr;
        private readonly CustomerGroupHeader grupa;
        private readonly DSGrupyKontrahentowDopisanieKontrahenta ds = new DSGrupyKontrahentowDopisanieKontrahenta();
        private readonly ComboBox cmbSlownik = new ComboBox();
        private readonly BindingSource bsKth = new BindingSource();
        private readonly DataGridView grid = new DataGridView();
        private readonly TextBox txtSzukaj = new TextBox();
        private XGrSyKth dopisany;

        public FrmGrupyKontrahentowDopisanieKontrahenta(CntrlGrupyKontrahentow cntrl, Uprawnienia upr, CustomerGroupHeader grupa)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.grupa = grupa;
            BudujOkno();
            // Data is loaded and the combo gets its data source before the filter handlers are
            // attached, so binding does not trigger Filtruj early. The explicit call at the end
            // then applies the first filter.
            cntrl.GetDataDopisanieKontrahentaDoGrupy(ds);
            cmbSlownik.DisplayMember = "NzSlow";
            cmbSlownik.ValueMember = "SySlow";
            cmbSlownik.DataSource = ds.XNagObEw;
            bsKth.DataSource = ds;
            bsKth.DataMember = ds.XSlKth.TableName;
            bsKth.Sort = "SyKth";
            grid.DataSource = bsKth;
            grid.DataBindingComplete += (s, e) => UstawKolumny();
            cmbSlownik.SelectedIndexChanged += (s, e) => Filtruj();
            txtSzukaj.TextChanged += (s, e) => Filtruj();
            Filtruj();
        }

        /// <summary>Pokazuje okno; zwraca dopisany zapis przynależności albo null, gdy niczego nie dopisano.</summary>
        public XGrSyKth Dopisz(IWin32Window oknoRodzica)
        {
            dopisany = null;
            ShowDialog(oknoRodzica);
            return dopisany;
        }

        private void Filtruj()
        {
            // Apostrophes in the dictionary symbol are doubled so the filter expression stays
            // valid.
            string sySlow = cmbSlownik.SelectedValue as string ?? "";
            string filtr = "SySlow='" + sySlow.Replace("'", "''") + "'";
            // Search text is escaped for DataView LIKE: apostrophes are doubled, and [, * and %
            // are wrapped in brackets so they match literally, so 50% becomes 50[%]. '[' is
            // replaced first so the brackets added later are not escaped again.
            string tekst = txtSzukaj.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            if (tekst.Length > 0)
                filtr += " AND (SyKth LIKE '%" + tekst + "%' OR NaSkrKth LIKE '%" + tekst + "%' OR NIP LIKE '%" + tekst + "%')";
            bsKth.Filter = filtr;
        }

        private void DopiszBiezacego()
        {
            DataRowView drv = bsKth.Current as DataRowView;
            // With no current row, for example when the filter leaves the grid empty, a message is
            // shown and the form stays open.
            if (drv == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano kontrahenta.");
                return;
            }
            string sySlow = (string)drv["SySlow"];
            string syKth = (string)drv["SyKth"];
            // A customer already in this group and subgroup is refused with a message, and the
            // form stays open for another choice.
            if (XGrSyKth.CzyIstnieje(grupa.GroupCode, grupa.SubgroupCode, sySlow, syKth))
            {
                OknaDialogowe.AsteriskSzablon("Kontrahent " + syKth + " już należy do grupy " + grupa.GroupName + ".");
                return;
            }
            // The record takes both codes of the target group, the dictionary and customer symbols
            // from the row, and the login and current time.
            XGrSyKth ent = new XGrSyKth(grupa.GroupCode, grupa.SubgroupCode, sySlow, syKth, upr.Login, DateTime.Now);
            cntrl.DopiszKontrahentaDoGrupyInt(ent);
            // The record is kept for Dopisz, and the OK result closes the modal dialog.
            dopisany = ent;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void UstawKolumny()
        {
            // Hides every generated column, then shows only the listed ones with their header,
            // width and order; names absent from the grid are skipped.
            foreach (DataGridViewColumn c in grid.Columns)
                c.Visible = false;
            string[] nazwy = { "SyKth", "NaSkrKth", "NIP", "Miejscowosc", "Ulica" };
            string[] naglowki = { "Kontrahent", "Nazwa skrócona", "NIP", "Miejscowość", "Ulica" };
            int[] szer = { 90, 220, 100, 130, 170 };
            for (int i = 0; i < nazwy.Length; i++)
            {
                DataGridViewColumn c = grid.Columns[nazwy[i]];
                if (c == null)
                    continue;
                c.Visible = true;
                c.HeaderText = naglowki[i];
                c.Width = szer[i];
                c.DisplayIndex = i;
            }
        }

        private void BudujOkno()
        {
            SuspendLayout();
            Text = "Dopisanie kontrahenta do grupy " + (grupa == null ? "" : grupa.GroupName);
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            Panel gora = new Panel { Dock = DockStyle.Top, Height = 34 };
            gora.Controls.Add(new Label { Text = "Słownik:", Location = new Point(8, 9), AutoSize = true });
            cmbSlownik.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSlownik.Location = new Point(70, 5);
            cmbSlownik.Width = 260;
            gora.Controls.Add(cmbSlownik);
            gora.Controls.Add(new Label { Text = "Szukaj:", Location = new Point(350, 9), AutoSize = true });
            txtSzukaj.Location = new Point(405, 5);
            txtSzukaj.Width = 200;
            gora.Controls.Add(txtSzukaj);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            // Double-clicking a data row adds it directly; clicks on the header row (index -1) are
            // ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DopiszBiezacego(); };
            FlowLayoutPanel dol = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Anuluj's DialogResult closes the modal form without a handler, and CancelButton maps
            // Escape to it.
            Button anuluj = new Button { Text = "Anuluj", AutoSize = true, DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "Dopisz", AutoSize = true };
            ok.Click += (s, e) => DopiszBiezacego();
            dol.Controls.Add(anuluj);
            dol.Controls.Add(ok);
            CancelButton = anuluj;
            // The Fill grid is added first so that the top and bottom panels dock around it.
            Controls.Add(grid);
            Controls.Add(gora);
            Controls.Add(dol);
            ResumeLayout(true);
        }
    }
}
