/*
 * A modal dialog for adding or editing one price-list item of the controller's current price list.
 * The constructor fills the VAT rate list, then the caller opens the dialog through Dodaj or
 * Modyfikuj, each of which blocks in ShowDialog and returns faPozCen. Only btnOk_Click writes the
 * form's values back, handing the item to the controller's insert or update and storing it in
 * faPozCen. Choosing a VAT rate switches whether the PKWiU field is required, and OK checks that
 * requirement.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Faktura
{
    public partial class FrmFAPozCenDM : Form
    {
        Uprawnienia upr;
        CntrlFAPozCen cntrl;
        /// <summary>
        /// Result handed back to the caller; stays null after a cancelled add, but Modyfikuj sets
        /// it first, so a cancelled edit returns the untouched original.
        /// </summary>
        FAPozCen faPozCen;
        /// <summary>
        /// True only after Modyfikuj; it makes OK update rather than insert and skips the duplicate
        /// and empty-code checks.
        /// </summary>
        private bool modyfikacja;
       
         
        
        internal FrmFAPozCenDM(Uprawnienia pUpr, CntrlFAPozCen pCntr)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntr;
            ifeExtender.ExtendForm();
            
            // Fills the data set behind bdsXTabVat, which is cbProcVAT's data source, so the combo
            // lists the rates.
            cntrl.DajXTabVat(dsXTabVat);
        }
        internal FAPozCen Dodaj(IWin32Window oknoRodzica)
        {
            this.Text += " - Dopisywanie";
            // Shows the price-list code and looks up its name.
            lblCennik.Text = "Cennik: "+ cntrl.kodCennika+" - "+ FAWykCen.DajObiekt( cntrl.kodCennika ).nazwa;
      
            tbxKodPozycji.Focus(); tbxKodPozycji.Select();
            this.ShowDialog(oknoRodzica);
            return faPozCen;
        }

        internal FAPozCen Modyfikuj(FAPozCen pEnt, IWin32Window oknoRodzica)
        {
            // Tells the controller which item is being edited before the dialog opens.
            cntrl.kodPozycjiCennikowej = pEnt.kodPozycjiCennikowej;
            faPozCen = pEnt;
            this.Text += " - Modyfikacja";
            modyfikacja = true;

            // The item code is the key, so it is shown but locked while editing.
            tbxKodPozycji.Text = pEnt.kodPozycjiCennikowej; tbxKodPozycji.Enabled = false;
            tbxNazwa1.Text = pEnt.nazwaPozycji1;
            tbxNazwa2.Text = pEnt.nazwaPozycji2;
            tbxNazwa3.Text = pEnt.nazwaPozycji3;
            tbxNazwa4.Text = pEnt.nazwaPozycji4;
            tbxNazwa5.Text = pEnt.nazwaPozycji5;
            tbxJm.Text = pEnt.jednostkaMiary;
            // Looks up the rate-table row for the item's stored percentage in the controller's
            // period, so the combo can select it by its pozVat value.
            XTabVat xVAT = XTabVat.DajObiekt(cntrl.okresO, float.Parse(pEnt.vATProcent.Value.ToString()));
            // Mono binds the rate list only when the form's BindingContext is first read (.NET when the combo is added to
            // the form): bound here, so the item's rate is found (the empty list fell back to the first rate, 23%).
            cbProcVAT.BindingContext = BindingContext;
            cbProcVAT.SelectedValue = xVAT.pozVat;
            SWW.Text = pEnt.sWW;
            tbnCena1.Value = pEnt.cena1.Value;
            tbnCena2.Value = pEnt.cena2.Value;
            tbnCena3.Value = pEnt.cena3.Value;
            tbnCena4.Value = pEnt.cena4.Value;
            tbnCena5.Value = pEnt.cena5.Value;
      
            tbxNazwa1.Select();
            this.ShowDialog(oknoRodzica);
            return faPozCen;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbProcVAT_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
            // A rate below 22 makes PKWiU required: a rate of 8 requires it, 23 does not. If
            // nothing is selected yet, ToString throws and the catch leaves the requirement
            // unchanged.
            XTabVat xVAT = XTabVat.DajObiekt(cntrl.okresO, cbProcVAT.SelectedValue.ToString());
            SWW._PoleWymagane = xVAT.procVat < 22;
            }
            catch { }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs the extender's field checks first, including the required item code and the
            // PKWiU requirement set above.
            if (!InfraFormExtender.Validate(this))
            {
                return;
            }
            // When adding, a code that already exists in this price list is rejected before the
            // empty-code check runs.
            if (modyfikacja == false && FAPozCen.CzyIstnieje(cntrl.kodCennika,tbxKodPozycji.Text))
            {
                OknaDialogowe.AsteriskSzablon("Pozycja o takim kodzie już jest w słowniku", "Błąd");
                tbxKodPozycji.Focus();
                return;
            }
            if (modyfikacja == false && String.IsNullOrWhiteSpace(tbxKodPozycji.Text))
            {
                OknaDialogowe.AsteriskSzablon("Brak kodu pozycji cennikowej", "Błąd");
                tbxKodPozycji.Focus();
                return;
            }
            if (String.IsNullOrWhiteSpace(tbxNazwa1.Text))
            {
                OknaDialogowe.AsteriskSzablon("Brak nazwy pozycji cennikowej", "Błąd");
                tbxNazwa1.Focus();
                return;
            }
        
            // When editing, this new object is replaced by the original, so the original is
            // changed in place.
            FAPozCen faPoz = new FAPozCen();

            if (modyfikacja == true)
            {
                faPoz = faPozCen;

                faPoz.nazwaPozycji1 = tbxNazwa1.Text;
                faPoz.nazwaPozycji2 = tbxNazwa2.Text;
                faPoz.nazwaPozycji3 = tbxNazwa3.Text;
                faPoz.nazwaPozycji4 = tbxNazwa4.Text;
                faPoz.nazwaPozycji5 = tbxNazwa5.Text;
                faPoz.jednostkaMiary = tbxJm.Text;
                XTabVat xVAT = XTabVat.DajObiekt(cntrl.okresO, cbProcVAT.SelectedValue.ToString());
                // Stores the rate table's percentage, not the combo's value, converted through its
                // text form.
                faPoz.vATProcent = decimal.Parse(xVAT.procVat.ToString());
                faPoz.sWW = SWW.Text;
                // The maximum discount is reset to 0 on every save, both when editing and when
                // adding.
                faPoz.maxUpust = 0;
                faPoz.cena1 = (decimal)tbnCena1.Value;
                faPoz.cena2 = (decimal)tbnCena2.Value;
                faPoz.cena3 = (decimal)tbnCena3.Value;
                faPoz.cena4 = (decimal)tbnCena4.Value;
                faPoz.cena5 = (decimal)tbnCena5.Value;
                cntrl.IntModyfikuj(faPoz);
            }
            else
            {
                faPoz.kodCennika = cntrl.kodCennika;
                faPoz.kodPozycjiCennikowej = tbxKodPozycji.Text;
                faPoz.nazwaPozycji1 = tbxNazwa1.Text;
                faPoz.nazwaPozycji2 = tbxNazwa2.Text;
                faPoz.nazwaPozycji3 = tbxNazwa3.Text;
                faPoz.nazwaPozycji4 = tbxNazwa4.Text;
                faPoz.nazwaPozycji5 = tbxNazwa5.Text;
                faPoz.jednostkaMiary = tbxJm.Text;
                XTabVat xVAT = XTabVat.DajObiekt(cntrl.okresO, cbProcVAT.SelectedValue.ToString());
                faPoz.vATProcent = decimal.Parse(xVAT.procVat.ToString());
                faPoz.sWW = SWW.Text;
                faPoz.maxUpust = 0;
                faPoz.cena1 = (decimal)tbnCena1.Value;
                faPoz.cena2 = (decimal)tbnCena2.Value;
                faPoz.cena3 = (decimal)tbnCena3.Value;
                faPoz.cena4 = (decimal)tbnCena4.Value;
                faPoz.cena5 = (decimal)tbnCena5.Value;
                cntrl.IntDodaj(faPoz);
            }            
            // Makes the saved object the return value of Dodaj or Modyfikuj once the dialog
            // closes.
            faPozCen = faPoz;
            this.Close();
        }


    }
}
