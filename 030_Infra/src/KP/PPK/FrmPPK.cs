/*
 * Lists PPK institution records in a grid bound through bdsPPK to the XFirmaCechyPPK table of
 * dsPPK, with add, edit and delete buttons. All loading and saving goes through the CntrlPPK
 * passed to the constructor. Add and edit open FrmPPKDM as a modal dialog and save its
 * DaneWprowadzone object only when the dialog returns OK. Delete asks for confirmation and asks
 * again if the institution has participants. After each change, OdswiezDane reloads the data and
 * puts the grid back on the affected row.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.KP.PPK
{
    public partial class FrmPPK : Form
    {
        #region Deklaracje

        private CntrlPPK cntrl;
        private Uprawnienia upr;

        #endregion
        #region Konstruktor
        public FrmPPK(Uprawnienia pUpr, CntrlPPK pCntrl)
        {
            this.InitializeComponent();

            this.cntrl = pCntrl;
            this.upr = pUpr;

            // Runs after InitializeComponent, once the extender and the controls it works with
            // exist.
            this.infraFormExtender.ExtendForm();
        }
        #endregion

        #region Funkcje prywatne
        /// <summary>
        /// Saves the grid position keyed by the IdPPK column before GetDataXFirmaCechyPPK refills
        /// dsPPK, then restores it. When doZaznaczenia is given, the cursor then moves to the row
        /// with that idPPK, so the saved or added record wins over the restored position.
        /// </summary>
        void OdswiezDane(XFirmaCechyPPK doZaznaczenia = null)
        {
            var pozycja = grid._DajPozycjeSiatki(dsPPK.XFirmaCechyPPK.IdPPKColumn.ColumnName);

            cntrl.GetDataXFirmaCechyPPK(dsPPK);
            grid._PrzywrocPozycjeSiatki(pozycja);

            if (doZaznaczenia != null)
            {
                grid._UstawNaWierszu(dsPPK.XFirmaCechyPPK.IdPPKColumn.ColumnName, doZaznaczenia.idPPK);
            }
        }
        #endregion

        #region Zdarzenia
        private void FrmPPK_Load(object sender, EventArgs e)
        {
            try
            {
                // Load errors go to ErrorWLoad and are not thrown out of the event.
                OdswiezDane(null);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorWLoad(ex, this);
            }
        }
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                using (var frm = new FrmPPKDM(upr, cntrl))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The record is saved only on OK, and the grid is refreshed to select it.
                        // Cancel saves and refreshes nothing.
                        frm.DaneWprowadzone.Dopisz();
                        OdswiezDane(frm.DaneWprowadzone);
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }
        }
        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            // An index of -1 means no row is current, so bdsPPK.Current has no row to read.
            if(grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // Loads a fresh object by the selected row's IdPPK, so the dialog edits that
                // object and not the grid row.
                var wpis = XFirmaCechyPPK.DajObiekt(((DSPPK.XFirmaCechyPPKRow)((DataRowView)bdsPPK.Current).Row).IdPPK);

                using (var frm = new FrmPPKDM(upr, cntrl))
                {
                    frm.DaneWprowadzone = wpis;

                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        frm.DaneWprowadzone.Modyfikuj();
                        OdswiezDane(frm.DaneWprowadzone);
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }
        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // The first confirmation comes before any lookup, so a refusal makes no database call.
            if(OknaDialogowe.Usunac(this) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Lookup and participant check sit inside the try, so their failures (or an entry
                // removed elsewhere) are reported as a failed deletion.
                var instytucja = XFirmaCechyPPK.DajObiekt(((DSPPK.XFirmaCechyPPKRow)((DataRowView)bdsPPK.Current).Row).IdPPK);
                var czySaPracownicy = cntrl.CzySaPracownicy(instytucja.idPPK);

                // The second question appears only when participants are registered. Otherwise
                // deletion goes ahead after the first confirmation.
                if(czySaPracownicy == true)
                {
                    if(MessageBox.Show("Są zarejestrowani uczestnicy programu." + Environment.NewLine + "Na pewno chcesz usunąć program?", 
                        "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                }

                cntrl.UsunPPK(instytucja);

                // Refreshes with null because the deleted row can no longer be selected. Only the
                // saved position is restored.
                OdswiezDane(null);
            }
            catch
            {
                // The catch takes no exception variable, so the message is shown without the
                // exception's details.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }
        #endregion
    }
}
