/*
 * Prints the payments recorded against one decision. The constructor only stores the permissions,
 * controller and decision. PokazWydruk then loads the decision's payment rows into a typed data
 * set through MDTWplatyW.DajWszystko and stamps every row with the decision number, date and
 * amount to print. It adds a single title row, binds the four designer-created reports and hands
 * them to FrmWydruk as a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Wydruki;
using Wydruki.Prezentacja;

namespace Infra.Mandaty
{
    public partial class FrmWplatyWWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlMDTWplatyW cntrl;
        private DebtDecisionRecord decyzja;

        
        public FrmWplatyWWydruk(Uprawnienia upr, CntrlMDTWplatyW cntrl, DebtDecisionRecord decyzja)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.decyzja = decyzja;
        }



        public void PokazWydruk(IWin32Window oknoRodzica)
        {

            DSFrmWplatyWWydruk ds = new DSFrmWplatyWWydruk();
            MDTWplatyW.DajWszystko(decyzja, ds);

            decimal kwotaDecyzji;
            DateTime dataDec;
            String numerDecyzji;
            String titleDecyzji;

            // Amount, date and number start from the issued decision, and the blocks below
            // override them in order, so the last one that applies wins: kwotaTytul over
            // CourtAmount over kwotaGITD. Example: a GITD amount of 500, a court amount of 300 and
            // no title flag give 300.
            kwotaDecyzji = decyzja.DecisionAmount.Value;
            dataDec = decyzja.dataWystawienia.Value;
            numerDecyzji = decyzja.nrDec;

            titleDecyzji = "Decyzja numer: " + decyzja.nrDec;

            if (decyzja.wskGITD.Value && decyzja.kwotaGITD != null)
            {
                kwotaDecyzji = decyzja.kwotaGITD.Value;
                // An empty GITD number keeps the original number and title, but the amount and the
                // date still come from the GITD fields.
                if (decyzja.nrDecGITD != "")
                {
                    numerDecyzji = decyzja.nrDecGITD;
                    titleDecyzji = "Decyzja GITD numer: " + decyzja.nrDecGITD + " uchylająca decyzję numer: " + decyzja.nrDec;
                }
                dataDec = decyzja.dataRozstGITD.Value;
                 
            }
            if (decyzja.CourtFlag.Value && decyzja.CourtAmount != null)
            {
                kwotaDecyzji = decyzja.CourtAmount.Value;
            }
            if (decyzja.wskTytul.Value && decyzja.kwotaTytul != null)
            {
                kwotaDecyzji = decyzja.kwotaTytul.Value;
            }


            foreach (DSFrmWplatyWWydruk.MDTWplatyWRow p in ds.MDTWplatyW.Rows)
            {
                // DataDec keeps the original issue date; only the Druk columns carry the possibly
                // overridden values.
                p.DataDec = decyzja.dataWystawienia.Value;
                
                p.DrukDataDec = dataDec;
                p.DrukNrDec = numerDecyzji;
                p.KwotaDec = kwotaDecyzji;
            }
            
            ds.RapWyboru.AddRapWyboruRow(titleDecyzji);
            
            // One BindingSource feeds three reports, so all of them walk the same rows.
            BindingSource bsDane = new BindingSource(ds, "MDTWplatyW");
            
            // Mozna stosować tylko przy istnieniu danych
            rptDetale.DataSource.Recordset = bsDane;
            rptTabelaNaglowkow.DataSource.Recordset = bsDane;
            rptTabelaNumerow.DataSource.Recordset = bsDane;

            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WPLATYW", rptRapWyboru,
                null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bsDane, 
                new Dictionary<string, string>(), new string[0]);
            

            // The print form is disposed whether or not it was shown.
            if (!frmWydruk.Anuluj)
                frmWydruk.ShowDialog(this);
            frmWydruk.Dispose();
            

        }
        
    }
}
