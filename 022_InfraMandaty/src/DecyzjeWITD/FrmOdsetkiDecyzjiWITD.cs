/*
 * Lets the user pick a decision by number and see its remaining amount and the interest accrued as
 * of a chosen day. Each text change in pskDecyzja looks up the decision into the field dec, then
 * refreshes the amount, the payment term or schedule button, and the interest. Changing
 * dtpNaDzien, directly or through the today, tomorrow and day-after buttons, recomputes interest
 * through WyliczOdsetki, which reads the shared dec.
 */
using System;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Mandaty.OdsetkiWITD;

namespace Infra.Mandaty.DecyzjeWITD
{
    public partial class FrmOdsetkiDecyzjiWITD : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;
        /// <summary>
        /// This is the current decision. It is null when the text matches none or the lookup
        /// throws, and WyliczOdsetki then does nothing.
        /// </summary>
        private MDTDecyzjeWITD dec;

        public FrmOdsetkiDecyzjiWITD(CntrlDecyzjeWITD cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;

            InitializeComponent();
        }

        private void pskDecyzja_OnTextChange(object sender, EventArgs args)
        {
            // Any lookup exception is treated as "not found".
            try { dec = MDTDecyzjeWITD.FindByDecisionNumber(pskDecyzja.Text); } catch { dec = null; }

            if (dec != null)
            {
                // Installment decisions have no single due date, so the date field is hidden and
                // the schedule button is shown instead.
                if (!dec.wskRaty.Value)
                {
                    dtpTermPlat.Visible = true;
                    dtpTermPlat.Value = dec.TerminPlatnosciPoZmianach(null).Value;
                    btnRatyHarmonogram.Visible = false;
                }
                else
                {
                    dtpTermPlat.Visible = false;
                    btnRatyHarmonogram.Visible = true;
                }

                // The remaining amount is the amount after changes, plus reminder costs for this
                // number, minus what was paid. For example, 1000 + 50 - 300 = 750.
                decimal kwotaDec = dec.KwotaDecyzjiPoZmianach() + MDTUpomnieniaWITD.DajSumeKosztowUpomnienia(pskDecyzja.Text) - dec.Zaplacono();
                nudKwotaDec.Value = kwotaDec;

                // Setting the date may already recompute interest through ValueChanged. The
                // explicit call below also covers the case where the date was already today.
                dtpNaDzien.Value = DateTime.Today;

                WyliczOdsetki();
                
            }
            else
            {

                // When no decision is found, the fields reset to zero and today, and the interest
                // is not computed.
                btnRatyHarmonogram.Visible = false;
                dtpTermPlat.Visible = true;
                nudOdsetki.Value = 0;
                nudKwotaDec.Value = 0;
                dtpTermPlat.Value = DateTime.Today;
                dtpNaDzien.Value = DateTime.Today;

            }
        }

        private void WyliczOdsetki()
        {
            if (dec != null)
            {
                // This local cntrl shadows the field of the same name.
                CntrlOdsetkiWITD cntrl = CntrlOdsetkiWITD.DajUchwyt(upr);

                // Interest is computed as of the date chosen in dtpNaDzien.
                nudOdsetki.Value = cntrl.DajNaliczoneOdsetki(dec, false, true, dtpNaDzien.Value, null, false, true);
            }
        }

        private void pskDecyzja_OnSzukajClick(object sender, EventArgs args)
        {
            // The local cntrl and dec here shadow the fields. Setting pskDecyzja.Text at the end
            // fires OnTextChange, and that is what updates the field dec.
            CntrlDecyzjeWITD cntrl = new CntrlDecyzjeWITD(upr);

            MDTDecyzjeWITD dec = null;

            if (pskDecyzja.Text != "")
            {
                try
                {
                    dec = MDTDecyzjeWITD.FindByDecisionNumber(pskDecyzja.Text);
                }
                catch { }
            }

            // The decision matched from the current text, or null, is passed to Szukaj as its
            // starting point.
            dec = cntrl.Szukaj(dec, this);

            if (dec != null)
            {
                pskDecyzja.Text = dec.nrDec.ToString();
            }
        }

        private void btnRatyHarmonogram_Click(object sender, System.EventArgs e)
        {
            using (FrmRatyWITDView frm = new FrmRatyWITDView(pskDecyzja.Text))
            {
                frm.ShowDialog(this);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDzis_Click(object sender, EventArgs e)
        {
            dtpNaDzien.Value = DateTime.Today;
        }

        private void btnJutro_Click(object sender, EventArgs e)
        {
            dtpNaDzien.Value = DateTime.Today.AddDays(1);
        }

        private void btnPojutrze_Click(object sender, EventArgs e)
        {
            dtpNaDzien.Value = DateTime.Today.AddDays(2);
        }

        /// <summary>
        /// Despite its name, this handler is wired to ValueChanged.
        /// </summary>
        private void dtpNaDzien_TextChanged(object sender, EventArgs e)
        {
            WyliczOdsetki();
        }
    }
}
