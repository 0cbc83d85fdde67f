/*
 * Loads the decisions for a date range into a typed dataset and shows them in the shared print
 * window. PokazWydruk fills the dataset and stops with an information toast when no MDTDecyzje
 * rows come back. Otherwise it adds one caption row to RapWyboru. It then binds the three decision
 * reports to one BindingSource over MDTDecyzje and rptRapWyboru to RapWyboru, and passes all of
 * them to FrmWydruk.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wydruki.Prezentacja;
using C1.Win.C1Report;
using Infra.Standardy;
using Infra.Automaty;

namespace Infra.Mandaty.Decyzje
{
    public partial class FrmDecyzjeWydruk : Form
    {

        
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlDecyzje cntrl;

        public FrmDecyzjeWydruk(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlDecyzje cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            
            DSFrmDecyzjeWydruk ds = new DSFrmDecyzjeWydruk();
            MDTDecyzje.DajWszystkoFrmMDTDecyzjeWydruk(ds, dataOd, dataDo);

            if (ds.MDTDecyzje.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // Only dataOd's month and year go into the caption, and the month is not zero-padded:
            // a dataOd in month 3 gives "Decyzje za miesiąc 3/" followed by its year. dataDo does
            // not appear in the caption.
            String rapWyboru = "Decyzje za miesiąc " + dataOd.Month.ToString() + "/" + dataOd.Year.ToString();
            ds.RapWyboru.AddRapWyboruRow(rapWyboru);

            // A single BindingSource is shared, so rptDetale, rptTabelaNaglowkow and
            // rptTabelaNumerow all read the same rows.
            BindingSource bs = new BindingSource(ds, "MDTDecyzje");

            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            
            FrmWydruk frmSeria = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-MIESIAC", rptRapWyboru, (C1Report)null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, (C1Report)null, bs, new Dictionary<String, String>(), new String[] {});
            // If Anuluj is already true after FrmWydruk is constructed, the modal dialog is never
            // shown.
            if (!frmSeria.Anuluj)
            {
                frmSeria.ShowDialog(this);
            }

        }
    }
}
