/*
 * Modal, read-only list of the opening and closing reports of one reporting month.
 * PokazRaportZamknieciaMiesiacaObr sets the title, has the controller fill the dataset for the
 * given period, year and month, binds the table and shows the window.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.OkresyObrachunkowe.DataSety;

namespace Infra.KP.OkresyObrachunkowe
{
    /// <summary>
    /// Raporty otwarcia i zamknięcia miesiąca sprawozdawczego (CntrlKPOkresyObrachunkowe.PokazRaportyOkresuSpraw):
    /// wpisy KPOkresySprawRaporty miesiąca w kolejności zapisu.
    /// </summary>
    public class FrmKPOkresySprawRaporty : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPOkresyObrachunkowe cntrl;
        private readonly DSKPOkresySprawRaporty ds = new DSKPOkresySprawRaporty();
        private readonly DataGridView grid = new DataGridView();

        public FrmKPOkresySprawRaporty(Uprawnienia upr, CntrlKPOkresyObrachunkowe cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Raporty okresu sprawozdawczego";
            Width = 760;
            Height = 380;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AutoGenerateColumns = false;
            // Each pair is a data field and its header. With AutoGenerateColumns off only these
            // six columns appear, the comment column 300 pixels wide and the rest 80.
            foreach (string[] k in new[] { new[] { "Etap", "Etap" }, new[] { "LpZapisu", "Lp" }, new[] { "NrBledu", "Błąd" },
                new[] { "Komentarz256", "Komentarz" }, new[] { "Oper", "Operator" }, new[] { "DataCzas", "Data" } })
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = k[0], HeaderText = k[1], Width = k[0] == "Komentarz256" ? 300 : 80 });
            Button zamknij = new Button { Text = "Zamknij okno", Dock = DockStyle.Bottom };
            zamknij.Click += (s, e) => Close();
            Controls.Add(grid);
            Controls.Add(zamknij);
        }

        public void PokazRaportZamknieciaMiesiacaObr(int okresO, int rok, int miesiac, IWin32Window oknoRodzica)
        {
            // The month is padded to two digits, so month 3 shows as 03 before the year.
            Text = String.Format("Raporty miesiąca {0:00}/{1}", miesiac, rok);
            cntrl.DajRaportyZamknieciaMiesiaca(ds, okresO, rok, miesiac);
            grid.DataSource = ds.KPOkresySprawRaporty;
            // Data are loaded before ShowDialog, which blocks until the window closes.
            ShowDialog(oknoRodzica);
        }
    }
}
