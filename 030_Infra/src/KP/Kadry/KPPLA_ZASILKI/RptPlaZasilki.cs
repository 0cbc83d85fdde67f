using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Wydruki.Prezentacja;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Wydruk okresów zasiłkowych (CntrlKPPla.WydrukZbiorowyKPPlaZasilki zbiorowo, FrmPlaZasilki dla osoby) w oknie
    /// wydruku (FrmWydruk, wydruk KP-DOK-ZAS): zasiłki roku wg wariantu ('A' wg roku okresu zasiłku, 'W' wg roku
    /// wypłaty) z danymi DajDaneKPPlaZasilkiWydruk, osobami i rodzajami umów, z sumą dni i kwot osoby i ogółem.
    /// Formularz tylko przechowuje raporty i nie jest pokazywany.
    /// </summary>
    public class RptPlaZasilki : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPPla cntrl;
        private readonly DSPlaZasilkiWydruk ds = new DSPlaZasilkiWydruk();
        private C1Report rptRaportWyboru;
        private C1Report rptNaglowki;
        private C1Report rptDetale;

        public RptPlaZasilki(Uprawnienia upr, CntrlKPPla cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }

        public void PokazWydruk(int rok, char wariant, int? nrEwid, TypUmowyEnum? typUmowy, TypUmowyOPraceEnum? grupaUmow, IWin32Window oknoRodzica)
        {
            cntrl.DajDaneKPPlaZasilkiWydruk(rok, wariant, nrEwid, typUmowy, grupaUmow, ds);
            BindingSource dane = new BindingSource(ds, ds.KPZasChor.TableName);
            rptRaportWyboru.Fields["txtRaportWyboru"].Text = "Rok: " + rok + Environment.NewLine
                + (wariant == 'W' ? "Zasiłki wypłacone w roku" : "Zasiłki, których okres zaczyna się w roku");
            rptDetale.DataSource.Recordset = dane;
            FrmWydruk wydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-DOK-ZAS", rptRaportWyboru, null, rptNaglowki, null, rptDetale, null, dane);
            if (wydruk.Anuluj)
                return;
            wydruk.PokazSlownik();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RptPlaZasilki));
            rptRaportWyboru = new C1Report { ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition") };
            rptNaglowki = new C1Report { ReportDefinition = resources.GetString("rptNaglowki.ReportDefinition") };
            rptDetale = new C1Report { ReportDefinition = resources.GetString("rptDetale.ReportDefinition") };
            Name = "RptPlaZasilki";
            Text = "RptPlaZasilki";
        }
    }
}
