/*
 * Shows the CZZarzadcy records, keyed by KodBudynku, that the controller loads into the typed
 * dataset behind the grid. The add, change and delete buttons go through the controller or the
 * record object, then reload the whole dataset and put the cursor back on a sensible row. Szukaj
 * opens the same form as a modal picker, where OK or a double-click stores the chosen record in
 * cntrl.czZarzadcy for Szukaj to return. Permissions decide which buttons are visible, and without
 * the view right the form closes as soon as it is shown.
 */
using System;
using System.Windows.Forms;
using Infra.XOkresy;
using Infra.Standardy;
using Infra.Cechy;
using Infra.GarmeTor;
using Infra.Czynsze;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    public partial class FrmCZZarzadcy : Form
    {
        /// <summary>
        /// Supplies data loading, add and modify, and its czZarzadcy field carries the picked
        /// record back to Szukaj.
        /// </summary>
        CntrlCZZarzadcy cntrl;
        Uprawnienia upr;
        /// <summary>
        /// Set only by Szukaj; it makes a double-click pick the record instead of editing it.
        /// </summary>
        bool szukaj;

        internal FrmCZZarzadcy(Uprawnienia pUpr, CntrlCZZarzadcy pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            this.infraFormExtender1.ExtendForm();
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        /// <summary>
        /// Returns cntrl.czZarzadcy once the dialog closes; this method does not clear that field,
        /// so closing without OK returns whatever it already held.
        /// </summary>
        internal CZZarzadcy Szukaj(IWin32Window oknoRodzica)
        {
            szukaj = true;
            // Shows the OK button, which is hidden by default and used only in picker mode.
            this.infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            return cntrl.czZarzadcy;
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        private void FrmCZZarzadcy_Shown(object sender, EventArgs e)
        {
            // Without the view right, a message is shown and the form closes before any data is
            // loaded.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                this.Close();
                return;
            }

            SetData();
        }

        private void SetData()
        {
            // Reloads and rebinds everything, so each add, change or delete calls this to show the
            // current database state.
            cntrl.GetData(ds);
            bds.DataSource = ds;
            this.dgMain.DataSource = bds;
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is kept because the reload rebinds the grid; if no record comes back,
            // the cursor returns to this index, or to the last row if setting it throws.
            int tWiersz = dgMain.Row;
            CZZarzadcy tZarzadca = cntrl.Dodaj(this);
            SetData();
            if (tZarzadca != null)
                dgMain._UstawNaWierszu("KodBudynku", tZarzadca.kodBudynku);
            else
                try
                {
                    dgMain.Row = tWiersz;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            // -1 means no record is selected.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // Re-reads the record by its key; any failure in the lookup, edit or reload shows
                // the modification-failed message.
                CZZarzadcy tZarzadca = CZZarzadcy.DajObiekt(dgMain._BiezacyRekord["KodBudynku"].ToString());
                int tWiersz = dgMain.Row;
                tZarzadca = cntrl.Modyfikuj(tZarzadca, this);
                SetData();
                if (tZarzadca != null)
                    dgMain._UstawNaWierszu("KodBudynku", tZarzadca.kodBudynku);
                else
                    try
                    {
                        dgMain.Row = tWiersz;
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

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // Any answer other than Yes cancels the delete.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                CZZarzadcy tZarzadca = CZZarzadcy.DajObiekt(dgMain._BiezacyRekord["KodBudynku"].ToString());
                int tWiersz = dgMain.Row;
                tZarzadca.Usun();
                SetData();
                try
                {
                    // After the delete, the old index usually lands on the next record; if setting
                    // it throws, the cursor goes to the last row.
                    dgMain.Row = tWiersz;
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

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // Outside picker mode, editing happens only when the edit button is visible, so a
            // double-click keeps the same permission rule.
            if (szukaj)
                infraForm4Buttons_OkClick(sender, e);
            else
                if (infraForm4Buttons.btnZmien.Visible)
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
                CZZarzadcy tZarzadca = CZZarzadcy.DajObiekt(dgMain._BiezacyRekord["KodBudynku"].ToString());
                // Closing ends ShowDialog in Szukaj, which then returns this value.
                cntrl.czZarzadcy = tZarzadca;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open so another row can be chosen.
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears both tables before refilling them and returns the same dataset instance it was
        /// given.
        /// </summary>
        public DSLokatorzy DajKontrahentow(DSLokatorzy ds)
        {
            ds.XNagObEw.Clear();
            ds.XSlKth.Clear();

            XNagObEw.DajWszystkoSingleTable(ds);
            XSlKth.DajWszystko(ds);

            return ds;
        }


    }
}
