/*
 * Lets the user choose which orders go onto one invoice. Each row of the first table in the passed
 * data set names an order by NrZlec. The constructor loads that order and its product group to
 * build one row of dt, with Fakturowac set to true. Only Fakturowac is editable. On close, a
 * pending edit is committed, and every row is unchecked unless the dialog ended with OK, so the
 * caller reads the choice from dt in both cases.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Wybór zleceń do jednej faktury (CntrlZlecenia.WybierzPozycjeDoFaktury): zlecenia zamówienia klienta z tą samą
    /// datą realizacji (wiersze CRMZamow_Zlec), wszystkie zaznaczone; dt (Fakturowac, NrZlec, Produkt) to wybór,
    /// po Anuluj bez żadnego zaznaczonego.
    /// </summary>
    public class FrmWyborDoFaktury : Form
    {
        private Uprawnienia upr;
        public DataTable dt = new DataTable();
        private DataGridView dgMain = new DataGridView();

        public FrmWyborDoFaktury(Uprawnienia pUpr, DataSet ds)
        {
            upr = pUpr;
            Text = "Wybór zleceń do faktury";
            ClientSize = new System.Drawing.Size(480, 300);
            dt.Columns.Add("Fakturowac", typeof(bool));
            dt.Columns.Add("NrZlec", typeof(string));
            dt.Columns.Add("Produkt", typeof(string));
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                CRMZlecNag zlec = CRMZlecNag.DajObiekt(row["NrZlec"].ToString());
                // A missing product group shows an empty product name instead of failing.
                CRMGrupyProduktow grupa = CRMGrupyProduktow.DajObiekt(zlec.kodGrupyProduktow);
                dt.Rows.Add(true, zlec.nrZlec, grupa == null ? "" : grupa.nazwa);
            }
            dgMain.SetBounds(0, 0, 480, 260);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.AllowUserToAddRows = dgMain.AllowUserToDeleteRows = false;
            dgMain.DataSource = dt;
            dgMain.DataBindingComplete += delegate
            {
                // Grid columns are generated during binding, so ReadOnly can only be set once
                // binding completes.
                foreach (DataGridViewColumn c in dgMain.Columns) c.ReadOnly = c.Name != "Fakturowac";
            };
            Button btnOk = new Button { Text = "OK", Left = 310, Top = 268, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 395, Top = 268, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { dgMain, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
            FormClosed += delegate
            {
                // Commits a checkbox still being edited so that its last click reaches dt before
                // the caller reads it.
                dgMain.EndEdit();
                if (DialogResult != DialogResult.OK)
                    foreach (DataRow r in dt.Rows) r["Fakturowac"] = false;
            };
        }
    }
}
