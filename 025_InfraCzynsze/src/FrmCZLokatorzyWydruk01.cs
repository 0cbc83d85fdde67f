/*
 * Builds and previews a tenant report with a per-component summary and, when the user confirms the
 * selection dialog, fills the report dataset for the chosen town, street and premises type. The
 * form is never shown itself; it only holds four C1Report definitions loaded from resources.
 * PokazWydruk collects the filters, has CZLokatorzy fill the dataset, totals the gross amounts per
 * component and passes the bound reports to FrmWydruk for preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Wydruki;
using C1.Win.C1Report;
using System.Data;
using Infra.Automaty;
using Wydruki.Prezentacja;

namespace Infra.Czynsze
{
    public class FrmCZLokatorzyWydruk01 : Form
    {
        private Uprawnienia upr;
        private CntrlCZLokatorzy cntrl;

        private IContainer components;

        public FrmCZLokatorzyWydruk01(Uprawnienia upr, CntrlCZLokatorzy cntrl)
        {
            this.InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }
        /// <summary>
        /// Runs the whole flow on each call: selection dialog, data load, totals, report binding
        /// and preview. It returns early without a preview if the dialog is not confirmed or no
        /// rows match.
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica)
        {
            DSCZLokatorzyWydruk01 ds = null;
            bool pokazSkladniki = false;
            Int32 nrMiasta = -1;
            Int32 kodUlicy = -1;
            String kodTypu = "";

            // The selection form is disposed when this block ends, so every value it returns is
            // copied into locals first.
            using (FrmCZLokatorzyWydruk01Wybor frmWybor = new FrmCZLokatorzyWydruk01Wybor())
            {
                if (frmWybor.ShowDialog(oknoRodzica) == System.Windows.Forms.DialogResult.OK)
                {
                    ds = frmWybor.DaneWprowadzoneDS;
                    pokazSkladniki = frmWybor.DaneWprowadzoneSkladniki;
                    nrMiasta = frmWybor.DaneWprowadzoneNrMiasta;
                    kodUlicy = frmWybor.DaneWprowadzoneKodUlicy;
                    kodTypu = frmWybor.DaneWprowadzoneKodTypu;
                }
                else
                {
                    return;
                }
            }

            String raport;

            // Builds the filter description printed on the selection report. Negative town or
            // street numbers and the type code "%" mean no filter; the street is shown as
            // "Wszystkie" whenever the town is, even if a street code was given.
            raport = "Miejscowość: " + (nrMiasta < 0 ? "Wszystkie" : XSlMiast.DajObiekt(nrMiasta).nMiasta)
                   + ", Ulica: " + (nrMiasta < 0 || kodUlicy < 0 ? "Wszystkie" : CZSlUlic.DajObiekt(nrMiasta, kodUlicy).ulica)
                   + ", Typ lokali: " + (kodTypu == "%" ? "Wszystkie" : CZTypyLokali.DajObiekt(kodTypu).nazwaTypu);

            // Fills the CZLokatorzy table of the dataset the dialog returned, using the same
            // filter values.
            CZLokatorzy.DajDaneWydruk01(ds, ds.CZLokatorzy.TableName, nrMiasta, kodUlicy, kodTypu, pokazSkladniki);

            Decimal dodatkowyCzynsz = 0;

            // Rows with a component code are summed into Podsumowanie, one row per component name,
            // so rows of 10.00 and 5.50 under one name give a single 15.50. Rows without a code
            // add to dodatkowyCzynsz instead.
            foreach (DSCZLokatorzyWydruk01.CZLokatorzyRow row in ds.CZLokatorzy)
            {
                if (!row.IsKodSkladnikaNull())
                {
                    DSCZLokatorzyWydruk01.PodsumowanieRow rowPodsu = ds.Podsumowanie.FindByKodSkladnika(row.NazwaSkladnika);

                    if (rowPodsu == null)
                    {
                        ds.Podsumowanie.AddPodsumowanieRow(row.NazwaSkladnika, row.WartoscBrutto);
                    }
                    else
                    {
                        rowPodsu.Wartosc += row.WartoscBrutto;
                    }
                }
                else
                {
                    dodatkowyCzynsz += row.WartoscBrutto;
                }
            }

            // Checked after the totals loop, which does nothing on an empty table, so no report is
            // bound when nothing matches.
            if (ds.CZLokatorzy.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

            // All four reports share this one binding source over the detail table.
            BindingSource bsDetale = new BindingSource(ds, "CZLokatorzy");

            BindingSource bsSladnik = new BindingSource(ds, ds.Podsumowanie.TableName);

            this.rptDetale.DataSource.Recordset = bsDetale;
            this.rptRapWyboru.DataSource.Recordset = bsDetale;
            this.rptTabelaNaglowkow.DataSource.Recordset = bsDetale;
            this.rptTabelaNumerow.DataSource.Recordset = bsDetale;

            // The subreport in the detail section lists the component totals; its SumaCzynsz field
            // gets the total of rows without a component, with two decimals (12.5 gives "12.50" in
            // the current culture's format).
            this.rptDetale.Sections[SectionTypeEnum.Detail].Fields["SubReport"].Subreport.DataSource.Recordset = bsSladnik;
            this.rptDetale.Sections[SectionTypeEnum.Detail].Fields["SubReport"].Subreport.Fields["SumaCzynsz"].Text = dodatkowyCzynsz.ToString("f2");

            this.rptRapWyboru.Fields["RaportWyboru"].Text = raport;

            FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, this.upr, "CZM", "CZ-OL-001",
                this.rptRapWyboru, null, this.rptTabelaNaglowkow, this.rptTabelaNumerow, this.rptDetale, null, null, false,
                null,
                bsDetale, new Dictionary<string, string>());

            // FrmWydruk can report Anuluj straight after construction; then no preview is shown,
            // but it is still disposed below.
            if (!frmWydruk.Anuluj)
                frmWydruk.ShowDialog((IWin32Window)oknoRodzica);
            frmWydruk.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZLokatorzyWydruk01));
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
            this.rptDetale.ReportName = "Lokatorzy";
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
            this.rptRapWyboru.ReportName = "New Report";
            // 
            // FrmCZLokatorzyWydruk01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCZLokatorzyWydruk01";
            this.Text = "FrmCZLokatorzyWydruk01";
            ((System.ComponentModel.ISupportInitialize)(this.rptDetale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);

        }
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1Report rptRapWyboru;
    }
}
