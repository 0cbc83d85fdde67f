/*
 * Shows a grid of colour records that the controller loads, with a lower grid of per-language rows
 * bound through the dataset relation, so it follows the selected colour. The add, change and
 * delete buttons appear according to permissions and hand the work to the controller. After each
 * one the form reloads the whole dataset and puts the cursor back on the affected row or the
 * previous position. Szukaj opens the same window modally as a picker and returns what OK stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
    public partial class FrmCRMKolory : Form
    {
        /// <summary>
        /// Supplies the dataset and carries out the add, modify and delete operations for the
        /// buttons.
        /// </summary>
        private CntrlCRMKolory cntrl;
        Uprawnienia upr;
        /// <summary>
        /// Picker result, set only by the OK handler; Szukaj returns null if OK never succeeded.
        /// </summary>
        private CRMKolory crmKolory;

        public FrmCRMKolory(Uprawnienia pUpr, CntrlCRMKolory pCntrl)
        {
            InitializeComponent();
            this.cntrl = pCntrl;
            this.upr = pUpr;
            infraFormExtender1.ExtendForm();

            // Copying the normal colours into the highlight style makes the selected language row
            // look the same as the other rows.
            dgJezyki.Styles.Highlight.BackColor = dgJezyki.Styles.Normal.BackColor;
            dgJezyki.Styles.Highlight.ForeColor = dgJezyki.Styles.Normal.ForeColor;

            // Each button is shown only when the matching permission is granted; the click
            // handlers do not check permissions again.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA");
            
        }
             
        private void FrmCRMKolory_Load(object sender, EventArgs e)
        {
            SetData();
        }

        void SetData()
        {
            // GetData's return value replaces the field, so bds and dgMain are re-pointed at it;
            // bdsJezyki binds through bds and follows along.
            ds = cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }

        internal CRMKolory Szukaj(IWin32Window oknoRodzica)
        {
            // OK is hidden in the designer and is revealed only in picker mode.
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            return crmKolory;
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The position is remembered so the cursor can return to it when nothing was added; if
            // that row no longer exists and setting it throws, the cursor goes to the last row.
            int row = dgMain.Row;
            CRMKolory d = cntrl.Dodaj(this);

            SetData();
            if (d != null)
            {
                // A non-null result means a record was added, so the grid seeks the row with the
                // matching Kod.
                dgMain._UstawNaWierszu("Kod", d.kod.Value.ToString());
            }
            else
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means no record is current.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // If parsing Kod or fetching the object fails, the result stays null, but the
                // window still closes.
                crmKolory = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["Kod"].ToString()));
            }
            catch
            {
                crmKolory = null;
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
            // Deletion goes ahead only when the user answers Yes.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;

            try
            {
                CRMKolory usuwany = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["Kod"].ToString()));

                int row = dgMain.Row;
                cntrl.Usun(usuwany);
                SetData();
                try
                {
                    dgMain.Row = row;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                // Any exception while fetching, deleting or reloading ends here and shows the
                // failure message.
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
                CRMKolory d = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["Kod"].ToString()));
                // The controller's own crmKolor gets a second fetch of the same record before
                // Modyfikuj is called.
                cntrl.crmKolor = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["Kod"].ToString()));

                int row = dgMain.Row;
                d = cntrl.Modyfikuj(d, this);
                SetData();
                if (d != null)
                {
                    dgMain._UstawNaWierszu("Kod", d.kod.ToString());
                }
                else
                    try
                    {
                        dgMain.Row = row;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }

            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast fails when there is no current row, and the typed DataCzas accessor
                // throws on a null value; either way, the catch clears the status text.
                DSCRMKolory.CRMKoloryRow r = ((DSCRMKolory.CRMKoloryRow)((DataRowView)bds.Current).Row);

                status.Items[0].Text = "Ostatnia aktualizacja: " + r.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(r.Oper);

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
            // Shows or hides the grid's filter row.
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

    }
}
