/*
 * Edits one colour group in a modal dialog: Dodaj opens it empty, while Modyfikuj fills it from an
 * existing group and locks the code. OK checks the fields and rejects a duplicate code, but only
 * when adding. It then stamps the operator and time and hands the object to the controller's
 * IntDodaj or IntModyfikuj. The dialog returns the saved group, or null after a cancelled add.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Dopisanie / zmiana grupy kolorów (CntrlCRMGrupyKolorow.Dodaj, Modyfikuj): kod i nazwa grupy; zapis przez
    /// kontroler (IntDodaj, IntModyfikuj), który trzyma bieżącą grupę. Przycisk "Kolory" otwiera kolory grupy
    /// (CntrlCRMGrupyKolorow.EdytujKolory) dla grupy już zapisanej.
    /// </summary>
    public class FrmCRMGrupyKolorowDM : Form
    {
        private Uprawnienia upr;
        private CntrlCRMGrupyKolorow cntrl;
        /// <summary>
        /// This is the dialog's result. In edit mode it holds the passed-in group from the start,
        /// so a cancelled edit returns that group unchanged.
        /// </summary>
        private CRMGrupyKolorow crmGrupaKolorow;
        private bool modyfikacja;
        private TextBox txtKod = new TextBox();
        private TextBox txtNazwa = new TextBox();
        private Button btnKolory = new Button();

        public FrmCRMGrupyKolorowDM(Uprawnienia pUpr, CntrlCRMGrupyKolorow pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Grupa kolorów";
            ClientSize = new System.Drawing.Size(380, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Kod", Left = 10, Top = 14, Width = 60 });
            Controls.Add(new Label { Text = "Nazwa", Left = 10, Top = 44, Width = 60 });
            txtKod.SetBounds(80, 10, 120, 20);
            txtNazwa.SetBounds(80, 40, 280, 20);
            txtKod.MaxLength = 10;
            txtNazwa.MaxLength = 60;
            Button btnOk = new Button { Text = "OK", Left = 200, Top = 90, Width = 75 };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 285, Top = 90, Width = 75, DialogResult = DialogResult.Cancel };
            btnKolory.Text = "Kolory";
            btnKolory.SetBounds(10, 90, 75, 23);
            // Colours belong to a stored group, so the button is enabled only in Modyfikuj and
            // stays disabled during an add.
            btnKolory.Enabled = false;
            btnOk.Click += btnOk_Click;
            // EdytujKolory works on the controller's current group, which Modyfikuj sets to the
            // edited group.
            btnKolory.Click += delegate { cntrl.EdytujKolory(this); };
            Controls.AddRange(new Control[] { txtKod, txtNazwa, btnOk, btnAnuluj, btnKolory });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        internal CRMGrupyKolorow Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return crmGrupaKolorow;
        }

        internal CRMGrupyKolorow Modyfikuj(CRMGrupyKolorow pEnt, IWin32Window oknoRodzica)
        {
            Text += " - Modyfikacja";
            modyfikacja = true;
            crmGrupaKolorow = pEnt;
            // This is set before the dialog is shown so that the Kolory button acts on this group.
            cntrl.crmGrupaKolorow = pEnt;
            txtKod.Text = pEnt.kod;
            txtKod.ReadOnly = true;
            txtNazwa.Text = pEnt.nazwa;
            btnKolory.Enabled = true;
            ShowDialog(oknoRodzica);
            return crmGrupaKolorow;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected, but the untrimmed text is what gets stored.
            if (txtKod.Text.Trim() == "" || txtNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Kod i nazwa grupy są wymagane", "Błąd");
                return;
            }
            // Only an add checks for duplicates, because in edit mode the code box is read-only.
            if (!modyfikacja && cntrl.CzyIstnieje(txtKod.Text))
            {
                OknaDialogowe.AsteriskSzablon("Taka grupa jest już w słowniku", "Błąd");
                return;
            }
            // On edit, the passed-in object is changed in place, so the caller's instance carries
            // the new name after OK.
            CRMGrupyKolorow ent = modyfikacja ? crmGrupaKolorow : new CRMGrupyKolorow();
            ent.kod = txtKod.Text;
            ent.nazwa = txtNazwa.Text;
            ent.oper = upr.Login;
            ent.dataCzas = DateTime.Now;
            if (modyfikacja) cntrl.IntModyfikuj(ent); else cntrl.IntDodaj(ent);
            crmGrupaKolorow = ent;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
