/*
 * Prints the interest accrued on decisions over a chosen date range. The constructor builds the C1
 * report objects through InitializeComponent and keeps the permissions and controller. PokazWydruk
 * then binds a filled DSOdsetkiWITD to those reports and hands one of two report sets to the
 * shared print-preview form. It picks the set by whether the INFRA finance module is configured.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Exceptions;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Automaty;
using Infra.GarmeTor;
using Infra.Mandaty.FKBufor;

namespace Infra.Mandaty.OdsetkiWITD
{
    public partial class FrmOdsetkiWITDWydruk : Form
    {
        /// <summary>
        /// Uprawnienia.
        /// </summary>
        private Uprawnienia upr;

        private CntrlOdsetkiWITD cntrl;

        public FrmOdsetkiWITDWydruk(Uprawnienia upr, CntrlOdsetkiWITD cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSOdsetkiWITD ds)
        {
            // An empty result ends here with a toast, so no preview window opens.
            if (ds.DecyzjeOdsetki.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }
            string rapWyboruTekst = "Wydruk odsetek naliczonych za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // Adds a row holding the date-range caption to RapWyboru, which rptRapWyboru prints;
            // repeated calls on the same dataset add further rows.
            ds.RapWyboru.AddRapWyboruRow(rapWyboruTekst);
            // One BindingSource over DecyzjeOdsetki feeds all six data reports, so they share the
            // same rows and current position.
            BindingSource bs = new BindingSource(ds, ds.DecyzjeOdsetki.TableName);
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            rptDetaleINFRA.DataSource.Recordset = bs;
            rptTabelaNaglowkowINFRA.DataSource.Recordset = bs;
            rptTabelaNumerowINFRA.DataSource.Recordset = bs;

            global::Wydruki.Prezentacja.FrmWydruk frmW = null;
            // The standard layouts are used unless parameter "100ProgFK_" equals "INFRA"; in that
            // case the INFRA variants of the header, number table and detail reports are passed.
            if (MDTParGlob.DajObiekt("100ProgFK_").tekstParam != "INFRA")
            {
                frmW = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-ODS-OKRESWITD", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>());
            }
            else
            {
                frmW = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-ODS-OKRESWITD", rptRapWyboru, null, rptTabelaNaglowkowINFRA, rptTabelaNumerowINFRA, rptDetaleINFRA, null, bs, new Dictionary<string, string>());
            }

            // FrmWydruk may already be cancelled after construction, so the dialog is shown only
            // otherwise; the form is disposed in both cases.
            if (!frmW.Anuluj)
            {
                frmW.ShowDialog(this);
            }
            frmW.Dispose();
        }
    }
}
