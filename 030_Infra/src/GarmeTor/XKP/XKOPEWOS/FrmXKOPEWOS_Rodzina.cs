/*
 * Shows the selected person's family members in a grid bound to a dataset supplied by the
 * controller, and copies the current row's details into disabled fields below the grid. Opening
 * the window sets the work mode, reloads the data, merges menus and then shows or activates the
 * form. Each grid move refills the detail fields. The add, change and delete buttons hand the work
 * to the controller, then reload the dataset and reposition the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    public partial class FrmXKOPEWOS_RODZINA : OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Controller that supplies dsRodz and carries out Dopisz, Modyfikuj and Usun for this
        /// window.
        /// </summary>
        private CtrlXKOPEWOS_RODZINA cntrl;
        private Uprawnienia upraw;
        public FrmXKOPEWOS_RODZINA(CtrlXKOPEWOS_RODZINA cOkno, Uprawnienia upr)
            : base(cOkno)
        {
            InitializeComponent();
            infraFormExtender.ExtendForm();
            cntrl = cOkno;
            upraw = upr;
        }

        /// <summary>
        /// The public entry always opens the window in editing mode.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Edytowanie);
        }

        private void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;
            WczytanieDanychWybranejOsoby();
            if (this.MainMenuStrip != null)
            {
                // Menus merge only when this menu allows it and the caller has a menu. AllowMerge
                // is then cleared, so opening the window again does not merge a second time.
                if ((this.MainMenuStrip.AllowMerge) && (oknowywolujace != null &&
                      oknowywolujace.MainMenuStrip != null))
                {
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, this.MainMenuStrip);
                }
                this.MainMenuStrip.AllowMerge = false;
            }
            // Add, change and delete are reachable only in editing mode; in any other mode the
            // grid is view-only.
            panelKlawisze.Enabled = TrybPracyOkna == TrybPracyOknaEnum.Edytowanie;
            if (this.Visible)
                Activate();
            else
                Show(oknowywolujace);
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            base.WczytanieDanychWybranejOsoby();
            // Takes the controller's dataset on every load, replacing the instance created in the
            // designer. The binding source is pointed at it again and its DataMember re-set to
            // select the XKOPRodzina table.
            dsRodzina = cntrl.dsRodz;
            bsRodzina.DataSource = dsRodzina;
            bsRodzina.DataMember = "XKOPRodzina";
            WczytanieDanychDoKontrolek();
        }

        protected void WczytanieDanychDoKontrolek()
        {
            // Every field is cleared and Zmień disabled first, so an empty list shows no values
            // left over from the previously selected row.
            XKOPRodzina xKOPRodzina = null;
            txtBDokTozsam.Text = "";
            txtBoxNrDokum.Text = "";
            txtBAdres.Text = "";
            txtBStNiepelnospr.Text = "";
            txtBOkresNOd.Text = "";
            txtBOkresNDo.Text = "";
            txtBOkresZusOd.Text = "";
            txtBOkresZusDo.Text = "";
            txtBDataDokZgl.Text = "";
            txtBDataDokWyr.Text = "";
            chBUbezpZUS.Checked = false;
            btnZmien.Enabled = false;

            if (bsRodzina.Current != null)
            {
                btnZmien.Enabled = true;
                xKOPRodzina = XKOPRodzina.DataRow2XKOPRodzina(((DataRowView)bsRodzina.Current).Row);

                txtBDokTozsam.Text = xKOPRodzina.typDokum;
                txtBoxNrDokum.Text = xKOPRodzina.nrDokum;

                // The address is filled only when the row has another address; otherwise the field
                // stays empty.
                if (xKOPRodzina.innyAdresZam.Value)
                {
                    string nazMiasto = "";
                    try
                    {
                        // A failed city lookup is swallowed and the address is still built without
                        // the city. For example, street "Polna", house "5" and flat "2" give " ul.
                        // Polna 5 2".
                        nazMiasto = GarmeTor.XSlMiast.DajObiekt(xKOPRodzina.adStNrMiasta.Value).nMiasta;
                    }
                    catch { }

                    txtBAdres.Text = nazMiasto + " ul. " + xKOPRodzina.adStUlica + " " + xKOPRodzina.adStNrDomu + " " + xKOPRodzina.adStNrMiesz;
                }
                
                // czyUbezpZUS is read with .Value, so a row with it unset throws here, unlike
                // kodStNiepelnospr and the dates, which fall back to an empty string.
                txtBStNiepelnospr.Text = xKOPRodzina.kodStNiepelnospr.HasValue ? xKOPRodzina.kodStNiepelnospr.Value.ToString() : "";
                txtBOkresNOd.Text = xKOPRodzina.dataOdNiepelnospr.HasValue ? xKOPRodzina.dataOdNiepelnospr.Value.ToShortDateString() : "";
                txtBOkresNDo.Text = xKOPRodzina.dataDoNiepelnospr.HasValue ? xKOPRodzina.dataDoNiepelnospr.Value.ToShortDateString() : "";

                chBUbezpZUS.Checked = xKOPRodzina.czyUbezpZUS.Value;
                txtBOkresZusOd.Text = xKOPRodzina.dataOdZUS.HasValue ? xKOPRodzina.dataOdZUS.Value.ToShortDateString() : "";
                txtBOkresZusDo.Text = xKOPRodzina.dataDoZUS.HasValue ? xKOPRodzina.dataDoZUS.Value.ToShortDateString() : "";

                txtBDataDokZgl.Text = xKOPRodzina.dataDokZglosz.HasValue ? xKOPRodzina.dataDokZglosz.Value.ToShortDateString() : "";
                txtBDataDokWyr.Text = xKOPRodzina.dataDokWyrej.HasValue ? xKOPRodzina.dataDokWyrej.Value.ToShortDateString() : "";
            }
            
        }

        /// <summary>
        /// Keeps the detail fields in step with whichever row the grid selects.
        /// </summary>
        private void bsRodzina_PositionChanged(object sender, EventArgs e)
        {
            WczytanieDanychDoKontrolek();
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            cntrl.Dopisz(this);
            WczytanieDanychWybranejOsoby();
            // Moves to the last row after the reload.
            bsRodzina.MoveLast();
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            // The position is saved because reloading rebinds the source; it is restored by index
            // afterward. The button is enabled only when a current row exists.
            int pozycja = bsRodzina.Position;
            XKOPRodzina xKOPRodzina = XKOPRodzina.DataRow2XKOPRodzina(((DataRowView)bsRodzina.Current).Row);
            cntrl.Modyfikuj(xKOPRodzina, this);
            WczytanieDanychWybranejOsoby();
            bsRodzina.Position = pozycja;
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            // Current is null when the list is empty, and then a message is shown instead.
            XKOPRodzina xKOPRodzina = bsRodzina.Current != null ? XKOPRodzina.DataRow2XKOPRodzina(((DataRowView)bsRodzina.Current).Row) : null;
            if (xKOPRodzina != null)
            {
                if (OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
                {
                    try
                    {
                        // The list is reloaded only when Usun reports success. A
                        // BrakUprawnienException is shown as a missing-permission message, and any
                        // other exception as a failed deletion.
                        if (cntrl.Usun(xKOPRodzina))
                            WczytanieDanychWybranejOsoby();
                    }
                    catch (BrakUprawnienException)
                    {
                        OknaDialogowe.BrakUprawnieniaDoFunkcji();
                    }
                    catch (Exception exc)
                    {
                        OknaDialogowe.UsuniecieNiePowiodloSie(this.FindForm(), exc);
                    }
                }
            }
            else
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.");
        }
    }
}
