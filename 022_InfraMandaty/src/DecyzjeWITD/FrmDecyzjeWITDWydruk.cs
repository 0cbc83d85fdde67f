/*
 * Builds the monthly decision printout and shows it in a shared preview window. PokazWydruk fills
 * a new typed dataset for the date range, adds a one-row caption, binds it to the four report
 * components made by InitializeComponent, and passes them to FrmWydruk. This form only hosts those
 * components and owns the preview dialog. The constructor must run first so the reports exist.
 */
using System;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using System.Collections.Generic;
using Wydruki.Prezentacja;


namespace Infra.Mandaty.DecyzjeWITD
{
    public partial class FrmDecyzjeWITDWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;
        public FrmDecyzjeWITDWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWITDWydruk ds = new DSFrmDecyzjeWITDWydruk();

            // Fills ds.MDTDecyzjeWITD for the range. If no rows come back, a toast is shown and
            // nothing is printed.
            MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeWydruk(ds, dataOd, dataDo);
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // Only dataOd's month and year are used, and the month is not zero-padded, so March
            // gives "3/" followed by the year. dataDo does not change the caption.
            string txt = "Decyzje za miesiąc " + dataOd.Month.ToString() + "/" + dataOd.Year.ToString();

            ds.RapWyboru.AddRapWyboruRow(txt);
            // The three decision reports share one BindingSource, so they all read the same rows.
            BindingSource bsTabele = new BindingSource(ds, "MDTDecyzjeWITD");

            rptDetale.DataSource.Recordset = bsTabele;
            rptTabelaNaglowkow.DataSource.Recordset = bsTabele;
            rptTabelaNumerow.DataSource.Recordset = bsTabele;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk frm = new FrmWydruk(oknoRodzica, this.upr, "MDT", "MDT-DEC-MIESIACWITD", this.rptRapWyboru, null,
                this.rptTabelaNaglowkow, this.rptTabelaNumerow,
                this.rptDetale, null, bsTabele, new Dictionary<string, string>(), new string[] { });

            // When FrmWydruk reports Anuluj, the preview is skipped, but the form is still
            // disposed below.
            if (!frm.Anuluj)
            {
                frm.ShowDialog(this);
            }
            frm.Dispose();

        }
    }
}
