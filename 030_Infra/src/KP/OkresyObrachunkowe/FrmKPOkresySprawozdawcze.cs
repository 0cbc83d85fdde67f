/*
 * Window over the reporting months of one accounting period. Its buttons close a month, reopen it,
 * show its reports and, in selection mode, return it to the caller. The close and reopen buttons
 * read the current row through Biezacy, ask the controller whether the step is allowed, and run
 * the change through Wykonaj, which reports any error and then refetches. Odswiez builds a fresh
 * DataView on each call, applying StatusFiltr and sorting by year and month. StatusFiltr and
 * TrybPracy take effect when set before the window loads.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.KP.OkresyObrachunkowe.DataSety;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;
using XOkresyModuly = Infra.GarmeTor.XOkresyModuly;
using TrybPracySlownikaEnum = Infra.GarmeTor.XKP.StrukturyDanychKP.TrybPracySlownikaEnum;

namespace Infra.KP.OkresyObrachunkowe
{
    /// <summary>
    /// Miesiące sprawozdawcze okresu okresO (CntrlKPOkresyObrachunkowe.PokazOkresySprawozdawczeFENLANIX,
    /// SzukajOkresuSprawozdawczegoFENLANIX): zamknięcie i ponowne otwarcie miesiąca przez kontroler, raporty
    /// miesiąca. W trybie WybierzReturn "Wybierz" zwraca wskazany miesiąc w WybranyOkres; StatusFiltr zawęża
    /// listę do miesięcy o tym statusie.
    /// </summary>
    public class FrmKPOkresySprawozdawcze : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPOkresyObrachunkowe cntrl;
        private readonly int okresO;
        private readonly DSKPOkresySprawozdawcze ds = new DSKPOkresySprawozdawcze();
        private readonly DataGridView grid = new DataGridView();
        private readonly Button btnWybierz = new Button { Text = "Wybierz", AutoSize = true };

        public string StatusFiltr { get; set; }
        /// <summary>
        /// Only WybierzReturn shows the Wybierz button. The check runs in OnLoad, so the mode must
        /// be set before the window is shown.
        /// </summary>
        public TrybPracySlownikaEnum TrybPracy { get; set; } = TrybPracySlownikaEnum.PelnaObsluga;
        public KPOkresySprawozdawcze WybranyOkres { get; set; }

        public FrmKPOkresySprawozdawcze(Uprawnienia upr, CntrlKPOkresyObrachunkowe cntrl, int okresO)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.okresO = okresO;
            Text = "Okresy sprawozdawcze - FENLANIX";
            Width = 700;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoGenerateColumns = false;
            DodajKolumne("Rok", "Rok", 60);
            DodajKolumne("Mies", "Miesiąc", 60);
            DodajKolumne("StatusOpis", "Status", 170);
            DodajKolumne("DataOtw", "Otwarty", 90);
            DodajKolumne("DataZamkn", "Zamknięty", 90);
            DodajKolumne("OperZamkn", "Zamknął", 90);
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first button added sits at the far right, so Zamknij
            // okno ends up rightmost and Zamknij miesiąc leftmost.
            DodajPrzycisk(przyciski, new Button { Text = "Zamknij okno", AutoSize = true }, (s, e) => Close());
            DodajPrzycisk(przyciski, btnWybierz, BtnWybierz_Click);
            DodajPrzycisk(przyciski, new Button { Text = "Raporty", AutoSize = true }, BtnRaporty_Click);
            DodajPrzycisk(przyciski, new Button { Text = "Otwórz ponownie", AutoSize = true }, BtnOtworzPonownie_Click);
            DodajPrzycisk(przyciski, new Button { Text = "Zamknij miesiąc", AutoSize = true }, BtnZamknij_Click);
            Controls.Add(grid);
            Controls.Add(przyciski);
        }

        private void DodajKolumne(string pole, string naglowek, int szerokosc)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = pole, HeaderText = naglowek, Width = szerokosc });
        }

        private static void DodajPrzycisk(FlowLayoutPanel panel, Button b, EventHandler klik)
        {
            b.Click += klik;
            panel.Controls.Add(b);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            btnWybierz.Visible = TrybPracy == TrybPracySlownikaEnum.WybierzReturn;
            Odswiez();
        }

        internal void Odswiez()
        {
            cntrl.DajOkresySprawozdawczeFENLANIX(ds, okresO);
            System.Data.DataView dv = new System.Data.DataView(ds.KPOkresySprawozdawcze);
            if (!String.IsNullOrEmpty(StatusFiltr))
                dv.RowFilter = "Status = '" + StatusFiltr.Replace("'", "''") + "'";
            // Sorting by Rok, then Mies lists the months in time order, whatever order the
            // controller returned them in.
            dv.Sort = "Rok, Mies";
            grid.DataSource = dv;
        }

        internal DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow Biezacy
        {
            get
            {
                // Null when no row is current or the current row is not bound to a DataRowView, as
                // on an empty grid.
                if (grid.CurrentRow == null) return null;
                System.Data.DataRowView v = grid.CurrentRow.DataBoundItem as System.Data.DataRowView;
                return v == null ? null : (DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow)v.Row;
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
            // The refresh comes after the catch, so the grid is reloaded after both success and
            // failure. It therefore shows what is stored rather than what was attempted.
            Odswiez();
        }

        private void BtnZamknij_Click(object sender, EventArgs e)
        {
            DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow row = Biezacy;
            // The current accounting month from the controller goes both to the check and to the
            // close itself.
            KPOkresySprawozdawcze miesiac = cntrl.DajMiesiacObrachunkowyKP();
            if (!cntrl.CzyMoznaZamknacMiesiac(row, miesiac))
            {
                MessageBox.Show(this, "Tego miesiąca nie można zamknąć.", Text);
                return;
            }
            // The period object is looked up by the row's OkresO and the module symbol only once
            // the check has passed.
            Wykonaj(() => cntrl.ZamknijMiesiacSprawozdawczy(row, XOkresyModuly.DajOkres(row.OkresO, XKPConst.SymbolModulu), miesiac));
        }

        private void BtnOtworzPonownie_Click(object sender, EventArgs e)
        {
            DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow row = Biezacy;
            // With no current row the period stays null, and both values still go to the
            // controller's check, which decides whether reopening is allowed.
            XOkresyModuly okres = row == null ? null : XOkresyModuly.DajOkres(row.OkresO, XKPConst.SymbolModulu);
            if (!cntrl.CzyMoznaZmienicMiesiac(row, okres))
            {
                MessageBox.Show(this, "Ponownie otworzyć można tylko zamknięty miesiąc bieżącego, niezamkniętego okresu.", Text);
                return;
            }
            Wykonaj(() => cntrl.OtworzPonownieMiesiacSprawozdawczy(row, okres));
        }

        private void BtnRaporty_Click(object sender, EventArgs e)
        {
            DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow row = Biezacy;
            // Without a current row the button does nothing. Otherwise the controller opens the
            // report window for the row's period, year and month.
            if (row != null)
                cntrl.PokazRaportyOkresuSpraw(row.OkresO, row.Rok, row.Mies, this);
        }

        private void BtnWybierz_Click(object sender, EventArgs e)
        {
            DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow row = Biezacy;
            if (row == null) return;
            WybranyOkres = KPOkresySprawozdawcze.DataRow2KPOkresySprawozdawcze(row);
            // Setting DialogResult on a form shown with ShowDialog closes it, after which the
            // caller reads WybranyOkres.
            DialogResult = DialogResult.OK;
        }
    }
}
