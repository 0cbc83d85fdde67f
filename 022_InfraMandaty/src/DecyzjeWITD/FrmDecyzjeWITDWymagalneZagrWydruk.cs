/*
 * Prints decisions for a date range by letting MDTDecyzjeWITD.DajPrzeterminowaneZagrWydruk fill
 * the print dataset directly, instead of filtering an already loaded dataset. The title row,
 * report bindings and FrmWydruk preview follow the same pattern as the other printouts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using System.Data.OleDb;
using Wydruki;

using Infra;
using C1.C1Excel;
using Wydruki.Prezentacja;
using Infra.Mandaty.NaleznoscOdDluznika;

namespace Infra.Mandaty.DecyzjeWITD {
    public partial class FrmDecyzjeWITDWymagalneZagrWydruk : Form {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;

        public FrmDecyzjeWITDWymagalneZagrWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl) {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }
        
        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien) {
            DSDecyzjeWITDWymagalneZagrWydruk ds = new DSDecyzjeWITDWymagalneZagrWydruk();
            // dataOd, dataDo and naDzien are all passed on, and the dataset is filled in place.
            MDTDecyzjeWITD.DajPrzeterminowaneZagrWydruk(ds, dataOd, dataDo, naDzien);
            // With no rows the method shows a toast and returns before any form is created.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0) { InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", ""); return; }
            string str = "Wydruk decyzji wymagalnych zagranicznych – przekaz kaucji - za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow(str);
            BindingSource bs = new BindingSource(ds, "MDTDecyzjeWITD");
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            // The using block disposes the preview form even if ShowDialog throws, and a cancelled
            // form is never shown.
            using (FrmWydruk frm = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WYMZAGRWITD", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>())) {
                if (!frm.Anuluj)
                    frm.ShowDialog(this);
            }
        }

    }
}
