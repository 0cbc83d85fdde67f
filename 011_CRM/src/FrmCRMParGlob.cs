/*
 * Shows the global CRM parameters in a grid where only the value column can be edited, and on OK
 * writes back just the rows the user changed. The rows come from the controller's GetData when the
 * form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Parametry modułu CRM (CntrlCRMParGlob.PokazSlownik): wiersze CRMParGlob w kolejności LpPrezentacji; edytuje
    /// się tylko wartość, OK zapisuje zmienione wiersze (CRMParGlob.Modyfikuj).
    /// </summary>
    public class FrmCRMParGlob : Form
    {
        private Uprawnienia upr;
        private CntrlCRMParGlob cntrl;
        private DSCRMParGlob ds = new DSCRMParGlob();
        private DataGridView dgMain = new DataGridView();

        public FrmCRMParGlob(Uprawnienia pUpr, CntrlCRMParGlob pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "CRM: Parametry";
            ClientSize = new System.Drawing.Size(640, 400);
            StartPosition = FormStartPosition.CenterScreen;
            dgMain.SetBounds(0, 0, 640, 360);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.AllowUserToAddRows = dgMain.AllowUserToDeleteRows = false;
            Button btnOk = new Button { Text = "OK", Left = 470, Top = 368, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 555, Top = 368, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            // Anuluj closes without calling Zapisz, so the edits are discarded.
            btnOk.Click += delegate { Zapisz(); Close(); };
            Controls.AddRange(new Control[] { dgMain, btnOk, btnAnuluj });
            CancelButton = btnAnuluj;
            Load += delegate { SetData(); };
        }

        private void SetData()
        {
            ds = cntrl.GetData(ds);
            dgMain.DataSource = ds.CRMParGlob;
            // Every column except WartoscParam is read-only, so the key SyParam cannot change
            // between load and save.
            foreach (DataGridViewColumn c in dgMain.Columns)
                c.ReadOnly = c.Name != "WartoscParam";
        }

        internal void Zapisz()
        {
            // Commits a cell that is still being edited, so its row counts as Modified.
            dgMain.EndEdit();
            foreach (DSCRMParGlob.CRMParGlobRow r in ds.CRMParGlob.Rows)
            {
                if (r.RowState != DataRowState.Modified) continue;
                // The parameter is loaded again by its key and only its value is replaced; an
                // empty cell becomes null.
                CRMParGlob p = CRMParGlob.DajObiekt(r.SyParam);
                p.wartoscParam = r.IsWartoscParamNull() ? null : r.WartoscParam;
                p.Modyfikuj();
            }
            // Clears the Modified state so a second save does not write the same rows again. If
            // Modyfikuj throws, this line is not reached.
            ds.AcceptChanges();
        }
    }
}
