/*
 * Fetches unpaid decisions for a date range into a typed dataset, adds a one-row caption naming
 * that range, and binds the form's four designer-built reports to the data before handing them to
 * a print preview window. The constructor only stores the permissions and controller. PokazWydruk
 * does all the work each time it is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Mandaty.Odsetki;
using Infra.Automaty;
using Wydruki.Prezentacja;

namespace Infra.Mandaty.DecyzjeW
{
    public partial class FrmDecyzjeWNiezapOkresWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeW cntrl;

        public FrmDecyzjeWNiezapOkresWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWOkresWydruk ds = new DSFrmDecyzjeWOkresWydruk();
            DebtDecisionRecord.DajWszystkoFrmMDTDecyzjeNiezapOkresWydruk(ds, dataOd, dataDo);
            CntrlOdsetki cntr = new CntrlOdsetki(upr);

            // When the query returns no decision rows, the user gets a notice and no preview
            // window is built.
            if (ds.MDTDecyzjeW.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            string s3 = "Decyzje niezapłacone za okres od " + dataOd.ToShortDateString() + " do " +
                dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow(s3);

            // The detail, header and number reports share one BindingSource, so they read the same
            // rows.
            BindingSource bs = new BindingSource(ds, ds.MDTDecyzjeW.TableName);

            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
           
            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-NIEZOKRESW", rptRapWyboru, null,
                rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null,
                bs, new Dictionary<string, string>(), new string[0]);

            // The preview is shown only when Anuluj is false, but it is disposed in both cases.
            if (!frmWydruk.Anuluj)
            {
                frmWydruk.ShowDialog(this);
            }
            frmWydruk.Dispose();
        }
    }
}
