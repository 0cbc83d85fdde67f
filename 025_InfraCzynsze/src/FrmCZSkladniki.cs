/*
 * A fee-component dictionary window: on Shown it checks the viewing right and loads rows into the
 * typed dataset through the controller, and the add, change and delete buttons act on the grid's
 * current record and then reload everything. Because each reload rebuilds the grid, every handler
 * restores the position afterwards, by key when a record comes back, otherwise by the remembered
 * row index with the last row as fallback. Szukaj turns the window into a picker whose result is
 * the controller's czSkladniki field, set by the OK handler. The binding source's current-row
 * event fills the status strip and the description labels.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

using Infra.Formy;
using System.Data.SqlClient;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
    {
    public partial class FrmCZSkladniki : Form
        {
        CntrlCZSkladniki cntrl;
        Uprawnienia upr;
        /// <summary>
        /// Set only by Szukaj; it makes a double click pick the row instead of opening the edit.
        /// </summary>
        bool szukaj;

        internal FrmCZSkladniki(Uprawnienia pUpr, CntrlCZSkladniki pCntrl)
            {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
            // Missing rights hide the buttons here; the viewing right itself is checked later, on
            // Shown.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
            // Cleared so the designer placeholder texts never appear before a row becomes current.
            lblTypSkladnika.Text = "";
            lblKodyBudynkow.Text = "";
            lblStrefa.Text = "";
            lblTypyLokali.Text = "";
            }

        internal CZSkladniki Szukaj(IWin32Window oknoRodzica)
            {
            szukaj = true;
            infraForm4Buttons._PokazOK();
            // ShowDialog blocks until Close, so the return reads what the OK handler stored;
            // closing without OK returns whatever value the field already held.
            ShowDialog(oknoRodzica);
            return cntrl.czSkladniki;
            }

        void checkFiltr_CheckedChanged(object sender, EventArgs e)
            {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
            }

        void FrmCZLokatorzy_Shown(object sender, EventArgs e)
            {
            // Checked on Shown rather than in the constructor so that Close acts on a displayed
            // window and no data is loaded for an unauthorised user.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
                {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                Close();
                return;
                }

            DajDane();
            }

        void DajDane()
            {
            cntrl.DajDane(ds);
            }

        void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
            {
            // Remembered before the dialog because DajDane reloads the dataset and resets the grid
            // position.
            int wiersz = dgMain.Row;
            CZSkladniki nowy = cntrl.Dodaj(this);
            DajDane();

            if(nowy!=null)
                dgMain._UstawNaWierszu("KodSkladnika",nowy.kodSkladnika);
            else
                {
                // After a reload the old index can be past the end of the grid, which throws; the
                // catch then lands on the last row.
                try
                    { dgMain.Row = wiersz; }
                catch
                    { dgMain.Row = dgMain.Rows.Count - 1; }
                }
            }

        void infraForm4Buttons_OkClick(object sender, EventArgs e)
            {
            if (dgMain._BiezacyRekordIndeks == -1)
                {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
                return;
                }

            try
                {
                // Any failure in the lookup or cast sets czSkladniki to null, so Szukaj returns
                // null but the window still closes.
                CZSkladniki skladnik = CZSkladniki.DajObiekt(dgMain._BiezacyRekord["KodSkladnika"].ToString());
                cntrl.czSkladniki = skladnik;
                }
            catch
                { cntrl.czSkladniki = null; }

            Close();
            }

        void infraForm4Buttons_UsunClick(object sender, EventArgs e)
            {
            if (dgMain._BiezacyRekordIndeks == -1)
                {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
                return;
                }

            // Anything other than a Yes in the confirmation leaves the record untouched.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;

            try
                {
                CZSkladniki skladnik = CZSkladniki.DajObiekt(dgMain._BiezacyRekord["KodSkladnika"].ToString());

                // Deletion is refused while the component's code is used in the building price
                // list.
                if(CZCennikiBudynki.CzyIstnieje(skladnik.kodSkladnika))
                    {
                    MessageBox.Show("Usuwanie niemożliwe - składnik występuje w Cenniku dla budynków", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    }

                int wiersz = dgMain.Row;
                skladnik.Usun();
                // Any exception from the lookup, the usage check or the delete ends in the generic
                // failure dialog.
                DajDane();
                
                try
                    { dgMain.Row = wiersz; }
                catch
                    { dgMain.Row = dgMain.Rows.Count - 1; }
                }
            catch
                { OknaDialogowe.UsuniecieNiePowiodloSie(this); }
            }

        void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
            {
            if (dgMain._BiezacyRekordIndeks == -1)
                {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
                return;
                }

            try
                {
                CZSkladniki skladnik = CZSkladniki.DajObiekt(dgMain._BiezacyRekord["KodSkladnika"].ToString());
                int wiersz = dgMain.Row;
                // A null result puts the grid back on the remembered index rather than on a key.
                skladnik = cntrl.Modyfikuj(skladnik, this);
                DajDane();

                if (skladnik != null)
                    dgMain._UstawNaWierszu("KodSkladnika", skladnik.kodSkladnika);
                else
                    {
                    try
                        { dgMain.Row = wiersz; }
                    catch
                        { dgMain.Row = dgMain.Rows.Count - 1; }
                    }
                }
            catch (Exception wyjatek)
                { OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyjatek); }
            }

        void bds_CurrentChanged(object sender, EventArgs e)
            {
            // The condition labels are cleared first so an individual component, whose branch sets
            // none of them, shows them empty.
            lblKodyBudynkow.Text = "";
            lblStrefa.Text = "";
            lblTypyLokali.Text = "";
            try
                {
                var rw = (DSCZSkladniki.CZSkladnikiRow)((System.Data.DataRowView)bds.Current).Row;
                status.Items[0].Text = "Ostatnia aktualizacja: " + rw.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(rw.Oper);

                // "I" marks an individual component; "G" and "B" both list their conditions, with
                // "B" overriding the label text. The conditions are stored pipe-separated, so
                // "A1|B2" shows as "A1, B2".
                if (rw.TypSkladnika == "I")
                    lblTypSkladnika.Text = "Składnik indywidualny";
                else if(rw.TypSkladnika == "G" || rw.TypSkladnika == "B")
                    {
                    lblTypSkladnika.Text = "Składnik globalny";
                    if(rw.TypSkladnika == "B")
                        lblTypSkladnika.Text = "Stawka bazowa";

                    string wypisz = "Kody budynków: " + rw.WarGlobKodBudynku.Replace("|", ", ");
                    lblKodyBudynkow.Text = wypisz;
                    wypisz = "Strefy: " + rw.WarGlobStrefa.Replace("|", ", ");
                    lblStrefa.Text = wypisz;
                    wypisz = "Typy lokali: " + rw.WarGlobTypLokalu.Replace("|", ", ");
                    lblTypyLokali.Text = wypisz;
                    }
                }
            catch
                { 
                // Reached when there is no current row, the cast fails or a field read throws; the
                // three condition labels were already cleared above.
                status.Items[0].Text = "";
                lblTypSkladnika.Text = "";
                }
            }

        void dgMain_DoubleClick(object sender, EventArgs e)
            {
            // In selection mode a double click picks the row; otherwise it opens the edit for a
            // user with the change right.
            if (szukaj)
                infraForm4Buttons_OkClick(sender, e);
            else if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA"))
                infraForm4Buttons_ZmienClick(sender, e);
            }
        }
    }
