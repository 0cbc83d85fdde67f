/*
 * Lists payment methods in a grid for adding, changing, deleting or, through Szukaj, picking one.
 * Each button handler has the controller do the work, then SetData reloads the data set and the
 * cursor goes to the affected or previous row. The binding source's current-row event fills the
 * status bar with the row's last-change time and user.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
namespace Infra.GarmeTor
{
    public partial class FrmXSposobyZaplaty : Form
    {
        CntrlXSposobyZaplaty cntrl;
        Uprawnienia upr;
        /// <summary>
        /// Record chosen by OK; Szukaj returns it, so it stays null when the window is closed any
        /// other way.
        /// </summary>
        XSposobyZaplaty xSposobyZaplaty;
        public FrmXSposobyZaplaty(Uprawnienia pUpr, CntrlXSposobyZaplaty pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
        }

        private void FrmXSposobyZaplaty_Load(object sender, EventArgs e)
        {
            SetData();
        }
        DSXSposobyZaplaty ds;
        private void SetData()
        {
            // The controller gets the present data set and returns the one to show; rebinding
            // after every change shows fresh data.
            ds = cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }

        internal XSposobyZaplaty Szukaj(IWin32Window oknoRodzica)
        {
            // OK is hidden in the designer, so it appears only in this pick mode; the modal
            // ShowDialog blocks until the window closes.
            infraForm4Buttons._PokazOK();
            ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            return xSposobyZaplaty;
        }

        #region Przyciski
        void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is saved before the add dialog because SetData rebinds the grid; with
            // no new record the cursor goes back to this index.
            int wierszPrzed = dgMain.Row;
            XSposobyZaplaty dodany = cntrl.Dodaj(this);
            SetData();
            if (dodany != null)
            {
                dgMain._UstawNaWierszu("SymbolZaplaty", dodany.symbolZaplaty);
            }
            else
            {
                // If the old index no longer fits the reloaded grid the assignment throws, and the
                // cursor falls back to the last row.
                try
                {
                    dgMain.Row = wierszPrzed;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means no current record, so nothing is looked up and the window stays
            // open.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // A failed lookup leaves the result null, and the window closes either way.
            try
            {
                xSposobyZaplaty = cntrl.DajObiekt(
                    dgMain._BiezacyRekord["SymbolZaplaty"].ToString());
            }
            catch
            {
                xSposobyZaplaty = null;
            }
            Close();
        }

        void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            // A failure in lookup, delete or reload is reported as a failed deletion; the row
            // restore catches its own error.
            try
            {
                XSposobyZaplaty xSposobyZaplaty = cntrl.DajObiekt(dgMain._BiezacyRekord["SymbolZaplaty"].ToString());
                int wierszPrzed = dgMain.Row;

                cntrl.Usun(xSposobyZaplaty);
                SetData();
                try
                {
                    dgMain.Row = wierszPrzed;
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

        void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                XSposobyZaplaty xSposobyZaplaty = cntrl.DajObiekt(
                    dgMain._BiezacyRekord["SymbolZaplaty"].ToString());
                cntrl.xSposobyZaplaty = cntrl.DajObiekt(
                    dgMain._BiezacyRekord["SymbolZaplaty"].ToString());
                int wierszPrzed = dgMain.Row;

                // A null result moves the cursor back to the saved index; otherwise it is placed
                // on the row with the returned symbol.
                xSposobyZaplaty = cntrl.Modyfikuj(xSposobyZaplaty, this);
                SetData();
                if (xSposobyZaplaty != null)
                {
                    dgMain._UstawNaWierszu("SymbolZaplaty", xSposobyZaplaty.symbolZaplaty);
                }
                else
                {
                    try
                    {
                        dgMain.Row = wierszPrzed;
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

        #endregion
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // This throws when there is no current row or the typed row's DataCzas is null,
                // and the catch turns that into empty status text.
                DSXSposobyZaplaty.XSposobyZaplatyRow rowBiez =
                    (DSXSposobyZaplaty.XSposobyZaplatyRow)((DataRowView)bds.Current).Row;
                // Shown as day-month-year and 24-hour time, then the user description for the
                // row's Oper value.
                status.Items[0].Text = "Ostatnia aktualizacja: " + rowBiez.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " +
                    upr.DajOpisUzytkownika(rowBiez.Oper);
            }
            catch
            {
                status.Items[0].Text = "";
                if (status.Items.Count > 1)
                    status.Items[1].Text = "";
            }
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }
    }
}
