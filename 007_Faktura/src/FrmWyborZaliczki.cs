using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    /// <summary>
    /// Wybór nierozliczonych faktur zaliczkowych płatnika (FAFaktNag.DajZaliczkiKontrahenta) do faktury
    /// rozliczeniowej; WybierzZaliczki zwraca zaznaczone nagłówki (FAFaktNag), pustą listę po anulowaniu.
    /// </summary>
    public class FrmWyborZaliczki : Form
    {
        private Uprawnienia upr;
        private CntrlWystawianieFaktur cntrl;
        private DataGridView dgZaliczki;
        private DataSet ds = new DataSet();

        public FrmWyborZaliczki(Uprawnienia pUpr, CntrlWystawianieFaktur pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Wybór faktur zaliczkowych";
            ClientSize = new Size(640, 330);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            dgZaliczki = new DataGridView { Location = new Point(12, 12), Size = new Size(616, 270), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoGenerateColumns = false };
            dgZaliczki.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Wybrana", HeaderText = "", Width = 30 });
            foreach (string k in new string[] { "RejestrFaktur", "NrFaktury", "RokSprzedazy", "MiesiacSprzedazy", "DataWystawienia", "PlatnikNaSkrKth" })
                dgZaliczki.Columns.Add(new DataGridViewTextBoxColumn { Name = k, DataPropertyName = k, HeaderText = k, ReadOnly = true });
            Button btnOK = new Button { Location = new Point(456, 292), Size = new Size(84, 27), Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnAnuluj = new Button { Location = new Point(544, 292), Size = new Size(84, 27), Text = "Anuluj", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { dgZaliczki, btnOK, btnAnuluj });
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        public ArrayList WybierzZaliczki(string pSySlow, string pSyKth, IWin32Window pOknoRodzica)
        {
            ArrayList wynik = new ArrayList();
            FAFaktNag.DajZaliczkiKontrahenta(pSySlow, pSyKth, ds);
            if (ds.Tables["FAFaktNag"].Rows.Count == 0)
            {
                MessageBox.Show(pOknoRodzica, "Kontrahent nie ma nierozliczonych faktur zaliczkowych", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return wynik;
            }
            dgZaliczki.DataSource = ds.Tables["FAFaktNag"];
            if (ShowDialog(pOknoRodzica) != DialogResult.OK)
                return wynik;
            dgZaliczki.EndEdit();
            foreach (DataGridViewRow w in dgZaliczki.Rows)
                if (Convert.ToBoolean(w.Cells["Wybrana"].Value ?? false))
                    wynik.Add(FAFaktNag.DataRow2FAFaktNag(((DataRowView)w.DataBoundItem).Row));
            return wynik;
        }
    }
}
