/*
 * Builds the register of reminders for a date range. It loads the rows into a new dataset and
 * stops with a warning toast if none match. For each row it copies the decision's issue date and
 * changed payment term into the row, then adds a one-row title table. It binds one BindingSource
 * to the three table reports and passes them all to FrmWydruk, which is shown unless it was
 * cancelled while being built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wydruki.Prezentacja;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Automaty;

namespace Infra.Mandaty
{
    public partial class FrmUpomWITDWydruk : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlMDTUpomnieniaWITD cntrl;

        public FrmUpomWITDWydruk(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlMDTUpomnieniaWITD cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSUpomnieniaWITDWydruk ds = new DSUpomnieniaWITDWydruk();
            MDTUpomnieniaWITD.DajWszystkoWydrukOkres(ds, dataOd, dataDo);
            if (ds.MDTUpomnieniaWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
                return;
            }
            // Each row's decision is looked up for its issue date and changed payment
            // term. A missing decision or value leaves the row's field unset.
            foreach (DSUpomnieniaWITDWydruk.MDTUpomnieniaWITDRow row in ds.MDTUpomnieniaWITD.Rows)
            {
                // Rows are matched to decisions by the decision number in the row's Decyzja
                // column.
                MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja);
                if (dec == null)
                    continue;
                if (dec.dataWystawienia.HasValue)
                    row.DataDec = dec.dataWystawienia.Value;
                var termPlat = dec.TerminPlatnosciPoZmianach();
                if (termPlat.HasValue)
                    row.TermPlat = termPlat.Value;
            }
            // Both bounds use the default DateTime.ToString(), so the title carries full date and
            // time in the current culture, unlike the month-only title of the
            // undelivered-reminders printout.
            string rapWyboru = @"Ewidencja upomnień za okres " + dataOd.ToString() + @"/" + dataDo.ToString();
            ds.RapWyboru.AddRapWyboruRow(rapWyboru);

            BindingSource bsDet = new BindingSource(ds, @"MDTUpomnieniaWITD");
            rptDetale.DataSource.Recordset = bsDet;
            rptTabelaNaglowkow.DataSource.Recordset = bsDet;
            rptTabelaNumerow.DataSource.Recordset = bsDet;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            // Same report layout as the undelivered variant, but under its own report code.
            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr, "MDT", @"MDT-UPOM-OKRESWITD", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bsDet, new Dictionary<string, string>());
            if(!frm.Anuluj)
            frm.ShowDialog(this);
            // Disposed whether or not the dialog was shown.
            frm.Dispose();
        }
    }
}
