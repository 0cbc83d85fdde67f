/*
 * A dialog that collects how data should be entered into the list held in listaPlac: either from a
 * template or document picked in cmbSzablon, or from components picked freely in a separate
 * dialog. On load it fills read-only fields and default due periods from listaPlac, loads the cell
 * and template lookups, and then sets which controls are enabled. Whenever the component set in
 * wybraneSkladniki changes, it decides which of the month, quarter and year due-period fields are
 * enabled. OK validates the form, builds DaneWprowadzone from the enabled fields only, and closes
 * the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1List;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.ListaPlac.Rejestr
{
  public partial class FrmKPLpSzablonWyborSzablonu : Form
  {
    private Infra.Bezpieczenstwo.Uprawnienia upr;
    private Infra.KP.Dziedzinowa.KPWyplatyRejestr listaPlac;
    /// <summary>
    /// This is the current component set. It is assigned only in UstawFormeSkladniki, which also
    /// rebinds the grid and toggles the period fields. It stays null until Load passes an empty
    /// array, and btnOK_Click reads it.
    /// </summary>
    private Infra.Typy.KodOpis[] wybraneSkladniki;
    private Infra.KP.Slowniki.DSKPSzablonyDokPlac dsSzablony;
    /// <summary>
    /// Holds the last cell style reported by FetchCellStyle so that DrawItem can paint the
    /// background of the checkbox cell. While it is null, DrawItem draws the glyph without filling
    /// the background.
    /// </summary>
    private C1.Win.C1List.Style stylKomorki;

    ///<summary>Dane wprowdzone przez użytkownika</summary>
    public KPLpSzablonEdycjaParametry DaneWprowadzone { get; private set; }

    public FrmKPLpSzablonWyborSzablonu(Infra.Bezpieczenstwo.Uprawnienia upr, Dziedzinowa.KPWyplatyRejestr listaPlac)
    {
      InitializeComponent();
      this.upr = upr;
      this.listaPlac = listaPlac;
      // ExtendForm is called after InitializeComponent so that the controls already exist when it
      // runs.
      this.infraFormExtender1.ExtendForm();
    }

    private void OdswiezDane()
    {
      // The templates are filled into dsSzablony in place, where the designer-bound bdsSzablony
      // reads them. The cells get a fresh binding list instead.
      OdswiezKomorki();
      OdswiezSzablony();
    }
    private void OdswiezSzablony()
    {
      Slowniki.CntrlKPSzablonyDokPlac cntrl = new CntrlKPSzablonyDokPlac(upr);
      cntrl.DajDaneTylkoSzablony(this.dsSzablony);
    }
    private void OdswiezKomorki()
    {
      // Each short cell entry is cast to KodOpis, and the resulting array replaces the DataSource
      // of cmbKomorka.
      KodOpis[] dane = IoC.DajObiekt<ICntrlKPWspolne>().DajKomorkiOrganizacyjneSkrot().Select(k => (KodOpis)k).ToArray();
      this.bdsKomorki.DataSource = new ObjectBindingList<KodOpis>(dane);
    }
    private void UstawFormeSposobWprowadzania()
    {
      // In template mode the cell and number fields depend on the chosen template, so the decision
      // is handed to UstawFormeDlaSzablonu. In free mode both are disabled, and the current
      // component set is kept.
      if (this.rbSzablonDokument.Checked)
      {
        this.cmbSzablon.Enabled = true;
        this.btnWybierzSkladniki.Enabled = false;
        UstawFormeDlaSzablonu();
      }
      else
      {
        this.cmbSzablon.Enabled = false;
        this.btnWybierzSkladniki.Enabled = true;
        this.cmbKomorka.Enabled = false;
        this.txtNumerDokumentu.Enabled = false;
      }
    }
    private void UstawFormeDlaSzablonu()
    {
      if (this.rbSzablonDokument.Checked)
      {
        bool wprowadzanieNumeru = false;
        string symbol = this.cmbSzablon.SelectedValue as string;
        // With no symbol selected, the component list is cleared and the cell and number fields
        // stay disabled.
        if (string.IsNullOrEmpty(symbol))
        {
          UstawFormeSkladniki(new KodOpis[0]);
        }
        else
        {
          var szablon = Dziedzinowa.KPSzablonyDokPlac.DajObiekt(symbol);
          var cntrl = new CntrlKPSzablonyDokPlac(upr);

          // The components always come from the template's definition. The cell and number fields
          // are enabled only when the template is found and its czyDokument is true.
          UstawFormeSkladniki(cntrl.DajSkladnikiSzablonu(symbol));
          if (szablon != null && szablon.czyDokument.Value)
          {
            wprowadzanieNumeru = true;
          }
        }

        this.cmbKomorka.Enabled = wprowadzanieNumeru;
        // The required flags follow Enabled, so validation never demands a value in a field the
        // user cannot edit.
        this.cmbKomorka._Wymagane = this.cmbKomorka.Enabled;

        this.txtNumerDokumentu.Enabled = wprowadzanieNumeru;
        this.txtNumerDokumentu._PoleWymagane = this.txtNumerDokumentu.Enabled;
      }
    }
    private void WybierzSkladnikiWolnyWobor()
    {
      var cntrl = new CntrlKPSzablonyDokPlac(upr);
      FrmKPSzablonyDokPlacDefDM frm = new FrmKPSzablonyDokPlacDefDM(upr, cntrl);
      // The dialog opens preloaded with the current set. Only OK replaces it; cancelling keeps the
      // previous set.
      frm.WybraneSkladniki = this.wybraneSkladniki;
      if (frm.ShowDialog(this) == DialogResult.OK)
      {
        UstawFormeSkladniki(frm.WybraneSkladniki);
      }
    }
    private void UstawFormeSkladniki(KodOpis[] skladniki)
    {
      // The grid is rebound to the new set before the cycle scan below runs.
      this.wybraneSkladniki = skladniki;
      this.bdsSkladniki.DataSource = new ObjectBindingList<KodOpis>(this.wybraneSkladniki);

      bool roczne = false, kwartalne = false, mcNal = false;
      foreach (var skl in this.wybraneSkladniki)
      {
        // The scan stops once all three flags are set, because nothing more can change.
        if (roczne && kwartalne && mcNal) break;

        // The cycle letter is upper-cased, so 'k' counts as quarterly. Any letter other than K or
        // R enables the month field. Example: a set whose cycles are 'm' and 'K' enables the month
        // and quarter fields and leaves the year field disabled.
        char cykl = char.ToUpper(XSlSkPl.DajCykl(skl.Kod));
        switch (cykl)
        {
          case 'K': kwartalne = true; break;
          case 'R': roczne = true; break;
          default: mcNal = true; break;
        }
      }

      this.txtRokMiesiacNal.Enabled = mcNal;
      this.txtRokKwatalNal.Enabled = kwartalne;
      this.txtRokNal.Enabled = roczne;

    }
    #region Zdarzenia
    private void FrmKPLpSzablonWyborSzablonu_Load(object sender, EventArgs e)
    {
      //pola tylko do odczytu z listy płac
      this.txtRejestrLP.Text = this.listaPlac.rejestrLP.Value == 'P' ? "P - Umowy o pracę" : "C - umowy cywilnoprawne";
      // Example: rokObrach R, mcObrach 3 and nrListy 7 give "R/03/7". The month field defaults to
      // "R/03" and the year field to "R".
      this.txtNrListy.Text = string.Format("{0}/{1:00}/{2}", this.listaPlac.rokObrach.Value, this.listaPlac.mcObrach.Value, this.listaPlac.nrListy.Value);
      this.txtNazwaListy.Text = this.listaPlac.tytulListy;
      this.txtRokMiesiacNal.Text = string.Format("{0:0000}/{1:00}", this.listaPlac.rokObrach.Value, this.listaPlac.mcObrach.Value);

      // The quarter default is built from the first day of the list's month.
      var kwartalNal = new RokKwartal(new DateTime(this.listaPlac.rokObrach.Value, this.listaPlac.mcObrach.Value, 1));
      this.txtRokKwatalNal.Text = string.Format("{0:0000}/{1:0}", kwartalNal.Rok, kwartalNal.Kwartal);

      this.txtRokNal.Text = this.listaPlac.rokObrach.Value.ToString();

      // Lookups are loaded before the mode is applied. The final call empties the component set
      // even if the combo already holds a template, so the grid and period fields always start
      // from an empty set.
      OdswiezDane();
      this.rbSzablonDokument.Checked = true;
      UstawFormeSposobWprowadzania();
      UstawFormeSkladniki(new KodOpis[0]);
    }
    private void cmbSzablon_BtnSzukajClick(object sender, EventArgs e)
    {
      try
      {
        CntrlKPSzablonyDokPlac cntrl = new CntrlKPSzablonyDokPlac(upr);
        KPSzablonyDokPlac wsk = null;
        // The current template, if any, is passed to the search as its starting point.
        var symbol = this.cmbSzablon.SelectedValue as string;
        if (!string.IsNullOrEmpty(symbol))
        {
          wsk = KPSzablonyDokPlac.DajObiekt(symbol);
        }

        var sz = cntrl.Szukaj(this, wsk);
        // The template list is reloaded after the search. The found template is then selected, or
        // the previous one is restored when the search returns null.
        OdswiezSzablony();

        if (sz != null)
        {
          this.cmbSzablon.SelectedValue = sz.symbolSzablonu;
        }
        else if (wsk != null)
          this.cmbSzablon.SelectedValue = wsk.symbolSzablonu;
      }
      catch (Exception ex)
      {
        OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyboru szablonu", "Bład", this, ex);
      }
    }
    private void cmbSzablon_SelectedValueChanged(object sender, EventArgs e)
    {
      // Every value change re-derives the components and the cell and number fields, and then
      // returns focus to the combo.
      UstawFormeDlaSzablonu();
      this.cmbSzablon.Select();
      this.cmbSzablon.Focus();
    }
    private void cmbSzablon_DrawItem(object sender, OwnerDrawCellEventArgs e)
    {
      // Only the CzyDokument column is owner-drawn. Text that does not parse as a bool draws as
      // unchecked.
      if (this.cmbSzablon.Columns[e.Col].DataField == dsSzablony.KPSzablonyDokPlac.CzyDokumentColumn.ColumnName)
      {
        bool val = false;
        bool.TryParse(e.Text, out val);
        var state = val ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

        if (this.stylKomorki != null)
        {
          using (var pedzel = new SolidBrush(this.stylKomorki.BackColor))
            e.Graphics.FillRectangle(pedzel, e.CellRect);
        }

        var size = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(e.Graphics, state);
        // Integer centring example: a cell 40 wide with a glyph 13 wide gives an x offset of
        // (40-13)/2 = 13.
        int x = e.CellRect.X + (e.CellRect.Width - size.Width) / 2;
        int y = e.CellRect.Y + (e.CellRect.Height - size.Height) / 2;
        System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(x, y), state);
        // Handled stops the combo from drawing the raw text over the glyph.
        e.Handled = true;
      }
    }
    private void cmbSzablon_FetchCellStyle(object sender, FetchCellStyleEventArgs e)
    {
      this.stylKomorki = e.CellStyle;
    }
    private void btnWybierzSkladniki_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      WybierzSkladnikiWolnyWobor();
    }
    private void cmbKomorka_BtnSzukajClick(object sender, EventArgs e)
    {
      try
      {
        // Opens the cell dictionary for the company's period. A null result leaves the selection
        // unchanged.
        var wybrany = CtrlKPSlKOrg.DajUchwyt(upr).WywolanieSlKOrgPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO, this, null);

        if (wybrany != null)
        {
          // The cells are reloaded before selecting, so a code picked in the dictionary is present
          // in the list.
          OdswiezKomorki();
          this.cmbKomorka.SelectedValue = wybrany.kod;
        }
      }
      catch (Exception ex)
      {
        OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji wyboru komórki", "Błąd", this, ex);
      }
    }
    private void rbSposob_CheckedChanged(object sender, EventArgs e)
    {
      UstawFormeSposobWprowadzania();
    }
    private void txtRokMiesiacNal__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // Disabled or read-only fields and empty effective text pass without a check. The text must
      // split on '/' into two non-empty parts.
      if (this.txtRokMiesiacNal.Enabled && !this.txtRokMiesiacNal.ReadOnly)
      {
        if (!string.IsNullOrEmpty(this.txtRokMiesiacNal.MaskInfo.EffectiveText))
        {
          var split = this.txtRokMiesiacNal.MaskInfo.EffectiveText.Split('/');
          if (split.Length != 2 || string.IsNullOrEmpty(split[0]) || string.IsNullOrEmpty(split[1]))
          {
            e.CriticalError = true;
            e.ErrorMessage = "Prosze wypełnić poprawną wartością";
            return;
          }

          //rok
          int.Parse(split[0]);
          //miesiąc
          int mc = int.Parse(split[1]);
          // Example: "R/13" fails with "Niepoprawny miesiąc", while "R/12" passes.
          if (mc < 1 || mc > 12)
          {
            e.CriticalError = true;
            e.ErrorMessage = "Niepoprawny miesiąc";
          }

        }
      }
    }
    private void txtRokKwatalNal__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (this.txtRokKwatalNal.Enabled && !this.txtRokKwatalNal.ReadOnly)
      {
        if (!string.IsNullOrEmpty(this.txtRokKwatalNal.MaskInfo.EffectiveText))
        {
          var split = this.txtRokKwatalNal.MaskInfo.EffectiveText.Split('/');
          if (split.Length != 2 || string.IsNullOrEmpty(split[0]) || string.IsNullOrEmpty(split[1]))
          {
            e.CriticalError = true;
            e.ErrorMessage = "Prosze wypełnić poprawną wartością";
            return;
          }

          //rok
          int.Parse(split[0]);
          //kwartał
          int mc = int.Parse(split[1]);
          // The second part must be between 1 and 4, so "R/5" fails with "Niepoprawny kwartał".
          if (mc < 1 || mc > 4)
          {
            e.CriticalError = true;
            e.ErrorMessage = "Niepoprawny kwartał";
          }
        }
      }
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
      bool valid = InfraFormExtender.Validate(this);
      if (valid)
      {
        // A disabled or read-only year field yields 0. The month and quarter below stay null in
        // the same case.
        int rokNal = this.txtRokNal.Enabled && !this.txtRokNal.ReadOnly
          ? int.Parse(this.txtRokNal.MaskInfo.EffectiveText)
          : 0;

        RokMiesiac? rokMcNal = null;
        if (this.txtRokMiesiacNal.Enabled && !this.txtRokMiesiacNal.ReadOnly)
        {
          var split = this.txtRokMiesiacNal.MaskInfo.EffectiveText.Split('/');
          rokMcNal = new RokMiesiac(int.Parse(split[0]), int.Parse(split[1]));
        }

        RokKwartal? rokKwartalNal = null;
        if (this.txtRokKwatalNal.Enabled && !this.txtRokKwatalNal.ReadOnly)
        {
          var split = this.txtRokKwatalNal.MaskInfo.EffectiveText.Split('/');
          rokKwartalNal = new RokKwartal(int.Parse(split[0]), int.Parse(split[1]));
        }

        // The template symbol is set only in template mode, and the number and cell only when
        // their fields are editable. Skladniki carries just the codes of the current set.
        DaneWprowadzone = new KPLpSzablonEdycjaParametry()
        {
          Szablon = this.rbSzablonDokument.Checked ? (string)this.cmbSzablon.SelectedValue : null,
          NrDokumentu = this.txtNumerDokumentu.Enabled && !this.txtNumerDokumentu.ReadOnly ? this.txtNumerDokumentu.Text : null,
          Komorka = this.cmbKomorka.Enabled && !this.cmbKomorka.ReadOnly ? (string)this.cmbKomorka.SelectedValue : null,
          Skladniki = this.wybraneSkladniki.Select(s => s.Kod).ToArray(),
          RokMiesiacNal = rokMcNal,
          RokKwartalNal = rokKwartalNal,
          RokNal = rokNal
        };

        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }
    #endregion Zdarzenia

  }
}
