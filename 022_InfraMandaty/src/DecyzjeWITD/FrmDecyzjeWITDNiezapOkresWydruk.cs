/*
 * Loads unpaid decisions for a date range into a typed dataset and passes them to a shared print
 * form. This form acts as the owner of that dialog and holds four C1Report definitions, which
 * InitializeComponent loads from resources. The constructor must run before PokazWydruk, because
 * PokazWydruk binds data to those reports.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;

using Infra;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty.DecyzjeWITD
{
    using Wydruki = global::Wydruki;
    public class FrmDecyzjeWITDNiezapOkresWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;
        private System.ComponentModel.IContainer components;
        private C1Report rptDetale;
        private C1Report rptTabelaNaglowkow;
        private C1Report rptTabelaNumerow;
        private C1Report rptRapWyboru;

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWITDOkresWydruk ds = new DSFrmDecyzjeWITDOkresWydruk();

            // Fills the MDTDecyzjeWITD table for the range from dataOd to dataDo.
            MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeNiezapOkresWydruk(ds, dataOd, dataDo);

            // If no rows are found, a toast is shown and no print form is created.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                Automaty.InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            string opis = "Decyzje niezapłacone za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // Adds a single row holding the date range as text, for the selection-criteria report.
            ds.RapWyboru.AddRapWyboruRow(opis);
            // The three data reports share one BindingSource over the same table. The criteria
            // report is bound directly to RapWyboru.
            BindingSource src = new BindingSource(ds, "MDTDecyzjeWITD");
            rptDetale.DataSource.Recordset = src;
            rptTabelaNaglowkow.DataSource.Recordset = src;
            rptTabelaNumerow.DataSource.Recordset = src;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            Wydruki.Prezentacja.FrmWydruk frmWydruk =
                new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-NIEZOKRESWITD", rptRapWyboru, null,
                    rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, (WyborParametrowCallback)null, src,
                    new Dictionary<string, string>(), new string[0]);

            // The dialog is skipped if Anuluj is already set after construction, but it is
            // disposed in both cases.
            if (!frmWydruk.Anuluj)
            {
                frmWydruk.ShowDialog(this);
            }
            frmWydruk.Dispose();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWITDNiezapOkresWydruk));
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
            // FrmDecyzjeNiezapOkresWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeNiezapOkresWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The reports are created first, and then the arguments are stored.
        /// </summary>
        public FrmDecyzjeWITDNiezapOkresWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;

        }

    }
}
