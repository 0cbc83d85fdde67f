/*
 * Loads reminders for a date range through DajWszystkoNiedWydrukOkres and shows them in the shared
 * FrmWydruk print window, with a heading row built from the start month. When the query returns no
 * rows, only a warning toast appears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Wydruki.Prezentacja;

namespace Infra.Mandaty
{
    public partial class FrmUpomNiedWydruk : Form
    {
        Uprawnienia upr;
        CntrlMDTUpomnienia cntrl;

        public FrmUpomNiedWydruk(Uprawnienia upr, CntrlMDTUpomnienia cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSUpomnieniaWydruk ds = new DSUpomnieniaWydruk();
            MDTUpomnienia.DajWszystkoNiedWydrukOkres(ds, dataOd, dataDo);

            if (ds.MDTUpomnienia.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
                return;
            }

            // Only dataOd feeds the heading, as month and year without padding, so month 3 yields
            // "3/" plus the year; dataDo only bounds the query.
            String RW = "Upomnienia niedostarczone za miesiąc " + dataOd.Month.ToString() + "/" + dataOd.Year.ToString();
            ds.RapWyboru.AddRapWyboruRow(RW);

            // One BindingSource feeds all three table parts, so headers, numbers and details walk
            // the same rows in the same order.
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
            // not shown. It is disposed either way.
            if (!frmwydruk.Anuluj)
            {
                frmwydruk.ShowDialog(this);
            }
            frmwydruk.Dispose();
        }
    }
}
