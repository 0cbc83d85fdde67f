/*
 * Imports decisions from a spreadsheet in two steps. Choosing a file has CntrlImport.LoadFile fill
 * DSImport, splitting the rows into those to import (upper grid) and those rejected (lower grid).
 * The Import button then has CntrlImport.Import save the accepted rows. The options on the top
 * panel reach the controller as checkbox values and as the selected index of each drop-down list,
 * so the item order in both lists is part of the contract with it. Import stays enabled only while
 * the accepted table has rows.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty.Import
{
    /// <summary>
    /// Import decyzji z pliku Excel: CntrlImport.LoadFile wczytuje arkusz do DSImport (wiersze do importu
    /// i odrzucone z powodem), CntrlImport.Import zapisuje wczytane decyzje (z dłużnikami i zarządcami).
    /// </summary>
    public class FrmImport : Form
    {
        private readonly CntrlImport cntrl;
        private readonly Uprawnienia upr;
        private readonly DSImport ds = new DSImport();
        private readonly TextBox txtFile = new TextBox();
        private readonly CheckBox chkNaglowki = new CheckBox();
        private readonly CheckBox chkOdsetkowe = new CheckBox();
        private readonly ComboBox cmbZagranica = new ComboBox();
        private readonly ComboBox cmbTyp = new ComboBox();
        private readonly DataGridView dgImport = new DataGridView();
        private readonly DataGridView dgNoImport = new DataGridView();
        private readonly Button btnImport = new Button();

        public FrmImport(CntrlImport cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Import decyzji z pliku Excel";
            Width = 1000;
            Height = 600;
            Panel gora = new Panel { Dock = DockStyle.Top, Height = 70 };
            txtFile.SetBounds(10, 10, 600, 22);
            Button btnWybierz = new Button { Text = "Wybierz plik...", Left = 620, Top = 9, Width = 110 };
            btnWybierz.Click += btnWybierz_Click;
            chkNaglowki.Text = "Pierwszy wiersz zawiera nagłówki";
            chkNaglowki.Checked = true;
            chkNaglowki.SetBounds(10, 40, 230, 22);
            // DropDownList blocks free text, so SelectedIndex is always one of the listed items,
            // starting at 0.
            cmbZagranica.DropDownStyle = cmbTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbZagranica.Items.AddRange(new object[] { "Dłużnicy krajowi i zagraniczni", "Dłużnicy krajowi", "Dłużnicy zagraniczni" });
            cmbZagranica.SelectedIndex = 0;
            cmbZagranica.SetBounds(250, 40, 200, 22);
            cmbTyp.Items.AddRange(new object[] { "Decyzje WITD", "Decyzje", "Wg parametrów" });
            cmbTyp.SelectedIndex = 0;
            cmbTyp.SetBounds(460, 40, 150, 22);
            chkOdsetkowe.Text = "Odsetkowe";
            chkOdsetkowe.SetBounds(620, 40, 100, 22);
            btnImport.Text = "Importuj";
            btnImport.Enabled = false;
            btnImport.SetBounds(740, 9, 110, 24);
            btnImport.Click += btnImport_Click;
            gora.Controls.AddRange(new Control[] { txtFile, btnWybierz, chkNaglowki, cmbZagranica, cmbTyp, chkOdsetkowe, btnImport });
            // Horizontal orientation stacks the two panels, with accepted rows above and rejected
            // rows below.
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            foreach (DataGridView dg in new[] { dgImport, dgNoImport })
            {
                dg.Dock = DockStyle.Fill;
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = false;
            }
            dgImport.DataSource = ds.Import;
            dgNoImport.DataSource = ds.NoImport;
            split.Panel1.Controls.Add(dgImport);
            split.Panel2.Controls.Add(dgNoImport);
            // The Fill split is added before the Top panel, so the panel is docked first and the
            // split takes the remaining area.
            Controls.Add(split);
            Controls.Add(gora);
        }

        private void btnWybierz_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Pliki Excel (*.xls;*.xlsx)|*.xls;*.xlsx" })
            {
                // A cancelled dialog returns here and keeps the file name and the rows from the
                // last load.
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                txtFile.Text = ofd.FileName;
            }
            // Clearing first means rows from a previously chosen file never mix with the new load.
            ds.Clear();
            cntrl.LoadFile(txtFile.Text, ds, chkNaglowki.Checked, cmbZagranica.SelectedIndex);
            btnImport.Enabled = ds.Import.Count > 0;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            cntrl.Import(ds, this, chkOdsetkowe.Checked, cmbTyp.SelectedIndex);
            // Recomputed after saving from whatever rows the controller leaves in the accepted
            // table.
            btnImport.Enabled = ds.Import.Count > 0;
        }
    }
}
