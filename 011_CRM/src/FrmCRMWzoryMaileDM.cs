/*
 * Lets the user add or edit one e-mail template: an optional status, a required subject and a
 * body. The caller calls Dodaj or Modyfikuj, which sets the mode, fills the controls when editing,
 * and blocks in ShowDialog. On OK, btnOk_Click checks the subject, copies the controls into the
 * passed entity or a new one, saves it and stores it in crmWzoryMaile, which the entry method then
 * returns. Cancel leaves crmWzoryMaile as it was, so adding returns null and editing returns the
 * passed entity unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Dopisanie / zmiana wzorca e-maila (CntrlCRMWzoryMaile.Dodaj, Modyfikuj): status realizacji, dla którego jest
    /// wzorzec (może być pusty), temat i treść; zapis CRMWzoryMaile.Dopisz / Modyfikuj, okno zwraca zapisany wzorzec.
    /// </summary>
    internal class FrmCRMWzoryMaileDM : Form
    {
        private Uprawnienia upr;
        private CntrlCRMWzoryMaile cntrl;
        private CRMWzoryMaile crmWzoryMaile;
        /// <summary>
        /// Set to true only by Modyfikuj. In btnOk_Click it decides whether the stored entity is
        /// updated in place or a new one is inserted.
        /// </summary>
        private bool modyfikacja;
        private ComboBox cbStatus = new ComboBox();
        private TextBox txtTemat = new TextBox();
        private TextBox txtTresc = new TextBox();

        public FrmCRMWzoryMaileDM(Uprawnienia pUpr, CntrlCRMWzoryMaile pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Wzorzec e-maila";
            ClientSize = new System.Drawing.Size(520, 330);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Status", Left = 10, Top = 14, Width = 60 });
            Controls.Add(new Label { Text = "Temat", Left = 10, Top = 44, Width = 60 });
            Controls.Add(new Label { Text = "Treść", Left = 10, Top = 74, Width = 60 });
            cbStatus.SetBounds(80, 10, 250, 21);
            cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            DataSet ds = new DataSet();
            CRMStatusyRealizacji.DajWszystko(ds);
            DataTable dt = ds.Tables["CRMStatusyRealizacji"];
            // A blank first row lets a template be tied to no status; its empty symbol is turned
            // back into null on save.
            DataRow pusty = dt.NewRow();
            pusty["StatusSymbol"] = "";
            pusty["Nazwa"] = "";
            dt.Rows.InsertAt(pusty, 0);
            cbStatus.DisplayMember = "Nazwa";
            cbStatus.ValueMember = "StatusSymbol";
            cbStatus.DataSource = dt;
            txtTemat.SetBounds(80, 40, 430, 20);
            txtTresc.SetBounds(80, 70, 430, 210);
            txtTresc.Multiline = true;
            txtTresc.ScrollBars = ScrollBars.Vertical;
            Button btnOk = new Button { Text = "OK", Left = 350, Top = 295, Width = 75 };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 435, Top = 295, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { cbStatus, txtTemat, txtTresc, btnOk, btnAnuluj });
            CancelButton = btnAnuluj;
        }

        internal CRMWzoryMaile Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return crmWzoryMaile;
        }

        internal CRMWzoryMaile Modyfikuj(CRMWzoryMaile pEnt, IWin32Window oknoRodzica)
        {
            Text += " - Modyfikacja";
            modyfikacja = true;
            crmWzoryMaile = pEnt;
            // A null status is looked up as "" so that it selects the blank row added in the
            // constructor.
            cbStatus.SelectedValue = pEnt.statusSymbol ?? "";
            txtTemat.Text = pEnt.temat;
            txtTresc.Text = pEnt.tresc;
            ShowDialog(oknoRodzica);
            return crmWzoryMaile;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the subject is required. A whitespace-only subject keeps the dialog open, but
            // the saved text itself is not trimmed.
            if (txtTemat.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Temat jest wymagany", "Błąd");
                return;
            }
            // When editing, the passed entity is changed in place, so the caller's own object
            // carries the new values.
            CRMWzoryMaile ent = modyfikacja ? crmWzoryMaile : new CRMWzoryMaile();
            string status = cbStatus.SelectedValue == null ? "" : cbStatus.SelectedValue.ToString();
            // The blank row gives "", which is stored as null; any other symbol is stored as it
            // is.
            ent.statusSymbol = status == "" ? null : status;
            ent.temat = txtTemat.Text;
            ent.tresc = txtTresc.Text;
            if (modyfikacja) ent.Modyfikuj(); else ent.Dopisz();
            // Set only after a successful save, so the entry method returns the saved entity.
            // Closing without OK leaves the field untouched.
            crmWzoryMaile = ent;
            Close();
        }
    }
}
