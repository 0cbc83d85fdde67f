/*
 * Prints decisions over a date range. PokazWydruk fills a DSFrmDecyzjeOdwOkresWydruk dataset via
 * MDTDecyzje and shows a toast and stops when MDTDecyzje is empty. Otherwise it writes a range
 * caption into RapWyboru, binds four C1Report sections, passes them to a Wydruki FrmWydruk form
 * under code MDT-DEC-RATYOKRES, shows it modally, and disposes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;

namespace Infra.Mandaty.Decyzje
{
    public class FrmDecyzjeRatyOkresWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzje cntrl;

        private System.ComponentModel.IContainer components;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        /// <summary>
        /// InitializeComponent runs first, so the report fields exist before PokazWydruk sets their
        /// data sources.
        /// </summary>
        public FrmDecyzjeRatyOkresWydruk(Uprawnienia upr, CntrlDecyzje cntrl)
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
            DSFrmDecyzjeOdwOkresWydruk dane = new DSFrmDecyzjeOdwOkresWydruk();
            MDTDecyzje.DajWszystkoFrmMDTDecyzjeRatyOkresWydruk(dane, dataOd, dataDo);

            // An empty MDTDecyzje table ends the method early, so no binding or print window
            // follows.
            if (dane.MDTDecyzje.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // Both dates use the culture's short date pattern, so the caption format changes with
            // regional settings.
            string rapWyboru = "Decyzje niewymagalne (Wnioski o ulgę) za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            dane.RapWyboru.AddRapWyboruRow(rapWyboru);

            // Utworzenie danych zrodlowych.
            BindingSource newBindgSource = new BindingSource(dane, "MDTDecyzje");

            // The three table sections share one BindingSource, so they read the same rows in the
            // same order.
            rptDetale.DataSource.Recordset = newBindgSource;
            rptTabelaNaglowkow.DataSource.Recordset = newBindgSource;
            rptTabelaNumerow.DataSource.Recordset = newBindgSource;
            rptRapWyboru.DataSource.Recordset = dane.RapWyboru;

            global::Wydruki.Prezentacja.FrmWydruk frm = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-RATYOKRES",
                          rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, newBindgSource, new System.Collections.Generic.Dictionary<string, string>(), new string[] { });
            // The window is shown modally over this form only when frm.Anuluj is false.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            // Disposal happens on both paths, whether or not the window was shown.
            frm.Dispose();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components field is never set by InitializeComponent, so this null check is what
            // lets Dispose proceed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeRatyOkresWydruk));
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
            // FrmDecyzjeRatyOkresWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeRatyOkresWydruk";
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
