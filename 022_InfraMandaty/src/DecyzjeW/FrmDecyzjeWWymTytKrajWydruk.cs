/*
 * Prints domestic decisions that already have an active reminder. PokazWydruk walks the caller's
 * DSDecyzjeW rows and drops those whose debtor name equals the foreign-debtors label. It keeps
 * only decisions for which MDTUpomnieniaW returns an active reminder, and copies each into the
 * print dataset with the reminder number and the payment term after changes. An empty result ends
 * with a toast; otherwise a caption row is added, the rows are bound to three report sections and
 * FrmWydruk is shown modally unless it reports Anuluj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;
using Infra.Automaty;

namespace Infra.Mandaty.DecyzjeW
{
    public class FrmDecyzjeWWymTytKrajWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeW cntrl;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmDecyzjeWWymTytKrajWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSDecyzjeW dsS)
        {
            DSDecyzjeWWymTytKrajWydruk dsWydruk = new DSDecyzjeWWymTytKrajWydruk();

            foreach (DSDecyzjeW.MDTDecyzjeWRow s in dsS.MDTDecyzjeW.Rows)
            {
                // The comparison is exact and case-sensitive, so any other spelling of the label
                // is treated as a domestic debtor and kept.
                if (s.DluznikNazwa != "DŁUŻNICY ZAGRANICZNI")
                {
                    MDTUpomnieniaW dm = MDTUpomnieniaW.DajAktywneUpomnienie(s.NrDec);
                    // A null result means the decision has no active reminder, and it is left out
                    // of the printout.
                    if (dm != null)
                    {
                        DebtDecisionRecord d = DebtDecisionRecord.DataRow2MDTDecyzjeW(s);
                        DateTime? termPl = d.TerminPlatnosciPoZmianach();
                        // The typed AddMDTDecyzjeWRow takes a non-nullable DateTime, so a missing
                        // term travels as DateTime.MinValue and is turned into a DBNull TermZap
                        // right after the row is added.
                        if (!termPl.HasValue)
                            termPl = DateTime.MinValue;
                        DSDecyzjeWWymTytKrajWydruk.MDTDecyzjeWRow dmNowy = dsWydruk.MDTDecyzjeW.AddMDTDecyzjeWRow(s.NrPorz, s.NrDec, s.DluznikNazwa,
                            s.DoZaplaty, dm.nrUpomnienia, s.Uwagi, s.DataWystawienia ,termPl.Value);

                        if (termPl == DateTime.MinValue)
                            dmNowy.SetTermZapNull();
                    }
                }
            }

            if (dsWydruk.MDTDecyzjeW.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // dataOd and dataDo feed only this caption; which rows print depends solely on dsS and
            // the reminder lookup.
            string tekst = "Wydruk decyzji przeterminowanych – do tyt. wykonawczych - za okres od " + dataOd.ToShortDateString()
                + " do " + dataDo.ToShortDateString();

            dsWydruk.RapWyboru.AddRapWyboruRow(tekst);

            BindingSource BindSrc = new BindingSource(dsWydruk, dsWydruk.MDTDecyzjeW.TableName);
            rptDetale.DataSource.Recordset = BindSrc;
            rptTabelaNaglowkow.DataSource.Recordset = BindSrc;
            rptTabelaNumerow.DataSource.Recordset = BindSrc;
            rptRapWyboru.DataSource.Recordset = dsWydruk.RapWyboru;

            // This FrmWydruk overload takes extra arguments before BindSrc, and null instead of an
            // empty array as the last one.
            var fWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-TYTKRAJW",rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow,
                                        rptDetale, null, null, true, null, BindSrc, new Dictionary<string, string>(), null);
            if (!fWydruk.Anuluj)
                fWydruk.ShowDialog(this);
            fWydruk.Dispose();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWWymTytKrajWydruk));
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
            // FrmDecyzjeWWymTytKrajWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWWymTytKrajWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
