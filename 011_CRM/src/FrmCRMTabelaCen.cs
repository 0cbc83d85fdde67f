/*
 * Edits the price table in a grid bound to the controller's data set and saves the changes on OK.
 * The Pozycje ze słownika button passes the price list code, currency, gross flag and the same
 * data set to the controller's WybierzSlownik. Rows added there therefore appear in the grid and
 * are saved by OK like typed ones. Zapisz walks every row and maps its state to an insert, update
 * or delete.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Tabela cen (CntrlCRMTabelaCen.PokazSlownik): ceny cennika (Kod) w walucie wg rozmiarów L1, L2 albo wg pozycji
    /// słownika T, od daty DataOd. "Pozycje ze słownika" dopisuje po wierszu na każdą pozycję wybranego słownika;
    /// OK zapisuje dopisane, zmienione i usunięte wiersze (CRMTabelaCen).
    /// </summary>
    public class FrmCRMTabelaCen : Form
    {
        private Uprawnienia upr;
        private CntrlCRMTabelaCen cntrl;
        private DSCRMTabelaCen ds = new DSCRMTabelaCen();
        private DataGridView dgMain = new DataGridView();
        private TextBox txtKod = new TextBox { Left = 60, Top = 8, Width = 100 };
        /// <summary>
        /// The default currency is PLN, used only as the value passed to WybierzSlownik.
        /// </summary>
        private TextBox txtWaluta = new TextBox { Left = 220, Top = 8, Width = 50, Text = "PLN" };
        private CheckBox cbxBrutto = new CheckBox { Left = 285, Top = 8, Width = 80, Text = "brutto" };

        internal FrmCRMTabelaCen(Uprawnienia pUpr, CntrlCRMTabelaCen pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "CRM: Tabela cen";
            ClientSize = new System.Drawing.Size(640, 400);
            StartPosition = FormStartPosition.CenterScreen;
            dgMain.SetBounds(0, 40, 640, 320);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button btnSlownik = new Button { Text = "Pozycje ze słownika", Left = 380, Top = 7, Width = 140 };
            btnSlownik.Click += delegate
            {
                // A price list code is required before items can be taken from a dictionary.
                if (txtKod.Text.Trim().Length == 0) { MessageBox.Show("Proszę podać kod cennika.", "Uwaga"); return; }
                cntrl.WybierzSlownik(txtKod.Text.Trim(), txtWaluta.Text.Trim(), cbxBrutto.Checked, this, ds);
            };
            Button btnOk = new Button { Text = "OK", Left = 470, Top = 368, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 555, Top = 368, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            // Anuluj closes without saving, which discards the grid edits.
            btnOk.Click += delegate { Zapisz(); Close(); };
            Controls.AddRange(new Control[] { new Label { Text = "Cennik:", Left = 8, Top = 11, Width = 50 }, txtKod,
                new Label { Text = "Waluta:", Left = 165, Top = 11, Width = 50 }, txtWaluta, cbxBrutto, btnSlownik, dgMain, btnOk, btnAnuluj });
            CancelButton = btnAnuluj;
            Load += delegate { cntrl.GetData(ds); dgMain.DataSource = ds.CRMTabelaCen; };
        }

        private void Zapisz()
        {
            dgMain.EndEdit();
            foreach (DataRow r in ds.CRMTabelaCen.Rows)
            {
                // A deleted row has no current version, so its values are read from the original
                // one.
                DataRowVersion wersja = r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                if (r.RowState == DataRowState.Unchanged) continue;
                // For example, a row with empty Cena and CenaBrutto is saved with price 0 and the
                // gross flag false; the two trailing nulls are passed as they stand.
                CRMTabelaCen c = new CRMTabelaCen(r["Kod", wersja].ToString(), (DateTime)r["DataOd", wersja], r["Waluta", wersja].ToString(),
                    (decimal)r["L1", wersja], (decimal)r["L2", wersja], r["T", wersja].ToString(),
                    r.IsNull(ds.CRMTabelaCen.CenaColumn, wersja) ? 0 : (decimal)r["Cena", wersja],
                    !r.IsNull(ds.CRMTabelaCen.CenaBruttoColumn, wersja) && (bool)r["CenaBrutto", wersja], null, null);
                // Added maps to Dopisz and Modified to Modyfikuj. The remaining state, Deleted,
                // maps to Usun.
                if (r.RowState == DataRowState.Added) c.Dopisz();
                else if (r.RowState == DataRowState.Modified) c.Modyfikuj();
                else c.Usun();
            }
            // Accepting changes removes the deleted rows and marks the rest unchanged, so a later
            // save does not repeat them.
            ds.AcceptChanges();
        }
    }
}
