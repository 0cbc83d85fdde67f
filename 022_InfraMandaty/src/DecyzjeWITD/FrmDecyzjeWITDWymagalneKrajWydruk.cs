/*
 * Copies decisions from a loaded DSDecyzjeWITD into a print dataset and previews them in
 * FrmWydruk. Unlike FrmDecyzjeWITDWymTytKrajWydruk it does not require an active upomnienie, so
 * every row except the excluded debtor name is kept. The issue date for each row is taken from the
 * converted MDTDecyzjeWITD object.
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
    public partial class FrmDecyzjeWITDWymagalneKrajWydruk : Form {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;

        public FrmDecyzjeWITDWymagalneKrajWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl) {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSDecyzjeWITD dsS) {
            DSDecyzjeWITDWymagalneKrajWydruk ds = new DSDecyzjeWITDWymagalneKrajWydruk();

            foreach (DSDecyzjeWITD.MDTDecyzjeWITDRow rowOryg in dsS.MDTDecyzjeWITD.Rows) {
                // This is an exact ordinal match on the debtor name, and all other rows are kept.
                if (rowOryg.DluznikNazwa == "DŁUŻNICY ZAGRANICZNI") {
                    continue;
                }

                // The row is converted so that TerminPlatnosciPoZmianach and dataWystawienia come
                // from the MDTDecyzjeWITD object, not from the raw row.
                MDTDecyzjeWITD mdtdecyzjeWITD = MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(rowOryg);

                DateTime? terminPlatnosci = mdtdecyzjeWITD.TerminPlatnosciPoZmianach();
                // MinValue stands in for a missing term because the typed add method takes a
                // non-null DateTime.
                if (!terminPlatnosci.HasValue) {
                    terminPlatnosci = DateTime.MinValue;
                }

                DSDecyzjeWITDWymagalneKrajWydruk.MDTDecyzjeWITDRow rowNow = ds.MDTDecyzjeWITD.AddMDTDecyzjeWITDRow(rowOryg.NrPorz, rowOryg.NrDec, rowOryg.DluznikNazwa, rowOryg.DoZaplaty, mdtdecyzjeWITD.dataWystawienia.Value, terminPlatnosci.Value);
                // This restores the missing term as a null TermZapl column.
                if (terminPlatnosci.Value == DateTime.MinValue) {
                    rowNow.SetTermZaplNull();
                }
            }

            // An empty result only shows a toast and returns.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0) {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", ""); return;
            }

            string str = "Wydruk decyzji przeterminowanych – do upomnień - za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow(str);
            // The three table reports share this BindingSource, and rptRapWyboru binds to the
            // one-row title table.
            BindingSource bs = new BindingSource(ds, "MDTDecyzjeWITD");
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WYMKRAJWITD", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>());
            // A cancelled FrmWydruk is never shown, and it is disposed either way.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            frm.Dispose();
        }

    }
}
