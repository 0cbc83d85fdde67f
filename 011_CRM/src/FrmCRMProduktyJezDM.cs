/*
 * Collects a product name and unit of measure in one language for the product held by cntrl and
 * returns them as a CRMProduktyJez; the form itself does not write the result to the database. The
 * constructor loads the language list into cbJezyk. Dodaj and Modyfikuj set the mode, show the
 * form modally and return crmProduktyJez, which btnOk_Click fills on success. After a cancel,
 * Dodaj returns null and Modyfikuj returns the object it was given.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Standardy;

using Infra.GarmeTor;
using Infra.Formy;
using Infra.Bazy;

namespace CRM
{
    public partial class FrmCRMProduktyJezDM : Form
    {
        Uprawnienia upr;
        CntrlCRMProdukty cntrl;
        CRMProduktyJez crmProduktyJez;

        bool modyfikacja = false;

        public FrmCRMProduktyJezDM(Uprawnienia pUpr, CntrlCRMProdukty pCntrl)
        {
            InitializeComponent();

            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();

            // The DataSet returned by XJezyki.DajWszystko is rebound to bdsXTabVat and cbJezyk, so
            // the combo lists languages with Nazwa shown and SyJezyka as the value.
            dsXTabVat = (DSXTabVat)XJezyki.DajWszystko(dsXTabVat);
            bdsXTabVat.DataSource = dsXTabVat;
            cbJezyk.DataSource = bdsXTabVat;

            // Requires cntrl.kodGrupyProduktu to name a group that DajObiekt can load, since its
            // nazwa is read directly.
            groupBox.Text = "Produkt z grupy: " + cntrl.kodGrupyProduktu + " " + CRMGrupyProduktow.DajObiekt(cntrl.kodGrupyProduktu).nazwa;
        }

        internal CRMProduktyJez Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            lblProdukt.Text = cntrl.crmProdukt.kodProduktu + " " + cntrl.crmProdukt.nazwa + "; J.miary=" + cntrl.crmProdukt.jednMiary;
            txtNazwa.Select();
            ShowDialog(oknoRodzica);
            return crmProduktyJez;

        }

        internal CRMProduktyJez Modyfikuj(CRMProduktyJez pEnt, IWin32Window oknoRodzica)
        {
            // The language can't be changed while editing, and the duplicate-language check in
            // btnOk_Click runs only in add mode.
            cbJezyk.Enabled = false;
            crmProduktyJez = pEnt;
            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;

            txtNazwa.Text = pEnt.nazwa;
            txtJm.Text = pEnt.jednMiary;
            cbJezyk.SelectedValue = pEnt.jezyk;

            txtNazwa.Select();
            ShowDialog(oknoRodzica);
            return crmProduktyJez;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            // In add mode, a translation already stored for this group, product and selected
            // language blocks saving and keeps the dialog open.
            if (!modyfikacja && CRMProduktyJez.CzyIstnieje(cntrl.crmProdukt.kodGrupy,cntrl.crmProdukt.kodProduktu,cbJezyk.SelectedValue.ToString()))
            {
                OknaDialogowe.AsteriskSzablon("Tłumaczenie w tym języku juz istnieje", "Błąd");
                return;
            }

            CRMProduktyJez p = new CRMProduktyJez();
            p.kodGrupy = cntrl.crmProdukt.kodGrupy;
            p.kodProduktu = cntrl.crmProdukt.kodProduktu;
                
            if (modyfikacja)
            {
                // In edit mode the newly built object is dropped and the passed object is changed
                // in place, keeping its key and language.
                p = crmProduktyJez;
                try
                {
                    p.nazwa = txtNazwa.Text;
                    p.jednMiary = txtJm.Text; 
                    p.dataCzas = DateTime.Now;
                    p.oper = upr.Login;
                    
                }
                catch (Exception x)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, x);
                    // On failure crmProduktyJez is cleared and the dialog stays open, so closing
                    // it afterwards returns null.
                    crmProduktyJez = null;
                    return;
                }
            }
            else
            {
                try
                {
                    p.jezyk = cbJezyk.SelectedValue.ToString(); 
                    p.nazwa = txtNazwa.Text;
                    p.jednMiary = txtJm.Text; 
                    p.dataCzas = DateTime.Now;
                    p.oper = upr.Login;
                }
                catch (Exception x)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, x);
                    crmProduktyJez = null;
                    return;
                }
            }

            crmProduktyJez = p;
            Close();
        }




    }
}
