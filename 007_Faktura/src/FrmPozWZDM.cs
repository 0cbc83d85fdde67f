/*
 * Lets the user enter a new line of a WZ document or edit the line held in cntrlTT.tran. The
 * constructor stores the shared controller and the edit flag. On Shown, new mode loads the payer's
 * default discount percent and edit mode fills the fields from the stored transaction. Entering a
 * symbol (on Leave or through the help dialog) runs WyswietlDane, which loads kama/kaim and the
 * prices. Each value change then runs Przelicz to keep discount, sale price, net, VAT and gross
 * consistent. OK validates the values, rechecks stock and writes the line inside a database
 * transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Formy;
using Infra.GarmeTor;

namespace Faktura
{
    public partial class FrmPozWZDM : Form
    {
        /// <summary>
        /// Shared controller: carries the edited transaction, document keys and the
        /// startIndex/wynikIndex/wynikWyrCen exchange with the symbol help dialog.
        /// </summary>
        CntrlTT cntrlTT;
        /// <summary>
        /// Stock record of the chosen material; null means no valid symbol, and OK refuses to save.
        /// </summary>
        KaMa kama;
        KaIM kaim;

        /// <summary>
        /// Set while code itself writes field values, so the ValueChanged handlers skip Przelicz
        /// instead of recalculating from half-updated fields.
        /// </summary>
        bool przeliczam;
        /// <summary>
        /// True when editing cntrlTT.tran: symbol fields are locked and kama/kaim are loaded once
        /// in Shown, never reloaded in WyswietlDane.
        /// </summary>
        bool edycja;

        public FrmPozWZDM(CntrlTT pCntrlTT, bool pEdycja)
        {
            InitializeComponent();

            // Runs after InitializeComponent because the extender is created there.
            ifeExtender.ExtendForm();

            cntrlTT = pCntrlTT;
            edycja = pEdycja;
        }

        #region zdarzenia i metody własne
        private void FrmPozWZDM_Shown(object sender, EventArgs e)
        {
            if (!edycja)
            {
                lblNazwa.Text = "";

                cntrlTT.tran = null;

                // odczytanie upustów z XSlKthInfo
                XSlKthInfo xSlKthInfo = XSlKthInfo.DajObiektDlaKthSyInfo(cntrlTT.faFaktNag.platnikSySlow, cntrlTT.faFaktNag.platnikSyKth, "210ProcentUpust");
                // Without a "210ProcentUpust" entry for the payer the percent starts at 0.
                if (xSlKthInfo != null)
                {
                    // Guarded so that setting the percent does not recalculate before any material
                    // is loaded.
                    przeliczam = true;
                    tbxProcUpust.Value = decimal.Parse(xSlKthInfo.info1War);
                    przeliczam = false;
                }
                else
                {
                    tbxProcUpust.Value = 0;
                }
            }
            else
            {
                tbxIndeks.Text = cntrlTT.tran.syMat;
                tbxWyrCen.Text = cntrlTT.tran.wyrCen.ToString();
                tbxIndeks.Enabled = false;
                tbxWyrCen.Enabled = false;
                // Quantity is set before kaim is loaded; WyswietlDane below recalculates
                // everything once both records exist.
                tbxIlosc.Value = cntrlTT.tran.ilo.Value;

                // Keys come from the stored transaction, whereas new mode uses cntrlTT.syzak and
                // cntrlTT.syMag.
                kama = KaMa.DajObiekt(cntrlTT.tran.syZak, cntrlTT.tran.syMag, cntrlTT.tran.syMat, cntrlTT.tran.wyrCen.Value);
                kaim = KaIM.DajObiekt(cntrlTT.tran.syMat, cntrlTT.tran.wyrCen.Value);

                WyswietlDane();
            }
        }

        private void btnKaMaHelp_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current text and reports its choice in
            // wynikIndex/wynikWyrCen; a blank result leaves the fields unchanged.
            cntrlTT.startIndex = tbxIndeks.Text;
            using (FrmKaMaHelp frmKaMaHelp = new FrmKaMaHelp(cntrlTT))
            {
                frmKaMaHelp.ShowDialog(this);
            }
            // Gives focus back to this form after the modal dialog closes.
            Select();
            if (!string.IsNullOrWhiteSpace(cntrlTT.wynikIndex))
            {
                tbxIndeks.Text = cntrlTT.wynikIndex.Trim();
                tbxWyrCen.Text = cntrlTT.wynikWyrCen.ToString();
                WyswietlDane();
            }
        }

        private void WyswietlDane()
        {
            // A blank symbol clears the name and price level and stops before any lookup or
            // recalculation.
            if (string.IsNullOrWhiteSpace(tbxIndeks.Text))
            {
                lblNazwa.Text = "";
                tbxWyrCen.Text = "";
                return;
            }


            // A non-numeric price level is reset to 0 and used as 0.
            int wc = 0;
            try
            {
                wc = int.Parse(tbxWyrCen.Text);
            }
            catch
            {
                tbxWyrCen.Text = "0";
                wc = 0;
            }


            if (!edycja)
            {
                kama = KaMa.DajObiekt(cntrlTT.syzak, cntrlTT.syMag, tbxIndeks.Text, wc);
                kaim = KaIM.DajObiekt(tbxIndeks.Text, wc);
            }

            if (kama == null)
            {
                MessageBox.Show("Błędny symbol materiału", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblNazwa.Text = "";
                return;
            }

            // Fields are filled under the guard with the discount amount reset to 0; Przelicz then
            // derives the amount from the kept percent, e.g. card price 200 and 10% give a
            // discount of 20.00 and a sale price of 180.00.
            przeliczam = true;
            lblNazwa.Text = kama.naMat;
            tbxCenaEwidencyjna.Value = kama.cenaEw.Value;
            tbxCenaSprzedazyKart.Value = kama.cenaUm_Fabr.Value;
            tbxUpust.Value = 0;
            tbxCenaSprzed.Value = kama.cenaUm_Fabr.Value;
            // Available stock = iBZOO + iloDysP − iloDysR, the same formula OK checks against.
            tbxStanMagaz.Value = kama.iBZOO.Value + kama.iloDysP.Value - kama.iloDysR.Value;
            lblJemi1.Text = kaim.jemi1;
            // With przel2 > 0 the quantity is also shown in the second unit: quantity 12, przel2 4
            // gives "… = 3.000 jemi2".
            lblJemi12.Text = kaim.jemi1 + (kaim.przel2 > 0 ? " = " + ((decimal)tbxIlosc.Value / kaim.przel2.Value).ToString("n3") + " " + kaim.jemi2 : "");

            lblVAT.Text = kaim.stoVAT.Value + " %VAT";
            przeliczam = false;

            Przelicz(false, false);

            Refresh();
        }
        #region obsługa zdarzeń zmiany wartości w poszczególnych polach
        /// <summary>
        /// An emptied field is forced to 0, which raises this handler again; an edited percent
        /// recomputes the discount amount from it.
        /// </summary>
        private void tbxProcUpust_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbxProcUpust.Text))
                tbxProcUpust.Value = 0;
            if (!przeliczam)
                Przelicz(true, false);
        }
        /// <summary>
        /// An edited amount makes Przelicz derive the percent from the amount instead.
        /// </summary>
        private void tbxUpust_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbxUpust.Text))
                tbxUpust.Value = 0;
            if (!przeliczam)
                Przelicz(false, true);
        }
        /// <summary>
        /// A typed price that differs from card price minus discount becomes the new card price
        /// with both discounts cleared: card 200, discount 20, typed 150 gives card 150 and 0
        /// discounts. Clearing the percent also raises its own handler, which recalculates once
        /// more.
        /// </summary>
        private void tbxCenaSprzed_ValueChanged(object sender, EventArgs e)
        {
            if (!przeliczam)
                if ((decimal)tbxCenaSprzed.Value != ((decimal)tbxCenaSprzedazyKart.Value - (decimal)tbxUpust.Value))
                {
                    tbxCenaSprzedazyKart.Value = tbxCenaSprzed.Value;
                    tbxProcUpust.Value = 0;
                    tbxUpust.Value = 0;
                    Przelicz(false, false);
                }
        }
        private void tbxIlosc_ValueChanged(object sender, EventArgs e)
        {
            if (!przeliczam)
                Przelicz(false, false);
        }
        #endregion

        /// <summary>
        /// Recalculates from the percent unless only pWartUpust is set, in which case it works from
        /// the amount. A zero card price, or a card price below the sale price, clears both
        /// discounts and keeps the sale price.
        /// </summary>
        private void Przelicz(bool pProcUp, bool pWartUpust)
        {
            przeliczam = true;

            if ((decimal)tbxCenaSprzedazyKart.Value == 0 || (decimal)tbxCenaSprzedazyKart.Value < (decimal)tbxCenaSprzed.Value)
            {
                tbxUpust.Value = 0;
                tbxProcUpust.Value = 0;
            }
            else
            {
                if (!pProcUp && pWartUpust)
                {
                    tbxCenaSprzed.Value = (decimal)tbxCenaSprzedazyKart.Value - (decimal)tbxUpust.Value;
                    if ((decimal)tbxCenaSprzedazyKart.Value != 0)
                        tbxProcUpust.Value = Math.Round((100 * (decimal)tbxUpust.Value) / (decimal)tbxCenaSprzedazyKart.Value, 1, MidpointRounding.AwayFromZero);
                    else
                        tbxProcUpust.Value = 0;

                }
                else
                {
                    tbxUpust.Value = Math.Round(((decimal)tbxCenaSprzedazyKart.Value * (decimal)tbxProcUpust.Value) / 100, 2, MidpointRounding.AwayFromZero);
                    tbxCenaSprzed.Value = (decimal)tbxCenaSprzedazyKart.Value - (decimal)tbxUpust.Value;
                }
            }

            // Net is quantity × price rounded to 2 places away from zero; VAT is stoVAT percent of
            // net, e.g. net 180.00 at 23 gives VAT 41.40 and gross 221.40. Without kaim, VAT is 0
            // and gross equals net.
            tbxNetto.Value = Math.Round((decimal)tbxIlosc.Value * (decimal)tbxCenaSprzed.Value, 2, MidpointRounding.AwayFromZero);

            if (kaim == null)
            {
                tbxVAT.Value = 0;
                tbxBrutto.Value = tbxNetto.Value;
            }
            else
            {
                tbxVAT.Value = Math.Round(((decimal)tbxNetto.Value * kaim.stoVAT.Value) / 100, 2, MidpointRounding.AwayFromZero);
                tbxBrutto.Value = (decimal)tbxNetto.Value + (decimal)tbxVAT.Value;
            }

            przeliczam = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (kama == null)
            {
                MessageBox.Show("Brak lub błędny symbol materiału.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((decimal)tbxCenaSprzed.Value <= 0)
            {
                MessageBox.Show("Błędna cena sprzedaży.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if ((decimal)tbxIlosc.Value <= 0)
            {
                MessageBox.Show("Błędna ilość.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reloads the stock record so the check uses current values, not those read when the
            // symbol was entered.
            kama = KaMa.DajObiekt(kama.syZak.Value, kama.syMag.Value, kama.syMat, kama.wyrCen.Value);
            // The "WZNAMINUS" parameter set to "T" allows going below zero; otherwise an excess
            // quantity refreshes the shown stock and refuses to save.
            if ( (FAParGlob.DajObiekt("WZNAMINUS").wartoscParam != "T") && (kama.iBZOO.Value + kama.iloDysP.Value - kama.iloDysR.Value < (decimal)tbxIlosc.Value) )
            {
                tbxStanMagaz.Value = kama.iBZOO.Value + kama.iloDysP.Value - kama.iloDysR.Value;
                MessageBox.Show("Dyspozycja spowoduje stan ujemny.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Header update and line insert or edit run in one RepeatableRead transaction,
            // committed by ZamknijTransakcje(true).
            CntrlTT.baza.OtworzPolaczenie();
            CntrlTT.baza.OtworzTransakcje(IsolationLevel.RepeatableRead);
            cntrlTT.DopiszDokOperWZFakt();
            if (!edycja)
            {
                cntrlTT.DopiszTranWZFakt(tbxIndeks.Text, kama.wyrCen.Value, kaim.roAs, kama.cenaUm_Fabr.Value, (decimal)tbxCenaSprzed.Value,
                (decimal)tbxIlosc.Value, (decimal)tbxUpust.Value, (decimal)tbxNetto.Value,
                (decimal)tbxVAT.Value, (decimal)tbxProcUpust.Value, kaim.stoVAT.Value);
            }
            else
            {
                // In edit mode the transaction row is found again by material keys and the
                // controller's document number and sale period.
                Tran tran = Tran.DajObiekt(kama.syZak.Value, kama.syMag.Value, cntrlTT.syDokWZ, cntrlTT.nrDok, cntrlTT.faFaktNag.rokSprzedazy.Value, cntrlTT.faFaktNag.miesiacSprzedazy.Value, kama.syMat, kama.wyrCen.Value);
                cntrlTT.EdytujTranWZFakt(tran, (decimal)tbxCenaSprzed.Value, (decimal)tbxIlosc.Value, (decimal)tbxUpust.Value, (decimal)tbxNetto.Value, (decimal)tbxVAT.Value, (decimal)tbxProcUpust.Value);
            }
            CntrlTT.baza.ZamknijTransakcje(true);
            CntrlTT.baza.ZamknijPolaczenie();

            Close();
        }
        #endregion

        /// <summary>
        /// Selects the whole value on click so typing replaces it; the three handlers below do the
        /// same.
        /// </summary>
        private void tbxProcUpust_Click(object sender, EventArgs e)
        {
            tbxProcUpust.SelectAll();
        }

        private void tbxUpust_Click(object sender, EventArgs e)
        {
            tbxUpust.SelectAll();
        }

        private void tbxCenaSprzed_Click(object sender, EventArgs e)
        {
            tbxCenaSprzed.SelectAll();
        }

        private void tbxIlosc_Click(object sender, EventArgs e)
        {
            tbxIlosc.SelectAll();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the symbol and price level fields: copies the typed values into the same
        /// result fields the help dialog fills, then loads data through the same path.
        /// </summary>
        private void tbxIndeks_Leave(object sender, EventArgs e)
        {
            cntrlTT.startIndex = tbxIndeks.Text;
            cntrlTT.wynikIndex = tbxIndeks.Text;
            try
            {
                cntrlTT.wynikWyrCen = int.Parse(tbxWyrCen.Text);
            }
            catch
            {
                cntrlTT.wynikWyrCen = 0;
            }
            if(!string.IsNullOrWhiteSpace(cntrlTT.wynikIndex))
            {
                tbxIndeks.Text = cntrlTT.wynikIndex;
                tbxWyrCen.Text = cntrlTT.wynikWyrCen.ToString();
                WyswietlDane();
            }
        }
    }
}
