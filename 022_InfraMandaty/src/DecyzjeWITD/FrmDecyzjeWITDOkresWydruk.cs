/*
 * Fetches decisions for a date range through DajWszystkoFrmMDTDecyzjeOkresWydruk and fills in
 * interest for rows flagged WskOdsetki that have a positive Upom. It then shows the result as a
 * printed report. A CntrlOdsetkiWITD built with the user's permissions computes the interest. It
 * first uses the decision's active reminder record, then falls back to the decision's amounts and
 * due date. A row where both attempts fail gets zero. The empty-result check, title row, report
 * binding and FrmWydruk viewer all follow the interest pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Report;

using Wydruki.Prezentacja;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Automaty;
using Infra.Mandaty.OdsetkiWITD;

namespace Infra.Mandaty.DecyzjeWITD
{
    /// <summary>
    /// wydruk raportu przedstawiającego decyzje na podstawie daty wysyłki
    /// </summary>
    public class FrmDecyzjeWITDOkresWydruk : System.Windows.Forms.Form
    {
        /// <summary>
        /// uprawnienia użytkownika
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// obiekt zapewnia interaktywność z serwerem
        /// </summary>
        private CntrlDecyzjeWITD cntrl;

        private C1Report rptDetale;
        private C1Report rptTabelaNaglowkow;
        private C1Report rptTabelaNumerow;
        private C1Report rptRapWyboru;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// konstruktor
        /// </summary>
        public FrmDecyzjeWITDOkresWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// pokazuje wydruk
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWITDOkresWydruk ds = new DSFrmDecyzjeWITDOkresWydruk();
            MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeOkresWydruk(ds, dataOd, dataDo);
            // One calculator, built with the current permissions, is reused for every row in the
            // loop.
            CntrlOdsetkiWITD kalkulator = new CntrlOdsetkiWITD(upr);

            //wylicz odsetki dla decyzji z upomnieniem
            for (int n = 0; n < ds.MDTDecyzjeWITD.Rows.Count; n++)
            {
                // Rows without the flag, or with Upom of zero or less, keep the Odsetki value the
                // loader gave them.
                if (ds.MDTDecyzjeWITD[n].WskOdsetki && ds.MDTDecyzjeWITD[n].Upom > 0)
                {
                    MDTDecyzjeWITD pol = MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(ds.MDTDecyzjeWITD[n]);
                    // Payments are summed up to dataDo, while both interest calls below pass
                    // DateTime.Today as their third argument.
                    decimal wplaty = MDTWplatySzczegolyWITD.DajSumeOdsetek(pol, dataDo);
                    try
                    {
                        // Any exception in this block sends the row to the fallback below, for
                        // example a null result or reading Value of an empty nullable.
                        MDTUpomnieniaWITD upom = MDTUpomnieniaWITD.DajAktywneUpomnienie(ds.MDTDecyzjeWITD[n].NrDec);
                        MDTUpomnieniaOdsetkiWITD odsetki = MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(ds.MDTDecyzjeWITD[n].NrDec, upom.nrUpomnienia);
                        MDTUpomnieniaOdsetkiWITD dataOdsetki = MDTUpomnieniaOdsetkiWITD.DajObiektOdsetki(ds.MDTDecyzjeWITD[n].NrDec, upom.nrUpomnienia);
                        ds.MDTDecyzjeWITD[n].Odsetki = 
                            kalkulator.NaliczOdsetki(wplaty, odsetki.naleznosc.Value, DateTime.Today, dataOdsetki.dataOd.Value);
                    }
                    catch 
                    {
                        try
                        {
                            // The fallback base is the amount after changes minus the paid amount
                            // beyond Upom. For example, amount 1000, paid 300 and Upom 20 give
                            // 1000 - (300 - 20) = 720. A null due date makes the cast throw, which
                            // lands in the inner catch.
                            ds.MDTDecyzjeWITD[n].Odsetki = kalkulator.NaliczOdsetki(wplaty,
                                pol.KwotaDecyzjiPoZmianach() - (pol.Zaplacono() - ds.MDTDecyzjeWITD[n].Upom),
                                DateTime.Today,
                                (DateTime)pol.TerminPlatnosciPoZmianach());
                        }
                        catch
                        {
                            // Zero is stored when neither source yields interest, and the row
                            // still appears in the report.
                            ds.MDTDecyzjeWITD[n].Odsetki = 0;
                            continue;
                        }
                    }
                }
            }
            // This check comes after the loop, which does nothing on an empty table, so an empty
            // result still ends with a notice.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

            string kodRap = "MDT-DEC-OKRESWITD";
            string tytul = "Decyzje za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // A single title row, formatted with the current culture's short dates, feeds
            // rptRapWyboru.
            ds.RapWyboru.AddRapWyboruRow(tytul);

            // One shared source keeps the detail, header and number reports on the same rows.
            BindingSource src = new BindingSource(ds, "MDTDecyzjeWITD");
            this.rptDetale.DataSource.Recordset = src;
            this.rptTabelaNaglowkow.DataSource.Recordset = src;
            this.rptTabelaNumerow.DataSource.Recordset = src;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            // The using block disposes the viewer whether it was shown or skipped because Anuluj
            // was true.
            using (FrmWydruk frm = new FrmWydruk(oknoRodzica, upr,
                "MDT", kodRap, rptRapWyboru,
                null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, src,
                new Dictionary<string, string>()))
            {
                if (!frm.Anuluj)
                    frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// default
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal and when it exists; the base
            // form then releases itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region What do designer say

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWITDOkresWydruk));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            this.SuspendLayout();
            // 
            // rptDetale
            // 
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTDecyzje Report";
            // 
            // rptTabelaNaglowkow
            // 
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "MDTDecyzje Report";
            // 
            // rptTabelaNumerow
            // 
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "MDTDecyzje Report";
            // 
            // rptRapWyboru
            // 
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru Report";
            // 
            // FrmDecyzjeWITDOkresWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeOkresWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
