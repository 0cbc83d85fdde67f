/*
 * Shows FAGNumer records from a DSGazety dataset in a grid and lets the user add, change or delete
 * them through a CntrlGazety controller, or pick one and return it. Data is loaded when the form
 * is first shown and reloaded by SetData after every add, change or delete. After each edit the
 * grid cursor goes to the edited row, found by its Rok and Numer, or back to the earlier row
 * position, with the last row as the fallback if that position can no longer be set. Szukaj opens
 * the form modally with the OK button shown and returns the record chosen with OK.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;

namespace Faktura.FendaRo
{
    public partial class FrmRejestrNumerow : Form
    {
        private CntrlGazety cntrl;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Stays null until OK succeeds, so closing the dialog any other way makes Szukaj return
        /// null.
        /// </summary>
        private FAGNumer faGNumer =null;

        public FrmRejestrNumerow(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
        }

        internal FAGNumer Szukaj(IWin32Window oknoRodzica)
        {
            // The OK button is hidden by the designer, so only this selection mode shows it.
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            return faGNumer;
        }

        private void FrmRejestrNumerow_Shown(object sender, EventArgs e)
        {
            SetData();
        }

        private void SetData()
        {
            // Hands the current dataset to the controller and keeps whatever instance it returns.
            dsGazety = cntrl.GetDataGNumer(dsGazety);
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row position is saved before the add so it can be restored when no record comes
            // back.
            int zaznaczony = dgMain.Row;
            FAGNumer zmieniony = cntrl.DodajNumer(this);
            SetData();
            if (zmieniony != null)
            {
                // Locates the row by its key values rather than by position, since the data has
                // just been reloaded.
                dgMain._UstawNaWierszu("Rok", zmieniony.rok.ToString(), "Numer", zmieniony.numer.ToString());
            }
            else
            {
                try
                {
                    dgMain.Row = zaznaczony;
                }
                catch
                {
                    // Reached when the saved index can no longer be set after the reload.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // A parse failure here or an exception from the controller falls to the outer
                // catch and shows the modification-failed message.
                FAGNumer zmieniony = FAGNumer.DajObiekt(int.Parse(dgMain._BiezacyRekord["Rok"].ToString()), int.Parse(dgMain._BiezacyRekord["Numer"].ToString()));
                int zaznaczony = dgMain.Row;
                zmieniony = cntrl.ModyfikujNumer(zmieniony, this);
                SetData();
                if (zmieniony != null)
                {
                    dgMain._UstawNaWierszu("Rok", zmieniony.rok.ToString(), "Numer", zmieniony.numer.ToString());
                }
                else
                {
                    try
                    {
                        dgMain.Row = zaznaczony;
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

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // The delete goes ahead only on a Yes answer.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                
                FAGNumer usuwany = FAGNumer.DajObiekt(int.Parse(dgMain._BiezacyRekord["Rok"].ToString()), int.Parse(dgMain._BiezacyRekord["Numer"].ToString()));
                int zaznaczony = dgMain.Row;
                cntrl.UsunNumer(usuwany);
                SetData();
                try
                {
                    dgMain.Row = zaznaczony;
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

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // Any failure is swallowed, so the form stays open and faGNumer keeps its previous
                // value.
                faGNumer = FAGNumer.DajObiekt(int.Parse(dgMain._BiezacyRekord["Rok"].ToString()), int.Parse(dgMain._BiezacyRekord["Numer"].ToString()));
                this.Close();
            }
            catch { }
        }



    }
}
