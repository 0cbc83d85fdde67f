/*
 * Prints the interest charged for a period. Four report layouts stored in the form's resources are
 * bound to a DSOdsetki dataset that the caller fills, then passed to the shared FrmWydruk preview.
 * PokazWydruk adds the title row to RapWyboru and binds three reports to one BindingSource over
 * DecyzjeOdsetki. It then shows FrmWydruk modally, with this form as owner, and disposes it.
 */
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wydruki.Prezentacja;

namespace Infra.Mandaty.Odsetki
{
    public class FrmOdsetkiWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlOdsetki cntrl;
        private IContainer components;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmOdsetkiWydruk(Uprawnienia upr, CntrlOdsetki cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
        }
        /// <summary>
        /// dataOd and dataDo are used only to build the title, formatted with the current culture's
        /// short date pattern.
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSOdsetki ds)
        {
            // An empty result shows a notification and opens no report.
            if (ds.DecyzjeOdsetki.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }
            string tytul = "Wydruk odsetek naliczonych za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // The title row is added to ds itself, so calling this again on the same dataset adds
            // a second title row.
            ds.RapWyboru.AddRapWyboruRow(tytul);
            // One BindingSource feeds all three decision-table reports, so they share a single
            // current position. The selection report has its own source.
            System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource(ds, ds.DecyzjeOdsetki.TableName);
            rptDetale.DataSource.Recordset = bs;
            rptTabelaNaglowkow.DataSource.Recordset = bs;
            rptTabelaNumerow.DataSource.Recordset = bs;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk wydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-ODS-OKRES", rptRapWyboru, null,
                rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null,
                bs, new Dictionary<string, string>());
            // FrmWydruk can set Anuluj while it is being constructed, and in that case no dialog
            // is shown.
            if (!wydruk.Anuluj)
            {
                wydruk.ShowDialog(this);
            }
            // Runs whether or not the dialog was shown, so no FrmWydruk outlives this call. The
            // report fields remain with this form and are rebound on the next call.
            wydruk.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each layout is read from the resource key "&lt;field name&gt;.ReportDefinition", and
        /// ResourceManager.GetString returns null for a missing key. BeginInit/EndInit let each
        /// report take all its properties before it initialises.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmOdsetkiWydruk));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            ((ISupportInitialize)(this.rptDetale)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((ISupportInitialize)(this.rptRapWyboru)).BeginInit();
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
            // FrmOdsetkiWydruk
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOdsetkiWydruk";
            this.Text = "FrmOdsetkiWydruk";
            ((ISupportInitialize)(this.rptDetale)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
