/*
 * Adds or edits one invoice-register entity in a modal dialog. The caller uses Dodaj or Modyfikuj,
 * which set the modyfikacja flag (and, for edits, the entity) and then show the form. The Shown
 * handler fills the controls from that state. OK validates the input, copies the controls into the
 * entity, saves it through the controller inside a database transaction and closes the form. The
 * form shares the faRejFakt and modyfikacja fields across these steps, and two checkbox handlers
 * keep the own-numbering and shared-numbering options opposite to each other.
 */
using System;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Dane;
using Infra.DaneEnt;


namespace Faktura
{
    public partial class FrmFARejFaktDM : Form
    {
        /// <summary>
        /// upr supplies the database access object used in btnOk_Click, and cntrl performs the
        /// actual insert or update inside that transaction.
        /// </summary>
        Uprawnienia upr;
        CntrlFARejFakt cntrl;
        /// <summary>
        /// faRejFakt is both the input for an edit and the result returned by Dodaj and Modyfikuj.
        /// </summary>
        FARejFakt faRejFakt;
        /// <summary>
        /// modyfikacja selects the edit or add branch in both FrmFARejFaktDM_Shown and btnOk_Click,
        /// so it must be set before ShowDialog.
        /// </summary>
        bool modyfikacja;

		internal FrmFARejFaktDM(Uprawnienia pUpr, CntrlFARejFakt pCntrl)
		{
			InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            // Called after InitializeComponent, because ifeExtender is created there.
            ifeExtender.ExtendForm();

            //Ustawienia dlatej kombinacji człon 1-szy - pierwszy numer modelowego numeru faktury numer
            //              kombinacji członu 2-giego    drugi      "      "      "      "             "
            //              kombinacji członu 3-ciego    trzeci     "      "      "      "             "
            //              kombinacji członu 4-tego     czwarty    "      "      "      "             "

            // ************** CZŁON 1-szy *************************
            var skladnik1 = new[] { new { Text = "1 Numer faktury",    Value = "1" },
                                    new { Text = "2 Rejestr",          Value = "2" },
                                    new { Text = "3 Miesiąc",          Value = "3" },
                                    new { Text = "4 Rok",              Value = "4" },
                                    new { Text = "5 Symbol kontrahenta", Value = "5" },
                                    new { Text = "0 Nie występuje",    Value = "0" }

            };

            // ************** CZŁON 2-gi *************************
            var skladnik2 = new[] { new { Text = "1 Numer faktury",  Value = "1" },
                                    new { Text = "2 Rejestr",        Value = "2" },
                                    new { Text = "3 Miesiąc",        Value = "3" },
                                    new { Text = "4 Rok",            Value = "4" },
                                    new { Text = "5 Symbol kontrahenta", Value = "5" },
                                    new { Text = "0 Nie występuje",  Value = "0" }
           
            };

            // ************** CZŁON 3-ci *************************
            var skladnik3 = new[] { new { Text = "1 Numer faktury",  Value = "1" },
                                    new { Text = "2 Rejestr",        Value = "2" },
                                    new { Text = "3 Miesiąc",        Value = "3" },
                                    new { Text = "4 Rok",            Value = "4" },
                                    new { Text = "5 Symbol kontrahenta", Value = "5" },
                                    new { Text = "0 Nie występuje",  Value = "0" }
            };
            // ************** CZŁON 4-ty *************************
            var skladnik4 = new[] { new { Text = "1 Numer faktury",  Value = "1" },
                                    new { Text = "2 Rejestr",        Value = "2" },
                                    new { Text = "3 Miesiąc",        Value = "3" },
                                    new { Text = "4 Rok",            Value = "4" },
                                    new { Text = "5 Symbol kontrahenta", Value = "5" },
                                    new { Text = "0 Nie występuje",  Value = "0" }
            
            };

            // Each combo box gets its own array instance. Binding one shared list would make the
            // form's BindingContext give all four boxes a single currency manager, so choosing a
            // part in one box would move the other three. ValueMember makes SelectedValue the
            // one-character code that btnOk_Click concatenates into the format.
            cbxCzlon1.DisplayMember = "Text";
            cbxCzlon1.ValueMember = "Value";
            cbxCzlon1.DataSource = skladnik1;
            cbxCzlon2.DisplayMember = "Text";
            cbxCzlon2.ValueMember = "Value";
            cbxCzlon2.DataSource = skladnik2;
            cbxCzlon3.DisplayMember = "Text";
            cbxCzlon3.ValueMember = "Value";
            cbxCzlon3.DataSource = skladnik3;
            cbxCzlon4.DisplayMember = "Text";
            cbxCzlon4.ValueMember = "Value";
            cbxCzlon4.DataSource = skladnik4;
		}

        /// <summary>
        /// The controls are filled here rather than in the constructor, because Dodaj and Modyfikuj
        /// set modyfikacja and faRejFakt only after construction. Focus also takes effect only once
        /// the form is visible.
        /// </summary>
        private void FrmFARejFaktDM_Shown(object sender, EventArgs e)
        {
            if (modyfikacja)
            {
                tbxSymbol.Text = faRejFakt.rejestrFaktur;
                // The symbol is the register's key, so it cannot change on edit, which is also why
                // the duplicate check in btnOk_Click runs only when adding.
                tbxSymbol.Enabled = false;
                tbxNazwa.Text = faRejFakt.nazwa;
                tbxNazwa.Focus();

                if (faRejFakt.sposobNumeracji == "M") rbnMiesiecznie.Checked = true;
                else rbnRocznie.Checked = true;

                // The format is read by position, and only its first four characters are used. For
                // example "1240000000" selects parts 1, 2, 4 and 0. A stored format shorter than
                // four characters makes Substring throw.
                cbxCzlon1.SelectedValue = faRejFakt.formatNumeruFaktury.Substring(0, 1);
                cbxCzlon2.SelectedValue = faRejFakt.formatNumeruFaktury.Substring(1, 1);
                cbxCzlon3.SelectedValue = faRejFakt.formatNumeruFaktury.Substring(2, 1);
                cbxCzlon4.SelectedValue = faRejFakt.formatNumeruFaktury.Substring(3, 1);
                tbxZnak.Text = faRejFakt.znakRozdzielenia;
                // These flags are nullable, and .Value requires every one of them to be set on a
                // loaded entity.
                cbxRejFiskal.Checked = faRejFakt.rejFiskal.Value;
                // Each of these options is disabled when FAFaktNag.CzyIstniejeRejestr returns true
                // for this symbol. The same query is repeated once per checkbox.
                cbxRejFiskal.Enabled = !FAFaktNag.CzyIstniejeRejestr(faRejFakt.rejestrFaktur);
                cbxOdBrutto.Checked = faRejFakt.odBrutto.Value;
                cbxOdBrutto.Enabled = !FAFaktNag.CzyIstniejeRejestr(faRejFakt.rejestrFaktur);
                cbxRejWalut.Checked = faRejFakt.rejWalut.Value;
                cbxRejWalut.Enabled = !FAFaktNag.CzyIstniejeRejestr(faRejFakt.rejestrFaktur);
                cbxZaliczki.Checked = faRejFakt.zaliczki.Value;
                cbxZaliczki.Enabled = !FAFaktNag.CzyIstniejeRejestr(faRejFakt.rejestrFaktur);
                cbxRejKorekt.Checked = faRejFakt.rejKorekt.Value;
                cbxRejKorekt.Enabled = !FAFaktNag.CzyIstniejeRejestr(faRejFakt.rejestrFaktur);
                // Each assignment fires the CheckedChanged handler that sets the other box to the
                // opposite value, so the next line runs last and wins. If both stored flags are
                // true, the form ends with shared numbering checked and own numbering cleared.
                cbxNrWlasny.Checked = faRejFakt.nrWlasny.Value;
                cbxWspolnaNumeracja.Checked = faRejFakt.wspolnaNumeracja.Value;
                tbxTrescDoFK.Text = faRejFakt.trescDoFK;
            }
            else
            {
                // Index 5 is "0 Nie występuje" in every list, so a new register starts with no
                // parts chosen. OK then rejects it until at least part 1 is set.
                cbxCzlon1.SelectedIndex = 5;
                cbxCzlon2.SelectedIndex = 5;
                cbxCzlon3.SelectedIndex = 5;
                cbxCzlon4.SelectedIndex = 5;
                tbxSymbol.Focus();
            }
        }

        internal FARejFakt Dodaj(IWin32Window oknoRodzica)
        {
            // The suffix is appended to the current title, so each instance is meant for one Dodaj
            // or Modyfikuj call.
            this.Text = this.Text + " - Dopisywanie";
            modyfikacja = false;
            ShowDialog(oknoRodzica);
            // Dodaj returns null when the dialog is closed without a successful save. Otherwise
            // it returns the entity built in btnOk_Click.
            return faRejFakt;
        }

        /// <summary>
        /// Returns the same object passed in. After a failed save its fields are restored, and
        /// after cancel they are left untouched.
        /// </summary>
        internal FARejFakt Modyfikuj(FARejFakt pEnt,IWin32Window oknoRodzica)
        {
            faRejFakt = pEnt;
            this.Text = this.Text+ " - Modyfikacja";
            modyfikacja = true;
            ShowDialog(oknoRodzica);
            return faRejFakt;
        }

        /// <summary>
        /// The button's DialogResult is Cancel, and closing here leaves faRejFakt as it was.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Stops when the extender's validation of the form's fields fails.
            if (!InfraFormExtender.Validate(this)) return;
            if (!modyfikacja)
                if (FARejFakt.CzyIstnieje(tbxSymbol.Text))
                {
                    OknaDialogowe.AsteriskSzablon("Taki rejestr już jest w słowniku", "Błąd");
                    tbxSymbol.Focus();
                    return;
                }
            // Part 1 is required, and once a part is "0" every later part must be "0" as well.
            // Example: 1,2,3,0 passes; 1,0,3,0 fails because part 3 follows an empty part 2;
            // 0,1,0,0 fails on part 1.
            if (cbxCzlon1.SelectedValue.ToString() == "0" ||
                (cbxCzlon2.SelectedValue.ToString() == "0" && (cbxCzlon3.SelectedValue.ToString() != "0" || cbxCzlon4.SelectedValue.ToString() != "0")) ||
                (cbxCzlon3.SelectedValue.ToString() == "0" && cbxCzlon4.SelectedValue.ToString() != "0"))
            {
                OknaDialogowe.AsteriskSzablon("Źle zdefiniowane człony numeru faktury", "Błąd");
                cbxCzlon1.Focus();
                return;
            }

            // The connection and transaction are opened once before the branch. Each branch closes
            // both itself, committing on success and rolling back in its catch.
            DostepBd bd = upr.DajDostepBd();
            bd.OtworzPolaczenie();
            bd.OtworzTransakcje();
            if (modyfikacja)
            {
                // These snapshots let the catch block undo the in-memory changes to the shared
                // entity, so the caller's object matches the rolled-back database.
                var poprzNazwa = faRejFakt.nazwa;
                var poprzSposobNumeracji = faRejFakt.sposobNumeracji;
                var poprzFormat = faRejFakt.formatNumeruFaktury;
                var poprzZnak = faRejFakt.znakRozdzielenia;
                var poprzRejFiskal = faRejFakt.rejFiskal;
                var poprzOdBrutto = faRejFakt.odBrutto;
                var poprzRejWalut = faRejFakt.rejWalut;
                var poprzZaliczki = faRejFakt.zaliczki;
                var poprzRejKorekt = faRejFakt.rejKorekt;
                var poprzNrWlasny = faRejFakt.nrWlasny;
                var poprzWspolnaNumeracja = faRejFakt.wspolnaNumeracja;
                var poprzTrescDoFK = faRejFakt.trescDoFK;
                try
                {
                    faRejFakt.nazwa = tbxNazwa.Text;
                    faRejFakt.sposobNumeracji = rbnMiesiecznie.Checked ? "M" : "R";
                    // Builds a ten-character code: four part digits padded with six zeros. For
                    // example, parts 1, 2, 4 and 0 give "1240000000", which FrmFARejFaktDM_Shown
                    // later reads back by position.
                    faRejFakt.formatNumeruFaktury = cbxCzlon1.SelectedValue.ToString() + cbxCzlon2.SelectedValue.ToString() + cbxCzlon3.SelectedValue.ToString() + cbxCzlon4.SelectedValue.ToString()+"000000";
                    faRejFakt.znakRozdzielenia = tbxZnak.Text;
                    faRejFakt.rejFiskal = cbxRejFiskal.Checked;
                    faRejFakt.odBrutto = cbxOdBrutto.Checked;
                    faRejFakt.rejWalut = cbxRejWalut.Checked;
                    faRejFakt.zaliczki = cbxZaliczki.Checked;
                    faRejFakt.rejKorekt = cbxRejKorekt.Checked;
                    faRejFakt.nrWlasny = cbxNrWlasny.Checked;
                    faRejFakt.wspolnaNumeracja = cbxWspolnaNumeracja.Checked;
                    faRejFakt.trescDoFK = tbxTrescDoFK.Text;
                    // The changes are committed only after the controller call returns. If it
                    // throws, the transaction is rolled back and faRejFakt gets back the values
                    // it had before the edit.
                    cntrl.IntModyfikuj(faRejFakt);
                    bd.ZamknijTransakcje(true);
                    bd.ZamknijPolaczenie();
                }
                catch (Exception err)
                {
                    // Rolls back before the entity fields are restored, and the dialog stays open
                    // so the user can correct the input and retry.
                    bd.ZamknijTransakcje(false);
                    bd.ZamknijPolaczenie();
                    faRejFakt.nazwa = poprzNazwa;
                    faRejFakt.sposobNumeracji = poprzSposobNumeracji;
                    faRejFakt.formatNumeruFaktury = poprzFormat;
                    faRejFakt.znakRozdzielenia = poprzZnak;
                    faRejFakt.rejFiskal = poprzRejFiskal;
                    faRejFakt.odBrutto = poprzOdBrutto;
                    faRejFakt.rejWalut = poprzRejWalut;
                    faRejFakt.zaliczki = poprzZaliczki;
                    faRejFakt.rejKorekt = poprzRejKorekt;
                    faRejFakt.nrWlasny = poprzNrWlasny;
                    faRejFakt.wspolnaNumeracja = poprzWspolnaNumeracja;
                    faRejFakt.trescDoFK = poprzTrescDoFK;
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, err);
                    return;
                }
            }
            else
            {
                try
                {
                    // A fresh entity is created only inside the try block. If saving fails,
                    // faRejFakt is reset to null, so Dodaj returns null if the user then closes
                    // the dialog.
                    faRejFakt = new FARejFakt();
                    faRejFakt.rejestrFaktur = tbxSymbol.Text;
                    faRejFakt.nazwa = tbxNazwa.Text;
                    faRejFakt.sposobNumeracji = rbnMiesiecznie.Checked ? "M" : "R";
                    faRejFakt.formatNumeruFaktury = cbxCzlon1.SelectedValue.ToString() + cbxCzlon2.SelectedValue.ToString() + cbxCzlon3.SelectedValue.ToString() + cbxCzlon4.SelectedValue.ToString() + "000000";
                    faRejFakt.znakRozdzielenia = tbxZnak.Text;
                    faRejFakt.rejFiskal = cbxRejFiskal.Checked;
                    faRejFakt.odBrutto = cbxOdBrutto.Checked;
                    // rejWalut is set from its checkbox both here and in the modify branch above.
                    // On edit the checkbox is locked once invoices exist in the register.
                    faRejFakt.rejWalut = cbxRejWalut.Checked;
                    faRejFakt.zaliczki = cbxZaliczki.Checked;
                    faRejFakt.rejKorekt = cbxRejKorekt.Checked;
                    faRejFakt.nrWlasny = cbxNrWlasny.Checked;
                    faRejFakt.wspolnaNumeracja = cbxWspolnaNumeracja.Checked;
                    faRejFakt.trescDoFK = tbxTrescDoFK.Text;
                    // This counter is set to 0 only for a new entity. An edit keeps the value
                    // loaded with the entity.
                    faRejFakt.ileNaWskaznik = 0;
                    cntrl.IntDodaj(faRejFakt);
                    bd.ZamknijTransakcje(true);
                    bd.ZamknijPolaczenie();
                }
                catch (Exception err)
                {
                    bd.ZamknijTransakcje(false);
                    bd.ZamknijPolaczenie();
                    faRejFakt = null;
                    OknaDialogowe.DodawanieNiePowiodloSie(this, err);
                    return;
                }
            }
            // Reached only after a successful commit in either branch, because every failure path
            // returns earlier.
            Close();
        }

        /// <summary>
        /// Keeps the two numbering options mutually exclusive. Checking one clears the other, and
        /// clearing one checks the other. The nested event stops after one round because the second
        /// assignment leaves the first box unchanged.
        /// </summary>
        private void rbnNrWlasny_CheckedChanged(object sender, EventArgs e)
        {
            cbxWspolnaNumeracja.Checked = !((InfraCheckBox)sender).Checked;
        }

        private void rbnWspolnaNumeracja_CheckedChanged(object sender, EventArgs e)
        {
            cbxNrWlasny.Checked = !((InfraCheckBox)sender).Checked;
        }

        private void tbxNazwa_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text on entry lets typing replace the current value instead of
            // appending to it; the two handlers below do the same for their fields.
            tbxNazwa.SelectAll();
        }

        private void tbxSymbol_Enter(object sender, EventArgs e)
        {
            tbxSymbol.SelectAll();
        }

        private void tbxTrescDoFK_Enter(object sender, EventArgs e)
        {
            tbxTrescDoFK.SelectAll();
        }

	}
}
