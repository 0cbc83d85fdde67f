/*
 * Shows a modal dialog for adding or editing one order record (XSZlec); a caller uses Dodaj or
 * Modyfikuj, which prepare the controls, block on ShowDialog and return the entity that
 * btnOk_Click built and saved, or null after cancel or a failed save. The flag dodawanie and the
 * field modyfikowany, both set before the dialog is shown, decide which branch btnOk_Click takes
 * and which stored values it keeps. chkDawcaZewn switches the two client controls between a
 * counterparty dictionary with a counterparty symbol and a fixed "XST" dictionary with an
 * XStanKosz lookup. The CustomValidation handlers run when InfraFormExtender.Validate is called on
 * OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;


namespace Infra.GarmeTor
{
public partial class FrmXSZlecDM : Form
  {
    private Infra.Bezpieczenstwo.Uprawnienia upr;
    private CntrlXSZlec cntrl;
    private XSZlec ent;
    /// <summary>
    /// The record passed to Modyfikuj; in edit mode it supplies the key fields, the original
    /// creator and open time, and the argument for DajDateZamkniecia. It stays null in add mode.
    /// </summary>
    private XSZlec modyfikowany;
    private DictionaryHeader nagObEw;
    private XOkresy okresO;
    private bool dodawanie = false;
    private const string ButtonZamknijZlecenie = "&Zamknij";
    private const string ButtonOtworzZlecenie = "O&twórz";
    /// <summary>
    /// Once the user accepts an opening date outside the period, the question is not asked again
    /// while this dialog lives, even if the date is changed afterwards.
    /// </summary>
    private bool zgodaNaDateSpozaZakresu = false;

    /// <summary>
    /// ExtendForm is called only after InitializeComponent, once the controls exist; the period key
    /// okresO becomes the CzlonPrzed of the plant lookup.
    /// </summary>
    public FrmXSZlecDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlXSZlec cntrl, XOkresy okresO, DictionaryHeader nagObEw)
    {
      InitializeComponent();
      this.ifeExtend.ExtendForm();
      this.upr = upr;
      this.cntrl = cntrl;
      this.okresO = okresO;
      this.nagObEw = nagObEw;

      this.pskSyZak.CzlonPrzed = okresO.okresO.ToString();
    }

  #region Metody prywatne

    /// <summary>
    /// Fills the read-only dictionary description from the symbol and name of nagObEw, joined by
    /// one space.
    /// </summary>
    private void FrmXSZlecDM_Load(object sender, EventArgs e)
    {
      this.txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
    }

    /// <summary>
    /// Copies a stored record into the controls. Optional dates are set only when present, so an
    /// empty date control stays empty. An empty syStan marks an external client, shown through its
    /// dictionary and counterparty symbol; otherwise the dictionary shows the fixed "XST" and the
    /// symbol shows syStan.
    /// </summary>
    private void PrzepiszDaneDoKontrolek(XSZlec ent)
    {
      this.txtSyZlec.Text = ent.syZlec;
      this.pskSyZak.Text = ent.syZak;
      this.pskSyGrZlec.Text = ent.syGrZlec;
      this.txtNaZlec.Text = ent.naZlec;
      this.ideDzOtw.Value = ent.dzOtw.Value;
      if (ent.dzZam.HasValue)
      {
        this.ideDzZam.Value = ent.dzZam.Value;
      }
      if (ent.dzTerminWyk.HasValue)
      {
        this.ideDzTerminWyk.Value = ent.dzTerminWyk.Value;
      }
      if (string.IsNullOrEmpty(ent.syStan))
      {
        this.chkDawcaZewn.Checked = true;
        this.pskDawcaSlow.Text = ent.sySlowKth;
        this.pskDawcaSymb.Text = ent.syKth;
      }
      else
      {
        this.chkDawcaZewn.Checked = false;
        this.pskDawcaSlow.Text = "XST";
        this.pskDawcaSymb.Text = ent.syStan;
      }
      this.txtStatus.Text = ent.status;
      this.txtOpis.Text = ent.opis;
      this.txtDataCzas.Text = ent.dataCzas.ToString();
      // The stored operator login is turned into a readable user description by the permissions
      // object.
      this.txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
    }

  #endregion Metody prywatne

  #region Metody interfejsu

    /// <summary>
    /// Setting defaults does not raise CheckedChanged, so the handler is called directly to put the
    /// client controls into the unchecked state ("XST" dictionary, XStanKosz lookup). The last-edit
    /// fields are hidden because a new record has none.
    /// </summary>
    internal XSZlec Dodaj(IWin32Window oknoRodzica)
    {
      this.dodawanie = true;
      this.chkDawcaZewn_CheckedChanged(this.chkDawcaZewn, EventArgs.Empty);
      this.lblOpisDataCzas.Visible = false;
      this.txtDataCzas.Visible = false;
      this.lblOpisOper.Visible = false;
      this.txtOper.Visible = false;
      this.ideDzOtw.Value = DateTime.Now;
      CntrlXZaklady cntrlZak = new CntrlXZaklady(upr);
      string podpowiedz = cntrlZak.PodpowiedzSyZak(CntrlXOkresy.okresFirmy.okresO);
      // An empty suggestion leaves the plant field unchanged.
      if (podpowiedz != string.Empty)
        this.pskSyZak.Text = podpowiedz;
      this.Text += "dodawanie";
      this.ShowDialog(oknoRodzica);
      return this.ent;
    }

    /// <summary>
    /// The checkbox handler runs before the data is copied in, so the client controls start
    /// configured; setting Checked in PrzepiszDaneDoKontrolek raises the handler again if the state
    /// changes.
    /// </summary>
    internal XSZlec Modyfikuj(XSZlec zlec, IWin32Window oknoRodzica)
    {
      this.modyfikowany = zlec;
      this.chkDawcaZewn_CheckedChanged(this.chkDawcaZewn, EventArgs.Empty);
      this.PrzepiszDaneDoKontrolek(zlec);
      this.btnSyZlec.Enabled = false;
      this.pskSyZak.ReadOnly = true;
      this.chkDawcaZewn.Enabled = false;
      this.pskDawcaSlow.ReadOnly = true;
      this.pskDawcaSymb.ReadOnly = true;
      // The close/open button appears when the order is already closed or the controller allows
      // closing it, and its caption names the action a click will take.
      if (zlec.dzZam.HasValue || cntrl.CzyMoznaZamknacZlecenie(zlec))
      {
        this.btnDzZam.Visible = true;
        if (zlec.dzZam.HasValue)
        {
          btnDzZam.Text = ButtonOtworzZlecenie;
        }
        else
        {
          btnDzZam.Text = ButtonZamknijZlecenie;
        }
      }
      this.Text += "modyfikacja";
      this.ShowDialog(oknoRodzica);
      return this.ent;
    }

  #endregion Metody interfejsu

  #region Obsługa zdarzeń CustomValidation

    /// <summary>
    /// Applies only to an external client: if the resolved dictionary matches the typed text but
    /// its typSymb is not 'K', saving is blocked.
    /// </summary>
    private void pskDawcaSlow__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (this.chkDawcaZewn.Checked == true)
      {
        DictionaryHeader ebw = this.pskDawcaSlow.Wartosc as DictionaryHeader;
        if (ebw != null && ebw.GetKey() == this.pskDawcaSlow.Text && ebw.typSymb != 'K')
        {
          e.CriticalError = true;
          e.ErrorMessage = "Wybrany symbol nie jest symbolem kontrahenta";
        }
      }
    }

    /// <summary>
    /// Checks run in order and stop at the first error: outside the period (asked once via
    /// zgodaNaDateSpozaZakresu), later than the close date, then later than the earliest opening
    /// date held for the executors. An empty value is left to the required-field rule.
    /// </summary>
    private void ideDzOtw__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (this.ideDzOtw.ValueIsDbNull)
      {
        return;
      }
      DateTime value = this.ideDzOtw.Value;
      if (value < okresO.dataOd || value > okresO.dataDo)
      {
        if (!this.zgodaNaDateSpozaZakresu)
        {
          if (OknaDialogowe.TakNie("Data otwarcia spoza bieżącego okresu obrotowego. Czy akceptujesz?") == DialogResult.Yes)
          {
            this.zgodaNaDateSpozaZakresu = true;
          }
          else
          {
            e.CriticalError = true;
            e.ErrorMessage = "Data otwarcia spoza bieżącego okresu obrotowego.";
            return;
          }
        }
      }
      if (!this.ideDzZam.ValueIsDbNull)
      {
        DateTime dataZam = this.ideDzZam.Value;
        if (value > dataZam)
        {
          e.CriticalError = true;
          e.ErrorMessage = "Data otwarcia późniejsza od daty zamknięcia.";
          return;
        }
      }
      // The earliest executor date is looked up by period and order symbol; for example, an
      // executor opened on the 5th blocks an order opening date of the 7th, while the 5th itself
      // passes.
      DateTime? najstWyk = cntrl.DajNajstarszaDateOtwWyk(okresO.okresO, this.txtSyZlec.Text);
      if (najstWyk.HasValue && najstWyk.Value < value)
      {
        e.CriticalError = true;
        e.ErrorMessage = "Data otwarcia zlecenia większa od daty otwarcia u wykonawcy (" + najstWyk.Value.ToShortDateString() + ")";
        return;
      }
    }

    /// <summary>
    /// Skipped when either date is empty; equal dates pass.
    /// </summary>
    private void ideDzZam__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (this.ideDzOtw.ValueIsDbNull || this.ideDzZam.ValueIsDbNull)
      {
        return;
      }
      DateTime dataOtw = this.ideDzOtw.Value;
      DateTime dataZam = this.ideDzZam.Value;
      if (dataZam < dataOtw)
      {
        e.CriticalError = true;
        e.ErrorMessage = "Data zamknięcia wcześniejsza od daty otwarcia.";
      }
    }

    /// <summary>
    /// Skipped when either date is empty; a deadline on the opening day passes.
    /// </summary>
    private void ideDzTerminWyk__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (this.ideDzOtw.ValueIsDbNull || this.ideDzTerminWyk.ValueIsDbNull)
      {
        return;
      }
      DateTime dzOtw = this.ideDzOtw.Value;
      DateTime dzTerminWyk = this.ideDzTerminWyk.Value;
      if (dzTerminWyk < dzOtw)
      {
        e.CriticalError = true;
        e.ErrorMessage = "Termin wykonanaia wcześnieszy od daty otwarcia.";
      }
    }
  #endregion Obsługa zdarzeń CustomValidation

  #region Obsługa zdarzeń Klikniecia przycisków

    /// <summary>
    /// The controller receives the current symbol and this form as owner, and whatever it returns
    /// replaces the text.
    /// </summary>
    private void btnSyZlec_Click(object sender, EventArgs e)
    {
      string syZlec = cntrl.PobierzSymbol(this.txtSyZlec.Text, this);
      this.txtSyZlec.Text = syZlec;
    }

    /// <summary>
    /// A null result from the search leaves the current plant in place.
    /// </summary>
    private void pskSyZak_OnSzukajClick(object sender, EventArgs args)
    {
      CntrlXZaklady cntrlZak = new CntrlXZaklady(this.upr);
      XZaklady zak = cntrlZak.Szukaj(this);
      if (zak != null)
      {
        this.pskSyZak.Wartosc = zak;
      }
    }

    private void pskSyGrZlec_OnSzukajClick(object sender, EventArgs args)
    {
      CntrlXSZlecGrupy cntrlGrZlec = new CntrlXSZlecGrupy(this.upr);
      XSZlecGrupy grZlec = cntrlGrZlec.Szukaj(this);
      if (grZlec != null)
      {
        this.pskSyGrZlec.Wartosc = grZlec;
      }
    }

    /// <summary>
    /// Checked makes the dictionary editable, clears the "XST" placeholder and points symbol
    /// lookups at Counterparty; unchecked locks the dictionary to "XST", points lookups at
    /// XStanKosz and clears the suffix. Errors on both controls are cleared since the old ones no
    /// longer apply.
    /// </summary>
    private void chkDawcaZewn_CheckedChanged(object sender, EventArgs e)
    {
      if (this.chkDawcaZewn.Checked == true)
      {
        this.pskDawcaSlow.ReadOnly = false;
        if (this.pskDawcaSlow.Text == "XST")
        {
          this.pskDawcaSlow.Text = "";
        }
        this.pskDawcaSymb.KlasaDziedzinowa = "Infra.GarmeTor.Counterparty";
      }
      else
      {
        this.pskDawcaSlow.ReadOnly = true;
        this.pskDawcaSlow.Text = "XST";
        this.pskDawcaSymb.KlasaDziedzinowa = "Infra.GarmeTor.XStanKosz";
        this.pskDawcaSymb.CzlonPo = "";
      }
      this.pskDawcaSlow._ClearErrors();
      this.pskDawcaSymb._ClearErrors();
    }

    /// <summary>
    /// For an external client, the symbol control becomes editable only once the dictionary text
    /// resolves to a DictionaryHeader, whose sySlow becomes the symbol suffix. The symbol text is
    /// cleared on every change, since it belonged to the previous dictionary.
    /// </summary>
    private void pskDawcaSlow_OnTextChange(object sender, EventArgs args)
    {
      if (this.chkDawcaZewn.Checked == true)
      {
        DictionaryHeader ebw = this.pskDawcaSlow.Wartosc as DictionaryHeader;
        if (ebw == null)
        {
          this.pskDawcaSymb.ReadOnly = true;
        }
        else
        {
          this.pskDawcaSymb.ReadOnly = false;
          this.pskDawcaSymb.CzlonPo = ebw.sySlow;
        }
      }
      else
      {
        this.pskDawcaSymb.ReadOnly = false;
        this.pskDawcaSymb.CzlonPo = "";
      }
      this.pskDawcaSymb.Text = "";
      this.pskDawcaSymb._ClearErrors();
    }

    /// <summary>
    /// The chooser is asked for 'K' dictionaries; only a result of exactly one symbol is applied.
    /// </summary>
    private void pskDawcaSlow_OnSzukajClick(object sender, EventArgs args)
    {
      Infra.GarmeTor.CntrlXNagObEw cntrlebw = new Infra.GarmeTor.CntrlXNagObEw(this.upr);
      string[] syKth = cntrlebw.WybierzSySlow(false, 'K', this);
      if (syKth != null && syKth.Length == 1)
      {
        this.pskDawcaSlow.Text = syKth[0];
      }
    }

    /// <summary>
    /// External mode needs a resolved dictionary first; the symbol of the counterparty already
    /// chosen, if any, is passed to the search.
    /// </summary>
    private void pskDawcaSymb_OnSzukajClick(object sender, EventArgs args)
    {
      if (this.chkDawcaZewn.Checked)
      {
        if (this.pskDawcaSlow.Wartosc == null)
        {
          OknaDialogowe.AsteriskSzablon("Nie wybrano słownika kontrahentów", "Błąd", this);
          return;
        }
        string sySlow = this.pskDawcaSlow.Text;
        string kodWew = (this.pskDawcaSymb.Wartosc as Counterparty) != null ? ((Counterparty)this.pskDawcaSymb.Wartosc).Symbol : null;
        CntrlXSlKth cntrlKth = new CntrlXSlKth(this.upr);
        Counterparty kontrahent = cntrlKth.Szukaj(sySlow, kodWew, this.FindForm());
        if (kontrahent != null)
        {
          this.pskDawcaSymb.Wartosc = kontrahent;
        }
      }
      else
      {
        CntrlXStanKosz cntrlStanKo = new CntrlXStanKosz(this.upr);
        XStanKosz skos = cntrlStanKo.Szukaj(this);
        if (skos != null)
        {
          this.pskDawcaSymb.Wartosc = skos;
        }
      }
    }

    /// <summary>
    /// Toggles the close date: an empty one is filled with the date the controller gives for this
    /// record, a filled one is cleared, and the caption flips to the opposite action.
    /// </summary>
    private void btnDzZam_Click(object sender, EventArgs e)
    {
      if (this.ideDzZam.ValueIsDbNull)
      {
        this.ideDzZam.Value = this.cntrl.DajDateZamkniecia(this.modyfikowany);
        this.btnDzZam.Text = ButtonOtworzZlecenie;
      }
      else
      {
        this.ideDzZam.ValueIsDbNull = true;
        this.btnDzZam.Text = ButtonZamknijZlecenie;
      }
    }

  #endregion Obsługa zdarzeń Klikniecia przycisków

  #region Obsługa zdarzeń konktrolek

    /// <summary>
    /// These three ReadOnlyChanged handlers keep read-only controls out of the tab order and
    /// restore them when they become editable.
    /// </summary>
    private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
    {
      InfraTextBox tb = sender as InfraTextBox;
      if (tb != null)
      {
        tb.TabStop = !tb.ReadOnly;
      }
    }

    private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
    {
      ProstySlownikKontrolka ps = sender as ProstySlownikKontrolka;
      if (ps != null)
      {
        ps.TabStop = !ps.ReadOnly;
      }
    }

    private void infraDateEdit_ReadOnlyChanged(object sender, EventArgs e)
    {
      InfraDateEdit ide = sender as InfraDateEdit;
      if (ide != null)
      {
        ide.TabStop = !ide.ReadOnly;
      }
    }

    /// <summary>
    /// Clearing ent makes Dodaj or Modyfikuj return null.
    /// </summary>
    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      this.ent = null;
      this.Close();
    }

    /// <summary>
    /// Nothing is built unless every control validates. The casts expect each lookup's Wartosc to
    /// hold the matching type for the current checkbox state. If saving throws, ent is reset to
    /// null and the dialog stays open, so the user can correct the data and press OK again.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
      if (InfraFormExtender.Validate(this) == true)
      {
        if (this.dodawanie)
        {
          // A new record uses the company period, the "XZL" dictionary, and the current login and
          // time as both creator and last editor.
          this.ent = new XSZlec(
            CntrlXOkresy.okresFirmy.okresO,
            this.txtSyZlec.Text,
            "XZL",
            ((XZaklady)this.pskSyZak.Wartosc).syZak,
            this.txtNaZlec.Text,
            ((XSZlecGrupy)this.pskSyGrZlec.Wartosc).syGrZlec,
            this.chkDawcaZewn.Checked ? null : ((XStanKosz)this.pskDawcaSymb.Wartosc).syStan,
            this.ideDzOtw.Value,
            this.ideDzZam.ValueIsDbNull ? (DateTime?)null : this.ideDzZam.Value,
            this.ideDzTerminWyk.ValueIsDbNull ? (DateTime?)null : this.ideDzTerminWyk.Value,
            this.chkDawcaZewn.Checked,
            this.chkDawcaZewn.Checked ? ((DictionaryHeader)this.pskDawcaSlow.Wartosc).sySlow : null,
            this.chkDawcaZewn.Checked ? ((Counterparty)this.pskDawcaSymb.Wartosc).Symbol : null,
            this.txtOpis.Text,
            this.txtStatus.Text,
            upr.Login,
            DateTime.Now,
            upr.Login,
            DateTime.Now);
          try
          {
            this.cntrl.DodajInt(this.ent);
            this.Close();
          }
          catch (Exception ex)
          {
            this.ent = null;
            OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
          }
        }
        else
        {
          // An edited record keeps period, symbol, dictionary, creator and opening time from
          // modyfikowany; only the editor and edit time are refreshed.
          this.ent = new XSZlec(
            this.modyfikowany.okresO,
            this.modyfikowany.syZlec,
            this.modyfikowany.sySlow,
            ((XZaklady)this.pskSyZak.Wartosc).syZak,
            this.txtNaZlec.Text,
            ((XSZlecGrupy)this.pskSyGrZlec.Wartosc).syGrZlec,
            this.chkDawcaZewn.Checked ? null : ((XStanKosz)this.pskDawcaSymb.Wartosc).syStan,
            this.ideDzOtw.Value,
            this.ideDzZam.ValueIsDbNull ? (DateTime?)null : this.ideDzZam.Value,
            this.ideDzTerminWyk.ValueIsDbNull ? (DateTime?)null : this.ideDzTerminWyk.Value,
            this.chkDawcaZewn.Checked,
            this.chkDawcaZewn.Checked ? ((DictionaryHeader)this.pskDawcaSlow.Wartosc).sySlow : null,
            this.chkDawcaZewn.Checked ? ((Counterparty)this.pskDawcaSymb.Wartosc).Symbol : null,
            this.txtOpis.Text,
            this.txtStatus.Text,
             this.modyfikowany.operOtw,
             this.modyfikowany.dataOtw,
             this.upr.Login,
             DateTime.Now);
          try
          {
            this.cntrl.ModyfikujInt(this.ent);
            this.Close();
          }
          catch (Exception ex)
          {
            this.ent = null;
            OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
          }
        }
      }
    }

  #endregion Obsługa zdarzeń konktrolek
  }
}
