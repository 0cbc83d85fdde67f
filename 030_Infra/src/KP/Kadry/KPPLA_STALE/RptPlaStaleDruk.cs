using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Infra.KP.Kadry.KPPLA_STALE
{
    /// <summary>
    /// Wykaz składników stałych (CntrlKPPla.KPPLA_STALE_DRUK) w oknie wydruku (FrmWydruk, wydruk KP-DOK-STL): warunki
    /// wydruku (teksty {nnn} tłumaczy okno wydruku), wiersze ROBStale w kolejności źródła danych pod nagłówkami kolumn,
    /// liczba osób i suma wartości. Formularz tylko przechowuje raporty i nie jest pokazywany.
    /// </summary>
    public class RptPlaStaleDruk : Form
    {
        private readonly Uprawnienia upr;
        private C1Report rptRaportWyboru;
        private C1Report rptNaglowki;
        private C1Report rptDetale;

        public RptPlaStaleDruk(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        public void DrukujZPodgladem(BindingSource dane, string warunek1, string warunek2, string warunek3, string warunek4,
            string warunek5, string warunek6, IWin32Window oknoRodzica)
        {
            // Puste warunki nie dają wiersza.
            rptRaportWyboru.Fields["txtRaportWyboru"].Text = string.Join(Environment.NewLine,
                new[] { warunek1, warunek2, warunek3, warunek4, warunek5, warunek6 }.Where(w => !string.IsNullOrEmpty(w)));
            rptDetale.DataSource.Recordset = dane;
            FrmWydruk wydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-DOK-STL", rptRaportWyboru, null, rptNaglowki, null, rptDetale, null, dane);
            if (wydruk.Anuluj)
                return;
            wydruk.PokazSlownik();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RptPlaStaleDruk));
            rptRaportWyboru = new C1Report { ReportDefinition = resources.GetString("rptRaportWyboru.ReportDefinition") };
            rptNaglowki = new C1Report { ReportDefinition = resources.GetString("rptNaglowki.ReportDefinition") };
            rptDetale = new C1Report { ReportDefinition = resources.GetString("rptDetale.ReportDefinition") };
            Name = "RptPlaStaleDruk";
            Text = "RptPlaStaleDruk";
        }
    }
}
