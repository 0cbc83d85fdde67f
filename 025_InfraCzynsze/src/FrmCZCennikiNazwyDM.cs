/*
 * Modal dialog that either creates a new entry or edits an existing one, depending on whether
 * Dodaj or Modyfikuj is called. Both fill the fields, show the form and return czCennikiNazwy
 * after it closes. btnOk_Click validates the input and writes through the entity, and the dialog
 * closes only when that write succeeds.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.Czynsze
{
    public partial class FrmCZCennikiNazwyDM : Form
    {
        Uprawnienia upr;
        CntrlCZCennikiNazwy cntrl;
        /// <summary>
        /// Result handed back to the caller. In add mode it stays null until a write succeeds; in
        /// edit mode it is the passed entry, even when the dialog is cancelled.
        /// </summary>
        CZCennikiNazwy czCennikiNazwy;
        /// <summary>
        /// Czy formatka służy do dodawania - false czy do modyfikacji - true
        /// </summary>
        Boolean modyfikacja = false;
        
        internal FrmCZCennikiNazwyDM(Uprawnienia pUpr, CntrlCZCennikiNazwy pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;

            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Obsługa słownika dopisywania. Pokazuje formatkę.
        /// </summary>
        /// <returns>Dopisany słownik</returns>
        internal CZCennikiNazwy Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            tbxNrCennika.Select();
            // The proposed number is one above the current maximum, so a maximum of 7 gives 8. The
            // user may still change it, and btnOk_Click rejects 0 and any number already in use.
            tbxNrCennika.Value = (int)CZCennikiNazwy.DajMaxNrCennika() + 1;

            this.ShowDialog(oknoRodzica);
            return czCennikiNazwy;
        }

        /// <summary>
        /// Obsługa słownika modyfikacji. Pokazuje formatkę.
        /// </summary>
        /// <returns>Zmodyfikowany słownik</returns>
        internal CZCennikiNazwy Modyfikuj(CZCennikiNazwy pEnt, IWin32Window oknoRodzica)
        {
            czCennikiNazwy = pEnt;
            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;

            // The number field is disabled in edit mode, so the number stays the key of the
            // existing entry and the duplicate check in btnOk_Click is skipped.
            tbxNrCennika.Value = pEnt.nrCennika.Value;
            tbxNrCennika.Enabled = false;

            txtNazwa.Text = pEnt.nazwaCennika;

            // Only 'N' selects net; any other stored value shows the gross option.
            if (pEnt.jakLiczycVat.Value == 'N')
                rbtOdNetto.Checked = true;
            else
                rbtOdBrutto.Checked = true;
            
            txtNazwa.Select();

            this.ShowDialog(oknoRodzica);
            return czCennikiNazwy;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {           
            // Each failed check returns without closing the form, so the user can correct the
            // input.
            if ((int)tbxNrCennika.Value == 0)
            {
                MessageBox.Show("Cennik nie może mieć numeru = 0", "Błąd",
                             MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (!modyfikacja && CZCennikiNazwy.CzyIstnieje((int)tbxNrCennika.Value))
            {
                MessageBox.Show("Cennik o podanym numerze już jest w słowniku", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (String.IsNullOrWhiteSpace(txtNazwa.Text))
            {
                MessageBox.Show("Brak nazwy słownika", "Błąd",
                              MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (modyfikacja)
            {
                // The old name and VAT mode are kept so that a failed Modyfikuj leaves the
                // caller's entry unchanged in memory.
                var staraNazwa = czCennikiNazwy.nazwaCennika;
                var staryVat = czCennikiNazwy.jakLiczycVat;
                try
                {
                    czCennikiNazwy.nazwaCennika = txtNazwa.Text;
                    // 'N' is stored for net and 'B' for gross, matching how Modyfikuj reads the
                    // value back.
                    czCennikiNazwy.jakLiczycVat = rbtOdNetto.Checked ? 'N' : 'B';
                        
                    czCennikiNazwy.Modyfikuj();
                }
                catch 
                {
                    czCennikiNazwy.nazwaCennika = staraNazwa;
                    czCennikiNazwy.jakLiczycVat = staryVat;
                    MessageBox.Show("Modyfikacja nie powiodła się", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                try
                {
                    czCennikiNazwy = new CZCennikiNazwy();
                    czCennikiNazwy.nrCennika = (int)tbxNrCennika.Value;
                    czCennikiNazwy.nazwaCennika = txtNazwa.Text;
                    czCennikiNazwy.jakLiczycVat = rbtOdNetto.Checked ? 'N' : 'B'; 
                    czCennikiNazwy.Dopisz();
                }
                catch
                {
                    // Resetting to null makes Dodaj return null, so the list form restores its old
                    // row instead of seeking the new number.
                    czCennikiNazwy = null;
                    MessageBox.Show("Dopisanie nie powiodło się", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            this.Close();
        }
    }
}
