/*
 * Builds and previews a tenant report for a town, street and premises type picked in a selection
 * dialog, without component totals. The form only holds four C1Report definitions loaded from
 * resources. PokazWydruk reads the filters, has CZLokatorzy fill the dataset, binds every report
 * to its detail table and opens FrmWydruk for preview.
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
    public class FrmCZLokatorzyWydruk02 : Form
    {
        private Uprawnienia upr;
        private CntrlCZLokatorzy cntrl;

        private IContainer components;

        public FrmCZLokatorzyWydruk02(Uprawnienia upr, CntrlCZLokatorzy cntrl)
        {
            this.InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }
        /// <summary>
        /// Returns without a preview if the dialog is cancelled or the filters match no rows.
        /// </summary>
        public void PokazWydruk(IWin32Window oknoRodzica)
        {
            DSCZLokatorzyWydruk02 ds = null;
            Int32 nrMiasta = -1;
            Int32 kodUlicy = -1;
            String kodTypu = "";

            using (FrmCZLokatorzyWydruk02Wybor frmWybor = new FrmCZLokatorzyWydruk02Wybor())
            {
                if (frmWybor.ShowDialog(oknoRodzica) == DialogResult.OK)
                {
                    ds = frmWybor.DaneWprowadzoneDS;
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

            // Negative town or street numbers and the type code "%" are shown as "Wszystkie"; the
            // street is also "Wszystkie" whenever no town is chosen.
            raport = "Miejscowość: " + (nrMiasta < 0 ? "Wszystkie" : XSlMiast.DajObiekt(nrMiasta).nMiasta)
                   + ", Ulica: " + (nrMiasta < 0 || kodUlicy < 0 ? "Wszystkie" : CZSlUlic.DajObiekt(nrMiasta, kodUlicy).ulica)
                   + ", Typ lokali: " + (kodTypu == "%" ? "Wszystkie" : CZTypyLokali.DajObiekt(kodTypu).nazwaTypu);

            // Fills the CZLokatorzy table of the dataset the dialog returned; the row count below
            // is read from it.
            CZLokatorzy.DajDaneWydruk02(ds, ds.CZLokatorzy.TableName, nrMiasta, kodUlicy, kodTypu);

            if (ds.CZLokatorzy.Rows.Count == 0)
            {
                InfraToastNotifier.Informacja("Brak danych według zadanych parametrów");
                return;
            }

            // One binding source over the detail table feeds all four reports.
            BindingSource bsDetale = new BindingSource(ds, "CZLokatorzy");

            rptDetale.DataSource.Recordset = bsDetale;
            rptRapWyboru.DataSource.Recordset = bsDetale;
            rptTabelaNaglowkow.DataSource.Recordset = bsDetale;
            rptTabelaNumerow.DataSource.Recordset = bsDetale;

            // The using block disposes the preview form whether or not it was shown.
            using (FrmWydruk frmWydruk = new FrmWydruk(oknoRodzica, this.upr, "CZM", "CZ-LO-001",
                rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, false,
                null,
                bsDetale, new Dictionary<string, string>()))
            {

            // A preview form whose Anuluj is already true is never shown.
            if (!frmWydruk.Anuluj)
                frmWydruk.ShowDialog((IWin32Window)oknoRodzica);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZLokatorzyWydruk02));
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
            // FrmCZLokatorzyWydruk02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCZLokatorzyWydruk02";
            this.Text = "FrmCZLokatorzyWydruk02";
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
