/*
 * Shows the auxiliary dictionaries in a grid bound through bds to the dataset the controller
 * fills, and lets the user add, change or delete an entry or open a selected dictionary's items.
 * Each button handler passes the work to the controller, then reloads everything with SetData and
 * tries to put the cursor back on the affected record or on the previous row. The status label
 * follows the binding's current row. The controller's modul value only changes the window title
 * once the form is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Bezpieczenstwo;


namespace Infra.GarmeTor
{
    public partial class FrmXSlowPom : Form
    {
        private CntrlXSlowPom cntrl;
        private Uprawnienia upr;
        private XSlowPom xSlowPom;

        #region Events
        internal FrmXSlowPom(Uprawnienia pUpr, CntrlXSlowPom pCntrl)
        {
            // InitializeComponent must run first, because it creates infraFormExtender1, which
            // ExtendForm is then called on.
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
        }

        private void FrmXSlowPom_Load(object sender, EventArgs e)
        {
            // Data is loaded on Load rather than in the constructor, so every control exists
            // before the controller fills the dataset.
            SetData();
        }

        private void FrmXSlowPom_Shown(object sender, EventArgs e)
        {
            // Only the "FAKT" module gets its own title; any other value keeps the designer's
            // title.
            if (cntrl.modul == "FAKT")
            {
                this.Text = "Słowniki pomocnicze modułu FAKTURA";
            }
        }
        //---------------------------------------------------------------
        #endregion


        #region Metody
        private void SetData()
        {
            // The controller receives the current dataset and returns the one to show; both bds
            // and the grid are rebound so they display whichever instance comes back.
            ds = cntrl.GetData(ds);

            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }
        //--------------------------------------------------------------
        #endregion


        #region Obsluga przyciskow
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row is remembered before the add, because SetData reloads the grid and loses the
            // cursor position.
            int iRow = dgMain.Row;

            XSlowPom x = cntrl.Dodaj(this);
            SetData();
            if (x != null)
            {
                // A non-null result moves the cursor to the row whose KodSlownika equals the new
                // code; a null result restores the old row.
                dgMain._UstawNaWierszu(new string[] { "KodSlownika", x.kodSlownika });
                 }
                    
            else
            {
                try
                {
                    dgMain.Row = iRow;
                }
                catch
                {
                    // If setting the old row throws, for example because that index lies past the
                    // end after the reload, the cursor falls back to the last row.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }
        //---------------------------------------------------------------
        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            // An index of -1 means there is no current record, so there is nothing to act on.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            try
            {
                // Any exception from the lookup, the delete or the reload ends in the single
                // deletion-failed dialog.
                xSlowPom = cntrl.GetObject(dgMain._BiezacyRekord["KodSlownika"].ToString());

                int iRow = dgMain.Row;

                cntrl.Usun(xSlowPom);

                SetData();

                try
                {
                    dgMain.Row = iRow;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }
        //-------------------------------------------------------------
        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {

            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                XSlowPom x = cntrl.GetObject(dgMain._BiezacyRekord["KodSlownika"].ToString());

                int iRow = dgMain.Row;

                // Modify's result replaces x; a null result makes the handler restore the previous
                // row position instead of searching by code.
                x = cntrl.Modify(x, this);

                SetData();

                if (x != null)
                {
                    dgMain._UstawNaWierszu(new string[] { "KodSlownika", x.kodSlownika });
                  }
                else
                {
                    try
                    {
                        dgMain.Row = iRow;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }
        //------------------------------------------------------------------
        #endregion
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // When there is no current row or the cast fails, the catch clears the label, so
                // an empty list shows no status text.
                DSXSlowPom.XSlowPomRow rek = (DSXSlowPom.XSlowPomRow)((DataRowView)bds.Current).Row;
                // The time is printed as day-month-year hours:minutes, followed by the description
                // upr gives for the operator login stored in the row.
                status.Items[0].Text = "Ostatnia aktualizacja: " + rek.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(rek.Oper);

            }
            catch { status.Items[0].Text = ""; }
        }

        private void btnPokazPozycje_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // Any error while showing the selected dictionary's items is reported in an error
                // dialog instead of escaping the handler.
                cntrl.ShowFaktDictionaryItems(dgMain._BiezacyRekord["KodSlownika"].ToString(), this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(this, ex);
            }
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits only while the Zmien button is visible, so hiding that button
            // also blocks editing from the grid.
            if (infraForm4Buttons.btnZmien.Visible)
                this.infraForm4Buttons_ZmienClick(sender, e);
        }
    }
}
