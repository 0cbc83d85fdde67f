/*
 * Adds or edits a realisation status in a modal dialog and writes it to the database itself
 * through the entity's Dopisz or Modyfikuj. Modyfikuj only copies the existing values into the
 * fields and locks the symbol. In both modes, OK builds a fresh object from the fields. The dialog
 * returns that saved object, or null when closed without OK.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Dopisanie / zmiana statusu realizacji (CntrlCRMStatusyRealizacji.Dodaj, Modyfikuj): symbol (przy zmianie stały),
    /// nazwa, czy zmiana na ten status wymaga wysłania e-maila; zapis CRMStatusyRealizacji.Dopisz / Modyfikuj, okno
    /// zwraca zapisany status (null, gdy zamknięte bez zapisu).
    /// </summary>
    internal class FrmCRMStatusyRealizacjiDM : Form
    {
        private CntrlCRMStatusyRealizacji cntrl;
        private CRMStatusyRealizacji crmStatusRealizacji;
        private bool modyfikacja;
        private TextBox txtSymbol = new TextBox { MaxLength = 10 };
        private TextBox txtNazwa = new TextBox { MaxLength = 60 };
        private CheckBox chkMail = new CheckBox { Text = "Wysłanie e-maila przy zmianie na ten status" };

        public FrmCRMStatusyRealizacjiDM(CntrlCRMStatusyRealizacji pCntrl)
        {
            cntrl = pCntrl;
            Text = "Status realizacji";
            ClientSize = new System.Drawing.Size(420, 140);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Symbol", Left = 10, Top = 14, Width = 60 });
            Controls.Add(new Label { Text = "Nazwa", Left = 10, Top = 44, Width = 60 });
            txtSymbol.SetBounds(80, 10, 60, 20);
            txtNazwa.SetBounds(80, 40, 330, 20);
            chkMail.SetBounds(80, 70, 330, 20);
            Button btnOk = new Button { Text = "OK", Left = 250, Top = 105, Width = 75 };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 335, Top = 105, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { txtSymbol, txtNazwa, chkMail, btnOk, btnAnuluj });
            // No AcceptButton is set, so Enter does not press OK.
            CancelButton = btnAnuluj;
        }

        internal CRMStatusyRealizacji Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return crmStatusRealizacji;
        }

        internal CRMStatusyRealizacji Modyfikuj(CRMStatusyRealizacji pEnt, IWin32Window oknoRodzica)
        {
            Text += " - Modyfikacja";
            // pEnt itself is not kept, so a cancelled edit returns null rather than the original
            // status.
            modyfikacja = true;
            txtSymbol.Text = pEnt.statusSymbol;
            // The symbol is locked in edit mode, so OK reads back the original symbol.
            txtSymbol.ReadOnly = true;
            txtNazwa.Text = pEnt.nazwa;
            // A status with no stored flag shows as unchecked and is saved as false on OK.
            chkMail.Checked = pEnt.czyMailPrzyStarcie ?? false;
            ShowDialog(oknoRodzica);
            return crmStatusRealizacji;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtSymbol.Text.Trim() == "" || txtNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Symbol i nazwa statusu są wymagane", "Błąd");
                return;
            }
            // The duplicate check runs only on add, where an existing symbol blocks the insert.
            if (!modyfikacja && cntrl.DajObiekt(txtSymbol.Text) != null)
            {
                OknaDialogowe.AsteriskSzablon("Status o symbolu " + txtSymbol.Text + " już istnieje", "Błąd");
                return;
            }
            // Only the three edited fields are set. In edit mode the read-only box still holds the
            // original symbol.
            CRMStatusyRealizacji ent = new CRMStatusyRealizacji();
            ent.statusSymbol = txtSymbol.Text;
            ent.nazwa = txtNazwa.Text;
            ent.czyMailPrzyStarcie = chkMail.Checked;
            if (modyfikacja) ent.Modyfikuj(); else ent.Dopisz();
            crmStatusRealizacji = ent;
            Close();
        }
    }
}
