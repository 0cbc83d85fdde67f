/*
 * Builds and shows a print of enforcement titles for a date range. PokazWydruk fills a
 * DSTytulyWITDWydruk through MDTDecyzjeWITD.DajTytulyWydruk and stops with a notice when no rows
 * come back. Otherwise it overwrites each row's payment date with the changed date when one
 * exists. The rows then go through one BindingSource shared by three of the four C1 reports, while
 * the caption row feeds the fourth, and all four are handed to FrmWydruk. The form constructor
 * must run first, since InitializeComponent creates the report fields that PokazWydruk assigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infra.Automaty;
using Automaty.DbTransakcje;
using Infra.Slowniki;
using Infra.Slowniki.Out;
using Infra.Okresy.Out;
using Infra.ObiektyDB;
using Infra.Bezpieczenstwo;
using Infra.Wyjatki;
using Infra.Wyjatki.Out;
using Wydruki.Dane;
using Wydruki.Prezentacja;

namespace Infra.Mandaty.DecyzjeWITD
{
    public class FrmTytulyWITDWydruk : System.Windows.Forms.Form
    {
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;
        private Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;

        /// <summary>
        /// Tworzy okno do generowania wydruku
        /// </summary>
        /// <param name="dataOd">Data jaką dzień, od którego uwzględniane są
        /// mandaty w wydruku</param>
        /// <param name="dataDo">Po jaki dzień uwzględniane są mandaty w wydruku
        /// włącznie</param>
        public void PokazWydruk(
            System.Windows.Forms.IWin32Window oknoRodzica, 
            DateTime dataOd, DateTime dataDo)
        {
            DSTytulyWITDWydruk ds = new DSTytulyWITDWydruk();

            MDTDecyzjeWITD.DajTytulyWydruk(
                ds, dataOd, dataDo); 
            // An empty result ends the method before any report or dialog is created, so the user
            // sees only the notice.
            if (ds.MDTDecyzjeWITD.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");                
                return;
            }
            foreach (DSTytulyWITDWydruk.MDTDecyzjeWITDRow dRow in ds.MDTDecyzjeWITD.Rows)
            {
                // Each row is looked up again by its decision number. If TerminPlatnosciPoZmianach
                // returns null, the decision's own terminPlatnosci is kept; otherwise the changed
                // date wins.
                MDTDecyzjeWITD mdt = MDTDecyzjeWITD.FindByDecisionNumber(dRow.NrDec);
                dRow.TermPlat = mdt.TerminPlatnosciPoZmianach() == null ?
                    // termin platności pozostaje taki jak określony w decyzji
                    mdt.terminPlatnosci.Value :
                    // termin płatności został zmieniony
                    mdt.TerminPlatnosciPoZmianach().Value;
            }

            string napisRapWyboru = 
                "Tytuły wykonawcze za okres od " + dataOd.ToShortDateString() + " do " + dataDo.ToShortDateString();
            ds.RapWyboru.AddRapWyboruRow(napisRapWyboru);
            // One BindingSource serves the detail, header and number reports, so all three walk
            // the same rows in the same order.
            System.Windows.Forms.BindingSource bsMDTDecyzje = new System.Windows.Forms.BindingSource(ds, "MDTDecyzjeWITD");            
            rptDetale.DataSource.Recordset = bsMDTDecyzje;
            rptTabelaNaglowkow.DataSource.Recordset = bsMDTDecyzje; 
            rptTabelaNumerow.DataSource.Recordset = bsMDTDecyzje;
            rptRapWyboru.DataSource.Recordset = ds.RapWyboru;
            
            Dictionary<string, string> txts = new Dictionary<string, string>();            
            FrmWydruk dialogWydruk = new FrmWydruk(
                oknoRodzica, upr,
            "MDT", "MDT-DEC-TYTULYWITD",
            rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bsMDTDecyzje, txts, new string[0]);
            // The print dialog is shown modally only when its Anuluj flag is false after
            // construction; it is disposed in both cases.
            if (false == dialogWydruk.Anuluj)
            {
                dialogWydruk.ShowDialog(this);
            }
            dialogWydruk.Dispose();
        }

        public FrmTytulyWITDWydruk(Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            this.InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTytulyWITDWydruk));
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
            // FrmTytulyWITDWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTytulyWITDWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
