/*
 * Shows a dictionary of execution statuses in dgMain, with the per-language rows for the current
 * status in dgJezyki; dgJezyki follows bds through the dataset relation. cntrl fills the dataset
 * and does the add, change, delete and lookup work. After each change SetData reloads everything,
 * and the cursor goes back to the affected symbol, or to the old row index, or to the last row.
 * Szukaj opens the form as a modal picker: OK stores the selected status in a field, and Szukaj
 * returns that field once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Data;

namespace CRM
{
    public partial class FrmCRMStatusyRealizacji : Form
    {
        CntrlCRMStatusyRealizacji cntrl;
        Uprawnienia upr;
        /// <summary>
        /// Picker result, set only by the OK handler and returned by Szukaj; it stays null if the
        /// window is closed any other way.
        /// </summary>
        CRMStatusyRealizacji crmStatusyRealizacji;

        /// <summary>
        /// Konstruktor okna do przeglądania słownika statusów realizacji
        /// </summary>
        internal FrmCRMStatusyRealizacji(Uprawnienia pUpr, CntrlCRMStatusyRealizacji pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();

            // Z przodu można dojrzeć pierwszą komórkę na której znajdował się kursor przed opuszczeniem gridu
            // Usuwam to, bo nie lubię takich śmieci
            dgJezyki.Styles.Highlight.BackColor = dgJezyki.Styles.Normal.BackColor;
            dgJezyki.Styles.Highlight.ForeColor = dgJezyki.Styles.Normal.ForeColor;

            // Each button is shown only if the user holds that action's right under
            // CRM/SLOWNIKI/WIDOK; the check runs once, when the form is built.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        /// <summary>
        /// Rebinds bds and dgMain to whatever GetData returns, so the grid shows the returned
        /// dataset even if it is a new object; bdsJezyki needs no rebinding because its source is
        /// bds.
        /// </summary>
        private void SetData()
        {
            ds = cntrl.GetData(ds);
            bds.DataSource = ds;
            this.dgMain.DataSource = bds;
        }
        
        /// <summary>
        /// wywołanie okna do wyszukiwania
        /// </summary>
        /// <returns></returns>
        internal CRMStatusyRealizacji Szukaj(IWin32Window oknoRodzica)
        {
            // Shows the OK button, which the designer hides, so the button appears only in picker
            // mode.
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            return crmStatusyRealizacji;
        }

        #region obsługa przycisków
        
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // Kept so the cursor can go back to the same index when Dodaj returns null; if setting
            // that index throws after the reload, the cursor goes to the last row instead.
            int rowNumber = dgMain.Row;
            CRMStatusyRealizacji crmStatusyRealizacji = cntrl.Dodaj(this);
            SetData();
            if (crmStatusyRealizacji != null)
            {
                dgMain._UstawNaWierszu("StatusSymbol", crmStatusyRealizacji.statusSymbol);
            }
            else try { dgMain.Row = rowNumber; }
                catch { dgMain.Row = dgMain.Rows.Count - 1; }
        }

        private void FrmCRMStatusyRealizacji_Load(object sender, EventArgs e)
        {
            SetData();
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record, so there is nothing to act on.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // Any failure of the lookup leaves the result null, but the window still closes.
                crmStatusyRealizacji = cntrl.DajObiekt(dgMain._BiezacyRekord["StatusSymbol"].ToString());
            }
            catch
            {
                crmStatusyRealizacji = null;
            }
            Close();
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                // This local hides the field, so a delete done in picker mode never changes what
                // Szukaj later returns.
                CRMStatusyRealizacji crmStatusyRealizacji = cntrl.DajObiekt(dgMain._BiezacyRekord["StatusSymbol"].ToString());
                // Read before the delete so the cursor can return to the same position; if that
                // index throws after the list shrinks, the last row is used.
                int numerKomorki = dgMain.Row;
                cntrl.Usun(crmStatusyRealizacji);
                SetData();
                try { dgMain.Row = numerKomorki; }
                catch { dgMain.Row = dgMain.Rows.Count - 1; }
            }
            catch
            {
                // Reached on any exception in the lookup, the delete or the reload.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                CRMStatusyRealizacji crmStatusyRealizacji = cntrl.DajObiekt(dgMain._BiezacyRekord["StatusSymbol"].ToString());
                int numerKomorki = dgMain.Row;
                // A null result leaves the cursor at its old index; otherwise the cursor moves to
                // the symbol that comes back.
                crmStatusyRealizacji = cntrl.Modyfikuj(crmStatusyRealizacji, this);
                SetData();
                if (crmStatusyRealizacji != null)
                    dgMain._UstawNaWierszu("StatusSymbol", crmStatusyRealizacji.statusSymbol);
                else try { dgMain.Row = numerKomorki; }
                    catch { dgMain.Row = dgMain.Rows.Count - 1; }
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
                // When bds.Current is null (an empty list) or a field read fails, this line
                // throws, and the catch clears the label.
                DSCRMStatusyRealizacji.CRMStatusyRealizacjiRow wiersz = (DSCRMStatusyRealizacji.CRMStatusyRealizacjiRow)((DataRowView)bds.Current).Row;
                status.Items[0].Text = "Ostatnia aktualizacja: " + wiersz.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(wiersz.Oper);
            }
            catch
            {
                status.Items[0].Text = "";
            }
        }

    }
}
