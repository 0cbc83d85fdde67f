/*
 * Prints the decisions that this report's data call returns for a date range. It uses the same
 * dataset type as the general period printout. PokazWydruk fills a new dataset and stops with a
 * notice when no decision row came back. Otherwise it adds a one-row description of the period,
 * binds three reports to one shared binding source and the fourth to the description table, then
 * passes all four to the shared print window and shows it modally. The form holds the report
 * components and owns that dialog.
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
    public class FrmDecyzjeWNiedostarczoneWydruk : Form
    {
        #region Zmienne

        /// <summary>
        /// Permissions are passed on to the print window together with the report set.
        /// </summary>
        private Uprawnienia upr; // uprawnienia
        CntrlDecyzjeW cntrl; // kontroler

        private IContainer components;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        #endregion
        
        #region Konstruktor

        public FrmDecyzjeWNiedostarczoneWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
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
            DSFrmDecyzjeWOkresWydruk ds = new DSFrmDecyzjeWOkresWydruk();
            // Fills the MDTDecyzjeW table of the new dataset with the rows for dataOd to dataDo.
            DebtDecisionRecord.DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk(ds, dataOd, dataDo);

            // sprawdzenie czy istnieja dane do przyygotowania wydruku
            if (ds.MDTDecyzjeW.Rows.Count == 0)
            {
                // With no decision rows the user gets an informational notice, and the method
                // returns before anything is bound or a print window is created.
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

            // opis parametrow
            string rapParam = "Decyzje za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // The description table gets exactly one row, which the selection report prints as the
            // parameter line; the dates use the current culture's short format.
            ds.RapWyboru.AddRapWyboruRow(rapParam);

            // przypisanie DataSource'ow
            BindingSource bs = new BindingSource(ds, "MDTDecyzjeW");

            // The header table, number table and detail reports share one BindingSource over
            // MDTDecyzjeW, so all three walk the same rows in the same order.
            this.rptDetale.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            // przygotowanie wydruku
            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-NIEDOKRESW", 
                this.rptRapWyboru, null, this.rptTabelaNaglowkow, this.rptTabelaNumerow, this.rptDetale, null, null, true, null, bs, new Dictionary<string, string>(), new string[] { });
            // If the print window's constructor leaves Anuluj set, the dialog is skipped, but the
            // window is still disposed below.
            if (!frmWydruk.Anuluj)
            {
                frmWydruk.ShowDialog(this);
            }
            // ShowDialog does not dispose a form when it closes, so the print window is released
            // here.
            frmWydruk.Dispose();
        }

        #endregion

        #region Komponenty

        /// <summary>
        /// Releases the designer container when one exists, then the base form's resources.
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
        /// Creates the four report components and loads each layout from the form's resources by
        /// its key; BeginInit and EndInit bracket the setup so each component applies its settings
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDecyzjeWNiedostarczoneWydruk));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            ((ISupportInitialize)(this.rptDetale)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            this.SuspendLayout();
            // rptDetale
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "MDTDecyzje Report";
            // rptTabelaNaglowkow
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "MDTDecyzje Report";
            // rptTabelaNumerow
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "MDTDecyzje Report";
            // rptRapWyboru
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru Report";
            // formularz
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeNiedostarczoneWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((ISupportInitialize)(this.rptDetale)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
