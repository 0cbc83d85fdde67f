using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Infra.KP.ListaPlac
{
    /// <summary>
    /// Wydruk kontroli podstaw PPK (CntrlListaPlac.KPLPEtap32_PPK) w oknie wydruku (FrmWydruk, wydruk KP-LP-PPK):
    /// nagłówek z minimalną podstawą, wybrane części - osoby z podstawą nie niższą (DTTak) i niższą (DTNie) od
    /// minimalnej - każda z liczbą osób i sumą podstaw. Formularz tylko przechowuje raporty i nie jest pokazywany;
    /// uprawnienia sesji daje mu SystemPrepare.
    /// </summary>
    [Infra.Formy.InitUpr]
    public class KPLPEtap32Wydruk : Form
    {
        private static Uprawnienia upr;
        private C1Report rptRaportWyboru;
        private C1Report rptNaglowki;
        private C1Report rptDetale;
        private C1Report rptTak;
        private C1Report rptNie;

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public KPLPEtap32Wydruk()
        {
            InitializeComponent();
        }

        /// <summary>Drukuje wybrane części danych pod nagłówkiem naglowek.</summary>
        public void PokazRaport(DSKPLPEtap32Wydruk ds, bool czyTak, bool czyNie, string naglowek)
        {
            rptRaportWyboru.Fields["txtRaportWyboru"].Text = naglowek;
            rptTak.DataSource.Recordset = new BindingSource(ds, ds.DTTak.TableName) { Sort = "NrEwid" };
            rptNie.DataSource.Recordset = new BindingSource(ds, ds.DTNie.TableName) { Sort = "NrEwid" };
            // Część osób z podstawą nie niższą od minimalnej jest w nagłówku raportu, niższą - w jego sekcji szczegółów.
            rptDetale.Sections[SectionTypeEnum.Header].Visible = czyTak;
            rptDetale.Sections[SectionTypeEnum.Detail].Visible = czyNie;
            FrmWydruk wydruk = new FrmWydruk(null, upr, "FENLANIX", "KP-LP-PPK", rptRaportWyboru, null, rptNaglowki, null, rptDetale, null,
                (BindingSource)rptTak.DataSource.Recordset);
            if (wydruk.Anuluj)
                return;
            wydruk.PokazSlownik();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KPLPEtap32Wydruk));
            rptRaportWyboru = new C1Report { ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition") };
            rptNaglowki = new C1Report { ReportDefinition = resources.GetString("rptNaglowki.ReportDefinition") };
            rptDetale = new C1Report { ReportDefinition = resources.GetString("rptDetale.ReportDefinition") };
            rptTak = new C1Report { ReportDefinition = resources.GetString("rptOsoby.ReportDefinition") };
            rptNie = new C1Report { ReportDefinition = resources.GetString("rptOsoby.ReportDefinition") };
            rptDetale.Fields["subTak"].Subreport = rptTak;
            rptDetale.Fields["subNie"].Subreport = rptNie;
            Name = "KPLPEtap32Wydruk";
            Text = "KPLPEtap32Wydruk";
        }
    }
}
