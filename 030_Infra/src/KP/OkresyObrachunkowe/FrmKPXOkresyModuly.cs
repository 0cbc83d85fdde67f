/*
 * Window over the accounting periods of the FENLANIX module, showing each period's dates and
 * module status. PokazSlownik loads the periods and shows the window modally. The open, close and
 * reopen buttons each take the current row, ask the controller whether the step is allowed, and
 * run it through Wykonaj, which reports an error and refetches the periods either way. Miesiące
 * hands the selected period number to the controller, which opens its reporting months.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.KP.OkresyObrachunkowe.DataSety;
using XOkresyModuly = Infra.GarmeTor.XOkresyModuly;

namespace Infra.KP.OkresyObrachunkowe
{
    /// <summary>
    /// Okresy obrachunkowe modułu FENLANIX (CntrlKPOkresyObrachunkowe.OkresyObrachunkoweFENLANIX): wszystkie okresy
    /// firmy ze stanem modułu w każdym z nich. Otwarcie, zamknięcie i ponowne otwarcie okresu idą przez kontroler,
    /// który sprawdza, czy wolno; "Miesiące" otwiera miesiące sprawozdawcze wskazanego okresu.
    /// </summary>
    public class FrmKPXOkresyModuly : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPOkresyObrachunkowe cntrl;
        private readonly DSXOkresyModulyMod ds = new DSXOkresyModulyMod();
        private readonly DataGridView grid = new DataGridView();

        public FrmKPXOkresyModuly(Uprawnienia upr, CntrlKPOkresyObrachunkowe cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Okresy obrachunkowe - FENLANIX";
            Width = 760;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoGenerateColumns = false;
            DodajKolumne("XOOkresO", "Okres", 60);
            DodajKolumne("XOOpis", "Opis", 160);
            DodajKolumne("XODataOd", "Od dnia", 90);
            DodajKolumne("XODataDo", "Do dnia", 90);
            DodajKolumne("StatusOpis", "Status modułu", 160);
            DodajKolumne("DataOtw", "Otwarty", 90);
            DodajKolumne("DataZamkn", "Zamknięty", 90);
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // Buttons flow right to left, so Zamknij okno is rightmost and Otwórz okres leftmost.
            DodajPrzycisk(przyciski, "Zamknij okno", (s, e) => Close());
            DodajPrzycisk(przyciski, "Miesiące", BtnMiesiace_Click);
            DodajPrzycisk(przyciski, "Otwórz ponownie", BtnOtworzPonownie_Click);
            DodajPrzycisk(przyciski, "Zamknij okres", BtnZamknij_Click);
            DodajPrzycisk(przyciski, "Otwórz okres", BtnOtworz_Click);
            Controls.Add(grid);
            Controls.Add(przyciski);
        }

        private void DodajKolumne(string pole, string naglowek, int szerokosc)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = pole, HeaderText = naglowek, Width = szerokosc });
        }

        private static void DodajPrzycisk(FlowLayoutPanel panel, string tekst, EventHandler klik)
        {
            // Each button is created with AutoSize, so its width follows its caption.
            Button b = new Button { Text = tekst, AutoSize = true };
            b.Click += klik;
            panel.Controls.Add(b);
        }

        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            // Loading happens before ShowDialog, which blocks until the window closes.
            Odswiez();
            ShowDialog(oknoRodzica);
        }

        internal void Odswiez()
        {
            cntrl.DajOkresyModulyFENLANIX(ds);
            // The grid binds to the table directly, and the columns defined in the constructor
            // pick their fields by DataPropertyName.
            grid.DataSource = ds.XOkresyModuly;
        }

        internal DSXOkresyModulyMod.XOkresyModulyRow Biezacy
        {
            get
            {
                if (grid.CurrentRow == null) return null;
                System.Data.DataRowView v = grid.CurrentRow.DataBoundItem as System.Data.DataRowView;
                // Null when nothing is current or the bound item is not a DataRowView.
                return v == null ? null : (DSXOkresyModulyMod.XOkresyModulyRow)v.Row;
            }
        }

        private void Wykonaj(Action akcja)
        {
            try
            {
                akcja();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Refetching after the catch keeps the grid in step with the stored statuses whether
            // the action succeeded or failed.
            Odswiez();
        }

        private void BtnOtworz_Click(object sender, EventArgs e)
        {
            DSXOkresyModulyMod.XOkresyModulyRow row = Biezacy;
            if (!cntrl.CzyMoznaOtworzycOkres(row))
            {
                MessageBox.Show(this, "Okresu nie można otworzyć: jest już otwarty lub brak uprawnień.", Text);
                return;
            }
            Wykonaj(() => cntrl.OtworzOkresFENLANIX(row.XOOkresO, this));
        }

        private void BtnZamknij_Click(object sender, EventArgs e)
        {
            DSXOkresyModulyMod.XOkresyModulyRow row = Biezacy;
            // The controller works out whether all months of the period are closed without being
            // given the row. That answer goes into the close check together with the row.
            if (!cntrl.CzyMoznaZamknacOkres(row, cntrl.CzyZamknieteWszystkieMiesiaceOkresu()))
            {
                MessageBox.Show(this, "Zamknąć można tylko bieżący, otwarty okres, którego wszystkie miesiące są zamknięte.", Text);
                return;
            }
            Wykonaj(() => cntrl.ZamknijOkresFENLANIX(row.XOOkresO));
        }

        private void BtnOtworzPonownie_Click(object sender, EventArgs e)
        {
            DSXOkresyModulyMod.XOkresyModulyRow row = Biezacy;
            if (!cntrl.CzyMoznaZmienicStatus(row))
            {
                MessageBox.Show(this, "Ponownie otworzyć można tylko okres zamknięty.", Text);
                return;
            }
            Wykonaj(() => cntrl.OtworzPonownieOkresFENLANIX(row.XOOkresO));
        }

        private void BtnMiesiace_Click(object sender, EventArgs e)
        {
            DSXOkresyModulyMod.XOkresyModulyRow row = Biezacy;
            // Does nothing without a current row; otherwise the controller shows the reporting
            // months of that period.
            if (row != null)
                cntrl.PokazOkresySprawozdawczeFENLANIX(row.XOOkresO, this);
        }
    }
}
