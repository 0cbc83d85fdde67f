/*
 * Collects print options for annexes and writes them into the shared document controller. When the
 * form is shown, the controller is prepared first and its category and type then filter which
 * templates load into the dataset behind the template combo. The search button picks a template
 * and reloads the list. OK copies the template, copy count and printer choice into the controller,
 * and vNaEkran tells the caller whether to preview on screen.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    public partial class FrmAneksOpcjeWydruku : Form
    {
        Uprawnienia upr;
        RentDocumentController cntrlDok;
        /// <summary>
        /// Set only by OK, so Cancel leaves it false.
        /// </summary>
        public bool vNaEkran = false;

        public FrmAneksOpcjeWydruku (Uprawnienia pUpr, RentDocumentController pCzynszeDok)
        {
            InitializeComponent ();
            ifeExtender.ExtendForm ();
            
            upr = pUpr;
            cntrlDok = pCzynszeDok;
        }

        private void FrmAneksOpcjeWydruku_Shown (object sender, EventArgs e)
        {
            // Runs before the load because the template query reads the controller's category and
            // type.
            cntrlDok.UstawDokBezWyboruWzorca ();
            
            SyvaTia.Wzorce.DajWszystkoKategoriaTyp (this.ds, this.cntrlDok.kategoria, this.cntrlDok.typ);
        }

        private void cbWzorzec_BtnSzukajClick (object sender, EventArgs e)
        {
            this.cntrlDok.wzorzec = SyvaTia.Start.WybierzWzorzec (this.cntrlDok.kategoria, this.cntrlDok.typ, this);

            // Cleared first so reloading does not duplicate rows; reselection needs the refreshed
            // list.
            this.ds.Wzorce.Clear ();
            SyvaTia.Wzorce.DajWszystkoKategoriaTyp (this.ds, this.cntrlDok.kategoria, this.cntrlDok.typ);
            this.cbWzorzec.SelectedValue = this.cntrlDok.wzorzec;
        }

        private void btnAnuluj_Click (object sender, EventArgs e)
        {
            Close ();
        }

        private void btnOk_Click (object sender, EventArgs e)
        {
            // The controller is updated only when validation passes.
            if (!Formy.InfraFormExtender.Validate (this)) return;

            cntrlDok.wzorzec = this.cbWzorzec.SelectedValue.ToString ();
            cntrlDok.ileEgzemplarzy = (int)txtIlosc.Value;
            // Inverted because ticking "default printer" means no printer selection.
            cntrlDok.wyborDrukarki = !this.cbxDrkarkaDomyslna.Checked;
            vNaEkran = rbEkran.Checked;

            Close ();
        }
    }
}
