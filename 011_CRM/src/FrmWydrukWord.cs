/*
 * Prints documents for the rows marked in the passed DSXSlKth set, using a template picked in
 * cbWzorzec. When the form is shown, the controller is prepared and the templates for its category
 * and type are loaded into dsMagicWord, which feeds the combo through bdsMagicWord. OK validates
 * the form, passes the template and printer choice to the controller, prints each marked row and
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using Infra.DBConn;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Raporty;
using Infra.Wydruki;

using Faktura;


namespace CRM
{
    //===========================
    public partial class FrmWydrukWord : Form
    //===========================
    {
        private Uprawnienia upr;
        private DSXSlKth dsXSlKth;
        
        private CntrlPismakDok cntrlDok;

        //-----------------------------
        public FrmWydrukWord(Uprawnienia pUpr, DSXSlKth pDSXSlKth)
        //-----------------------------
        {
            InitializeComponent();
            ifeExtender.ExtendForm();

            upr = pUpr;
            dsXSlKth = pDSXSlKth;

            cntrlDok = new CntrlPismakDok(upr);
        }//FrmWydrukWord

        //-----------------------------
        private void FrmWydrukWord_Shown(object sender, EventArgs e)
        //-----------------------------
        {
            // Runs before the template load, which reads cntrlDok.kategoria and cntrlDok.typ.
            cntrlDok.UstawDokBezWyboruWzorca();
            SyvaTia.Wzorce.DajWszystkoKategoriaTyp(dsMagicWord, cntrlDok.kategoria, cntrlDok.typ);            
        }//FrmWydrukWord_Shown

        //-----------------------------
        private void btnOk_Click(object sender, EventArgs e)
        //-----------------------------
        {
            if (!InfraFormExtender.Validate(this)) return;

            cntrlDok.wzorzec = cbWzorzec.SelectedValue.ToString();
            // True when preview is chosen or the default-printer box is cleared; e.g. printer
            // selected with the box checked gives false.
            cntrlDok.wyborDrukarki = cbxLpDomyslna.Checked == false || rbEkran.Checked; //czy wydruk na ekran, lub na inną drukarkę

            foreach (DSXSlKth.XSlKthRow row in dsXSlKth.XSlKth.Rows)
            {
                if (row.Wybor)
                {
                    cntrlDok.DrukujDokument(row.SySlow, row.SyKth, rbEkran.Checked, this);
                    // Clearing the mark keeps a later print over the same set from repeating this
                    // row.
                    row.Wybor = false;
                }
            }//foreach row

            this.Close();
         }//btnOk_Click

        //---------------------
        private void cbWzorzec_BtnSzukajClick(object sender, EventArgs e)
        //---------------------
        {
            cntrlDok.wzorzec = SyvaTia.Start.WybierzWzorzec(cntrlDok.kategoria, cntrlDok.typ, this);

            dsMagicWord.Wzorce.Clear();
            SyvaTia.Wzorce.DajWszystkoKategoriaTyp(dsMagicWord, cntrlDok.kategoria, cntrlDok.typ);
            // Set after the reload so the picked symbol is among the listed rows.
            cbWzorzec.SelectedValue = cntrlDok.wzorzec;
        }//cbWzorzec_BtnSzukajClick

	}//class FrmWydrukWord
}//namespace
