/*
 * Shows a list of colour groups, with the colours linked to the selected group in a second grid;
 * the controller passed to the constructor supplies the data and does every add, change, delete
 * and lookup. The right grid follows the left one because its binding source is bound to a
 * relation of the left binding source. After each add, change or delete the dataset is reloaded
 * and the grid's current row is restored. When opened through Szukaj, the form is a modal picker
 * whose OK button returns the chosen group.
 */
using System;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.InfraBaseObjects;
using Infra.Standardy;

namespace CRM
{    
        public partial class FrmCRMGrupyKolorow : System.Windows.Forms.Form
        {
            CntrlCRMGrupyKolorow cntrl;
            Uprawnienia upr;
            /// <summary>
            /// Set only by the OK handler, so Szukaj returns null unless OK found a group.
            /// </summary>
            CRMGrupyKolorow crmGrupaKolorow;

            public FrmCRMGrupyKolorow(Uprawnienia pUpr, CntrlCRMGrupyKolorow pCntrl)
            {
                InitializeComponent();
                cntrl = pCntrl;
                upr = pUpr;
                infraFormExtender1.ExtendForm();

                // Each button is shown only if the user holds its own permission under
                // CRM/SLOWNIKI/WIDOK.
                infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN");
                infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY");
                infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA");
            }

            private void FrmCRMGrupyKolorow_Load(object sender, EventArgs e)
            {
                SetData();
            }

            private void SetData()
            {
                // The dataset returned by the controller replaces the current one, so both binding
                // sources must be pointed at it again.
                ds = cntrl.GetData(ds);
                bds.DataSource = ds;
                dgMain.DataSource = bds;
            }

            internal CRMGrupyKolorow Szukaj(IWin32Window oknoRodzica)
            {
                // The OK button is hidden by default, so the selection result can only be set in
                // this modal mode.
                this.infraForm4Buttons._PokazOK();
                ShowInTaskbar = false;
                ShowDialog(oknoRodzica);
                return crmGrupaKolorow;
            }

            private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
            {
                // The row is saved before the dataset is reloaded, so the grid can go back to it
                // if the controller reports no new group.
                int zapWiersz = dgMain.Row;
                cntrl.Dodaj(this);
                SetData();
                // A non-null group left on the controller means the grid moves to the row with
                // that group's Kod.
                if (cntrl.crmGrupaKolorow != null)
                {
                    dgMain._UstawNaWierszu("Kod", cntrl.crmGrupaKolorow.kod);
                }
                else
                {
                    try
                    {
                        dgMain.Row = zapWiersz;
                    }
                    catch
                    {
                        // If assigning the saved row throws, the last row is used instead; for
                        // example, a saved row 7 with Rows.Count 6 becomes row 5.
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }

            private void infraForm4Buttons_OkClick(object sender, EventArgs e)
            {
                // -1 means the grid has no current record.
                if (dgMain._BiezacyRekordIndeks == -1)
                {
                    OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                    return;
                }
                try
                {
                    // A failed lookup leaves the result null, but the form still closes.
                    crmGrupaKolorow = cntrl.DajObiekt(dgMain._BiezacyRekord["Kod"].ToString());
                }
                catch
                {
                    crmGrupaKolorow = null;
                }
                this.Close();
            }

            private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
            {
                if (dgMain._BiezacyRekordIndeks == -1)
                {
                    OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                    return;
                }
                // The deletion goes ahead only if the user answers Yes.
                if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
                try
                {
                    CRMGrupyKolorow usuwanaGrupa = cntrl.DajObiekt(dgMain._BiezacyRekord["Kod"].ToString());

                    int zapWiersz = dgMain.Row;
                    cntrl.Usun(usuwanaGrupa);
                    SetData();
                    try
                    {
                        dgMain.Row = zapWiersz;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
                catch
                {
                    // Any exception from the lookup, the deletion or the reload is reported here
                    // as a failed deletion.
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
                    // The group is stored on the controller before Modyfikuj, and the value left
                    // there afterwards decides where the grid is positioned.
                    cntrl.crmGrupaKolorow = cntrl.DajObiekt(dgMain._BiezacyRekord["Kod"].ToString());

                    int zapWiersz = dgMain.Row;
                    cntrl.Modyfikuj(cntrl.crmGrupaKolorow, this);
                    SetData();
                    if (cntrl.crmGrupaKolorow != null)
                    {
                        dgMain._UstawNaWierszu("Kod", cntrl.crmGrupaKolorow.kod);
                    }
                    else
                    {
                        try
                        {
                            dgMain.Row = zapWiersz;
                        }
                        catch
                        {
                            dgMain.Row = dgMain.Rows.Count - 1;
                        }
                    }
                }
                catch
                {
                    // Any exception from the lookup, the edit or the reload ends up here.
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
                }
            }

            private void bds_CurrentChanged(object sender, EventArgs e)
            {
                try
                {
                    // The cast or the typed DataCzas access throws when there is no current row or
                    // the date is null; the catch then clears the status text.
                    DSCRMGrupyKolorow.CRMGrupyKolorowRow r = (DSCRMGrupyKolorow.CRMGrupyKolorowRow)((DataRowView)bds.Current).Row;
                    status.Items[0].Text = "Ostatnia aktualizacja: " + r.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(r.Oper);
                }
                catch 
                {
                    status.Items[0].Text = "";
                    if (status.Items.Count > 1)
                        status.Items[1].Text = "";
                }
            }
        }
}
