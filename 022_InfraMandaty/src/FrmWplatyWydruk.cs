/*
 * Prints the payment history of one decision. PokazWydruk loads the decision's payments into a
 * typed dataset, then picks the amount, date and number to print from the decision's stages. It
 * writes those values onto every payment row and adds a one-line selection caption. One
 * BindingSource feeds three reports and the caption table feeds the fourth, and all four go to
 * FrmWydruk, which is shown only if it was not cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Wydruki;
using Infra.Prezentacja.Ustawienia;
using Wydruki.Prezentacja;


namespace Infra.Mandaty
{
    public partial class FrmWplatyWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlMDTWplaty cntrl;
        private MDTDecyzje decyzja;

        public FrmWplatyWydruk(Uprawnienia upr, CntrlMDTWplaty cntrl, MDTDecyzje decyzja)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.decyzja = decyzja;
        }

        public void PokazWydruk(IWin32Window oknoRodzica)
        {
            DSFrmWplatyWydruk ds = new DSFrmWplatyWydruk();
            MDTWplaty.DajWszystko(decyzja, ds);
            decimal kwota = decyzja.kwotaDecyzji.Value;
            DateTime data = decyzja.dataWystawienia.Value;
            string nrArObciazenia = decyzja.nrDec;
            string raportWyboru = "Decyzja numer: " + decyzja.nrDec;

            // Later checks override earlier ones: GITD replaces the base amount, the court amount
            // comes next, and the title amount comes last. For example, with GITD 500 and court
            // 300 both flagged, 300 is printed.
            if (decyzja.wskGITD.Value && decyzja.kwotaGITD != null)
            {
                kwota = decyzja.kwotaGITD.Value;

                if(!decyzja.nrDecGITD.Equals("")) { 
                    nrArObciazenia = decyzja.nrDecGITD;
                    raportWyboru = "Decyzja GITD numer: " + decyzja.nrDecGITD + " uchylająca decyzję numer: " + decyzja.nrDec;
                }
                
                // The printed date switches to the GITD ruling date even when the GITD number is
                // empty.
                data = decyzja.dataRozstGITD.Value;
            }

            if (decyzja.wskSad.Value && decyzja.kwotaSad != null)
            {
                kwota = decyzja.kwotaSad.Value;
            }

            if (decyzja.wskTytul.Value && decyzja.kwotaTytul != null)
            {
                kwota = decyzja.kwotaTytul.Value;
            }
            
            foreach ( DSFrmWplatyWydruk.MDTWplatyRow row in ds.MDTWplaty.Rows) {
                // DataDec keeps the original issue date, while DrukDataDec holds the date chosen
                // above.
                row.DataDec = decyzja.dataWystawienia.Value;
                row.DrukDataDec = data;
                row.DrukNrDec = nrArObciazenia;
                row.KwotaDec = kwota;
            }

            ds.RapWyboru.AddRapWyboruRow(raportWyboru);

            BindingSource sourcemdtwplaty = new BindingSource(ds, "MDTWplaty");
            rptDetale.DataSource.Recordset = sourcemdtwplaty;
            rptTabelaNaglowkow.DataSource.Recordset = sourcemdtwplaty;
            rptTabelaNumerow.DataSource.Recordset = sourcemdtwplaty;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk wydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WPLATY", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, sourcemdtwplaty, new Dictionary<string, string>());

            if (!wydruk.Anuluj)
            {
                wydruk.ShowDialog(this);
            }
            // Disposed whether or not it was shown.
            wydruk.Dispose();
        }
    }
}
