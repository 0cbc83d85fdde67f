/*
 * Lists the entries in a grid bound through bds to the dataset ds, which SetData refills from the
 * controller cntrl after every add, change or delete. The constructor uses the rights in upr to
 * decide which of the add, change and delete buttons to show, and the Shown handler closes the
 * form when the view right is missing. Add and change go through cntrl, while delete goes straight
 * to the entity. Each of these handlers then reloads the grid and puts the cursor on the affected
 * row, or back on the old row index. Entry number 0 cannot be changed or deleted from this form.
 */
using System;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Formatka słownika cenników
    /// </summary>
    public partial class FrmCZCennikiNazwy : Form
    {
        /// <summary>
        /// Uprawnienia do formatki
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Kontroler formatki
        /// </summary>
        CntrlCZCennikiNazwy cntrl;
        
        /// <summary>
        /// Konstruktor formatki
        /// </summary>
        /// <param name="pUpr">Użytkownik mający prawo do formatki</param>
        /// <param name="pCntrl">Kontroler formatki</param>
        internal FrmCZCennikiNazwy(Uprawnienia pUpr, CntrlCZCennikiNazwy pCntrl)
        {
            InitializeComponent();

            cntrl = pCntrl;
            upr = pUpr;

            infraFormExtender1.ExtendForm();

            // Each button is visible only when the user holds the matching right under the view
            // key; the click handlers below do not repeat these checks.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
        }     

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
           // Shows or hides the grid's filter row to match the check box.
           dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        /// <summary>
        /// Po pokazaniu przypiswanie danych do kontrolek formatki
        /// </summary>
		private void FrmCZCennikiNazwy_Shown(object sender, EventArgs e)
        {
            // This runs in Shown, after the constructor. Without the view right the form closes
            // before SetData is reached, so no data is loaded.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                Close();
                return;
            }

            SetData();
		}

        private void SetData()
        {
            // The controller fills ds, and both bindings are set again so the grid shows the
            // refreshed rows. Every handler calls this after a change, which is why each one saves
            // dgMain.Row beforehand and restores the cursor afterwards.
            cntrl.DajDane(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }

        /// <summary>
        /// Naciśnięto przycisk dopisz. Wywołanie metody dodaj kontrolera i ustawienie kursora na dopisanym wierszu słownika
        /// </summary>
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is saved before the dialog opens so it can be restored when nothing
            // was added.
            int rowToFocus = dgMain.Row;

            CZCennikiNazwy obj = cntrl.Dodaj(this);
            SetData();

            // When the controller returns an entry, the cursor moves to the row whose NrCennika
            // equals that entry's number. Otherwise the saved index is restored, and if setting it
            // throws, the cursor falls back to the last row.
            if (obj != null)
                dgMain._UstawNaWierszu(new string[] { "NrCennika", obj.nrCennika.ToString() });
            else
            {
                try
                {
                    dgMain.Row = rowToFocus;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Naciśnięto przycisk zmień. Wywołanie metody modyfikuj kontrolera i ustawienie kursora na zmodyfikowanym wierszu słownika
        /// </summary>
        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            // An index of -1 means there is no current record, so there is nothing to edit.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji","Uwaga!");
                return;
            }

            try
            {
                // The entry is read again using the number in the current grid row. A non-numeric
                // value makes int.Parse throw and ends in the failure message below.
                CZCennikiNazwy czCennikiNazwy = CZCennikiNazwy.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrCennika"].ToString()));

                // Entry 0 is refused before the edit dialog opens.
                if (czCennikiNazwy.nrCennika.Value == 0)
                {
                    MessageBox.Show("Cennik o numerze 0 jest specjalnym cennikiem." + Environment.NewLine + "Modyfikacja niemozliwa", "Informacja",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                int rowToFocus = dgMain.Row;
                
                // The controller returns the changed entry or null, and that result decides
                // between moving to the entry's row and restoring the saved index.
                czCennikiNazwy = cntrl.Modyfikuj(czCennikiNazwy, this);
                SetData();

                if (czCennikiNazwy != null)
                    dgMain._UstawNaWierszu(new string[] { "NrCennika", czCennikiNazwy.nrCennika.ToString() });
                else
                {
                    try
                    {
                        dgMain.Row = rowToFocus;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        /// <summary>
        /// Naciśnięto przycisk usuń. Wywołanie metody usuń kontrolera i ustawienie kursora na wierszu poprzedzajacym usunięty wiersz słownika
        /// </summary>
        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji","Uwaga!");
                return;
            }

            // The user confirms before the entry is loaded, so for entry 0 the refusal message
            // appears only after the user has confirmed.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            try
            {
               CZCennikiNazwy czCennikiNazwy = CZCennikiNazwy.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrCennika"].ToString()));
               if (czCennikiNazwy.nrCennika.Value == 0)
                {
                    MessageBox.Show("Cennik o numerze 0 jest specjalnym cennikiem." + Environment.NewLine + "Usuwanie niemozliwe.", "Informacja",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                int rowToFocus = dgMain.Row;
                
                // Delete calls the entity directly, not cntrl, so there is no returned entry. The
                // cursor goes back to the saved index, or to the last row if that fails.
                czCennikiNazwy.Usun();
                SetData();

                try
                {
                    dgMain.Row = rowToFocus;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                // Any exception from loading, deleting or reloading ends here with a single
                // failure message.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
                return;
            }

        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // A double click behaves exactly like the edit button, including its selection check
            // and the protection of list 0, and only for a user with the change right.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA"))
                return;
            infraForm4Buttons_ZmienClick(sender, e);
        }


        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // The button captioned Pozycje opens a second dictionary for the selected entry's
                // number with today's date, using the same rights object. Any error is shown with
                // its own message text.
                CZCennikiNazwy czCennikiNazwy = CZCennikiNazwy.DajObiekt(int.Parse(dgMain._BiezacyRekord["NrCennika"].ToString()));
                CntrlCZCennikiBudynki czCennikiBudynkiKontroler = new CntrlCZCennikiBudynki(upr);
                czCennikiBudynkiKontroler.PokazSlownik(czCennikiNazwy.nrCennika.Value, null, DateTime.Today, this);
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
    }
}
