/*
 * Runs the vacant-premises print. It asks for the filters in FrmCZLokaleWydruk02Wybor and loads
 * matching rows into the dataset that dialog hands back. It then binds all four report definitions
 * to one BindingSource over that dataset's CZLokale table and opens them in FrmWydruk. PokazWydruk
 * does not show this form itself; it only uses the report definitions that InitializeComponent
 * loads from the form's resources.
 */
using Infra.Formy;
using Infra.GarmeTor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Czynsze
{
    /// <summary>
    /// "Lista lokali - pustostanów w ewidencji": lokale bez lokatora (CZLokale.DajDaneWydruk02) przez okno wydruku
    /// FrmWydruk, jak lista lokali (FrmCZLokaleWydruk01); forma trzyma tylko definicje raportów z .resx.
    /// </summary>
    public class FrmCZLokaleWydruk02 : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlCZLokale cntrl;
        private IContainer components = null;
        private C1.Win.C1Report.C1Report rptDetale;
        private C1.Win.C1Report.C1Report rptTabelaNaglowkow;
        private C1.Win.C1Report.C1Report rptTabelaNumerow;
        private C1.Win.C1Report.C1Report rptRapWyboru;

        public FrmCZLokaleWydruk02(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlCZLokale cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(IWin32Window oknoRodzica)
        {
            DSCZLokaleWydruk01 ds;
            bool podsumowanie;
            Int32 nrMiasta, kodUlicy;
            String kodTypu;
            // All choices are read inside the using block, before the dialog is disposed, because
            // most of them come straight from its controls.
            using (FrmCZLokaleWydruk02Wybor f = new FrmCZLokaleWydruk02Wybor())
            {
                if (f.ShowDialog(oknoRodzica) != DialogResult.OK)
                    return;
                ds = f.DaneWprowadzoneDS;
                podsumowanie = f.DaneWprowadzonePodsumowanie;
                nrMiasta = f.DaneWprowadzoneNrMiasta;
                kodUlicy = f.DaneWprowadzoneKodUlicy;
                kodTypu = f.DaneWprowadzoneKodTypu;
            }

            // Warunki wyboru jak na liście opłat lokatorów (FrmCZLokatorzyWydruk01): -1 i "%" to "wszystkie".
            String raport = "Miejscowość: " + (nrMiasta < 0 ? "Wszystkie" : XSlMiast.DajObiekt(nrMiasta).nMiasta)
                   + ", Ulica: " + (nrMiasta < 0 || kodUlicy < 0 ? "Wszystkie" : CZSlUlic.DajObiekt(nrMiasta, kodUlicy).ulica)
                   + ", Typ lokali: " + (kodTypu == "%" ? "Wszystkie" : CZTypyLokali.DajObiekt(kodTypu).nazwaTypu);

            // Fills the dialog's dataset in place; the row count checked next is the whole result,
            // so with no match the user gets a notice and no print window opens.
            CZLokale.DajDaneWydruk02(ds, ds.CZLokale.TableName, nrMiasta, kodUlicy, kodTypu);
            if (ds.CZLokale.Rows.Count == 0)
            {
                Automaty.InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }

            // One BindingSource is shared by the four reports, so they all walk the same rows.
            BindingSource bs = new BindingSource(ds, "CZLokale");
            this.rptDetale.DataSource.Recordset = bs;
            this.rptRapWyboru.DataSource.Recordset = bs;
            this.rptTabelaNaglowkow.DataSource.Recordset = bs;
            this.rptTabelaNumerow.DataSource.Recordset = bs;
            // The filter summary built above is printed through the RaportWyboru field of the
            // selection report.
            this.rptRapWyboru.Fields["RaportWyboru"].Text = raport;
            // Sumy budynku i jego powierzchnie w ewidencji tylko z podsumowaniem budynków.
            rptDetale.Sections["Budynek_Footer"].Visible = podsumowanie;

            global::Wydruki.Prezentacja.FrmWydruk f2 = new global::Wydruki.Prezentacja.FrmWydruk(
                oknoRodzica, upr, "CZM", "CZ-EL-002",
                rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, false,
                (WyborParametrowCallback)null, bs, new Dictionary<String, String>(), new string[] { });
            // When Anuluj is true after construction the print window is skipped, but it is
            // disposed either way.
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
        /// Loads each report layout as a definition string from the form's resources; BeginInit and
        /// EndInit bracket the setup of the four C1Report components.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCZLokaleWydruk02));
            this.rptDetale = new C1.Win.C1Report.C1Report();
            this.rptTabelaNaglowkow = new C1.Win.C1Report.C1Report();
            this.rptTabelaNumerow = new C1.Win.C1Report.C1Report();
            this.rptRapWyboru = new C1.Win.C1Report.C1Report();
            ((ISupportInitialize)(this.rptDetale)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).BeginInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).BeginInit();
            ((ISupportInitialize)(this.rptRapWyboru)).BeginInit();
            this.SuspendLayout();
            this.rptDetale.ReportDefinition = resources.GetString("rptDetale.ReportDefinition");
            this.rptDetale.ReportName = "Pustostany";
            this.rptTabelaNaglowkow.ReportDefinition = resources.GetString("rptTabelaNaglowkow.ReportDefinition");
            this.rptTabelaNaglowkow.ReportName = "TabelaNaglowkow";
            this.rptTabelaNumerow.ReportDefinition = resources.GetString("rptTabelaNumerow.ReportDefinition");
            this.rptTabelaNumerow.ReportName = "TabelaNumerow";
            this.rptRapWyboru.ReportDefinition = resources.GetString("rptRapWyboru.ReportDefinition");
            this.rptRapWyboru.ReportName = "RapWyboru";
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Name = "FrmCZLokaleWydruk02";
            this.Text = "Lista lokali - pustostanów w ewidencji";
            ((ISupportInitialize)(this.rptDetale)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNaglowkow)).EndInit();
            ((ISupportInitialize)(this.rptTabelaNumerow)).EndInit();
            ((ISupportInitialize)(this.rptRapWyboru)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
