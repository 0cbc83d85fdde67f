/*
 * Fetches decisions for a date range through DajWszystkoFrmMDTDecyzjeRatyOkresWydruk and shows
 * them as a printed report. The title starts with "Decyzje niewymagalne (Wnioski o ulgę)". The
 * rows are loaded into the same DSFrmDecyzjeWITDOdwOkresWydruk dataset type the appeals report
 * uses, so the loader must fill that schema. PokazWydruk checks for rows, adds a title row, binds
 * the four reports built by the constructor and passes them to FrmWydruk.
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

namespace Infra.Mandaty.DecyzjeWITD
{
    /// <summary>
    /// wydruk raportu przedstawiającego decyzje na podstawie daty wysyłki
    /// </summary>
    public class FrmDecyzjeWITDRatyOkresWydruk : System.Windows.Forms.Form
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
        public FrmDecyzjeWITDRatyOkresWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            // Creates the report objects that PokazWydruk binds, so it has to run before that
            // method is called.
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        /// <summary>
        /// pokazuje wydruk
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo)
        {
            DSFrmDecyzjeWITDOdwOkresWydruk ds = new DSFrmDecyzjeWITDOdwOkresWydruk();
            MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeRatyOkresWydruk(ds, dataOd, dataDo);
            // No rows means a notice and an early return, with no title row and no viewer.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }


            // This report code goes to FrmWydruk next to "MDT" and differs from the codes of the
            // sibling report forms.
            string kodRap = "MDT-DEC-RATYOKRESWITD";
            string tytul = "Decyzje niewymagalne (Wnioski o ulgę) za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            // Dates follow the current culture's short date pattern, and exactly one title row is
            // added per call.
            ds.RapWyboru.AddRapWyboruRow(tytul);

            // The three decision reports read the same rows through one shared BindingSource,
            // while the title report binds to its own table.
            BindingSource src = new BindingSource(ds, "MDTDecyzjeWITD");
            this.rptDetale.DataSource.Recordset = src;
            this.rptTabelaNaglowkow.DataSource.Recordset = src;
            this.rptTabelaNumerow.DataSource.Recordset = src;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            using (FrmWydruk frm = new FrmWydruk(oknoRodzica, upr,
                "MDT", kodRap, rptRapWyboru,
                null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, src,
                new Dictionary<string, string>()))
            {
                // The viewer opens modally, owned by this form, only when Anuluj is false, and the
                // using block disposes it either way.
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
            // The container is released only on explicit disposal and only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region What do designer say

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWITDRatyOkresWydruk));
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
