/*
 * Lets the user pick a plant and warehouse by symbol and opens FrmKaMaHelp for that pair. The
 * constructor loads period parameters into the shared cntrlTT, and Shown fills the dataset and
 * preselects the first rows. btnOk_Click checks both typed symbols, writes them into cntrlTT, then
 * opens the next dialog.
 */
#region Using directives
using System;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Formy;
using DaneAsix;
using C1.Win.C1Input;
using InfraC1;
using Kasa;
using Pracownicy;
#endregion

namespace Faktura
{
    public partial class FrmWyborZakMag : Form
    {
        /// <summary>
        /// Shared with FrmKaMaHelp: this form writes the period and the chosen symbols into it, and
        /// reads back tylkoPokaz afterwards.
        /// </summary>
        private CntrlTT cntrlTT;

        public FrmWyborZakMag(CntrlTT pCntrlTT)
        {
            this.cntrlTT = pCntrlTT;
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsMagazyny.DataMember = "szakl_smag";
            ifeExtender.ExtendForm();
            // Period year and month are copied from ParMELVONIA before the stock view reads them.
            cntrlTT.DajParametry();
            cntrlTT.parMelvonia = ParMELVONIA.DajObiekt();
            cntrlTT.MELVONIARok = (int)cntrlTT.parMelvonia.rok; cntrlTT.MELVONIAMies = (int)cntrlTT.parMelvonia.miesiac;
        
        }

        /// <summary>
        /// The warehouse list is bound through the szakl_smag relation, so it only shows warehouses
        /// of the current plant, and index 0 picks the first warehouse of the first plant.
        /// </summary>
        private void FrmWyborZakMag_Shown(object sender, EventArgs e)
        {
            SZakl.DajWszystko(dsMelvoniaFakt);
            SMag.DajWszystko(dsMelvoniaFakt);
            cbSZakl.SelectedIndex = 0;
            cbSMag.SelectedIndex = 0;
            if (SZakl.DajIleZakladow() == 1)
            {
                cbSZakl.Enabled = false;
            }
        }

        internal void Pokaz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on empty or non-numeric text, and the catch shows the same
                // message as an unknown symbol.
                if (SZakl.DajObiekt(int.Parse(cbSZakl.Text)) == null)
                {
                    MessageBox.Show("Brak lub błędny symbol zakładu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Brak lub błędny symbol zakładu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The warehouse is looked up by plant and warehouse together, so its symbol counts
                // only within the chosen plant.
                if (SMag.DajObiekt(int.Parse(cbSZakl.Text), int.Parse(cbSMag.Text)) == null)
                {
                    MessageBox.Show("Brak lub błędny symbol magazynu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Brak lub błędny symbol magazynu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cntrlTT.syzak = int.Parse(cbSZakl.Text);
            cntrlTT.syMag = int.Parse(cbSMag.Text);
            using (FrmKaMaHelp f = new FrmKaMaHelp(cntrlTT))
            {
                f.ShowDialog(this);
            }
            // When tylkoPokaz is set, the dialog stays open so another pair can be chosen.
            if (!cntrlTT.tylkoPokaz)
            {
                Close();
            }
        }
    }
}
