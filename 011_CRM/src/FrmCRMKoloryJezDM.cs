using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CRM
{
    public partial class FrmCRMKoloryJezDM : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr; //przekazywane poprzez Ctrl z Frm-Main

        private CntrlCRMKolory cntrl; //kontroler okna - przekazywany w konstruktorze
        /// <summary>
        /// Result of the dialog; stays null when the user cancels or the update fails.
        /// </summary>
        private CRMKoloryJez crmKoloryJez; //wartosc zwracna przez okno
        private CRMKoloryJez edytowany; //obiekt przekazany do modyfikacji
        private Boolean modyfikacja = false; //czy modyfikacja
        
        public FrmCRMKoloryJezDM(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlCRMKolory pCntrl)
        {
            this.InitializeComponent();
            this.upr = pUpr;
            this.cntrl = pCntrl;
            this.ifeExtender.ExtendForm();

            //lista dostępnych jezykow
            this.dsXTabVat = (DSXTabVat)Infra.GarmeTor.XJezyki.DajWszystko(this.dsXTabVat);
            this.bdsXTabVat.DataSource = this.dsXTabVat;
            this.cbJezyk.DataSource = this.bdsXTabVat;
            
        }

        //inicjizacja okna przy dodawaniu nowej pozycji
        internal CRMKoloryJez Dodaj(IWin32Window oknoRodzica)
       {
           this.Text = this.Text + " - Dopisywanie";
           this.lblKolor.Text = this.cntrl.crmKolor.nazwa;
           this.txtNazwa.Select();
           this.ShowDialog(oknoRodzica);
           return this.crmKoloryJez;
       }

        //inicjizacja okna przy modyfikacji
        internal CRMKoloryJez Modyfikuj(CRMKoloryJez pEnt, IWin32Window oknoRodzica)
       {
           // The language is part of the translation's identity, so it cannot be changed while
           // editing.
           this.cbJezyk.Enabled = false;
           this.edytowany = pEnt;
           this.Text = this.Text + " - Modyfikacja";
           this.modyfikacja = true;
           this.txtNazwa.Text = pEnt.nazwa;
           this.cbJezyk.SelectedValue = pEnt.jezyk;
           this.txtNazwa.Select();
           this.ShowDialog(oknoRodzica);
           return this.crmKoloryJez;
       }

        //zwracana wartosci, bedace konstruktorem nowego obiektu CRMKoloryJEz wypelnionym na podstawie pol tekstowych okna
        private void btnOk_Click(object sender, EventArgs e)
       {
            if(!Infra.Formy.InfraFormExtender.Validate(this))
                return;

           // Only new translations are checked for duplicates; an edit keeps its language. This
           // assumes the controller has a current colour with a key and a language is selected.
           if (!modyfikacja && CRMKoloryJez.CzyIstnieje(cntrl.crmKolor.kod.Value, cbJezyk.SelectedValue.ToString()))
           {
               Infra.Standardy.OknaDialogowe.AsteriskSzablon("Tłumaczenie w tym języku juz istnieje", "Błąd");
               return;
           }


           //wyjatek - przypadek jesli uzytkownik doda nowe tlumaczenie (i potwierdzi dopisanie), a nastepnie zmodyfikuje je
           //             -> zostanie stworzony kolejny obiekt crmKoloryJez i nadpisany atrybut w stanicy wywolujacej (ktora powinna obsluzyc takie wyjatki)
           CRMKoloryJez tmp = new CRMKoloryJez();
           tmp.kod = cntrl.crmKolor.kod.Value;

           if (modyfikacja)
           {
                // The edited object is changed in place, so the caller's instance sees the new
                // name even before the dialog returns.
                tmp = this.edytowany;
               try
               {
                   tmp.nazwa = txtNazwa.Text;
                   tmp.dataCzas = DateTime.Now;
                   tmp.oper = upr.Login;
               }
               catch (Exception ex)
               {
                   Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                   this.crmKoloryJez = null;
                   return;
               }
           }
           else
           {
               try
               {
                   tmp.jezyk = (cbJezyk.SelectedValue).ToString();
                   tmp.nazwa = txtNazwa.Text;

                   tmp.dataCzas = DateTime.Now;
                   tmp.oper = upr.Login;
               }
               catch (Exception ex)
               {
                   Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                   this.crmKoloryJez = null;
                   return;
               }
           }

           this.crmKoloryJez = tmp;
           // Closing without setting DialogResult; the caller reads the returned object, not the
           // result code.
           this.Close();
       }
     
}
}
