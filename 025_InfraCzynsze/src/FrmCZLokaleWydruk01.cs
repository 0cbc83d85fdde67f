/*
 * Prints a list of premises (lokale) through four report definitions that this form holds but
 * never displays itself. PokazWydruk first asks for filter options in a selection dialog and
 * queries the data with them. It then binds every report to one shared BindingSource. Finally it
 * hands the reports to the shared print-preview form. The reports are loaded in
 * InitializeComponent, so the form must be constructed before PokazWydruk is called.
 */
using Infra.Formy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Czynsze
{
    public class FrmCZLokaleWydruk01 : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlCZLokale cntrl;
        private IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmCZLokaleWydruk01(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlCZLokale cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica)
        {
            // These defaults never reach the query, because any dialog result other than OK
            // returns before the data is read.
            DSCZLokaleWydruk01 ds = null;
            bool podsumowanie = false;
            bool pomijPustostany = false;
            Int32 nrMiasta = -1;
            Int32 kodUlicy = -1;
            String kodTypu = "";
            // Every choice is copied out inside the using block, before the dialog is disposed.
            using (FrmCZLokaleWydruk01Wybor f = new FrmCZLokaleWydruk01Wybor())
            {
                if (f.ShowDialog(oknoRodzica) == DialogResult.OK)
                {
                    ds = f.DaneWprowadzoneDS;
                    podsumowanie = f.DaneWprowadzonePodsumowanie;
                    pomijPustostany = f.DaneWprowadzonePominPustostany;
                    nrMiasta = f.DaneWprowadzoneNrMiasta;
                    kodUlicy = f.DaneWprowadzoneKodUlicy;
                    kodTypu = f.DaneWprowadzoneKodTypu;
                }
                else return;
            }

            // Fills the CZLokale table of the dataset returned by the dialog, filtered by city,
            // street, type and the option to leave out empty premises.
            CZLokale.DajDaneWydruk01(ds, ds.CZLokale.TableName, nrMiasta, kodUlicy, kodTypu, pomijPustostany);
            // With no matching rows the user gets a notification and no preview opens.
            if (ds.CZLokale.Rows.Count == 0)
            {
                Automaty.InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // All four reports share one BindingSource, so they read the same rows.
            BindingSource bs = new BindingSource(ds, "CZLokale");
            this.rptDetale.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;

            // The per-building footer section is shown only when the user asked for a summary.
            rptDetale.Sections["Budynek_Footer"].Visible = podsumowanie;

            global::Wydruki.Prezentacja.FrmWydruk f2 = new global::Wydruki.Prezentacja.FrmWydruk(
                oknoRodzica,                      //oknoRodzica,
                upr,         //upr, 
                "CZM",            //clmKod,
                "CZ-EL-001",                 //clwKod,
                rptRapWyboru,                //rptRapWyboru 
                null,                         //rptZasilanieDef
                rptTabelaNaglowkow,                    //rptTabelaNaglowkow
                rptTabelaNumerow,               //rptTabelaNumerow
                rptDetale,                       //rptDecyzje
                null,                   //rptAdnotacje 
                null,                       //rptPorozumienia
                false,                        //stos
                (WyborParametrowCallback)null,                       //WyborParametrowCallback
                bs,                          //Dane cd
                new Dictionary<String, String>(),  //dodatkowyKwerenda
                new string[] { });
            // The preview form can already be marked as cancelled when it is constructed, and then
            // it is not shown. It is disposed in both cases.
            if (!f2.Anuluj)
            {
                f2.ShowDialog(oknoRodzica);
            }
            f2.Dispose();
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
        /// Each report's layout comes from a resource string. BeginInit and EndInit wrap the setup
        /// so that each report applies its definition in one step.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCZLokaleWydruk01));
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
            this.rptDetale.ReportName = "Lokale";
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
            // FrmCZLokaleWydruk01
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCZLokaleWydruk01";
            this.Text = "FrmCZLokaleWydruk01";
            ((ISupportInitialize)(this.rptDetale)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
