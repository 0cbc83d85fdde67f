/*
 * Start window for setting a tenant's rent measure. It lists premises with their tenants in a
 * read-only grid, and a double-click or the button hands the current row to cntrl.WymiarLokatora.
 * The list is loaded when the form is first shown and reloaded after every measure, so changes
 * made there appear in the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// "Ustalenie wymiaru czynszu": lista lokali z ich lokatorami (CZLokale.DajWszystkoMiastoUlicaBudynek);
    /// wybrany wiersz otwiera wymiar lokatora (CntrlUstalenieWymiaruCzynszu.WymiarLokatora).
    /// Okno napisane z wywołania kontrolera: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZWymiarLokatora_Start : Form
    {
        private Uprawnienia upr;
        private CntrlUstalenieWymiaruCzynszu cntrl;
        private RentMeasureDataSet ds = new RentMeasureDataSet();
        private DataGridView dgMain = new DataGridView();
        private Button btnWymiar = new Button();
        private Button btnZamknij = new Button();

        internal FrmCZWymiarLokatora_Start(Uprawnienia pUpr, CntrlUstalenieWymiaruCzynszu pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Ustalenie wymiaru czynszu";
            ClientSize = new Size(760, 420);
            dgMain.Name = "dgMain";
            dgMain.SetBounds(8, 8, 744, 370);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = false;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgMain.DoubleClick += (s, e) => Wymiar();
            btnWymiar.Text = "Wymiar lokatora";
            btnWymiar.SetBounds(8, 386, 130, 26);
            btnWymiar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnWymiar.Click += (s, e) => Wymiar();
            btnZamknij.Text = "Zamknij";
            btnZamknij.SetBounds(672, 386, 80, 26);
            btnZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnZamknij.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { dgMain, btnWymiar, btnZamknij });
            Shown += (s, e) => DajDane();
        }

        private void DajDane()
        {
            // A premises with several tenants comes as several rows; the key of CZLokale is not kept here.
            ds.EnforceConstraints = false;
            // Clearing first keeps repeated loads from adding the same rows again.
            ds.CZLokale.Clear();
            CZLokale.DajWszystkoMiastoUlicaBudynek(0, 0, "*", ds);
            // Rows without a tenant number, that is premises with no tenant, are hidden, and the
            // grid binds to this filtered view.
            ds.CZLokale.DefaultView.RowFilter = "LpLokatora is not null";
            dgMain.DataSource = ds.CZLokale.DefaultView;
        }

        private void Wymiar()
        {
            // Nothing happens without a current row.
            if (dgMain.CurrentRow == null)
                return;
            // The grid row's DataBoundItem is a DataRowView over the typed CZLokaleRow, and the
            // controller receives that row whole.
            RentMeasureDataSet.CZLokaleRow row = (RentMeasureDataSet.CZLokaleRow)((DataRowView)dgMain.CurrentRow.DataBoundItem).Row;
            cntrl.WymiarLokatora(row, this);
            DajDane();
        }
    }
}
