/*
 * Collects a month, a year and an invoice register, loads that month's invoice data into the typed
 * dataset and prints it as a register report. When the form is shown, it builds an in-memory
 * register table that starts with a "*" row meaning all registers, then fills it and binds the
 * combo to it. OK asks the controller for the data and reloads the report definitions from
 * resources. It then writes the selection summary into the header report and lets FrmWydruk take
 * parameters before binding the recordsets and showing the result. Checking either checkbox clears
 * the other.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Wydruki.Prezentacja;

namespace Faktura
  {
  public partial class FrmRejestrFakturZaMc : Form
    {
    private Uprawnienia upr;
    private CntrlWydruki cntrl;

    internal FrmRejestrFakturZaMc(Uprawnienia pUpr, CntrlWydruki pCntrl)
      {
      InitializeComponent();
      upr = pUpr;
      cntrl = pCntrl;
      ifeExtender.ExtendForm();
      }

    private void FrmRejestrFakturZaMc_Shown(object sender, EventArgs e)
      {
      lblSlad.Text = "";
      lblSlad.Refresh();
      // Defaults the period to the current month and year. The boxes allow 0–12 for the month and
      // 0–2200 for the year.
      nbxMiesiac.Wartosc = DateTime.Today.Month;
      nbxRok.Wartosc = DateTime.Today.Year;

      dss.Tables.Add("FARejFakt");
      dss.Tables["FARejFakt"].Columns.Add("RejestrFaktur", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("Nazwa", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("SposobNumeracji", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("FormatNumeruFaktury", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("ZnakRozdzielenia", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("RejFiskal", typeof(bool));
      dss.Tables["FARejFakt"].Columns.Add("OdBrutto", typeof(bool));
      dss.Tables["FARejFakt"].Columns.Add("RejWalut", typeof(bool));
      dss.Tables["FARejFakt"].Columns.Add("Zaliczki", typeof(bool));
      dss.Tables["FARejFakt"].Columns.Add("NrWlasny", typeof(bool));
      dss.Tables["FARejFakt"].Columns.Add("IleNaWskaznik", typeof(int));
      dss.Tables["FARejFakt"].Columns.Add("wspolnaNumeracja", typeof(bool));
      dss.Tables["FARejFakt"].Columns.Add("TrescDoFK", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("Oper", typeof(string));
      dss.Tables["FARejFakt"].Columns.Add("DataCzas", typeof(DateTime));
      // Added before FARejFakt.DajWszystko fills the table, so the "all registers" row sits at
      // index 0 and SelectedIndex 0 picks it. The values follow the column order above, so adding
      // a column means adding a value here.
      dss.Tables["FARejFakt"].Rows.Add("*", "Wszyskie rejestry", "", "", "", false, false, false, false, false,
        0, false, "", "", DateTime.Now);
      FARejFakt.DajWszystko(dss);

      // DataMember is set only once the table exists and is filled. The combo shows Nazwa, while
      // its value stays the register code ("*" for all).
      bdsRejFakt.DataMember = "FARejFakt";
      cbbRejestr.DisplayMember = "Nazwa";
      cbbRejestr.ValueMember = "RejestrFaktur";
      cbbRejestr.SelectedIndex = 0;
      }

    private void btnAnuluj_Click(object sender, EventArgs e)
      {
      Close();
      }

    private void cbxTylkoZbiorowka_CheckedChanged(object sender, EventArgs e)
      {
      // Only a check clears the other box; unchecking does nothing, so both may be off. The
      // clearing raises the other handler, but it stops there because that box is now unchecked.
      if (cbxTylkoZbiorowka.Checked)
        {
        cbxDrukPozycji.Checked = false;
        }
      }

    private void cbxDrukPozycji_CheckedChanged(object sender, EventArgs e)
      {
      if (cbxDrukPozycji.Checked)
        {
        cbxTylkoZbiorowka.Checked = false;
        }
      }

    private void btnOk_Click(object sender, EventArgs e)
      {
      // SelectedValue is "*" when the all-registers row is chosen, and the controller receives it
      // as is.
      cntrl.DajDaneFakturyMc(nbxRok.Wartosc, nbxMiesiac.Wartosc, cbbRejestr.SelectedValue.ToString(),
        dsFaktNagPoz, lblSlad);

      // wypełnienie parametrami raportu wyboru
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRejestrFakturZaMc));
      // Reloaded on every OK so that hidden sections and recordsets set by an earlier print start
      // from the stored definitions again. The header report is not reloaded; only its Linia1 text
      // is replaced below.
      repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
      repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
      repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
      // Built as "Warunki wyboru: " plus either "Wszystkie rejestry" or "Rejestr <code> <name>",
      // then the month/year typed in the boxes, and then a note for each limiting checkbox.
      String tresc = "Warunki wyboru: ";
      if (cbbRejestr.SelectedValue.ToString() == "*")
        {
        tresc = tresc + "Wszystkie rejestry";
        }
      else
        {
        tresc = tresc + "Rejestr " + cbbRejestr.SelectedValue.ToString() + " " + cbbRejestr.Text;
        }
      tresc = tresc + "     Za mies/rok: " + nbxMiesiac.Text + "/" + nbxRok.Text;
      if (cbxDrukPozycji.Checked == false)
        {
        tresc = tresc + "    Bez pozycji faktur";
        }
      if (cbxTylkoZbiorowka.Checked == true)
        {
        tresc = tresc + "    Tylko sumy zbiorcze";
        }
      repRaportWyboru.Fields["Linia1"].Text = tresc;

      // parametryzowanie
      FrmWydruk frmWydruk = new FrmWydruk(this, upr, "FAKT",
                "FA-WYDRUZ-01",
                repRaportWyboru, null,
                repTabelaNazw, null,
                repDetale, null,
                bds, null,
                dsFaktNagPoz.FAFaktPoz.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
      // A cancelled parameter dialog ends here, so no recordset is bound and nothing is shown.
      if (frmWydruk.Anuluj == true) return;

      // ustawienie przypisań - tu podstawiam Recordset
      repDetale.DataSource.Recordset = dsFaktNagPoz.FARejFakt;
      repDetale.Fields["sumyVATRejestr"].Subreport.DataSource.Recordset = dsFaktNagPoz.SumyVAT;
      repDetale.Fields["sumyVAT"].Subreport.DataSource.Recordset = dsFaktNagPoz.SumyVAT;
      repDetale.Fields["Faktury"].Subreport.DataSource.Recordset = dsFaktNagPoz.FAFaktPoz;
      repDetale.Fields["Faktury"].Subreport.Fields["sumyVATFaktura"].Subreport.DataSource.Recordset = dsFaktNagPoz.SumyVAT;
      // Invoice lines print only when positions are requested. "Only summary" hides the whole
      // Faktury field, which leaves just the register-level sums.
      repDetale.Fields["Faktury"].Subreport.Sections.Detail.Visible = cbxDrukPozycji.Checked;
      if (cbxTylkoZbiorowka.Checked == true)   // wybrano tylko zbiorowke
        {
        repDetale.Fields["Faktury"].Visible = false;
        }

      SkalowanieRaportow skaler = new SkalowanieRaportow();
      skaler.DostusujSzerokoscDoStrony(frmWydruk.RaportGlowny);
      // The margins are set after the width is fitted to the page, so the scaler does not override
      // them.
      frmWydruk.RaportGlowny.Layout.MarginLeft = 800;
      frmWydruk.RaportGlowny.Layout.MarginTop = 100;

      frmWydruk.PokazSlownik();
      }

    }
  }
