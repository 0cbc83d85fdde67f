/*
 * Collects the name of a dictionary item in one language and returns it as a CRMSlownikiJez object
 * without saving it. The item is the controller's crmSlowniki. It is read in the constructor for
 * the header and on OK for the key fields, so it must be set before the window is created. Dodaj
 * returns a new object, or null on cancel. Modyfikuj locks the language and returns the passed
 * object.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Nazwa pozycji słownika w języku (CntrlCRMSlowniki.DodajJezyk, ModyfikujJez), tak jak FrmCRMKoloryJezDM dla
    /// kolorów: pozycja to bieżąca pozycja kontrolera (crmSlowniki), języki z XJezyki; okno zwraca obiekt, zapis
    /// robi okno pozycji razem z nią.
    /// </summary>
    public class FrmCRMSlownikiJezDM : Form
    {
        private Uprawnienia upr;
        private CntrlCRMSlowniki cntrl;
        private CRMSlownikiJez crmSlownikiJez;
        private bool modyfikacja;
        private ComboBox cbJezyk = new ComboBox();
        private TextBox txtNazwa = new TextBox();
        private DSXTabVat dsXTabVat = new DSXTabVat();

        public FrmCRMSlownikiJezDM(Uprawnienia pUpr, CntrlCRMSlowniki pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Pozycja słownika w języku";
            ClientSize = new System.Drawing.Size(420, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // This header line shows the code and name of the item being translated.
            Controls.Add(new Label { Text = cntrl.crmSlowniki.kod + " " + cntrl.crmSlowniki.nazwa, Left = 10, Top = 10, Width = 400 });
            Controls.Add(new Label { Text = "Język", Left = 10, Top = 44, Width = 60 });
            Controls.Add(new Label { Text = "Nazwa", Left = 10, Top = 74, Width = 60 });
            cbJezyk.SetBounds(80, 40, 180, 21);
            cbJezyk.DropDownStyle = ComboBoxStyle.DropDownList;
            txtNazwa.SetBounds(80, 70, 320, 20);
            // The language list is the XJezyki table of this data set, and its SyJezyka column is
            // the value stored in jezyk.
            dsXTabVat = (DSXTabVat)Infra.GarmeTor.XJezyki.DajWszystko(dsXTabVat);
            cbJezyk.DisplayMember = "Nazwa";
            cbJezyk.ValueMember = "SyJezyka";
            cbJezyk.DataSource = dsXTabVat.XJezyki;
            Button btnOk = new Button { Text = "OK", Left = 240, Top = 105, Width = 75 };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 325, Top = 105, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { cbJezyk, txtNazwa, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        internal CRMSlownikiJez Dodaj(IWin32Window oknoRodzica)
        {
            Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return crmSlownikiJez;
        }

        internal CRMSlownikiJez Modyfikuj(CRMSlownikiJez pEnt, IWin32Window oknoRodzica)
        {
            Text += " - Modyfikacja";
            modyfikacja = true;
            // The object is kept from the start, so a cancelled edit returns it with its fields
            // untouched, since only OK writes them.
            crmSlownikiJez = pEnt;
            cbJezyk.SelectedValue = pEnt.jezyk;
            // The language is part of the key, so it cannot change when editing.
            cbJezyk.Enabled = false;
            txtNazwa.Text = pEnt.nazwa;
            ShowDialog(oknoRodzica);
            return crmSlownikiJez;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the language list is empty or nothing is selected.
            if (cbJezyk.SelectedValue == null || txtNazwa.Text.Trim() == "")
            {
                OknaDialogowe.AsteriskSzablon("Język i nazwa są wymagane", "Błąd");
                return;
            }
            CRMSlownikiJez tlumaczenie = modyfikacja ? crmSlownikiJez : new CRMSlownikiJez();
            // Key fields are set only for a new object; an edit changes just the name, the
            // operator and the time.
            if (!modyfikacja)
            {
                tlumaczenie.kodSlownika = cntrl.crmSlowniki.kodSlownika;
                tlumaczenie.kod = cntrl.crmSlowniki.kod;
                tlumaczenie.jezyk = cbJezyk.SelectedValue.ToString();
            }
            tlumaczenie.nazwa = txtNazwa.Text;
            tlumaczenie.oper = upr.Login;
            tlumaczenie.dataCzas = DateTime.Now;
            crmSlownikiJez = tlumaczenie;
            // Closing here makes Dodaj or Modyfikuj return crmSlownikiJez. For a new entry, a
            // cancel leaves it null.
            Close();
        }
    }
}
