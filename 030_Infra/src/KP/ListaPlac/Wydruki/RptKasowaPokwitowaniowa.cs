/*
 * Prints the payroll cash list or receipt list, in single or cumulative form, through a detail
 * report hosted in a print window. PokazRaport first calls PrzygotujRaport to attach subreports
 * and hide the group sections the conditions do not use. It then loads data, drops people with
 * nothing to pay on cash lists, sorts and binds the rows, and hands the detail, header and title
 * reports to FrmWydruk. While the report renders, rptKasowaDetale_StartSection computes each
 * person's row and keeps running sums in three fields, which the section headers reset and the
 * matching footers read.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using global::Wydruki.Prezentacja;

namespace Infra.KP.ListaPlac.Wydruki
{
  public partial class RptKasowaPokwitowaniowa : Form
  {
    /// <summary>
    /// Running sums for the payment-place group, the extra-criterion group and the whole list. Each
    /// is replaced by a fresh labelled row when its header section starts, and each detail row adds
    /// its components to all three.
    /// </summary>
    WierszListaKasowa sumaKryteriumPodstawowe = new WierszListaKasowa();
    WierszListaKasowa sumaKryteriumDodatkowe = new WierszListaKasowa();
    WierszListaKasowa sumaOgolem = new WierszListaKasowa();
    private Uprawnienia upr;
    private CntrlListaPlac cntrl;
    private FrmWydruk cntrlWydruk;
    private MenedzerKolumnRaportu menOsoby;
    /// <summary>
    /// Kept from PokazRaport so StartSection can tell cash variants from receipt variants while
    /// rendering.
    /// </summary>
    private WydrukListyPlacWarunki warunki;

    public RptKasowaPokwitowaniowa(Uprawnienia upr, CntrlListaPlac cntrl)
    {
      InitializeComponent();

      this.upr = upr;
      this.cntrl = cntrl;
    }

    public void PokazRaport(WydrukListyPlacWarunki warunki, IWin32Window oknoRodzica)
    {
      this.warunki = warunki;
      // Must run before binding, because it creates menOsoby and assigns the subreports that
      // StartSection later fills.
      PrzygotujRaport(warunki);
      this.cntrl.DajDaneWydrukListyPlac(warunki, this.dsWydruk);
      if (warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa)
      {
        // ToArray takes a snapshot, so rows can be removed from the table during the loop. On cash
        // variants a person is dropped when the components add up to a DoWyplaty of 0; receipt
        // variants keep everyone.
        foreach(var wiersz in this.dsWydruk.OsobyDoPaska.ToArray())
        {
          var wierszWyliczen = new WierszListaKasowa();
          foreach(var item in wiersz.GetSkladnikiDoPaskaRows())
          {
            wierszWyliczen.DodajSkladnik(item);
          }
          if (wierszWyliczen.DoWyplaty == 0)
          {
            this.dsWydruk.OsobyDoPaska.RemoveOsobyDoPaskaRow(wiersz);
          }
        }
      }
      var zrodloOsoby = new BindingSource();
      zrodloOsoby.DataSource = dsWydruk;
      zrodloOsoby.DataMember = dsWydruk.OsobyDoPaska.TableName;
      // Sort keys follow the grouping: payment place first, then the extra-criterion key, each
      // only when that grouping is on, then surname and first name. With both groupings off the
      // sort holds just the two name keys.
      var sortPola = new List<string>();
      if (warunki.PodzialWgMiejscaWyplaty)
      {
        sortPola.Add(dsWydruk.OsobyDoPaska.MiejsceWyplColumn.ColumnName + " ASC");
      }
      if (warunki.KryteriumDodatkowe != DodatkoweKryteriumPodzialuEnum.Brak)
      {
        sortPola.Add(dsWydruk.OsobyDoPaska.KryteriumDodatkoweKluczColumn.ColumnName + " ASC");
      }
      sortPola.Add(dsWydruk.OsobyDoPaska.NazwiskoColumn.ColumnName + " ASC");
      sortPola.Add(dsWydruk.OsobyDoPaska.Imie1Column.ColumnName + " ASC");
      zrodloOsoby.Sort = string.Join(" ,", sortPola.ToArray());
      this.rptKasowaDetale.DataSource.Recordset = zrodloOsoby;
      var dsWarunki = new DSWarunkiWydrukuListyPlac();
      if (warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
      {
        // With the balance currency, every list of the register for the payment date is loaded;
        // otherwise only lists in the printed currency are. DataWyplaty.Value needs a payment date
        // on cumulative prints.
        if (warunki.WalutaWydrukuBilansowa)
        {
          this.cntrl.DajListyPlacDlaRejestruDatyWyplatyBezListy0(warunki.RejestrLP, warunki.DataWyplaty.Value, dsWarunki.KPWyplatyRejestr);
        }
        else
        {
          this.cntrl.DajListyPlacDlaRejestruWalutyDatyWyplatyBezListy0(warunki.RejestrLP, warunki.DataWyplaty.Value, warunki.WalutaWydrukuSymbol, dsWarunki.KPWyplatyRejestr);
        }
        if (warunki.WybraneListyPlac != null)
        {
          // Walks backwards so that removing a row does not shift the rows still to be checked. A
          // row survives only when some selected list matches all five keys, and the row's
          // register string is compared by its first character. A null selection keeps every
          // loaded list.
          for (int i = dsWarunki.KPWyplatyRejestr.Count - 1; i >= 0; i--)
          {
            var row = dsWarunki.KPWyplatyRejestr[i];
            if (!warunki.WybraneListyPlac.Any(l =>
                l.OkresO == row.OkresO
                && l.RokObrach == row.RokObrach
                && l.McObrach == row.McObrach
                && l.NrListy == row.NrListy
                && l.RejestrLP == row.RejestrLP[0]))
            {
              dsWarunki.KPWyplatyRejestr.RemoveKPWyplatyRejestrRow(row);
            }
          }
        }
      }
      var rptTytuly = new RptDodTytulListy().DajRaport(warunki, dsWarunki.KPWyplatyRejestr);
      var rptKasowaNaglowek = new RptDodKasowa().DajRaportNaglowek(warunki);
      // Register 'P' selects window code KP-LP-P; every other register gets KP-LP-C.
      var kodOkna = (warunki.RejestrLP == 'P') ? "KP-LP-P" : "KP-LP-C";
      this.cntrlWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", kodOkna,
        rptTytuly, null,
        rptKasowaNaglowek, null,
        this.rptKasowaDetale, null, zrodloOsoby, null, new string[0]);
      // If the user cancels in FrmWydruk, no handler is attached and nothing is shown, but the
      // form is still disposed below.
      if (!this.cntrlWydruk.Anuluj)
      {
        this.cntrlWydruk.RaportGlowny.StartReport += this.RaportGlowny_StartReport;
        var zszsk = new SkalowanieRaportow();
        // Scales the main report and its subreports by 0.9, fonts and vertical sizes included. It
        // then stretches the header, title and detail reports to the main report's width before
        // fitting that report to the page.
        var pgsz = new ParametrySkalowania { SkalowacPodraporty = true, WspolczynnikSkalowania = 0.9d, SkalujCzcionke = true, SkalujWPionie = true };
        zszsk.SkalujRaport(this.cntrlWydruk.RaportGlowny, pgsz);
        zszsk.DostusujSzerokoscDoRaportu(rptKasowaNaglowek, this.cntrlWydruk.RaportGlowny);
        zszsk.DostusujSzerokoscDoRaportu(rptTytuly, this.cntrlWydruk.RaportGlowny);
        zszsk.DostusujSzerokoscDoRaportu(this.rptKasowaDetale, this.cntrlWydruk.RaportGlowny);
        zszsk.DostusujSzerokoscDoStrony(this.cntrlWydruk.RaportGlowny);
        this.cntrlWydruk.ShowDialog(oknoRodzica);
      }
      this.cntrlWydruk.Dispose();
    }

    private void PrzygotujRaport(WydrukListyPlacWarunki warunki)
    {
      // StartSection reads the current data row through menOsoby; the Tag assignment at the end
      // keeps it with the report.
      this.menOsoby = new MenedzerKolumnRaportu(this.rptKasowaDetale);
      var rptdodkasowa = new RptDodKasowa();
      this.PoleRptDetalePracownika.Subreport = rptdodkasowa.DajRaport(warunki);
      // Group 1 is the payment-place grouping. Without it, both its header and footer are hidden;
      // with it, the footer sum appears only on cash variants.
      if (warunki.PodzialWgMiejscaWyplaty)
      {
        if (warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa)
        {
          var rptSumaMiejsceWyplaty = new RptDodKasowa();
          this.PoleRptSumaMiejsceWyplaty.Subreport = rptSumaMiejsceWyplaty.DajRaportPodsumowanie(warunki);
        }
        else
        {
          this.rptKasowaDetale.Sections[C1.Win.C1Report.SectionTypeEnum.GroupFooter1].Visible = false;
        }
      }
      else
      {
        this.rptKasowaDetale.Sections[C1.Win.C1Report.SectionTypeEnum.GroupHeader1].Visible = false;
        this.rptKasowaDetale.Sections[C1.Win.C1Report.SectionTypeEnum.GroupFooter1].Visible = false;
      }
      // Group 2 is the extra criterion. Its footer sum needs a cash variant and
      // CzyDrukowacSumyKryteriumDodatkowego.
      if (warunki.KryteriumDodatkowe != DodatkoweKryteriumPodzialuEnum.Brak)
      {
        if ((warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa)
          && warunki.CzyDrukowacSumyKryteriumDodatkowego)
        {
          var rptSumaKryteriumDodatkowe = new RptDodKasowa();
          this.PoleRptSumaKryteriumDodatkowe.Subreport = rptSumaKryteriumDodatkowe.DajRaportPodsumowanie(warunki);
        }
        else
        {
          this.rptKasowaDetale.Sections[C1.Win.C1Report.SectionTypeEnum.GroupFooter2].Visible = false;
        }
      }
      else
      {
        this.rptKasowaDetale.Sections[C1.Win.C1Report.SectionTypeEnum.GroupHeader2].Visible = false;
        this.rptKasowaDetale.Sections[C1.Win.C1Report.SectionTypeEnum.GroupFooter2].Visible = false;
      }
      // The grand total prints on every cash variant, and on receipt variants only when
      // CzyDrukowacKwotePrzyPokwitowaniu is set. A hidden total field gets no subreport, which is
      // why the Footer branch in StartSection checks Visible.
      if (warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa
        || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa
        || ((warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa) && warunki.CzyDrukowacKwotePrzyPokwitowaniu))
      {
        var rptSumaOgolem = new RptDodKasowa();
        this.PoleRptSumaOgolem.Subreport = rptSumaOgolem.DajRaportPodsumowanie(warunki);
        if (warunki.CzySumaOgolemOdNowejStrony)
        {
          this.PoleRptSumaOgolem.ForcePageBreak = C1.Win.C1Report.ForcePageBreakEnum.Before;
        }
      }
      else
      {
        this.PoleRptSumaOgolem.Visible = false;
      }
      var rptdoctytul = new RptDodPodpisy();
      this.PoleRptPodpisy.Subreport = rptdoctytul.DajRaport();
      this.rptKasowaDetale.Tag = menOsoby;
    }

    private void RaportGlowny_StartReport(object sender, System.EventArgs e)
    {
      // Sets the print window's ParamRaportWyboruStronaN to true each time the main report starts.
      this.cntrlWydruk.ParamRaportWyboruStronaN = true;
    }

    private void rptKasowaDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
    {
      // The list total is reset before the visibility check, so each run of the report starts from
      // zero.
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.Header)
      {
        this.sumaOgolem = new WierszListaKasowa
        {
          NazwiskoImiona = "RAZEM LISTA PŁAC",
        };
      }
      // Hidden sections have no subreport assigned, so all later branches are skipped for them;
      // this also leaves the matching running sum unreset.
      if (!this.rptKasowaDetale.Sections[e.Section].Visible)
      {
        return;
      }
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.GroupHeader1)
      {
        var row = (DSWydrukListyPlac.OsobyDoPaskaRow)(((DataRowView)this.menOsoby.BiezaceDaneWiersza).Row);
        // Group 1 header: starts a fresh sum labelled with the payment place code and name of the
        // current row.
        this.sumaKryteriumPodstawowe = new WierszListaKasowa
        {
          NazwiskoImiona = "Razem miejsce wypłaty: " + row.MiejsceWypl + " " + row.NazwaMiejscaWypl,
        };
        return;
      }
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.GroupHeader2)
      {
        var row = (DSWydrukListyPlac.OsobyDoPaskaRow)(((DataRowView)this.menOsoby.BiezaceDaneWiersza).Row);
        // Group 2 header: starts a fresh sum labelled with the extra-criterion description of the
        // current row.
        this.sumaKryteriumDodatkowe = new WierszListaKasowa
        {
          NazwiskoImiona = "Razem kryterium dodatkowe: " + row.KryteriumDodatkoweOpisKlucza,
        };
        return;
      }
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
      {
        var row = (DSWydrukListyPlac.OsobyDoPaskaRow)(((DataRowView)this.menOsoby.BiezaceDaneWiersza).Row);
        // Lp turns the zero-based row index into a number that starts at 1. Trim drops the
        // trailing space when the second given name is empty.
        var wierszWyliczen = new WierszListaKasowa
        {
          Lp = this.menOsoby.BiezacyIndexWiersza + 1,
          NazwiskoImiona = (row.Nazwisko + " " + row.Imie1 + " " + row.Imie2).Trim(),
        };

        // Each component is added to the person's row and to all three running sums, so each
        // footer sees the totals of the detail rows printed before it.
        foreach (var item in row.GetSkladnikiDoPaskaRows())
        {
          wierszWyliczen.DodajSkladnik(item);
          this.sumaKryteriumPodstawowe.DodajSkladnik(item);
          this.sumaKryteriumDodatkowe.DodajSkladnik(item);
          this.sumaOgolem.DodajSkladnik(item);
        }
        BindingSource zrodlo;
        // Cash variants bind one computed row. Receipt variants add a second row, flagged
        // CzyOswiadczenie, that carries the acknowledgement text.
        if (warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa || warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa)
        {
          zrodlo = new BindingSource(wierszWyliczen, null);
        }
        else
        {
          var wierszOswiadczenia = new WierszListaKasowa
          {
            NazwiskoImiona = "Kwituję odbiór wypłaty wraz z dowodem wypłaty",
            CzyOswiadczenie = true,
          };
          zrodlo = new BindingSource(new[] { wierszWyliczen, wierszOswiadczenia }, null);
        }
        this.PoleRptDetalePracownika.Subreport.DataSource.Recordset = zrodlo;
        return;
      }
      // Footers bind their accumulated sum to their subreport as a single-row source.
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.GroupFooter1)
      {
        this.PoleRptSumaMiejsceWyplaty.Subreport.DataSource.Recordset = new BindingSource(this.sumaKryteriumPodstawowe, null);
        return;
      }
      if (e.Section == C1.Win.C1Report.SectionTypeEnum.GroupFooter2)
      {
        this.PoleRptSumaKryteriumDodatkowe.Subreport.DataSource.Recordset = new BindingSource(this.sumaKryteriumDodatkowe, null);
        return;
      }
      if ((e.Section == C1.Win.C1Report.SectionTypeEnum.Footer) && (this.PoleRptSumaOgolem.Visible))
      {
        this.PoleRptSumaOgolem.Subreport.DataSource.Recordset = new BindingSource(this.sumaOgolem, null);
      }
    }

    /// <summary>
    /// Subreport fields are looked up by name in the report definition, so these names must match
    /// the fields defined there.
    /// </summary>
    private C1.Win.C1Report.Field PoleRptDetalePracownika
    {
      get
      {
        return this.rptKasowaDetale.Fields["rptKasowaDetale"];
      }
    }

    private C1.Win.C1Report.Field PoleRptSumaKryteriumDodatkowe
    {
      get
      {
        return this.rptKasowaDetale.Fields["rptSumaKryteriumDodatkowe"];
      }
    }

    private C1.Win.C1Report.Field PoleRptSumaMiejsceWyplaty
    {
      get
      {
        return this.rptKasowaDetale.Fields["rptSumaMiejsceWyplaty"];
      }
    }

    private C1.Win.C1Report.Field PoleRptSumaOgolem
    {
      get
      {
        return this.rptKasowaDetale.Fields["rptSumaOgolem"];
      }
    }

    private C1.Win.C1Report.Field PoleRptPodpisy
    {
      get
      {
        return this.rptKasowaDetale.Fields["rptPodpisy"];
      }
    }
  }
}
