/*
 * Builds the period reminder reports and the form for choosing between them. Both report forms
 * follow the same steps: load the reminders for a date range into a fresh dataset, show a warning
 * and stop if there are no rows, add one title row, and bind one shared BindingSource to three
 * reports and the title table to a fourth. They then pass everything to FrmWydruk with a report
 * code. The period register also fills in each row's decision issue date and payment term before
 * binding. The chooser form returns the selected option in Wynik.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using Infra.Formy;
using NFK;
using Infra.DBAccess;
using System.Data.SqlClient;
using Infra.Decyzje;
using Wydruki.Prezentacja;
namespace Infra.Mandaty
{
    using Wydruki = global::Wydruki;
    public partial class FrmUpomNiedWWydruk : Form {
        private Uprawnienia upr;
        private CntrlMDTUpomnieniaW cntrl;
        public FrmUpomNiedWWydruk(Uprawnienia upr, CntrlMDTUpomnieniaW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo) {

            DSUpomnieniaWWydruk ds = new DSUpomnieniaWWydruk();
            // dataDo limits only the query. The report title below uses just the month and year of
            // dataOd.
            MDTUpomnieniaW.DajWszystkoNiedWydrukOkres(ds, dataOd, dataDo);
            if (ds.MDTUpomnieniaW.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
                return;
            }

            // Month.ToString() is not zero-padded, so a dataOd of 2021-03-15 gives "…za miesiąc
            // 3/2021".
            String p1 = "Upomnienia niedostarczone za miesiąc "+dataOd.Month.ToString() +"/"+dataOd.Year.ToString();
            ds.RapWyboru.AddRapWyboruRow(p1);


            // One BindingSource is shared so the three detail reports see the same rows, order and
            // position. The same source is also passed to FrmWydruk.
            BindingSource bs = new BindingSource(ds, "MDTUpomnieniaW");
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            Wydruki.Prezentacja.FrmWydruk frmw = new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-UPOMW-OKRES", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>(), new string[] { });
            // FrmWydruk may flag Anuluj while it is being built. The dialog is then skipped, but
            // the form is still disposed below.
            if (!frmw.Anuluj)
            {
                frmw.ShowDialog(this);
            }
            frmw.Dispose();
        }
    }





    public partial class FrmUpomWWydruk : Form {
        private Uprawnienia upr;
        private CntrlMDTUpomnieniaW cntrl;
        public FrmUpomWWydruk(Uprawnienia upr, CntrlMDTUpomnieniaW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {

            DSUpomnieniaWWydruk ds = new DSUpomnieniaWWydruk();
            MDTUpomnieniaW.DajWszystkoWydrukOkres(ds, dataOd, dataDo);
            if (ds.MDTUpomnieniaW.Rows.Count == 0)
            {
                InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
                return;
            }

            foreach (DSUpomnieniaWWydruk.MDTUpomnieniaWRow row in ds.MDTUpomnieniaW.Rows)
            {
                // Rows whose decision is not found keep the dates they were loaded with. Each date
                // is overwritten only when the decision supplies a value for it.
                DebtDecisionRecord dec = DebtDecisionRecord.GetByNumber(row.Decyzja);
                if (dec == null)
                    continue;
                if (dec.dataWystawienia.HasValue)
                    row.DataDec = dec.dataWystawienia.Value;
                var termPlat = dec.TerminPlatnosciPoZmianach(null);
                if (termPlat.HasValue)
                    row.TermPlat = termPlat.Value;
            }



            // DateTime.ToString() uses the current culture and includes the time, so both ends of
            // the period show a time of day.
            String p1 = "Ewidencja upomnień za okres "+dataOd.ToString()+"/"+dataDo.ToString();
            ds.RapWyboru.AddRapWyboruRow(p1);


            BindingSource bs = new BindingSource(ds, "MDTUpomnieniaW");
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            Wydruki.Prezentacja.FrmWydruk frmw = new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-UPOM-OKRESW", rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bs, new Dictionary<string, string>(), new string[] { });
            if (!frmw.Anuluj)
            {
                frmw.ShowDialog(this);
            }
            frmw.Dispose();
        }
    }

    public partial class FrmWydrukUpomWWybor : Form
    {
        /// <summary>
        /// Set to 0 for the period report (rdb1) and to 1 for reminders (rdb2). Cancel leaves it
        /// unchanged, so callers should check DialogResult first.
        /// </summary>
        public Int32 Wynik { get; set; }
        public FrmWydrukUpomWWybor()
        {
            InitializeComponent();
        }

        private void FrmWydrukWybor_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // rdb1 starts checked, so one branch normally applies. If neither is checked, Wynik
            // keeps its previous value while the result is still OK.
            if (rdb1.Checked) { Wynik = 0; }
            else if (rdb2.Checked) { Wynik = 1; }
            DialogResult = DialogResult.OK;
            Close();
        }

    }
}
