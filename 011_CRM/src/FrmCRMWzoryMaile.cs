/*
 * Lists e-mail templates in a grid bound, through a binding source, to a typed dataset that the
 * controller fills, and shows the selected template's body in a read-only text box. The add,
 * change and delete buttons are shown or hidden by permission checks in the constructor, and the
 * view permission is checked again when the form is shown. Add, change and delete each reload the
 * whole dataset and then put the grid back on a sensible row. Szukaj opens the form modally in
 * selection mode, where OK or a double-click stores the chosen template on the controller, and
 * Szukaj returns that value once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using C1.Win.C1FlexGrid;
using CRM;

namespace CRM
{
    public partial class FrmCRMWzoryMaile : Form
    {
        /// <summary>
        /// Shared with the caller: it loads the data, runs the add and change dialogs, and carries
        /// the chosen template back to Szukaj through crmWzoryMaile.
        /// </summary>
        private CntrlCRMWzoryMaile cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Set only by Szukaj. It decides whether a double-click selects a row or edits it.
        /// </summary>
        private bool szukaj = false;
        /*==================================================================*/
        /* METODY                                                       */
        /*==================================================================*/
        #region MetodyGlowne
        /*==================================================================*/
        /* konstruktor                                                       */
        /*==================================================================*/
        internal FrmCRMWzoryMaile(Uprawnienia pUpr, CntrlCRMWzoryMaile pCntrl)
        {
            //
            // Windows Form Designer support
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
            // Each button shows only when the user holds its permission. The change button's
            // visibility also controls whether a double-click can edit.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA");
        } //konstruktor
        /*==================================================================*/
        /* Otwiera okno modalnie w trybie 'Szukaj' i zwraca wybrany wzór
        */
        internal CRMWzoryMaile Szukaj(IWin32Window oknoRodzica)
        {
            // Must be set before ShowDialog so that double-clicks made while the dialog is open
            // count as a selection.
            szukaj = true;
            /*ustawienie widocznoci przycisku Ok */
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            // In this form only OkClick assigns this value, so closing the form any other way
            // returns whatever the controller already held.
            return cntrl.crmWzoryMaile;
        }
        #region Pozostale
        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the grid's filter row.
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }
        private void FrmWzoryMaile_Shown(object sender, EventArgs e)
        {
            // The lack-of-permission message is shown and the form closes without filling the
            // grid.
            if (!upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                this.Close();
                return;
            }
            SetData();
        }
        /// <summary>
        /// Pobiera z bazy dane do właściwości ds. Na jej podstawie wypełnia
        /// dgMain.
        /// </summary>
        private void SetData()
        {
            // Replaces the dataset contents and rebinds the binding source and the grid. Callers
            // reposition the grid afterwards.
            cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        } //SetData
        #endregion
        /*================================================================
         * przyciski 
         * 
         * ===============================================================*/
        #region Przyciski pod DataGridem
        private void bdsZalaczniki_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // bds.Current is null when the list is empty, and a null body throws in a typed
                // row. The empty catch then keeps the previously shown text.
                DSCRMWzoryMaile.CRMWzoryMaileRow r = (DSCRMWzoryMaile.CRMWzoryMaileRow)
                    ((DataRowView)bds.Current).Row;
                txtTresc.Text = r.Tresc;
            }
            catch { }
        }
        #endregion
        #region Przyciski pod Formą
        /*==================================================================*/
        /* Dopisz                                                           */
        /*==================================================================*/
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row is remembered before Dodaj. If the add dialog returns null, the grid returns
            // to it, and if that index no longer exists the catch falls back to the last row. For
            // example, a remembered row 7 with only 5 rows gives 4.
            int r = dgMain.Row;
            CRMWzoryMaile r2 = cntrl.Dodaj(this);
            SetData();

            if (r2 != null)
            {
                // Moves the grid to the row whose IdWzoru equals the new template's id.
                dgMain._UstawNaWierszu(new string[] { "IdWzoru", r2.idWzoru.ToString() });
            }
            else
            {
                try { dgMain.Row = r; }
                catch { dgMain.Row = dgMain.Rows.Count - 1; }
            }
        } 
        /*==================================================================*/
        /* Zmien                                                            */
        /*==================================================================*/
        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            // An index of -1 means no record is selected.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // The id comes from the grid's current record and the object is loaded again by
                // that id. A parse error or failed lookup ends in the catch and is reported as a
                // failed change.
                CRMWzoryMaile r = CRMWzoryMaile.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdWzoru"].ToString()));
                int x = dgMain.Row;
                r = cntrl.Modyfikuj(r, this);
                SetData();
                if (r != null)
                {
                    dgMain._UstawNaWierszu(new string[] { "IdWzoru", r.idWzoru.ToString() });
                }
                else
                {
                    try { dgMain.Row = x; }
                    catch { dgMain.Row = dgMain.Rows.Count - 1; }
                }
            }
            catch (Exception w)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, w);
            }
        } //infraForm4Buttons_ZmienClick
        /*==================================================================*/
        /* Usun                                                             */
        /*==================================================================*/
        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // The delete goes ahead only if the user confirms with Yes.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            try
            {
                CRMWzoryMaile r = CRMWzoryMaile.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdWzoru"].ToString()));
                int x = dgMain.Row;
                r.Usun();
                SetData();
                // The same row index is restored after the reload. If the deletion shortened the
                // list past it, the last row is selected.
                try { dgMain.Row = x; }
                catch { dgMain.Row = dgMain.Rows.Count - 1; }
            }
            catch
            {
                // Every failure, from parsing or from Usun, gets the same generic message, and the
                // exception is discarded.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        } //infraForm4Buttons_UsunClick
        /*==================================================================*/
        /* dgMain */
        /*==================================================================*/
        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // In search mode a double-click acts as OK. Otherwise it edits, but only when the
            // change button is visible, so a user without change permission cannot edit by
            // double-clicking.
            if (szukaj)
            {
                infraForm4Buttons_OkClick(sender, e);
            }
            else
            {
                if (infraForm4Buttons.btnZmien.Visible)
                {
                    infraForm4Buttons_ZmienClick(sender, e);
                }
            }
        } //dgMain_DoubleClick
        /*==================================================================*/
        /* OK */
        /*==================================================================*/
        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CRMWzoryMaile r = CRMWzoryMaile.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdWzoru"].ToString()));
                // Stored before Close so that Szukaj, which resumes after ShowDialog, can return
                // it.
                cntrl.crmWzoryMaile = r;
                this.Close();
            }
            catch (Exception w)
            {
                // On failure the form stays open so the user can pick again.
                MessageBox.Show(w.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } //infraForm4Buttons_OkClick
        #endregion
        #endregion
    }//FrmWzoryMaile
}
