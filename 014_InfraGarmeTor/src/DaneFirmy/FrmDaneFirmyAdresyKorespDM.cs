/*
 * A modal dialog that adds or edits one correspondence address of the company passed to the
 * constructor. Dopisz and Modyfikuj set the mode, with Modyfikuj first copying the record into the
 * controls. Both then show the dialog and return the ent field once it closes. btnOk_Click
 * validates, builds a fresh record from the controls and hands it to the controller to insert or
 * update. A failure or cancel leaves ent null. Picking a country retargets both town boxes and the
 * postal-code mask.
 */
using System;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.GarmeTor.DaneFirmy;

namespace Infra.GarmeTor.DaneFirmy
{
    public partial class FrmDaneFirmyAdresyKorespDM : Form
    {
        Bezpieczenstwo.Uprawnienia upr;
        CntrlDaneFirmy cntrl;
        /// <summary>
        /// Chooses insert or update in btnOk_Click.
        /// </summary>
        bool modyfikacja;
        /// <summary>
        /// Record being edited; only its nrKol is read back when saving.
        /// </summary>
        XFirmaCechyKoresp modyfikowany;
        XFirmaCechy firma;
        /// <summary>
        /// Result handed back by Dopisz and Modyfikuj: the saved record, or null.
        /// </summary>
        XFirmaCechyKoresp ent;

        public FrmDaneFirmyAdresyKorespDM(Bezpieczenstwo.Uprawnienia upr, CntrlDaneFirmy cntrl, XFirmaCechy firma)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.firma = firma;
            this.infraFormExtender1.ExtendForm();
        }

        internal XFirmaCechyKoresp Dopisz(IWin32Window oknoRodzica)
        {
            this.modyfikacja = false;
            this.Text += "dopisywanie";

            // ShowDialog blocks until Close, so the value returned is whatever btnOk_Click or
            // btnAnuluj_Click left in ent.
            this.ShowDialog(oknoRodzica);

            return this.ent;
        }

        internal XFirmaCechyKoresp Modyfikuj(XFirmaCechyKoresp ent, IWin32Window oknoRodzica)
        {
            this.modyfikacja = true;
            this.modyfikowany = ent;

            this.Text += "modyfikacja";

            this.chkAktywny.Checked = ent.domyslny;
            this.pskKraj.Text = ent.syKraj;
            this.txtKodPoczt.Text = ent.kodPoczt;
            this.txtNaFirmy1.Text = ent.naFirmy1;
            this.txtNaFirmy2.Text = ent.naFirmy2;
            this.txtNaFirmy3.Text = ent.naFirmy3;
            this.txtNaFirmy4.Text = ent.naFirmy4;
            this.txtNaSkrFirmy.Text = ent.naSkrFirmy;
            this.txtNrDomu.Text = ent.nrDomu;
            this.txtNrLokalu.Text = ent.nrLokalu;
            this.txtUlica.Text = ent.ulica;
            this.ideDataObowOd.Value = ent.dataObowOd;
            this.mcbIdMiejscowosc.SelectedValue = ent.idMiejscowosc;
            this.mcbIdPocztaMiejsc.SelectedValue = ent.idPocztaMiejsc;

            this.ShowDialog(oknoRodzica);

            return this.ent;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // When validation fails the handler returns and the dialog stays open for correction.
            if (!Infra.Formy.InfraFormExtender.Validate(this))
                return;

            if (!this.modyfikacja)
            {
                // A new record gets nrKol 0 and is stamped with the current login and local time.
                ent = new XFirmaCechyKoresp(CntrlXOkresy.okresFirmy.okresO, this.firma.sySlow, this.firma.syPodm, 0, this.ideDataObowOd.Value, this.pskKraj.Text, this.txtNaSkrFirmy.Text, this.txtNaFirmy1.Text, this.txtNaFirmy2.Text, this.txtNaFirmy3.Text, this.txtNaFirmy4.Text, this.txtKodPoczt.Text,  this.mcbIdPocztaMiejsc.SelectedValue, this.mcbIdMiejscowosc.SelectedValue, this.txtUlica.Text, this.txtNrDomu.Text, this.txtNrLokalu.Text, this.chkAktywny.Checked, this.upr.Login, DateTime.Now);
                try
                {
                    // Close runs only after the insert succeeds; on an exception ent is cleared
                    // and the dialog stays open so the user can retry or cancel.
                    cntrl.DopiszAdresInt(ent);
                    this.Close();
                }
                catch (Exception exp)
                {
                    this.ent = null;
                    OknaDialogowe.DodawanieNiePowiodloSie(this, exp);
                }
            }
            else
            {
                // Reusing the edited record's nrKol keeps the update pointed at the same entry;
                // every other value comes from the controls.
                ent = new XFirmaCechyKoresp(CntrlXOkresy.okresFirmy.okresO, this.firma.sySlow, this.firma.syPodm, this.modyfikowany.nrKol, this.ideDataObowOd.Value, this.pskKraj.Text, this.txtNaSkrFirmy.Text, this.txtNaFirmy1.Text, this.txtNaFirmy2.Text, this.txtNaFirmy3.Text, this.txtNaFirmy4.Text, this.txtKodPoczt.Text, this.mcbIdPocztaMiejsc.SelectedValue, this.mcbIdMiejscowosc.SelectedValue, this.txtUlica.Text, this.txtNrDomu.Text, this.txtNrLokalu.Text, this.chkAktywny.Checked, this.upr.Login, DateTime.Now);
                try
                {
                    cntrl.ModyfikujAdresInt(ent);
                    this.Close();
                }
                catch (Exception exp)
                {
                    this.ent = null;
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exp);
                }
            }
        }
        private void pskKraj_OnTextChange(object sender, EventArgs args)
        {
            try
            {
                // If Wartosc is null or not an XPanstwa, the cast or CountryCode access throws and
                // the empty catch keeps the previous country filter and mask.
                XPanstwa panstwo = (XPanstwa)pskKraj.Wartosc;
                this.mcbIdMiejscowosc._Kraj = panstwo.CountryCode;
                this.mcbIdPocztaMiejsc._Kraj = panstwo.CountryCode;
                // Only "PL" gets the mask "00-000", matching codes such as 00-950; any other
                // country clears the mask.
                if (panstwo.CountryCode == "PL")
                    this.txtKodPoczt.EditMask = "00-000";
                else
                    this.txtKodPoczt.EditMask = "";
            }
            catch { }
        }

        private void pskKraj_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlXPanstwa cntrl = new CntrlXPanstwa(upr);
            // A null result means nothing was chosen, and the field is left as it was.
            XPanstwa ent = cntrl.Szukaj(this);
            if (ent != null)
            {
                this.pskKraj.Text = ent.CountryCode;
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clearing ent tells the caller the dialog was cancelled.
            this.ent = null;
            this.Close();
        }
    }
}
