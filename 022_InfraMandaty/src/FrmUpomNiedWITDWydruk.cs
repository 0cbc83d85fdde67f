/*
 * Loads the reminders marked undelivered for a date range into a new dataset and stops with a
 * warning toast if none are found. Otherwise it adds a one-row title table and binds the reminder
 * rows to the three table reports through one shared BindingSource. It then hands all four reports
 * to the common FrmWydruk print form under a fixed report code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wydruki.Prezentacja;
using Infra.Bezpieczenstwo;
using Infra.Automaty;

namespace Infra.Mandaty
{
    public partial class FrmUpomNiedWITDWydruk : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlMDTUpomnieniaWITD cntrl;

        public FrmUpomNiedWITDWydruk(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlMDTUpomnieniaWITD cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSUpomnieniaWITDWydruk ds = new DSUpomnieniaWITDWydruk();
            MDTUpomnieniaWITD.DajWszystkoNiedWydrukOkres(ds, dataOd, dataDo);
            if (ds.MDTUpomnieniaWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
                return;
            }
            // The title uses only dataOd's month and year without padding (month 3 gives "3/" plus
            // the year); dataDo does not appear in it.
            string rapWyboru = @"Upomnienia niedostarczone za miesiąc " + dataOd.Month.ToString() + "/" + dataOd.Year.ToString();
            ds.RapWyboru.AddRapWyboruRow(rapWyboru);

            // One BindingSource feeds the header, number and detail reports and is also passed to
            // FrmWydruk, so all of them see the same row list.
            BindingSource bsDet = new BindingSource(ds, @"MDTUpomnieniaWITD");
            rptDetale.DataSource.Recordset = bsDet;
            rptTabelaNaglowkow.DataSource.Recordset = bsDet;
            rptTabelaNumerow.DataSource.Recordset = bsDet;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr, "MDT", @"MDT-UPOMWITD-OKRES", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bsDet, new Dictionary<string, string>());
            // The print form is shown only if it was not cancelled during construction, and it is
            // disposed either way.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            frm.Dispose();
        }
    }
}
