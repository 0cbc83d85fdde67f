/*
 * Builds the reminder register for a date range. It loads reminders with DajWszystkoWydrukOkres,
 * copies each row's decision date and payment term from its decision, adds a heading row and hands
 * the report parts to FrmWydruk. An empty result only raises a warning toast.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using C1.Win.C1Report;
using Infra.Automaty;
using System;
using Infra.Formy;
using System.Collections.Generic;
using Wydruki.Prezentacja;

namespace Infra.Mandaty
{
    public partial class FrmUpomWydruk : Form
    {

        Uprawnienia upr;
        CntrlMDTUpomnienia cntrl;

        public FrmUpomWydruk(Uprawnienia upr, CntrlMDTUpomnienia cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSUpomnieniaWydruk ds = new DSUpomnieniaWydruk();
            MDTUpomnienia.DajWszystkoWydrukOkres(ds, dataOd, dataDo);
            if (ds.MDTUpomnienia.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
                return;
            }

            // The decision's issue date and payment term are copied onto each row. A missing
            // decision or value leaves the row's field unset.
            foreach (DSUpomnieniaWydruk.MDTUpomnieniaRow row in ds.MDTUpomnienia.Rows)
            {
                var dec = MDTDecyzje.DajObiekt(row.Decyzja);
                if (dec == null)
                    continue;
                if (dec.dataWystawienia.HasValue)
                    row.DataDec = dec.dataWystawienia.Value;
                // Called with null, as in the interest print, to get the term after any changes.
                var termPlat = dec.TerminPlatnosciPoZmianach(null);
                if (termPlat.HasValue)
                    row.TermPlat = termPlat.Value;
            }

            // Both bounds go through DateTime.ToString(), so the heading shows full date and time
            // text in the current culture.
            String RW = "Ewidencja upomnień za okres " + dataOd.ToString() + "/" + dataDo.ToString();
            ds.RapWyboru.AddRapWyboruRow(RW);

            // The three table parts share this BindingSource so they stay on the same rows.
            BindingSource dswyr1 = new BindingSource(ds, "MDTUpomnienia"); ;

            rptDetale.DataSource.Recordset = dswyr1;
            rptTabelaNaglowkow.DataSource.Recordset = dswyr1;
            rptTabelaNumerow.DataSource.Recordset = dswyr1;

            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk frmwydruk = new FrmWydruk(
                    oknoRodzica, upr,
                    "MDT", "MDT-UPOM-OKRES",
                    rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null,
                    dswyr1, new Dictionary<String, String>(), new String[0] { });

            // FrmWydruk can already report Anuluj right after construction, and in that case it is
            // not shown. It is disposed whether or not it was shown.
            if (!frmwydruk.Anuluj)
            {
                frmwydruk.ShowDialog(this);
            }
            frmwydruk.Dispose();
        }
    }
}
