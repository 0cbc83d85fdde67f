/*
 * Builds a printout of decisions over a date range. PokazWydruk fills a typed dataset through
 * MDTDecyzje and stops with a toast when it holds no rows. Otherwise it adds a one-row caption
 * describing the range, binds four C1Report sections to the data, and hands them to a Wydruki
 * FrmWydruk form, which is shown modally and then disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;

namespace Infra.Mandaty.Decyzje
{
    public class FrmDecyzjeNiedostarczoneWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzje cntrl;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmDecyzjeNiedostarczoneWydruk(Uprawnienia upr, CntrlDecyzje cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }

        #region PokazWydruk

        /// <summary>
        /// Pokazanie wydruku tabeli...
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeOkresWydruk dane = new DSFrmDecyzjeOkresWydruk();
            MDTDecyzje.DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk(dane, dataOd, dataDo);

            // An empty result returns before any binding, so no print window opens for that
            // period.
            if (dane.MDTDecyzje.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // ToShortDateString follows the current culture, so the date format in the caption
            // depends on regional settings.
            string rapWyboru = "Decyzje za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            dane.RapWyboru.AddRapWyboruRow(rapWyboru);

            // Utworzenie danych zrodlowych.
            BindingSource newBindgSource = new BindingSource(dane, "MDTDecyzje");

            // The three table sections share one BindingSource, so they walk the same rows in the
            // same order.
            rptDetale.DataSource.Recordset = newBindgSource;
            rptTabelaNaglowkow.DataSource.Recordset = newBindgSource;
            rptTabelaNumerow.DataSource.Recordset = newBindgSource;
            rptRapWyboru.DataSource.Recordset = dane.RapWyboru;

            global::Wydruki.Prezentacja.FrmWydruk frm = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-NIEDOKRES", 
                          rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, newBindgSource, new System.Collections.Generic.Dictionary<string, string>(), new string[] { });
            // The window is shown modally, owned by this form, only when its Anuluj flag is false
            // after construction.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            frm.Dispose();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so this check keeps Dispose away from
            // a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeNiedostarczoneWydruk));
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
            // FrmDecyzjeNiedostarczoneWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeNiedostarczoneWydruk";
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
