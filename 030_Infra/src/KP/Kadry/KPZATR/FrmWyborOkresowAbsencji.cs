/*
 * Shows the rows of a DSAbsencje absence table in a read-only grid and lets the user pick one.
 * Double-clicking a data row, clicking OK or pressing Enter all go through Zatwierdz. Zatwierdz
 * turns the current row into a KPAbsenc, stores it in kpabsenc and closes with OK. Cancel or
 * Escape closes with Cancel and leaves kpabsenc unset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Model;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Wybór jednej z absencji podanych w DSAbsencje (CtrlKPZUS_OKUB.KPAbsenc_F5: absencje kodu w okresie umowy,
    /// przy dopisywaniu przerwy w ubezpieczeniu). Po OK w kpabsenc jest wskazana absencja.
    /// </summary>
    public class FrmWyborOkresowAbsencji : Form
    {
        /// <summary>Wybrana absencja; null, dopóki nie zatwierdzono wyboru.</summary>
        public KPAbsenc kpabsenc;

        private readonly DSAbsencje dsAbsencje;
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmWyborOkresowAbsencji(DSAbsencje dsAbsencje)
        {
            this.dsAbsencje = dsAbsencje;
            Text = "Wybór okresu absencji";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(560, 300);

            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            // Column generation is off, so only the five columns added below appear. Each one
            // binds through the data set's own column name.
            grid.AutoGenerateColumns = false;
            DodajKolumne(dsAbsencje.KPAbsenc.NrUmowyColumn.ColumnName, "Nr umowy");
            DodajKolumne(dsAbsencje.KPAbsenc.KodAbsencjiColumn.ColumnName, "Kod absencji");
            DodajKolumne(dsAbsencje.KPAbsenc.DataOdColumn.ColumnName, "Od dnia");
            DodajKolumne(dsAbsencje.KPAbsenc.DataDoColumn.ColumnName, "Do dnia");
            DodajKolumne(dsAbsencje.KPAbsenc.DniKalendColumn.ColumnName, "Dni kalend.");
            grid.DataSource = dsAbsencje.KPAbsenc;
            // A double-click on the header row (index -1) is ignored.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Zatwierdz(); };

            Panel przyciski = new Panel { Dock = DockStyle.Bottom, Height = 35 };
            btnOk.Text = "&Ok";
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The buttons are placed from the right edge of the client width and anchored right,
            // so they stay there when the form is resized.
            btnOk.SetBounds(ClientSize.Width - 162, 6, 75, 23);
            btnOk.Click += (s, e) => Zatwierdz();
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAnuluj.SetBounds(ClientSize.Width - 82, 6, 75, 23);
            // Cancel closes the modal form through its DialogResult alone, without a handler.
            btnAnuluj.DialogResult = DialogResult.Cancel;
            przyciski.Controls.Add(btnOk);
            przyciski.Controls.Add(btnAnuluj);
            Controls.Add(grid);
            Controls.Add(przyciski);
            // Enter triggers OK, and Escape triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        private void DodajKolumne(string kolumna, string naglowek)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = kolumna, HeaderText = naglowek, Name = kolumna });
        }

        /// <summary>Pokazuje okno modalnie; wynik w DialogResult i kpabsenc.</summary>
        public void Wyswielt(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        /// <summary>Absencja bieżącego wiersza zostaje wynikiem; bez wiersza okno zostaje otwarte.</summary>
        private void Zatwierdz()
        {
            if (grid.CurrentRow == null)
                return;
            // The grid is bound to the DataTable, so each row's bound item is a DataRowView over
            // the underlying DataRow.
            DataRow wiersz = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
            kpabsenc = KPAbsenc.DataRow2KPAbsenc(wiersz);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
