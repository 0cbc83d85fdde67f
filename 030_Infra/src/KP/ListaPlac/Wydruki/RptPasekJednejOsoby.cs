/*
 * Shows one person's pay slip from one payroll list in a print preview. PokazRaport builds
 * single-slip conditions from the person's list and calls PrzygotujRaport to attach the header and
 * component-table subreports. It then loads the whole list's data and filters it down to the
 * person's row. For each detail row, rptPasek_StartSection sums that person's pay components and
 * fills both subreports.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using System.Data;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac.Wydruki
{
  public partial class RptPasekJednejOsoby : Form
  {
    private Uprawnienia upr;
    private CntrlListaPlac cntrl;
    private MenedzerKolumnRaportu menOsoby;
    private WydrukListyPlacWarunki warunki;

    public RptPasekJednejOsoby(Uprawnienia upr, CntrlListaPlac cntrl)
    {
      InitializeComponent();

      this.upr = upr;
      this.cntrl = cntrl;
    }

    private void PrzygotujRaport()
    {
      // Passes the warunki field to the header subreport, so PokazRaport must set warunki before
      // calling this.
      this.menOsoby = new MenedzerKolumnRaportu(this.rptPasek);
      var rptpsksklp = new RptDodNaglowekPaskaPracownika();
      this.PoleRptNaglowekPracownika.Subreport = rptpsksklp.DajRaport(warunki, this.menOsoby, this.cntrl);
      var rptsklpwierszdod = new RptDodTabelaSkladnikowPaska();
      this.PoleRptPasekPracownika.Subreport = rptsklpwierszdod.DajRaport();
      this.rptPasek.Tag = menOsoby;
    }

    public void PokazRaport(KPWyplatyOsoby osoba, IWin32Window oknoRodzica)
    {
      var rejestr = KPWyplatyRejestr.DajObiekt(osoba.okresO, osoba.rejestrLP, osoba.rokObrach, osoba.mcObrach, osoba.nrListy);
      // Conditions for a single slip: the person's own list and register, the list's currency, no
      // payment-place grouping and alphabetical ordering.
      this.warunki = new WydrukListyPlacWarunki
      {
        RodzajWydruku = RodzajWydrukuEnum.PojedynczaPaski,
        ListaPlac = rejestr,
        RejestrLP = rejestr.rejestrLP.Value,
        WalutaWydrukuBilansowa = false,
        WalutaWydrukuSymbol = rejestr.syWaluty,
        PodzialWgMiejscaWyplaty = false,
        KryteriumDodatkowe = DodatkoweKryteriumPodzialuEnum.Alfabetycznie,
      };
      this.PrzygotujRaport();
      this.cntrl.DajDaneWydrukListyPlac(warunki, this.dsWydruk);

      var zrodloOsoby = new BindingSource();
      zrodloOsoby.DataSource = dsWydruk;
      zrodloOsoby.DataMember = dsWydruk.OsobyDoPaska.TableName;
      // The filter compares the record number unquoted and the contract number and type as quoted
      // text. All three are needed to pick one contract payment of the person.
      zrodloOsoby.Filter = string.Format("{0}={1} AND {2}='{3}' AND {4}='{5}'", dsWydruk.OsobyDoPaska.NrEwidColumn.ColumnName, osoba.nrEwid.Value.ToString(),
        dsWydruk.OsobyDoPaska.NrUmowyWyplatyColumn.ColumnName, osoba.nrUmowyWyplaty,
        dsWydruk.OsobyDoPaska.TypUmowyColumn.ColumnName, osoba.typUmowy.ToString()
        );
      this.rptPasek.DataSource.Recordset = zrodloOsoby;

      var zszsk = new SkalowanieRaportow();
      var pgsz = new ParametrySkalowania { SkalowacPodraporty = true, WspolczynnikSkalowania = 0.9d, SkalujCzcionke = true, SkalujWPionie = true };
      zszsk.SkalujRaport(this.rptPasek, pgsz);
      zszsk.DostusujSzerokoscDoStrony(this.rptPasek);
      var nazwaOsoby = string.Empty;
      // nazwaOsoby stays empty when the row is not found, and the preview title then has no name.
      var row = this.dsWydruk.OsobyDoPaska.FindByNrEwidTypUmowyNrUmowyWyplaty(osoba.nrEwid.Value, osoba.typUmowy.Value.ToString(), osoba.nrUmowyWyplaty);
      if (row != null)
      {
        nazwaOsoby = row.Nazwisko + " " + row.Imie1;
      }
      // The register letter is uppercased, the year is padded to four digits, the month to two and
      // the list number to four. For example, month 5 and list 7 give 05 and 0007.
      var nrListy = string.Format("{0}/{1:0000}/{2:00}/{3:0000}",
        char.ToUpper(warunki.ListaPlac.rejestrLP.Value), warunki.ListaPlac.rokObrach.Value, warunki.ListaPlac.mcObrach.Value, warunki.ListaPlac.nrListy.Value);
      // The using block disposes the preview form once its modal dialog closes.
      using (var podglad = new C1PrintPreviewForm
      {
        Text = string.Format("Pasek pracownika {0} z listy płac {1}", nazwaOsoby, nrListy),
        Raport = this.rptPasek,
      })
      {
        podglad.ShowDialog(oknoRodzica);
      }
    }

    private C1.Win.C1Report.Field PoleRptNaglowekPracownika
    {
      get
      {
        return this.rptPasek.Fields["rptNaglowekPracownika"];
      }
    }

    private C1.Win.C1Report.Field PoleRptPasekPracownika
    {
      get
      {
        return this.rptPasek.Fields["rptPasekPracownika"];
      }
    }

    private void rptPasek_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
    {
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
      {
        // Only detail rows are handled. The current person's components are summed and turned into
        // slip table rows for the print currency mode, and the header subreport is bound to that
        // single row.
        var sumaSkladnikow = new SumaSkladnikowDoPaska();
        var row = (DSWydrukListyPlac.OsobyDoPaskaRow)(((DataRowView)this.menOsoby.BiezaceDaneWiersza).Row);
        foreach (var item in row.GetSkladnikiDoPaskaRows())
        {
          sumaSkladnikow.DodajSkladnik(item);
        }
        RptDodTabelaSkladnikowPaska.UstawDane(sumaSkladnikow.DajJakoWierszeTabeliPaska(warunki.WalutaWydrukuBilansowa), this.PoleRptPasekPracownika.Subreport);
        PoleRptNaglowekPracownika.Subreport.DataSource.Recordset = new BindingSource(new[] { row }, null);
      }
    }
  }
}
