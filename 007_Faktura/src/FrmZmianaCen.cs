/*
 * Edits the sales price and three further prices of one stock item and shows each price's margin
 * against the stock record's cenaEw price. The constructor only keeps the CntrlTT; the Shown
 * handler loads the KaIM and KaMa records from its keys, fills the read-only fields and the four
 * price edits, then calls Wyswietl. Leaving a price edit either puts back the stored price and
 * keeps focus there, or recomputes the margins. Zapisz copies the four edits into kama, calls
 * Modyfikuj and closes; Anuluj closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infra;
using Infra.Formy;

using Narzedzia;

namespace Faktura
{
    public partial class FrmZmianaCen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source of the keys (index, price variant, syzak, syMag) used to load both records.
        /// </summary>
        CntrlTT cntrlTT;
        KaIM kaim;
        /// <summary>
        /// Price record: read when the form is shown and written back on save. Every Leave handler
        /// and Wyswietl reads it, so they depend on Shown having run first.
        /// </summary>
        KaMa kama;

        public FrmZmianaCen(CntrlTT pCntrlTT)
        {
            
            InitializeComponent();

            // Runs after InitializeComponent because ifeExtender is created there.
            ifeExtender.ExtendForm();

            cntrlTT = pCntrlTT;
        }

        private void FrmZmianaCen_Shown(object sender, EventArgs e)
        {
            // Records are loaded on Shown rather than in the constructor, so kama is null until
            // the form is first displayed.
            kaim = KaIM.DajObiekt(cntrlTT.wynikIndex, (int?)cntrlTT.wynikWyrCen);
            kama = KaMa.DajObiekt((int?)cntrlTT.syzak, (int?)cntrlTT.syMag, cntrlTT.wynikIndex, (int?)cntrlTT.wynikWyrCen);

            // The symbol is the index plus the price variant padded to two digits, e.g. variant 7
            // gives the suffix ".07".
            tbxSyMat.Text = cntrlTT.wynikIndex + "." + cntrlTT.wynikWyrCen.ToString("00");
            tbxNaMat.Text = kaim.naMat;
            tbxGrupa.Text = kaim.syGrup;
            tbxCenaEwid.Text = ((decimal)kama.cenaEw).ToString("n2");

            nedCenaSprzedazy.Value = (decimal)kama.cenaUm_Fabr;            
            nedCenaSp1.Value = (decimal)kama.cenaSp1;
            nedCenaSp2.Value = (decimal)kama.cenaSp2;
            nedCenaSp3.Value = (decimal)kama.cenaSp3;

            Wyswietl();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Selecting all the text on entry means that typing replaces the whole price instead of
        /// inserting into it.
        /// </summary>
        private void nedCenaSprzedazy_Enter(object sender, EventArgs e)
        {
            ((TextBox)this.nedCenaSprzedazy).SelectAll();
        }
        private void nedCenaSp1_Enter(object sender, EventArgs e)
        {
            ((TextBox)this.nedCenaSp1).SelectAll();
        }
        private void nedCenaSp2_Enter(object sender, EventArgs e)
        {
            ((TextBox)this.nedCenaSp2).SelectAll();
        }
        private void nedCenaSp3_Enter(object sender, EventArgs e)
        {
            ((TextBox)this.nedCenaSp3).SelectAll();
        }


        private void nedCenaSprzedazy_Leave(object sender, EventArgs e)
        {
            // An empty field, or a zero while the stored price is above zero, is rejected: the
            // stored price is put back and focus returns here. A stored price of zero lets zero
            // stand. Only an accepted value triggers a recalculation.
            if (((decimal)nedCenaSprzedazy.Value == 0 && kama.cenaUm_Fabr.Value > 0) || string.IsNullOrEmpty(nedCenaSprzedazy.Text))
            {                
                nedCenaSprzedazy.Value = (decimal)kama.cenaUm_Fabr;
                this.nedCenaSprzedazy.Focus();
            }
            else
            {
                Wyswietl();
            }
        }
        private void nedCenaSp1_Leave(object sender, EventArgs e)
        {

            // Same rule as the sales price, but any value at or below zero counts as rejected.
            if (((decimal)nedCenaSp1.Value <= 0 && kama.cenaSp1.Value > 0) || string.IsNullOrEmpty(nedCenaSp1.Text))
            {
                nedCenaSp1.Value = (decimal)kama.cenaSp1;
                this.nedCenaSp1.Focus();
            }
            else
            {
                Wyswietl();
            }
        }
        private void nedCenaSp2_Leave(object sender, EventArgs e)
        {
            if (((decimal)nedCenaSp2.Value <= 0 && kama.cenaSp2.Value > 0) || string.IsNullOrEmpty(nedCenaSp2.Text))
            {
                nedCenaSp2.Value = (decimal)kama.cenaSp2;
                this.nedCenaSp2.Focus();
            }
            else
            {
                Wyswietl();
            }
        }
        private void nedCenaSp3_Leave(object sender, EventArgs e)
        {
            if (((decimal)nedCenaSp3.Value <= 0 && kama.cenaSp3.Value > 0) || string.IsNullOrEmpty(nedCenaSp3.Text))
            {
                nedCenaSp3.Value = (decimal)kama.cenaSp3;
                this.nedCenaSp3.Focus();
            }
            else
            {
                Wyswietl();                
            }
        }

        /// <summary>
        /// For each of the four prices, a positive value gets a margin percent and a profit against
        /// cenaEw; a zero or negative value blanks both fields. Example: price 12.50 with cenaEw 10
        /// gives (2.50 × 100) / 10 = 25.000 % and a profit of 2.50.
        /// </summary>
        private void Wyswietl()
        {
            //sprzedaz
            if ((decimal)nedCenaSprzedazy.Value > 0)
            {
                decimal proc = 0;
                // When cenaEw is zero the percent stays 0 to avoid dividing by zero, while the
                // profit equals the full price.
                if (kama.cenaEw != 0)
                {
                    proc = (((decimal)nedCenaSprzedazy.Value - (decimal)kama.cenaEw) * 100) / (decimal)kama.cenaEw;
                }
                tbxProc.Text = proc.ToString("n3") + " %";
                // Negative results are shown in red so below-cost prices stand out.
                tbxProc.ForeColor = (proc < 0) ? Color.Red : Color.Black;

                decimal zysk = (decimal)nedCenaSprzedazy.Value - (decimal)kama.cenaEw;
                tbxZysk.Text = zysk.ToString("n2");
                tbxZysk.ForeColor = (zysk < 0) ? Color.Red : Color.Black;

            }
            else
            {
                tbxProc.Text = "";
                tbxZysk.Text = "";
            }

            //sp1
            if ((decimal)nedCenaSp1.Value > 0)
            {
                decimal proc = 0;
                if (kama.cenaEw != 0)
                {
                    proc = (((decimal)nedCenaSp1.Value - (decimal)kama.cenaEw) * 100) / (decimal)kama.cenaEw;
                }
                tbxProc1.Text = proc.ToString("n3") + " %";
                tbxProc1.ForeColor = (proc < 0) ? Color.Red : Color.Black;

                decimal zysk = (decimal)nedCenaSp1.Value - (decimal)kama.cenaEw;
                tbxZysk1.Text = zysk.ToString("n2");
                tbxZysk1.ForeColor = (zysk < 0) ? Color.Red : Color.Black;
            }
            else
            {
                tbxProc1.Text = "";
                tbxZysk1.Text = "";
            }

            //sp2
            if ((decimal)nedCenaSp2.Value > 0)
            {
                decimal proc = 0;
                if (kama.cenaEw != 0)
                {
                    proc = (((decimal)nedCenaSp2.Value - (decimal)kama.cenaEw) * 100) / (decimal)kama.cenaEw;
                }
                tbxProc2.Text = proc.ToString("n3") + " %";
                tbxProc2.ForeColor = (proc < 0) ? Color.Red : Color.Black;

                decimal zysk = (decimal)nedCenaSp2.Value - (decimal)kama.cenaEw;
                tbxZysk2.Text = zysk.ToString("n2");
                tbxZysk2.ForeColor = (zysk < 0) ? Color.Red : Color.Black;

            }
            else
            {
                tbxProc2.Text = "";
                tbxZysk2.Text = "";
            }

            //sp3
            if ((decimal)nedCenaSp3.Value > 0)
            {
                decimal proc = 0;
                if (kama.cenaEw != 0)
                {
                    proc = (((decimal)nedCenaSp3.Value - (decimal)kama.cenaEw) * 100) / (decimal)kama.cenaEw;
                }
                tbxProc3.Text = proc.ToString("n3") + " %";
                tbxProc3.ForeColor = (proc < 0) ? Color.Red : Color.Black;

                decimal zysk = (decimal)nedCenaSp3.Value - (decimal)kama.cenaEw;
                tbxZysk3.Text = zysk.ToString("n2");
                tbxZysk3.ForeColor = (zysk < 0) ? Color.Red : Color.Black;
            }
            else
            {
                tbxProc3.Text = "";
                tbxZysk3.Text = "";
            }
            // Repaints at once so the new figures appear before control returns to the user.
            this.Refresh();
        }

        

        /// <summary>
        /// Prices are written from the edits as they stand. The Leave checks have already restored
        /// rejected values for any field the user left.
        /// </summary>
        private void btnPobierz_Click(object sender, EventArgs e)
        {
            kama.cenaUm_Fabr = (decimal)nedCenaSprzedazy.Value;            
            kama.cenaSp1 = (decimal)nedCenaSp1.Value;
            kama.cenaSp2 = (decimal)nedCenaSp2.Value;
            kama.cenaSp3 = (decimal)nedCenaSp3.Value;
            // Modyfikuj persists the changed record; the form closes only after it returns.
            kama.Modyfikuj();
            this.Close();
        }
    }
}
