/*
 * Prints decisions for a date range that the data call for this report selects, with a title
 * naming complaints. PokazWydruk loads the rows into a new dataset and stops with a notice when
 * none were found. It then adds a single description row and points three reports at one
 * BindingSource over the decision table and the selection report at the description table. It
 * passes them to the shared print window. That window is shown modally unless its constructor
 * cancelled it, and it is disposed afterwards.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Report;
using System.Resources;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Rozbudowa;
using Wydruki.Prezentacja;
using Infra.Baza;
using Infra.Formy;
using Infra.Administracja;
using SCT;
using SCT.Okresy;

#endregion

namespace Infra.Mandaty.DecyzjeW
{
    public class FrmDecyzjeWSkargiOkresWydruk : Form
    {
        #region Zmienne

        /// <summary>
        /// Permissions are forwarded to the print window.
        /// </summary>
        private Uprawnienia upr; // uprawnienia
        CntrlDecyzjeW cntrl; // kontroler

        private IContainer components;
        private C1.Win.C1Report.C1Report rptRapWyboru;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;

        #endregion
        
        #region Konstruktor

        public FrmDecyzjeWSkargiOkresWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            // inicjalizacja
            InitializeComponent();

            // wpisanie uprawnien i kontrolera
            this.upr = upr;
            this.cntrl = cntrl;
        }

        #endregion
        
        #region Przygotowanie do wydruku

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWOdwOkresWydruk ds = new DSFrmDecyzjeWOdwOkresWydruk();
            // Fills the MDTDecyzjeW table with the decisions for dataOd to dataDo.
            DebtDecisionRecord.DajWszystkoFrmMDTDecyzjeSkargiOkresWydruk(ds, dataOd, dataDo);

            // sprawdzenie czy istnieja dane do przyygotowania wydruku
            if (ds.MDTDecyzjeW.Rows.Count == 0)
            {
                // An empty result ends the method with an informational notice before any report
                // is bound.
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

            // opis parametrow
            string rapParam = "Decyzje niewymagalne (skargi) za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // The description table receives one row with the period in the current culture's
            // short date format.
            ds.RapWyboru.AddRapWyboruRow(rapParam);

            // przypisanie DataSource'ow
            BindingSource bs = new BindingSource(ds, "MDTDecyzjeW");

            // One BindingSource drives the detail, header and number reports, so they stay on the
            // same rows.
            this.rptDetale.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            // przygotowanie wydruku
            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-SKARGIOKRESW", 
                this.rptRapWyboru, null, this.rptTabelaNaglowkow, this.rptTabelaNumerow, this.rptDetale, null, null, true, null, bs, new Dictionary<string, string>(), new string[] { });
            // The dialog is shown only when the print window's constructor did not set Anuluj.
            if (!frmWydruk.Anuluj)
            {
                frmWydruk.ShowDialog(this);
            }
            // ShowDialog leaves the form undisposed, so it is released here, also when the dialog
            // was skipped.
            frmWydruk.Dispose();
        }

        #endregion

        #region Komponenty

        /// <summary>
        /// Releases the designer container when present before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four report components and loads each report layout from the form's
        /// resources by key inside BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDecyzjeWSkargiOkresWydruk));
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            ((ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            ((ISupportInitialize)(this.rptDetale)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            this.SuspendLayout();
            // rptRapWyboru
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru Report";
            // rptDetale
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTDecyzje Report";
            // rptTabelaNaglowkow
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "MDTDecyzje Report";
            // rptTabelaNumerow
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "MDTDecyzje Report";
            // formularz
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWSkargiOkresWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((ISupportInitialize)(this.rptRapWyboru)).EndInit();
            ((ISupportInitialize)(this.rptDetale)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
