/*
 * Builds and shows a monthly charges printout per tenant. PokazWydruk opens a selection dialog
 * and, on OK, takes its dataset, filters, period and sort flag, then has
 * CZNaliczeniaMc.DajDaneWydruk01 fill the tenant table. Gross values are then split: rows with a
 * component code are totalled per component into the summary table, and rows without one go into a
 * single sum. All four reports share one binding source over the tenant table, while the footer
 * subreport binds to the summary table before FrmWydruk receives them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infra;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

using C1.Win.C1Report;
using Wydruki;
using Infra.Automaty;
using Infra.GarmeTor;
using Infra.FK;

namespace Infra.Czynsze
{
  public partial class FrmCZNaliczeniaMcWydruk01 : Form
  {
     private Infra.Bezpieczenstwo.Uprawnienia upr;
     public FrmCZNaliczeniaMcWydruk01(Infra.Bezpieczenstwo.Uprawnienia upr)
     {
       InitializeComponent();
       // Kept only to pass on to the print form.
       this.upr = upr;
     }

    public void PokazWydruk(IWin32Window oknoRodzica)
    {
      DSCZNaliczeniaMcWydruk01 DS = null;
      Boolean DaneWprowadzoneSkladniki = false;
      Int32 DaneWprowadzoneNrMiasta = -1;
      Int32 DaneWprowadzoneKodUlicy = -1;
      String DaneWprowadzoneKodTypu = "";
      Boolean sortWgNrUmowy = false;
      Int32 rok = 0, miesiac = 0;
      using (var wybor = new FrmCZNaliczeniaMcWydruk01Wybor())
      {
        if (wybor.ShowDialog(oknoRodzica) == DialogResult.OK)
        {
          DS = wybor.DaneWprowadzoneDS;
          DaneWprowadzoneSkladniki = wybor.DaneWprowadzoneSkladniki;
          DaneWprowadzoneNrMiasta = wybor.DaneWprowadzoneNrMiasta;
          DaneWprowadzoneKodUlicy = wybor.DaneWprowadzoneKodUlicy;
          DaneWprowadzoneKodTypu = wybor.DaneWprowadzoneKodTypu;
          rok = wybor.DaneWprowadzoneRok;
          miesiac = wybor.DaneWprowadzoneMc;
          sortWgNrUmowy = wybor.SortWgNrUmowy;
        }
        else
        {
          // Cancelling leaves the report untouched; the using block still disposes the dialog.
          return;
        }
      }
      // A negative city or street code, or a type code of "%", prints as "Wszystkie"; the street
      // name is looked up only when both city and street codes are zero or more.
      String filtr =
              "Miejscowość: " + (DaneWprowadzoneNrMiasta < 0 ? "Wszystkie" : XSlMiast.DajObiekt(DaneWprowadzoneNrMiasta).nMiasta) +
              ", Ulica: " + (DaneWprowadzoneNrMiasta < 0 || DaneWprowadzoneKodUlicy < 0 ? "Wszystkie" : CZSlUlic.DajObiekt(DaneWprowadzoneNrMiasta, DaneWprowadzoneKodUlicy).ulica) +
              ", Typ lokali: " + (DaneWprowadzoneKodTypu == "%" ? "Wszystkie" : CZTypyLokali.DajObiekt(DaneWprowadzoneKodTypu).nazwaTypu) +
              ", Okres (mc/rok): " + miesiac.ToString() + "/" + rok.ToString();

      // Dostarcz dane do wydruku 
      CZNaliczeniaMc.DajDaneWydruk01(DS, DS.CZLokatorzy.TableName, DaneWprowadzoneNrMiasta, DaneWprowadzoneKodUlicy, DaneWprowadzoneKodTypu, DaneWprowadzoneSkladniki, rok, miesiac, sortWgNrUmowy);
      decimal suma = 0;
      foreach (DSCZNaliczeniaMcWydruk01.CZLokatorzyRow row in DS.CZLokatorzy)
      {
        if (!row.IsKodSkladnikaNull())
        {
          // Summary rows are keyed by component name, so two rows named alike with 100.00 and
          // 50.00 give one summary row of 150.00.
          DSCZNaliczeniaMcWydruk01.PodsumowanieRow rowsum = DS.Podsumowanie.FindByKodSkladnika(row.NazwaSkladnika);

          if (rowsum == null)
          {
            DS.Podsumowanie.AddPodsumowanieRow(row.NazwaSkladnika, row.WartoscBrutto);
          }
          else
          {
            rowsum.Wartosc += row.WartoscBrutto;
          }
        }
        else
        {
          suma += row.WartoscBrutto;
        }
      }

      // Checked after the totals loop, so an empty result returns before any report is bound.
      if (DS.CZLokatorzy.Rows.Count == 0)
      {
        InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
        return;
      }

      BindingSource bs = new BindingSource(DS, "CZLokatorzy");
      BindingSource bsp = new BindingSource(DS, DS.Podsumowanie.TableName);

      rptDetale.DataSource.Recordset = bs;
      rptRapWyboru.DataSource.Recordset = bs;
      rptTabelaNaglowkow.DataSource.Recordset = bs;
      rptTabelaNumerow.DataSource.Recordset = bs;
      if (sortWgNrUmowy)
      {
        // Sorting by contract number relabels the header column and hides the city grouping
        // header.
        rptTabelaNaglowkow.Fields["Field4"].Text = "Nr umowy - adres";
        rptDetale.Sections["Miasto_Header"].Visible = false;
      }
      rptDetale.Sections[SectionTypeEnum.Footer].Fields["SubReport"].Subreport.DataSource.Recordset = bsp;
      // The sum of rows without a component code is shown with two decimal places, for example
      // 1234.5 as 1234.50.
      rptDetale.Sections[SectionTypeEnum.Footer].Fields["SubReport"].Subreport.Fields["SumaCzynsz"].Text = suma.ToString("f2");
      rptRapWyboru.Fields["RaportWyboru"].Text = filtr;

      FrmWydruk frmWydruk = new FrmWydruk(
          oknoRodzica,
          upr,
          "CZM",
          "CZ-OL-002",
          rptRapWyboru, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, null, false,
          null, bs, new Dictionary<string, string>());
      // The print form is disposed whether or not it was shown.
      if (!frmWydruk.Anuluj)
      {
        frmWydruk.ShowDialog(oknoRodzica);
      }
      frmWydruk.Dispose();
    }
    }
}
