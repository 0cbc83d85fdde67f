/*
 * Shows the notes and attachments of an order or, when the controller has no idZamow, of the payer
 * of the CRMZlecNag record for its nrZlec. On Shown the form hides the add, change and delete
 * buttons the user has no rights to, fills the read-only header once, and then calls SetData to
 * load the grid through the controller. Each change of the current grid row updates the note and
 * description boxes, the file button and the controller's nrZlec. The add, change, show-file and
 * delete handlers hand the work to the controller or the entity, reload the grid, and then try to
 * reselect a row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    public partial class FrmZalaczniki : Form
    {
        /// <summary>
        /// Shared with the caller: idZamow chooses the header source, GetData fills the dataset,
        /// and nrZlec is overwritten whenever the selected row changes.
        /// </summary>
        private CntrlZalaczniki cntrl;
        private Uprawnienia upr;

        internal FrmZalaczniki(Uprawnienia pUpr, CntrlZalaczniki pCntrl)
        {
            this.InitializeComponent();
            this.cntrl = pCntrl;
            this.upr = pUpr;
            // Must follow InitializeComponent, which creates infraFormExtender1; before it the
            // field is null.
            this.infraFormExtender1.ExtendForm();
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the grid's filter row to match the check box.
            this.dgMain._WidocznyWierszFiltra = this.checkFiltr.Checked;
        }

        private void FrmZalaczniki_Shown(object sender, EventArgs e)
        {
            // Button visibility is set once, when the form is shown, from a permission key that
            // differs only in its last part.
            this.infraForm4Buttons.btnUsun.Visible = this.upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK", "USUN");
            this.infraForm4Buttons.btnDopisz.Visible = this.upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK", "NOWY");
            this.infraForm4Buttons.btnZmien.Visible = this.upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK", "ZMIANA");

            if (this.cntrl.idZamow.HasValue)
            {
                var zam = CRMZamow.DajObiekt(this.cntrl.idZamow.Value);
                this.txtIdZamow.Text = this.cntrl.idZamow.Value.ToString();
                // The quoted slashes print a literal '/' whatever date separator the current
                // culture uses.
                this.txtDataZamow.Text = zam.dataZamow.Value.ToString("dd'/'MM'/'yyyy");
                this.txtSySlow.Text = zam.sySlow;
                this.txtSyKth.Text = zam.syKth;
                if (zam.kthIdMedia != null)
                {
                    this.txtKthMail.Text = Infra.GarmeTor.XMedia.DajObiekt(zam.sySlow, zam.syKth, zam.kthIdMedia).zawartosc;
                }

                var kth = Infra.GarmeTor.XSlKth.DajObiekt(zam.sySlow, zam.syKth);
                // The six name parts are always joined with single spaces, so empty parts leave
                // extra spaces in the text.
                txtNaKth.Text = kth.naKth1 + " " + kth.naKth2 + " " + kth.naKth3 + " " + kth.naKth4 + " " + kth.naKth5 + " " +kth.naKth6;
                // The flat number is added after "/" only when it is non-empty: ulica "Polna",
                // nrDomu "3", nrLokalu "7" gives "Polna 3/7", and an empty nrLokalu gives "Polna
                // 3".
                txtKthUlica.Text = kth.ulica + " " + kth.nrDomu + (kth.nrLokalu.Length > 0 ? "/" + kth.nrLokalu : "");
                // An id of 0 means no city. The second city name is added after ", " only when its
                // id differs from the first, so ids 5 and 5 give "kod city", while ids 5 and 8
                // give "kod city5, city8".
                txtKthAdres.Text = kth.kodPoczt + " " + (kth.idPocztaMiejsc == 0 ? "" : Infra.GarmeTor.XSlMiast.DajObiekt(kth.idPocztaMiejsc).nMiasta) +
                                                     (kth.idMiejscowosc == 0 ? "" : (kth.idMiejscowosc == kth.idPocztaMiejsc ? "" : ", " + Infra.GarmeTor.XSlMiast.DajObiekt(kth.idMiejscowosc).nMiasta));
            }
            else
            {
                var zlec = CRMZlecNag.DajObiekt(this.cntrl.nrZlec);
                // With no payer on the record the header boxes stay empty and only the grid is
                // loaded.
                if (zlec.platnikSySlow != null)
                {
                    this.txtSySlow.Text = zlec.platnikSySlow;
                    this.txtSyKth.Text = zlec.platnikSyKth;
                    if (zlec.platnikIdMedia != null)
                    {
                        this.txtKthMail.Text = Infra.GarmeTor.XMedia.DajObiekt(zlec.platnikSySlow, zlec.platnikSyKth, zlec.platnikIdMedia).zawartosc;
                    }
                    var kth = Infra.GarmeTor.XSlKth.DajObiekt(zlec.platnikSySlow, zlec.platnikSyKth);
                    txtNaKth.Text = kth.naKth1 + " " + kth.naKth2 + " " + kth.naKth3 + " " + kth.naKth4 + " " + kth.naKth5 + " " + kth.naKth6;
                    txtKthUlica.Text = kth.ulica + " " + kth.nrDomu + (kth.nrLokalu.Length > 0 ? "/" + kth.nrLokalu : "");
                    txtKthAdres.Text = kth.kodPoczt + " " + (kth.idPocztaMiejsc == 0 ? "" : Infra.GarmeTor.XSlMiast.DajObiekt(kth.idPocztaMiejsc).nMiasta) +
                                                       (kth.idMiejscowosc == 0 ? "" : (kth.idMiejscowosc == kth.idPocztaMiejsc ? "" : ", " + Infra.GarmeTor.XSlMiast.DajObiekt(kth.idMiejscowosc).nMiasta));

                }

            }

            // Runs last, so the grid is filled after the header.
            this.SetData();
        }

        /// <summary>
        /// Called after each add, change or delete so the grid shows the rows the controller
        /// returns now.
        /// </summary>
        private void SetData()
        {
            this.cntrl.GetData(dsZalaczniki);
            this.bdsZalaczniki.DataSource = this.dsZalaczniki;
            this.dgMain.DataSource = this.bdsZalaczniki;

        }



        private void bdsZalaczniki_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // Current is null or not a row while the list is empty or being rebound; the
                // Komentarz, Opis and file-button state are then cleared.
                DataRowView drv = bdsZalaczniki.Current as DataRowView;
                if (drv == null)
                {
                    pokazPlik.Enabled = false;
                    this.txtKomentarz.Text = "";
                    this.txtOpis.Text = "";
                    return;
                }
                DSCRMZalaczniki.CRMZalacznikiRow r = (DSCRMZalaczniki.CRMZalacznikiRow)drv.Row;
                pokazPlik.Enabled = r.JestZalacznik;

                // The controller's nrZlec follows the selected attachment row.
                this.cntrl.nrZlec = r.NrZlec;
                this.txtKomentarz.Text = r.Komentarz;
                this.txtOpis.Text = r.Opis;
            }
            catch { }
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The index is kept so the same position can be restored when the controller returns
            // no new record.
            var row = this.dgMain.Row;

            var nowyZalacz = this.cntrl.Dodaj(this);
            this.SetData();

            if (nowyZalacz != null)
            {
                // A returned record is found again by IdZalacznika after the reload. Otherwise the
                // old index is set, and if that fails the last row is selected.
                dgMain._UstawNaWierszu("IdZalacznika", nowyZalacz.idZalacznika.ToString());
            }
            else
            {
                try { this.dgMain.Row = row; }
                catch { this.dgMain.Row = this.dgMain.Rows.Count - 1; }
            }
        }

        private void pokazPlik_Click(object sender, EventArgs e)
        {
            // An index of -1 means no record is selected, so there is nothing to show.
            if (this.dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            var row = this.dgMain.Row;

            // The record is read again by IdZalacznika from the selected grid row.
            var zal = CRMZalaczniki.DajObiekt(int.Parse(this.dgMain._BiezacyRekord["IdZalacznika"].ToString()));
            // The grid is not reloaded here; the selection is only restored afterwards.
            this.cntrl.PokazPlik(zal, this);
            if (zal != null)
            {
                dgMain._UstawNaWierszu("IdZalacznika", zal.idZalacznika.ToString());
            }
            else
            {
                try { this.dgMain.Row = row; }
                catch { this.dgMain.Row = this.dgMain.Rows.Count - 1; }
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (this.dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Parsing the id, loading the entity, the edit and the reload all sit in this try, so
            // any exception among them shows the modification-failed dialog.
            try
            {
                CRMZalaczniki zaloc = CRMZalaczniki.DajObiekt(int.Parse(this.dgMain._BiezacyRekord["IdZalacznika"].ToString()));
                var row = this.dgMain.Row;

                zaloc = this.cntrl.Modyfikuj(zaloc, this);
                this.SetData();

                if (zaloc != null)
                {
                    dgMain._UstawNaWierszu("IdZalacznika", zaloc.idZalacznika.ToString());
                }
                else
                {
                    try { this.dgMain.Row = row; }
                    catch { this.dgMain.Row = this.dgMain.Rows.Count - 1; }
                }
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {

            if (this.dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Nothing is deleted unless the user answers Yes.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                CRMZalaczniki zal = CRMZalaczniki.DajObiekt(int.Parse(this.dgMain._BiezacyRekord["IdZalacznika"].ToString()));
                var row = this.dgMain.Row;
                zal.Usun();

                this.SetData();
                // After the reload the old index may point past the end, for example when the last
                // row was deleted; if setting it fails, the last row is selected.
                try { this.dgMain.Row = row; }
                catch { this.dgMain.Row = this.dgMain.Rows.Count - 1; }

            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            Infra.Formy.InfraFlexGrid dg = (Infra.Formy.InfraFlexGrid)sender;

            int col = dg.Col;
            // A double-click on the ZalacznikNazwa column opens the file. Any other column opens
            // the edit, but only with the same ZMIANA permission that controls the change button.
            if (dg.Cols[col].Name == "ZalacznikNazwa")
            {
                this.pokazPlik_Click(sender, e);
            }
            else
            {
                if (upr.CzyUprawniony("CRM", "ZALACZNIKI", "WIDOK", "ZMIANA"))
                {
                    infraForm4Buttons_ZmienClick(sender, e);
                }
            }
        }
    }
}
