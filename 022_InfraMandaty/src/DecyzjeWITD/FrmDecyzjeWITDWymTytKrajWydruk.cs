/*
 * Copies decisions that have an active upomnienie from a loaded DSDecyzjeWITD into a print dataset
 * and previews them in FrmWydruk. PokazWydruk filters and converts the rows, adds a one-row title
 * table, binds the four designer reports to that data and opens the preview modally.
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
using Infra.Mandaty;

namespace Infra.Mandaty.DecyzjeWITD {
    public partial class FrmDecyzjeWITDWymTytKrajWydruk : Form {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;

        public FrmDecyzjeWITDWymTytKrajWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl) {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSDecyzjeWITD dsS) {
            DSDecyzjeWITDWymTytKrajWydruk ds = new DSDecyzjeWITDWymTytKrajWydruk();
            foreach (DSDecyzjeWITD.MDTDecyzjeWITDRow rowOryg in dsS.MDTDecyzjeWITD.Rows) {
                // This is an ordinal, case-sensitive match, so only this exact debtor name is
                // skipped.
                if (rowOryg.DluznikNazwa == "DŁUŻNICY ZAGRANICZNI") {
                    continue;
                }
                // Decisions without an active upomnienie are dropped, and its number fills the
                // nrUpomnienia column.
                MDTUpomnieniaWITD mdtupomnieniaWITD = MDTUpomnieniaWITD.DajAktywneUpomnienie(rowOryg.NrDec);
                if (mdtupomnieniaWITD == null) continue;
                MDTDecyzjeWITD mdtdecyzjeWITD = MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(rowOryg);

                DateTime? terminPlatnosci = mdtdecyzjeWITD.TerminPlatnosciPoZmianach();
                // The typed add method needs a non-null DateTime, so a missing term is carried as
                // DateTime.MinValue.
                if (!terminPlatnosci.HasValue) {
                    terminPlatnosci = DateTime.MinValue;
                }

                DSDecyzjeWITDWymTytKrajWydruk.MDTDecyzjeWITDRow rowNow = ds.MDTDecyzjeWITD.AddMDTDecyzjeWITDRow(rowOryg.NrPorz, rowOryg.NrDec, rowOryg.DluznikNazwa, rowOryg.DoZaplaty, mdtupomnieniaWITD.nrUpomnienia, rowOryg.Uwagi, rowOryg.DataWystawienia, terminPlatnosci.Value);
                // This turns the sentinel back into a null TermZap, and a real DateTime.MinValue
                // term would be nulled too.
                if (terminPlatnosci.Value == DateTime.MinValue) {
                    rowNow.SetTermZapNull();
                }
            }

            // With no qualifying rows the user gets only a toast, and no preview form is built.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0) {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", ""); return;
            }

            string str = "Wydruk decyzji przeterminowanych – do tyt. wykonawczych - za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow(str);
            // One shared BindingSource keeps the three table reports on the same rows, while the
            // title report reads RapWyboru directly.
            BindingSource bs = new BindingSource(ds, "MDTDecyzjeWITD");
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-TYTKRAJWITD", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, bs, new Dictionary<string, string>(), null);
            // When FrmWydruk reports Anuluj the dialog is skipped, but the form is still disposed.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            frm.Dispose();
        }

    }
}
