/*
 * Fetches decisions for a date range through DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk and
 * shows them as a printed report. The constructor builds four report objects from stored
 * definitions and keeps the permissions it is given. PokazWydruk fills a typed dataset and stops
 * with a notice when no rows came back. Otherwise it adds a title row, binds the reports and hands
 * them to FrmWydruk for display.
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
    public class FrmDecyzjeWITDNiedostarczoneWydruk : System.Windows.Forms.Form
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
        public FrmDecyzjeWITDNiedostarczoneWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            // Must run first, because it creates the report objects that PokazWydruk later binds
            // to data.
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
            MDTDecyzjeWITD.DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk(ds, dataOd, dataDo);
            // An empty result ends here with an information notice, so no title row is added and
            // no viewer opens.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

             string kodRap = "MDT-DEC-NIEDOKRESWITD";
            // Both dates use the current culture's short date pattern, so the title text follows
            // regional settings.
            string tytul = "Decyzje za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow(tytul);

            // The three decision reports share one BindingSource so they read the same rows. The
            // title report binds straight to its one-row table instead.
            BindingSource src = new BindingSource(ds, "MDTDecyzjeWITD");
            this.rptDetale.DataSource.Recordset = src;
            this.rptTabelaNaglowkow.DataSource.Recordset = src;
            this.rptTabelaNumerow.DataSource.Recordset = src;
            this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

            FrmWydruk frm = new FrmWydruk(oknoRodzica, upr,
                "MDT", kodRap, rptRapWyboru,
                null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, true, null, src,
                new Dictionary<string, string>());

            // The viewer is shown modally with this form as owner only when its Anuluj flag is
            // false. It is disposed in either case.
            if (!frm.Anuluj)
                frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// default
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal and only when it exists; the
            // base form then releases itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region What do designer say

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWITDNiedostarczoneWydruk));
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
            // FrmDecyzjeWITDNiedostarczoneWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWITDNiedostarczoneWydruk";
            this.Text = "FrmDecyzjeWITDWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
