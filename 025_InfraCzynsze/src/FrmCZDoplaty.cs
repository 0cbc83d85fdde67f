/*
 * Shows a grid of CZDoplaty records that the controller loads into the designer's dataset, and
 * lets the user add, change or delete them through the controller and CZDoplaty objects. After
 * each add, change or delete the data is reloaded and the cursor is moved back to the record or to
 * the remembered row. Szukaj opens the same form modally as a picker: the OK handler stores the
 * chosen record in the shared controller, and Szukaj returns it from there. The menu items open
 * further modal forms that get the same permissions object and controller, so state such as
 * czDoplaty and vFKOK passes between the forms through the controller.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Wspolne;
using C1.Win.C1FlexGrid;

namespace Infra.Czynsze
{
    /// <summary>
    /// Rejestr dopłat do czynszu
    /// </summary>
    public partial class FrmCZDoplaty : Form
    {
        // Pola
        private CtrlCZDoplaty cntrl;
        /// <summary>
        /// Permission object checked in the constructor for button visibility, on Shown for access
        /// to the form, and on double click for the change right.
        /// </summary>
        private Uprawnienia upr;
        private bool szukaj;

        /// <summary>
        /// Konstruktor zablokowany.
        /// </summary>
        /// <param name="pUpr">Uprawnienia</param>
        /// <param name="pCntrl">Kontroler</param>
        internal FrmCZDoplaty(Uprawnienia pUpr, CtrlCZDoplaty pCntrl)
        {
            // Must run first, because the extender and the button fields used below are created
            // here.
            InitializeComponent();

            this.cntrl = pCntrl;
            this.upr = pUpr;

            // Ekstendery
            this.infraFormExtender1.ExtendForm();

            // Uprawnienia do przycisków
            this.infraForm4Buttons.btnUsun.Visible = this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
            // Each button is shown only when the matching right under the same permission path is
            // granted; the OK button stays hidden, as the designer sets it, unless Szukaj is used.
            this.infraForm4Buttons.btnDopisz.Visible = this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
            this.infraForm4Buttons.btnZmien.Visible = this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        /// <summary>
        /// Szukaj pozycji
        /// </summary>
        /// <param name="oknoRodzica">Parent</param>
        /// <returns>Obiekt</returns>
        internal CZDoplaty Szukaj(IWin32Window oknoRodzica)
        {
            szukaj = true;
            // Set up before ShowDialog, which blocks until the form closes, so nothing after it
            // runs while the user picks.
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            ShowDialog(oknoRodzica);

            // Returns whatever the controller holds after closing: the OK handler sets it to the
            // selected object or null, while closing without OK leaves any earlier value in place.
            return cntrl.czDoplaty;
        }

        /// <summary>
        /// Włączanie filtra
        /// </summary>
        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // The grid's filter-row flag simply follows the check box state.
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        /// <summary>
        /// Pokazanie formatki
        /// </summary>
        private void FrmCZDoplaty_Shown(object sender, EventArgs e)
        {
            // Checked on Shown rather than in the constructor, so a user without the view right
            // sees a message, the form closes and no data is ever loaded.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                Close();
                return;
            }

            DajDane();
        }

        /// <summary>
        /// Daj dane
        /// </summary>
        private void DajDane()
        {
            // The controller fills the dataset; the grid sees the change through the binding
            // source bound to its CZDoplaty table.
            cntrl.DajDane(ds);
        }

        /// <summary>
        /// Double click
        /// </summary>
        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // A double click opens the selected entry for editing, with the same selection check
            // as the change button, and only for a user with the change right.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA"))
                return;
            infraForm4Buttons_ZmienClick(sender, e);
        }

        /// <summary>
        /// Przycisk Dopisz
        /// </summary>
        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is remembered before the reload so the cursor can return to it when
            // adding produces no object.
            int zap = dgMain.Row;
            CZDoplaty obj = cntrl.Dodaj(this);
            DajDane();

            // On success the cursor goes to the row whose seven key columns match the new object,
            // passed as name and value pairs.
            if (obj != null)
                dgMain._UstawNaWierszu(new string[] 
                        {"SySlowLokatora",obj.sySlowLokatora, 
                         "SyKthLokatora",obj.syKthLokatora, 
                         "KodBudynku",obj.kodBudynku,
                         "NrDomu",obj.nrDomu, 
                         "NrLokalu",obj.nrLokalu,
                         "RokOd",obj.rokOd.Value.ToString(),
                         "McOd",obj.mcOd.Value.ToString()
                        }
                    );
            else
                try
                {
                    dgMain.Row = zap;
                }
                catch
                {
                    // If the remembered index no longer exists after the reload, setting Row
                    // throws and the last row is chosen, for example 5 rows left and zap 7 gives
                    // row 4.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }

        /// <summary>
        /// Przycisk Ok
        /// </summary>
        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means no record is selected, so the warning is shown and nothing else
            // happens.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // The object is rebuilt from the seven key columns of the selected row; any
                // failure in parsing or lookup leaves the controller's czDoplaty null, and the
                // form still closes.
                CZDoplaty obj = CZDoplaty.DajObiekt(dgMain._BiezacyRekord["SySlowLokatora"].ToString(),
                        dgMain._BiezacyRekord["SyKthLokatora"].ToString(),
                        dgMain._BiezacyRekord["KodBudynku"].ToString(),
                        dgMain._BiezacyRekord["NrDomu"].ToString(),
                        dgMain._BiezacyRekord["NrLokalu"].ToString(),
                        int.Parse(dgMain._BiezacyRekord["RokOd"].ToString()),
                        int.Parse(dgMain._BiezacyRekord["McOd"].ToString())
                    );
                cntrl.czDoplaty = obj;
            }
            catch
            {
                cntrl.czDoplaty = null;
            }

            Close();
        }

        /// <summary>
        /// Przycisk Usuń
        /// </summary>
        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Deletion goes ahead only on an explicit Yes in the confirmation dialog.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            try
            {
                CZDoplaty obj = CZDoplaty.DajObiekt(dgMain._BiezacyRekord["SySlowLokatora"].ToString(),
                        dgMain._BiezacyRekord["SyKthLokatora"].ToString(),
                        dgMain._BiezacyRekord["KodBudynku"].ToString(),
                        dgMain._BiezacyRekord["NrDomu"].ToString(),
                        dgMain._BiezacyRekord["NrLokalu"].ToString(),
                        int.Parse(dgMain._BiezacyRekord["RokOd"].ToString()),
                        int.Parse(dgMain._BiezacyRekord["McOd"].ToString())
                    );
                // A failed lookup or Usun jumps to the outer catch, so the grid is not reloaded
                // and only the failure message appears.
                int zap = (int)dgMain.Row;
                obj.Usun();
                DajDane();
                try
                {
                    dgMain.Row = zap;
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

        /// <summary>
        /// Przycisk Zmień
        /// </summary>
        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CZDoplaty obj = CZDoplaty.DajObiekt(dgMain._BiezacyRekord["SySlowLokatora"].ToString(),
                        dgMain._BiezacyRekord["SyKthLokatora"].ToString(),
                        dgMain._BiezacyRekord["KodBudynku"].ToString(),
                        dgMain._BiezacyRekord["NrDomu"].ToString(),
                        dgMain._BiezacyRekord["NrLokalu"].ToString(),
                        int.Parse(dgMain._BiezacyRekord["RokOd"].ToString()),
                        int.Parse(dgMain._BiezacyRekord["McOd"].ToString())
                    );
                int zap = dgMain.Row;

                // When the controller returns null, the cursor goes back to the remembered row
                // instead of a matching record.
                obj = cntrl.Modyfikuj(obj, this);

                DajDane();

                if (obj != null)
                {
                    dgMain._UstawNaWierszu(new string[] 
                        {"SySlowLokatora",obj.sySlowLokatora, 
                         "SyKthLokatora",obj.syKthLokatora, 
                         "KodBudynku",obj.kodBudynku,
                         "NrDomu",obj.nrDomu, 
                         "NrLokalu",obj.nrLokalu,
                         "RokOd",obj.rokOd.Value.ToString(),
                         "McOd",obj.mcOd.Value.ToString()

                        }
                    );
                }
                else
                    try
                    {
                        dgMain.Row = zap;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
            }
            catch (Exception hjh)
            {
                // The caught exception is passed to the message so the user sees the cause of the
                // failure.
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, hjh);
            }
        }

        /// <summary>
        /// Pole obliczeń
        /// </summary>
        private void obliczeniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed explicitly because a form shown with ShowDialog is not
            // disposed when it closes.
            FrmObliczenia frm = new FrmObliczenia(upr, cntrl);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// Pole rozliczania z FK
        /// </summary>
        private void przekazanieDoFKToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reset before the dialog so that the second form opens only if this run of the dialog
            // sets the flag; a true value left from an earlier run would otherwise open it.
            cntrl.vFKOK = false; //domyślnie

            FrmDoplaty_RozliczFK frm = new FrmDoplaty_RozliczFK(upr, cntrl);
            frm.ShowDialog(this);
            frm.Dispose();

            if (cntrl.vFKOK)
            {
                FrmWyborDlaDotacji frmW = new FrmWyborDlaDotacji(upr, cntrl);
                frmW.ShowDialog(this);
                frmW.Dispose();
            }
        }

        /// <summary>
        /// Pole wydruków
        /// </summary>
        private void wydrukDoplatZaOkresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same modal pattern as the other menu items, sharing the permissions object and
            // controller, with explicit disposal afterwards.
            FrmWydrukDoplat frm = new FrmWydrukDoplat(upr, cntrl);
            frm.ShowDialog(this);
            frm.Dispose();
        }
    }
}
