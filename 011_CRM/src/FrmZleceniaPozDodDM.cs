/*
 * Edits one surcharge of an order position: the user picks a dictionary, then an entry from it,
 * names the surcharge and gives either an amount or a percentage. Dodaj and Modyfikuj fill the
 * shared field dodatek and show the form modally. The OK button runs Zapisz, which copies the
 * controls into dodatek and then inserts or updates it, depending on dopisanie. Choosing a
 * dictionary reloads the entry list through DajPozycje, and committing an entry copies its name
 * into the editable name box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Dodatek (koszt dodatkowy) pozycji zlecenia (CntrlZlecenia.DodajPoz / ModyfikujPoz z dodatkami): pozycja
    /// ze słownika pomocniczego (CRMSlowniki), jej nazwa, cena albo procent i rodzaj (K - kwota, P - procent);
    /// stawka VAT jak na pozycji zlecenia. Nowy dodatek dostaje kolejny NrKol pozycji (DopiszZnajdzNrKol).
    /// </summary>
    public class FrmZleceniaPozDodDM : Form
    {
        private Uprawnienia upr;
        private CntrlZlecenia cntrl;
        private CRMZlecPozDodatki dodatek;
        private bool dopisanie;
        /// <summary>
        /// dsSlowniki holds the list of dictionaries, and dsPozycje holds the entries of the chosen
        /// dictionary; dsPozycje is reused and cleared on each reload.
        /// </summary>
        private DataSet dsSlowniki = new DataSet();
        private DataSet dsPozycje = new DataSet();
        private ComboBox cbSlownik = new ComboBox { Left = 100, Top = 8, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox cbPozycja = new ComboBox { Left = 100, Top = 38, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox txtPozycja = new TextBox { Left = 100, Top = 68, Width = 250 };
        private NumericUpDown txtCena = new NumericUpDown { Left = 100, Top = 98, Width = 120, DecimalPlaces = 2, Maximum = 999999999, Minimum = -999999999 };
        private RadioButton rbKwota = new RadioButton { Text = "kwota", Left = 230, Top = 98, Width = 60, Checked = true };
        private RadioButton rbProcent = new RadioButton { Text = "procent", Left = 290, Top = 98, Width = 70 };

        public FrmZleceniaPozDodDM(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            ClientSize = new System.Drawing.Size(370, 170);
            StartPosition = FormStartPosition.CenterParent;
            Button btnOk = new Button { Text = "OK", Left = 190, Top = 135, Width = 75 };
            Button btnAnuluj = new Button { Text = "Anuluj", Left = 275, Top = 135, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Click += delegate { Zapisz(); };
            Controls.AddRange(new Control[] { new Label { Text = "Słownik:", Left = 8, Top = 11, Width = 90 }, cbSlownik,
                new Label { Text = "Pozycja:", Left = 8, Top = 41, Width = 90 }, cbPozycja,
                new Label { Text = "Nazwa:", Left = 8, Top = 71, Width = 90 }, txtPozycja,
                new Label { Text = "Cena/procent:", Left = 8, Top = 101, Width = 90 }, txtCena, rbKwota, rbProcent, btnOk, btnAnuluj });
            CancelButton = btnAnuluj;
            CRMWykazSlownikow.DajWszystko(dsSlowniki);
            cbSlownik.DataSource = dsSlowniki.Tables["CRMWykazSlownikow"];
            cbSlownik.DisplayMember = "Nazwa";
            cbSlownik.ValueMember = "KodSlownika";
            cbSlownik.SelectedIndexChanged += delegate { DajPozycje(); };
            // SelectionChangeCommitted fires only when the user makes a choice, so setting
            // SelectedValue in code, as Modyfikuj does, does not overwrite the name in txtPozycja.
            cbPozycja.SelectionChangeCommitted += delegate
            {
                if (cbPozycja.SelectedIndex >= 0) txtPozycja.Text = ((DataRowView)cbPozycja.SelectedItem)["Nazwa"].ToString();
            };
        }

        private void DajPozycje()
        {
            // Returns without loading when nothing is chosen, or when SelectedValue is still a
            // whole DataRowView, which a bound ComboBox gives before ValueMember applies.
            if (cbSlownik.SelectedValue == null || cbSlownik.SelectedValue is DataRowView) return;
            // Clearing first drops the previous dictionary's entries; the reload is then filtered
            // by the chosen dictionary's code.
            dsPozycje.Clear();
            CRMSlowniki.DajWszystkoDlaSlownika(dsPozycje, cbSlownik.SelectedValue.ToString());
            cbPozycja.DataSource = dsPozycje.Tables["CRMSlowniki"];
            cbPozycja.DisplayMember = "Nazwa";
            cbPozycja.ValueMember = "Kod";
            // No entry is preselected, so the name box keeps its text until the user commits a
            // choice.
            cbPozycja.SelectedIndex = -1;
        }

        public void Dodaj(IWin32Window oknoRodzica)
        {
            Text = "Dopisanie dodatku do pozycji " + cntrl.crmZlecPoz.lp;
            dopisanie = true;
            // The new surcharge takes the order number, position number and VAT settings from the
            // position currently held by the controller, so cntrl.crmZlecPoz must be set before
            // this call.
            dodatek = new CRMZlecPozDodatki
            {
                nrZlec = cntrl.crmZlecPoz.nrZlec,
                lp = cntrl.crmZlecPoz.lp,
                okresOVat = cntrl.crmZlecPoz.okresOVat,
                pozVat = cntrl.crmZlecPoz.pozVat
            };
            ShowDialog(oknoRodzica);
        }

        public void Modyfikuj(CRMZlecPozDodatki pDodatek, IWin32Window oknoRodzica)
        {
            Text = "Zmiana dodatku pozycji " + pDodatek.lp;
            dodatek = pDodatek;
            // The values are applied on Shown, once the bindings exist. The dictionary is set
            // first because its SelectedIndexChanged loads the entries, which the next line then
            // selects from.
            Shown += delegate
            {
                if (!string.IsNullOrEmpty(dodatek.kodSlownika)) cbSlownik.SelectedValue = dodatek.kodSlownika;
                if (!string.IsNullOrEmpty(dodatek.kodWgSlow)) cbPozycja.SelectedValue = dodatek.kodWgSlow;
                txtPozycja.Text = dodatek.pozycja;
                // A null cenaProcent shows as 0, and rbKwota stays checked unless the type is 'P'.
                txtCena.Value = dodatek.cenaProcent ?? 0;
                rbProcent.Checked = dodatek.cenaProcTyp == 'P';
            };
            ShowDialog(oknoRodzica);
        }

        private void Zapisz()
        {
            // Only the name is required; when no dictionary or entry is chosen, their codes are
            // stored as empty strings.
            if (txtPozycja.Text.Trim().Length == 0)
            {
                MessageBox.Show("Proszę podać nazwę dodatku.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            dodatek.kodSlownika = cbSlownik.SelectedValue == null ? "" : cbSlownik.SelectedValue.ToString();
            dodatek.kodWgSlow = cbPozycja.SelectedValue == null ? "" : cbPozycja.SelectedValue.ToString();
            dodatek.pozycja = txtPozycja.Text;
            dodatek.cenaProcent = txtCena.Value;
            // Anything other than a checked 'procent' is saved as 'K'.
            dodatek.cenaProcTyp = rbProcent.Checked ? 'P' : 'K';
            // Only Dodaj sets dopisanie, so a form opened through Modyfikuj always updates.
            if (dopisanie) dodatek.DopiszZnajdzNrKol();
            else dodatek.Modyfikuj();
            // Setting DialogResult closes the modal form; after the early return above, the form
            // stays open for correction.
            DialogResult = DialogResult.OK;
        }
    }
}
