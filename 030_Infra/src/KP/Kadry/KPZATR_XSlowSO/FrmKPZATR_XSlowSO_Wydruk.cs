/*
 * Prepares a dictionary printout for the rows behind a grid and hands it to the shared print
 * window. The constructor builds the four data reports from the layouts loaded in
 * InitializeComponent. It points each of them at the caller's binding source and fills the
 * selection report with the legend text. It then passes everything, with column captions and the
 * grouping columns, to FrmWydruk.
 */
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;
using System.Collections.Generic;

namespace Infra.KP.Kadry.KPZATR_XSlowSO
{
    using Wydruki = global::Wydruki;
    /// <summary>
    /// Klasa ta jest formatką dla okna Raportów - okna wyboru sposobu prezentacji wydruku.
    /// </summary>
    public class FrmKPZATR_XSlowSO_Wydruk : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Report.C1Report repDetale;
        private C1.Win.C1Report.C1Report repNaglowki;
        private C1.Win.C1Report.C1Report repNumery;
        private C1.Win.C1Report.C1Report repFiltr;
        private DSKPZATR_SlowSO ds;
        private C1.Win.C1Report.C1Report rptRaportWyboru;

        /// <summary>
        /// Konstruktor klasy rodzica formatki okna Raportu
        /// </summary>
        /// <param name="ds">Dataset, na którym pracuje okno wydruku.</param>
        /// <param name="bds">Bindingsource zdefiniowany na tabeli tmp w datasetcie z gridem.</param>
        /// <param name="upr">Prawa dostępu do wydruku.</param>
        public FrmKPZATR_XSlowSO_Wydruk(DSKPZATR_SlowSO ds, System.Windows.Forms.BindingSource bds, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();

            this.ds = ds;

            // Maps each column name to its printed caption; Add throws on a duplicate key.
            Dictionary<string, string> naglowki = new Dictionary<string, string>();
            naglowki.Add("NREWID", "Nr ewid.");
            naglowki.Add("KODUMOWY", "Kod umowy");
            naglowki.Add("PODSTDODAT", "Grupa umów");
            naglowki.Add("IMIENAZWISKO", "Nazwisko i imię");
            naglowki.Add("KODSO", "Kod");
            naglowki.Add("NAZWASKRSO", "Nazwa segmentu");
            naglowki.Add("DATAZMIANYSO", "Data zmiany");
            naglowki.Add("KOMORKA", "Komórka");
            naglowki.Add("STANOWPR", "Stanowisko służbowe");

            // All four reports read the same rows, taken from the binding source rather than from
            // the dataset.
            repDetale.DataSource.Recordset = bds;
            repFiltr.DataSource.Recordset = bds;
            repNaglowki.DataSource.Recordset = bds;
            repNumery.DataSource.Recordset = bds;
 
            // Cleared first, because the loop appends to it.
            rptRaportWyboru.Fields["txtRaportWyboru"].Text = "";
            foreach (DSKPZATR_SlowSO.LegendaRow rowLegenda in ds.Legenda.Rows)
            {
                // Each legend row adds one line, for example Opis "Komórka:" and Tekst "K1" give
                // "Komórka: K1\n"; an empty legend leaves the text empty.
                rptRaportWyboru.Fields["txtraportWyboru"].Text += rowLegenda.Opis + " " + rowLegenda.Tekst + "\n";
            }

            // Holds the same nine columns as the caption keys, in the same order.
            string[] kolGrup = new string[] { "NREWID", "KODUMOWY", "PODSTDODAT", "IMIENAZWISKO", "KODSO", "NAZWASKRSO", "DATAZMIANYSO", "KOMORKA", "STANOWPR" };

            // Runs last, so it receives reports that are already bound and filled.
            new Wydruki.Prezentacja.FrmWydruk(
                this, upr, "FENLANIX", "KP-RK-XSO", rptRaportWyboru, null, repNaglowki, repNumery, repDetale, repFiltr, bds,
                naglowki, kolGrup).PokazSlownik();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads each report layout from the form's resources between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_XSlowSO_Wydruk));
            this.repDetale = new C1.Win.C1Report.C1Report();
            this.ds = new DSKPZATR_SlowSO();
            this.repNaglowki = new C1.Win.C1Report.C1Report();
            this.repNumery = new C1.Win.C1Report.C1Report();
            this.repFiltr = new C1.Win.C1Report.C1Report();
            this.rptRaportWyboru = new C1.Win.C1Report.C1Report();
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFiltr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).BeginInit();
            this.SuspendLayout();
            // 
            // repDetale
            // 
            this.repDetale.DataSource.DataObject = this.ds;
            this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            this.repDetale.ReportName = "KPKUPiCSlowSO Report";
            // 
            // ds
            // 
            this.ds.CaseSensitive = true;
            this.ds.DataSetName = "DSKPZATR_SlowSO";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repNaglowki
            // 
            this.repNaglowki.DataSource.DataObject = this.ds;
            this.repNaglowki.ReportDefinition = resources.GetString("repNaglowki.ReportDefinition");
            this.repNaglowki.ReportName = "KPKUPiCSlowSO Report";
            // 
            // repNumery
            // 
            this.repNumery.DataSource.DataObject = this.ds;
            this.repNumery.ReportDefinition = resources.GetString("repNumery.ReportDefinition");
            this.repNumery.ReportName = "KPKUPiCSlowSO Report";
            // 
            // repFiltr
            // 
            this.repFiltr.DataSource.DataObject = this.ds;
            this.repFiltr.ReportDefinition = resources.GetString("repFiltr.ReportDefinition");
            this.repFiltr.ReportName = "KPKUPiCSlowSO Report";
            // 
            // rptRaportWyboru
            // 
            this.rptRaportWyboru.ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition");
            this.rptRaportWyboru.ReportName = "RptRaportWyboru";
            // 
            // FrmKPZATR_XSlowSO_Wydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 107);
            this.Name = "FrmKPZATR_XSlowSO_Wydruk";
            this.Text = "FrmKPZATR_XSlowSO_Wydruk";
            ((System.ComponentModel.ISupportInitialize)(this.repDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNaglowki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repNumery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFiltr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRaportWyboru)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
