/*
 * Shows, for one decision chosen by number, the amount still owed, its payment term and the
 * interest accrued up to a chosen day. Editing or searching the number field runs the text-change
 * handler, which loads the record into dec, fills the amounts, resets the day to today and
 * calculates interest. Each change of the day field, whether typed or set by the Today, Tomorrow
 * and Day-after buttons, recalculates interest from the same dec.
 */
using System;
using System.Windows.Forms;
using Infra.Mandaty.OdsetkiW;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Formatka służy do wyliczania odsetek za dany okres dla ciągle istniejącej decyzji dla celów zapłat lub aktualizacji w bazie danych
    /// </summary>
    public partial class FrmOdsetkiDecyzjiW : Form
    {
        Uprawnienia upr;

        Mandaty.DecyzjeW.CntrlDecyzjeW cntrl;
        /// <summary>
        /// Obiekt danej decyzji, od której kwoty należy wyliczyć odsetki na wybrany dzień
        /// </summary>
        private DebtDecisionRecord dec;





        /// <summary>
        /// Konstruktor formatki odsetek
        /// </summary>
        /// <param name="cntrl">Parametr przekazywany z akcji wywołania</param>
        /// <param name="upr">Parametr przekazywany z akcji wywołania, określa rodzaj proewdzenia</param>
        public FrmOdsetkiDecyzjiW(Mandaty.DecyzjeW.CntrlDecyzjeW cntrl, Uprawnienia upr)
        {
            this.upr = upr;

            this.cntrl = cntrl;

            InitializeComponent();
        }

        private void pskDecyzja_OnTextChange(object sender, EventArgs args)
        {

            // Any failed lookup counts as no decision, so the else branch below clears the fields.
            try { dec = DebtDecisionRecord.GetByNumber(pskDecyzja.Text); } catch { dec = null; }
            if (dec != null)
            {
                // Instalment decisions have no single term, so the term field is hidden and the
                // schedule button is shown instead.
                if (!dec.wskRaty.Value)
                {
                    dtpTermPlat.Visible = true;
                    dtpTermPlat.Value = dec.TerminPlatnosciPoZmianach().Value;
                    this.btnRatyHarmonogram.Visible = false;
                }
                else
                {
                    dtpTermPlat.Visible = false;
                    this.btnRatyHarmonogram.Visible = true;
                }

                // Remaining amount is the amount after changes, plus reminder costs for this
                // number, minus payments; for example 1000 + 20 - 300 = 720.
                decimal pozostalo = dec.KwotaDecyzjiPoZmianach() + MDTUpomnieniaW.DajSumeKosztowUpomnienia(pskDecyzja.Text) - dec.Zaplacono();

                nudKwotaDec.Value = pozostalo;
                dtpNaDzien.Value = DateTime.Today;
                // Called explicitly because the day may already be today, in which case setting it
                // need not raise TextChanged.
                this.WyliczOdsetki();
            }
            else
            {
                this.btnRatyHarmonogram.Visible = false;
                dtpTermPlat.Visible = true;
                nudOdsetki.Value = 0;
                nudKwotaDec.Value = 0;
                dtpTermPlat.Value = DateTime.Today;
                dtpNaDzien.Value = DateTime.Today;
            }
        }

        private void WyliczOdsetki()
        {
            // With no loaded decision, changing the day leaves the interest field as it is.
            if (dec != null)
            {
                CntrlOdsetkiW cntrlOdsetki = CntrlOdsetkiW.DajUchwyt(upr);
                nudOdsetki.Value = cntrlOdsetki.DajNaliczoneOdsetki(dec, false, true, dtpNaDzien.Value, null, false, true);
            }
        }

        private void pskDecyzja_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlDecyzjeW cntrl = new Mandaty.DecyzjeW.CntrlDecyzjeW(upr);
            DebtDecisionRecord Dec = null;
            // Looking up the current text first lets the search start from that decision; a failed
            // lookup leaves it null.
            if (pskDecyzja.Text != "") { try { Dec = DebtDecisionRecord.GetByNumber(pskDecyzja.Text); } catch { } }

            Dec = cntrl.Szukaj(Dec, this);

            if (Dec != null)
            {
                pskDecyzja.Text = Dec.nrDec.ToString();
            }


        }

        private void btnRatyHarmonogram_Click(object sender, EventArgs e)
        {
            // The schedule view takes the decision number as text and is disposed once its modal
            // dialog closes.
            using (FrmRatyWView view = new FrmRatyWView(pskDecyzja.Text))
            {
                view.ShowDialog(this);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Today, Tomorrow and Day-after only set the day; the recalculation comes from the
        /// TextChanged handler below.
        /// </summary>
        private void btnDzis_Click(object sender, EventArgs e)
        {
            this.dtpNaDzien.Value = DateTime.Today;
        }

        private void btnJutro_Click(object sender, EventArgs e)
        {
            this.dtpNaDzien.Value = DateTime.Today.AddDays(1);
        }

        private void btnPojutrze_Click(object sender, EventArgs e)
        {
            this.dtpNaDzien.Value = DateTime.Today.AddDays(2);
        }

        private void dtpNaDzien_TextChanged(object sender, EventArgs e)
        {
            this.WyliczOdsetki();
        }
    }
}
