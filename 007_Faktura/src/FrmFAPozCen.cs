/*
 * Shows the positions of one price list and, through the controller, lets the user add, change and
 * delete them. The controller fills dsCenniki; the combo box is bound to its FAWykCen table
 * through bdsCenniki, and the grid follows the chosen price list through the relation in
 * bdsPozycje. After each add, change or delete, only the positions are reloaded and the grid
 * cursor is moved to the affected row or back to where it was. Szukaj opens the window modally as
 * a picker and returns the position confirmed with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Faktura {
    /// <summary>
    /// Okno prezentuje liste posiadanych pozycji w cenniku
    /// Dodatkowo pozwala dopisac, zmienic i usunac pozycje
    /// </summary>
    public partial class FrmFAPozCen : Form {
        /// <summary>
        /// Controller that loads the data, runs add, change and delete, and receives the chosen
        /// price list code in kodCennika.
        /// </summary>
        private CntrlFAPozCen cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Result returned by Szukaj; only OkClick assigns it.
        /// </summary>
        private FAPozCen faPozCen;
        /// <summary>
        /// Price list code passed to Szukaj; Load selects it only after the data is loaded, so the
        /// value can match a loaded row.
        /// </summary>
        private string KodCennikaDlaSzukaj;

        internal FrmFAPozCen(Uprawnienia pUpr, CntrlFAPozCen pCntrl) {
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsPozycje.DataMember = "FAWykCen_FAPozCen_FK1";
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
            // Each button is shown only when the user has the matching permission. The OK button
            // is not touched here and stays hidden unless Szukaj shows it.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        private void FrmFAPozCen_Load(object sender, EventArgs e) {
            // false loads the price lists as well as the positions; the button handlers pass true
            // and reload only the positions.
            SetData(false);
            // Mono's ComboBox drops its choice when a second price list comes; it shows the list's current one, as on .NET.
            cbxWykCen.SelectedIndex = bdsCenniki.Position;
            // Sends the shown price list code to the controller, as the SelectedIndexChanged
            // handler does for later changes.
            cntrl.kodCennika = cbxWykCen.SelectedValue.ToString();


            //powiekszenie czcionek w wierszu atrybutow
            int defSize = dgMain.Rows.DefaultSize;
            // With the designer's default of 17, data rows become 68 high and the fixed header
            // rows 34.
            dgMain.Rows.DefaultSize = defSize * 4;
            for (int i = 0; i < dgMain.Rows.Fixed; i++) {
                dgMain.Rows[i].Height = defSize * 2;
                C1.Win.C1FlexGrid.CellStyle tmp = dgMain.Rows[i].Style ;
                // A row without its own style has a null Style; such a row keeps the grid
                // defaults.
                if (tmp != null) {
                    tmp.BackColor = Color.LightBlue;
                    tmp.Font = new Font(tmp.Font, FontStyle.Bold);
                }

            }

            // Setting SelectedValue raises SelectedIndexChanged, so cntrl.kodCennika follows the
            // requested price list.
            if (KodCennikaDlaSzukaj != null) {
                cbxWykCen.SelectedValue = KodCennikaDlaSzukaj;
            }


        }

        private void SetData(bool pTylkoPozycje) {
            dsCenniki = cntrl.GetData(dsCenniki, pTylkoPozycje);
        }

        internal FAPozCen Szukaj(string pKodCennika, IWin32Window oknoRodzica) {
            KodCennikaDlaSzukaj = pKodCennika;
            infraForm4Buttons._PokazOK();
            ShowInTaskbar = false;
            // Blocks until the window closes; faPozCen is set only by OK, so closing any other way
            // returns the field's last value, null if nothing was chosen.
            this.ShowDialog(oknoRodzica);

            return faPozCen;
        }


        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e) {
            // The row is remembered before the controller's dialog opens, so the cursor can return
            // to it when nothing is added.
            int indeksWiersza = dgMain.Row;
            FAPozCen faPozCen = cntrl.Dodaj(this);
            SetData(true);
            if (faPozCen != null) {
                // The new row is found by its two key columns, price list code and position code.
                dgMain._UstawNaWierszu("KodCennika",faPozCen.kodCennika,"KodPozycjiCennikowej",faPozCen.kodPozycjiCennikowej );
            }
                else {
                    try {
                        dgMain.Row = indeksWiersza;
                    } catch {
                        // If the remembered index no longer fits after the reload, the cursor
                        // falls back to the last row.
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
        }
        private void infraForm4Buttons_OkClick(object sender, EventArgs e) {
            // An index of -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try {
                faPozCen = cntrl.DajObiekt(
                    dgMain._BiezacyRekord["KodCennika"].ToString(),
                    dgMain._BiezacyRekord["KodPozycjiCennikowej"].ToString()
                    );
            } catch {
                // Any failure of the lookup makes Szukaj return null. Close then ends ShowDialog.
                faPozCen = null;
            }
            this.Close();
        }
        private void infraForm4Buttons_UsunClick(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes){
                return;
            }
            try {
                FAPozCen faPozCen = cntrl.DajObiekt(
                    dgMain._BiezacyRekord["KodCennika"].ToString(),
                    dgMain._BiezacyRekord["KodPozycjiCennikowej"].ToString()
                    );
                        int indeksWiersza = dgMain.Row;
                // The row index is read before the delete, so the cursor stays near the deleted
                // position.
                cntrl.Usun(faPozCen);
                SetData(true);


                try {
                    dgMain.Row = indeksWiersza;
                } catch {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }

            } catch {
                // If the lookup, the delete or the reload throws, the user sees the failure
                // message and the cursor is not moved.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }

        }
        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e) {
            if (dgMain._BiezacyRekordIndeks == -1) {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try {
                // The position is looked up twice with the same key. The first result goes to
                // Modyfikuj as the data before the change; the second is stored in cntrl.faPozCen.
                FAPozCen faPozCenDanePrzedModyfikacja = cntrl.DajObiekt(
                    dgMain._BiezacyRekord["KodCennika"].ToString(),
                    dgMain._BiezacyRekord["KodPozycjiCennikowej"].ToString()
                    );
                cntrl.faPozCen = cntrl.DajObiekt(
                            dgMain._BiezacyRekord["KodCennika"].ToString(),
                            dgMain._BiezacyRekord["KodPozycjiCennikowej"].ToString()
                            );

                int indeksWiersza = dgMain.Row;
                FAPozCen faPozCen = cntrl.Modyfikuj(faPozCenDanePrzedModyfikacja, this);
                SetData(true);
                // A null result leaves the cursor on the row that was current before the edit.
                if (faPozCen != null) {

                    dgMain._UstawNaWierszu("KodCennika",faPozCen.kodCennika, 
                                           "KodPozycjiCennikowej" ,faPozCen.kodPozycjiCennikowej );
                
                } else {
                    try {
                        dgMain.Row = indeksWiersza;
                    } catch {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }


                }
            } catch {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }

        }
        private void cbxWykCen_SelectedIndexChanged(object sender, EventArgs e) {
            // Keeps the controller's price list code in step with the combo box.
            cntrl.kodCennika = cbxWykCen.SelectedValue.ToString();
        }

    }
}
