/*
 * Modal dialog that adds or edits one cost-assignment record for a single contract. The caller
 * constructs it, then calls Dopisz or Modyfikuj, which set the lowest allowed change date and
 * block in ShowDialog. Load raises that bound to the contract start, and Shown puts it into the
 * date field. A date change clamps the date into range, reloads zakład, komórka and stanowisko
 * from the contract history, and passes them to grbKontoZlecenie. OK saves a new record built from
 * those values, and the caller receives it through ent.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Komponent;
using Infra.KP.Properties;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPZATR_Stkosz
{
    using XOkresy = Infra.GarmeTor.XOkresy;
  public partial class FrmKPZATR_StKosz_Edycja : Form
  {
    XOkresy okresUmowy;
    Uprawnienia upr;
    CntrlKPZATR_StKosz cntrl;
    XKOP osoba;
    KPKUPiC umowa;
    KPKHP kpkhp;
    bool modyfikacja;
    /// <summary>
    /// Holds the record given to Modyfikuj. It is replaced by the saved record on OK, set to null
    /// on Cancel, and returned by Dopisz/Modyfikuj.
    /// </summary>
    KPKUPiCStKosz ent;

    /// <summary>
    /// Upper bound for the change date: the end of the company period, read once in the
    /// constructor.
    /// </summary>
    private DateTime maxDataZmiany;
    /// <summary>
    /// Lower bound for the change date, set by Dopisz/Modyfikuj and possibly raised in Load.
    /// </summary>
    private DateTime minDataZmiany;

    public FrmKPZATR_StKosz_Edycja(Uprawnienia upr, CntrlKPZATR_StKosz cntrl, XKOP osoba, KPKUPiC umowa, KPKHP kpkhp) : base()
    {
      InitializeComponent();
      this.upr = upr;
      this.cntrl = cntrl;
      this.osoba = osoba;
      this.umowa = umowa;
      this.kpkhp = kpkhp;
      maxDataZmiany = Infra.GarmeTor.CntrlXOkresy.okresFirmy.dataDo;
      // The second given name is appended after a comma only when it is non-empty.
      txtNazIm.Text = osoba.nazwisko + " " + osoba.imie1 + (osoba.imie2 == "" ? "" : ", " + osoba.imie2);
      txtNrEwid.Text = osoba.nrEwid.ToString();
      ucWarunkiUmowyPanel.WybranaUmowaId = new UmowaIdentyfikator(umowa.nrEwid, KPEnumParser.DajTypUmowy(umowa.typUmowy.ToString()), umowa.nrUmowy);
    }

    public KPKUPiCStKosz Dopisz(DateTime dataZmiany, IWin32Window oknoRodzica)
    {
      minDataZmiany = dataZmiany;
      // ShowDialog returns only after Close, so ent already reflects OK or Cancel.
      ShowDialog(oknoRodzica);
      return ent;
    }

    public KPKUPiCStKosz Modyfikuj(DateTime dataZmiany, KPKUPiCStKosz stKosz, IWin32Window oknoRodzica)
    {
      ent = stKosz;
      modyfikacja = true;
      minDataZmiany = dataZmiany;
      ShowDialog(oknoRodzica);
      return ent;
    }

    private void FrmKPZATR_StKosz_Edycja_Load(object sender, EventArgs e)
    {
      okresUmowy = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(maxDataZmiany, true);
      pskKomorka.CzlonPrzed = XKPConst.SymbolSlKOrg;
      pskZaklad.CzlonPrzed = XZaklady.CzlonPrzed(okresUmowy.okresO);
      pskStanowisko.CzlonPrzed = XKPConst.SymbolSlStPr;
      if (umowa.dataUmowyOd > minDataZmiany)      // jeżeli data dopisania stanowiska przed datą rozpoczęcia umowy
        minDataZmiany = umowa.dataUmowyOd;        // to jako domyślna podstawia się data rozpoczęcia umowy
      infraFormExtender1.ExtendForm();
    }

    private void RefreshStrukt()
    {
      // The period is recomputed for the chosen date, and its okresO is stored in the saved
      // record.
      okresUmowy = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(dtpDataZmiany.Value, true);
      pskKomorka.CzlonPrzed = XKPConst.SymbolSlKOrg;
      pskZaklad.CzlonPrzed = XZaklady.CzlonPrzed(okresUmowy.okresO);
      pskStanowisko.CzlonPrzed = XKPConst.SymbolSlStPr;
      // kpkhp is replaced by the last history entry before the chosen date, and its values fill
      // the read-only fields.
      kpkhp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, dtpDataZmiany.Value);
      pskZaklad.Text = kpkhp.zaklad;
      pskKomorka.Text = kpkhp.komorka;
      pskStanowisko.Text = kpkhp.stanowPr;
    }

    private void dtpDataZmiany_ValueChanged(object sender, EventArgs e)
    {
      // kontrola, żeby nie poszerzyć dat umowy
      if (dtpDataZmiany.Value > maxDataZmiany)
      {
        // Assigning Value raises ValueChanged again with the clamped date, and that call does the
        // refresh. The return stops this pass from refreshing with the out-of-range date.
        dtpDataZmiany.Value = maxDataZmiany;
        return;
      }
      // kontrola minimalnej daty zmiany secji stanowiska
      if (dtpDataZmiany.Value < minDataZmiany)
      {
        dtpDataZmiany.Value = minDataZmiany;
        return;
      }

      RefreshStrukt();

      grbKontoZlecenie.OkresO = okresUmowy.okresO;
      grbKontoZlecenie.SyZak = kpkhp.zaklad;
      grbKontoZlecenie.Komorka = kpkhp.komorka;
      grbKontoZlecenie.Zlecenie = "";
      grbKontoZlecenie.PominRodzajKosztow = true;
      // For contract type '1' the order field is skipped.
      if (umowa.typUmowy == '1')
      {
        grbKontoZlecenie.PominZlecenie = true;
      }
      else
      {
        grbKontoZlecenie.PominZlecenie = false;
      }

      // When editing, the stored record's values override those just taken from kpkhp.
      if (modyfikacja)
      {
        grbKontoZlecenie.SyZak = ent.syZak;
        grbKontoZlecenie.SyStan = ent.syStan;
        grbKontoZlecenie.Zlecenie = ent.syZlec;
        grbKontoZlecenie.Konto = ent.kontoKosztow;
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        var konto = grbKontoZlecenie.Konto;
        var nowy = new KPKUPiCStKosz(umowa.nrEwid, umowa.typUmowy, umowa.nrUmowy, okresUmowy.okresO,
          dtpDataZmiany.Value, grbKontoZlecenie.Konto, grbKontoZlecenie.SyZak, grbKontoZlecenie.SyStan, grbKontoZlecenie.Zlecenie, upr.Login, DateTime.Now);
        // The code inserts first and, if that throws, updates instead. An update failure reaches
        // the outer catch: the form stays open and ent is unchanged.
        try
        {
          nowy.Dopisz();
        }
        catch
        {
          nowy.Modyfikuj();
        }
        ent = nowy;
        Close();
      }
      catch (Exception ex)
      {
        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
      }

    }

    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      ent = null;
      Close();
    }

    private void FrmKPZATR_StKosz_Edycja_Shown(object sender, EventArgs e)
    {
      // Setting the date runs ValueChanged, which fills the structure fields and grbKontoZlecenie
      // on first display.
      dtpDataZmiany.Value = minDataZmiany;
    }
  }


}
