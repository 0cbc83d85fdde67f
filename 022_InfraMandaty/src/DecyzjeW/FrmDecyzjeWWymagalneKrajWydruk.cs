/*
 * Prints domestic decisions from the caller's DSDecyzjeW without any reminder lookup. Every row
 * whose debtor name is not the foreign-debtors label is copied into the print dataset together
 * with its dataWystawienia and its payment term after changes. An empty result ends with a toast.
 * Otherwise a caption row is added, one BindingSource feeds three report sections and FrmWydruk is
 * shown modally unless it reports Anuluj.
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
    public class FrmDecyzjeWWymagalneKrajWydruk : Form
    {
        private Uprawnienia upr;
        private CntrlDecyzjeW cntrl;

        private System.ComponentModel.IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmDecyzjeWWymagalneKrajWydruk(Uprawnienia upr, CntrlDecyzjeW cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica, DateTime dataOd, DateTime dataDo, DateTime naDzien, DSDecyzjeW dsS)
        {
            DSDecyzjeWWymagalneKrajWydruk dsWydruk = new DSDecyzjeWWymagalneKrajWydruk();

            foreach (DSDecyzjeW.MDTDecyzjeWRow s in dsS.MDTDecyzjeW.Rows)
            {
                if (s.DluznikNazwa != "DŁUŻNICY ZAGRANICZNI")
                {
                    // Converting the row gives access to TerminPlatnosciPoZmianach and
                    // dataWystawienia; the .Value read below requires every kept decision to have
                    // dataWystawienia set.
                    DebtDecisionRecord dm = DebtDecisionRecord.DataRow2MDTDecyzjeW(s);
                    DateTime? termPl = dm.TerminPlatnosciPoZmianach();
                    // A missing term becomes the DateTime.MinValue placeholder because the typed
                    // add method needs a value, and TermZapl is then set to DBNull, so the row
                    // stores null rather than the minimum date.
                    if (!termPl.HasValue)
                        termPl = DateTime.MinValue;
                    DSDecyzjeWWymagalneKrajWydruk.MDTDecyzjeWRow dmNowy = dsWydruk.MDTDecyzjeW.AddMDTDecyzjeWRow(s.NrPorz, s.NrDec, s.DluznikNazwa,
                        s.DoZaplaty, dm.dataWystawienia.Value, termPl.Value);

                    if (termPl == DateTime.MinValue)
                        dmNowy.SetTermZaplNull();
                }
            }

            if (dsWydruk.MDTDecyzjeW.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // ToShortDateString formats both dates in the current culture, so the caption's date
            // format follows the machine's regional settings.
            string tekst = "Wydruk decyzji przeterminowanych – do upomnień - za okres od " + dataOd.ToShortDateString()
                + " do " + dataDo.ToShortDateString();

            dsWydruk.RapWyboru.AddRapWyboruRow(tekst);

            BindingSource BindSrc = new BindingSource(dsWydruk, dsWydruk.MDTDecyzjeW.TableName);
            rptDetale.DataSource.Recordset = BindSrc;
            rptTabelaNaglowkow.DataSource.Recordset = BindSrc;
            rptTabelaNumerow.DataSource.Recordset = BindSrc;
            rptRapWyboru.DataSource.Recordset = dsWydruk.RapWyboru;

            var fWydruk = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-DEC-WYMKRAJW",
                                        rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null,
                                        BindSrc, new Dictionary<string, string>(), new string[0]);
            if (!fWydruk.Anuluj)
                fWydruk.ShowDialog(this);
            // The print form is disposed after its modal dialog closes, or at once when Anuluj
            // meant it was never shown.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDecyzjeWWymagalneKrajWydruk));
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
            // FrmDecyzjeWWymagalneKrajWydruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDecyzjeWWymagalneKrajWydruk";
            this.Text = "FrmDecyzjeWydruk";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
