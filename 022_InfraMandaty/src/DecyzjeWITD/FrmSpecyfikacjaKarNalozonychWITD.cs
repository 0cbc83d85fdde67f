/*
 * Computes interest for WITD decision rows flagged WskOdsetki and previews the Params report with
 * those rows as its SubRep subreport. The interest is written into the same MDTDecyzjeWITD table
 * that the subreport reads, so the previewed values are the ones set by the loop.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Infra;
using C1.Win.C1Report;
using Infra.Drukowanie;

using Infra.Formy;
using C1.C1Excel;
using Infra.Bezpieczenstwo;
using Infra.Mandaty;
using Infra.Mandaty.OdsetkiWITD;


namespace Infra.Mandaty.DecyzjeWITD
{
    public partial class FrmSpecyfikacjaKarNalozonychWITD : Form
    {
        Uprawnienia upr;

        public FrmSpecyfikacjaKarNalozonychWITD(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;

        }

        public void PokazRaport(DSSpecyfikacjaKarNalozonychWITD ds, Form parent)
        {
            //naliczenie odsetek
            CntrlOdsetkiWITD cOdsetki = new CntrlOdsetkiWITD(upr);
            for (int i = 0; i < ds.MDTDecyzjeWITD.Rows.Count; i++)
            {
                if (ds.MDTDecyzjeWITD[i].WskOdsetki)
                {
                    MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(ds.MDTDecyzjeWITD[i].NrDecMDT);
                    // Each branch below replaces this date; a null result leaves the row's Odsetki
                    // unchanged.
                    DateTime? termin = DateTime.Today;
                    // Installment decisions use MDTRatyWITD.DajDateRatyDoDaty for today; other
                    // decisions use the payment deadline after changes.
                    if (decyzja.wskRaty.Value)
                    {
                       termin = MDTRatyWITD.DajDateRatyDoDaty(DateTime.Today, decyzja.nrDec);
                    }
                    else
                    {                      
                        termin = decyzja.TerminPlatnosciPoZmianach(null);
                    } 
             
                    if (termin.HasValue)
                    {
                        decimal sumaOdsetek = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, DateTime.Today);
                        // Interest runs from the chosen date to today on the row amount less the
                        // decision's payments so far; for example, Kwota 800 with 300 paid leaves
                        // 500. The sum from MDTWplatySzczegolyWITD.DajSumeOdsetek goes in as the
                        // first argument.
                        ds.MDTDecyzjeWITD[i].Odsetki = cOdsetki.NaliczOdsetki(sumaOdsetek, ds.MDTDecyzjeWITD[i].Kwota - decyzja.Zaplacono(),
                            termin.Value, DateTime.Today, "N", false, false); 
                    }
                }
            }

            //wydruk

            //wywołanie podglądu wydruku
            C1PrintPreviewForm frmRap = new C1PrintPreviewForm();

            this.rptSpecyfikacja.DataSource.Recordset = ds.Params;
            this.rptSpecyfikacja.Fields["SubRep"].Subreport.DataSource.Recordset = ds.MDTDecyzjeWITD;

            frmRap.Raport = this.rptSpecyfikacja;
            frmRap.ShowDialog(parent);      
            // Disposes only the preview; the report belongs to this form.
            frmRap.Dispose();
            
        }
        
        
    }
}
