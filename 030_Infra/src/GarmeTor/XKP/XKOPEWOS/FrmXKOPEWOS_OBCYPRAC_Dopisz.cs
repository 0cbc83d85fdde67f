using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Slowniki;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
  /// <summary>
  /// Dopisanie nowego zatrudnienia u obcych pracodawców lub modyfikacja istniejacego
  /// </summary>
  public partial class FrmXKOPEWOS_OBCYPRAC_Dopisz : Form
  {
    #region Fileds

    /// <summary>
    /// Numer ewidencyjny pracownika
    /// </summary>
    private int nrEwid;

    /// <summary>
    /// Wynikowy obiekt dodawany do repozytorium
    /// </summary>
    private KPObcyPrac wynik = null;

    /// <summary>
    /// Uchwyt do kontrolki XKOPEWOS
    /// </summary>
    private CtrlXKOPEWOS_OBCYPRAC cntrl;

    /// <summary>
    /// Modyfikowany rekord zatrudnienia u obcego pracodawcy
    /// </summary>
    private KPObcyPrac modyfikowany = null;

    #endregion

    #region Constructors

    /// <summary>
    /// Konstruktor formularza
    /// </summary>
    public FrmXKOPEWOS_OBCYPRAC_Dopisz()
    {
      InitializeComponent();
      
      infraFormExtender1.ExtendForm();
      // This prefix limits the occupation code field to the occupation-code section of the shared
      // dictionary.
      pskKodZawodu.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodZawodu;

      // This prefix ties the contract-end code field to the dictionary entries for outside
      // contracts.
      pskKodZwolnienia.CzlonPrzed = KPEnumRozszerzenia.DajKod(TypUmowyEnum.Obca);
    }

    /// <summary>
    /// Konstruktor formularza
    /// </summary>
    /// <param name="cntrl">Uchwyt do kontrolki XKOPEWOS</param>
    public FrmXKOPEWOS_OBCYPRAC_Dopisz(CtrlXKOPEWOS_OBCYPRAC cntrl) : this()
    {
      this.cntrl = cntrl;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Wynikowy obiekt ze słownika
    /// </summary>
    public KPObcyPrac KPObcyPrac
    {
      get { return this.wynik; }
    }

    #endregion

    #region Metody publiczne

    /// <summary>
    /// Dopisywanie nowego zatrudnienia
    /// </summary>
    /// <param name="nrEwid">NR_EWID pracownika</param>
    /// <param name="oknoRodzica">Kontrolka pełniąca rolę rodzica dla okna</param>
    /// <returns>DialogResult</returns>
    public DialogResult Dopisz(int nrEwid, IWin32Window oknoRodzica)
    {
      this.nrEwid = nrEwid;
      // The designer caption holds a {0} placeholder, and this fills it with the mode word. Once
      // filled, the caption has no placeholder left, so a later call on the same instance keeps
      // the first word.
      Text = String.Format(Text, "dopisywanie");
      ShowDialog(oknoRodzica);
      return DialogResult;
    }

    /// <summary>
    /// Modyfikacja istniejącego rekordu zatrudnienia u obcego pracodawcy
    /// </summary>
    /// <param name="obcyPrac">Rekord zatrudnienia u obcego pracodawcy</param>
    /// <param name="oknoRodzica">Kontrolka pełniąca rolę rodzica dla okna</param>
    /// <returns>DialogResult</returns>
    public DialogResult Modyfikuj(KPObcyPrac obcyPrac, IWin32Window oknoRodzica)
    {
      modyfikowany = obcyPrac;
      // This fills the caption placeholder with the edit-mode word. The employee number is not
      // passed here; the Load handler takes it from the record.
      Text = String.Format(Text, "modyfikacja");
      ShowDialog(oknoRodzica);
      return DialogResult;
    }

    #endregion

    #region Metody prywatne

    /// <summary>
    /// Włączenie/wyłączenie kontrolek
    /// </summary>
    private void WlaczWylaczKontrolki()
    {
      // The way the contract ended can only be chosen once an end date exists. The date is put
      // after the code so that the dictionary is looked up as of that date.
      pskKodZwolnienia.Enabled = !ideOkresDo.ValueIsDbNull;
      if (pskKodZwolnienia.Enabled)
      {
        pskKodZwolnienia.CzlonPo = ideOkresDo.Value.ToString();
      }
    }

    /// <summary>
    /// Odświeżenie listy krajów zatrudnienia
    /// </summary>
    /// <param name="syPanstwaDoWybrania">Symbol państwa do wybrania (jeśli NULL, to nie wybiera)</param>
    private void OdswiezKraje(string syPanstwaDoWybrania = null)
    {
      // Rebinding the list below resets the selection. So when no country is requested, the
      // current choice is remembered and restored afterwards.
      if (syPanstwaDoWybrania == null && cmbKrajZatrudnienia.SelectedIndex >= 0)
      {
        syPanstwaDoWybrania = (string) cmbKrajZatrudnienia.SelectedValue;
      }

      KodOpis[] kraje = XPanstwa.DajWszystkoSkrot();
      bdsKraje.DataSource = new ObjectBindingList<KodOpis>(kraje);

      if (syPanstwaDoWybrania != null)
      {
        int indeks = bdsKraje.Find("Kod", syPanstwaDoWybrania);
        if (indeks >= 0)
        {
          bdsKraje.Position = indeks;
        }
      }
      else
      {
        // With nothing to select, the selection is cleared explicitly. Otherwise the freshly bound
        // list would show its first country as if it had been chosen.
        cmbKrajZatrudnienia.SelectedIndex = -1;
      }
    }

    #endregion

    #region Eventy

    /// <summary>
    /// Event obsługujący inicjalizację formularza
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void FrmXKOPEWOS_OBCYPRAC_Dopisz_Load(object sender, EventArgs e)
    {
      OdswiezKraje();

      if (modyfikowany != null)
      {
        // In edit mode the employee number comes from the record. This throws if the record has no
        // number.
        nrEwid = modyfikowany.nrEwid.Value;
        // An empty or blank country code leaves the list with no selection, as set by the refresh
        // above.
        if (!string.IsNullOrWhiteSpace(modyfikowany.syKraj))
        {
          int indeks = bdsKraje.Find("Kod", modyfikowany.syKraj);
          if (indeks >= 0)
          {
            bdsKraje.Position = indeks;
          }
        }

        txtNzPracodawcy.Text = modyfikowany.nZaklad;
        // A missing date is shown as an empty field rather than a default date.
        if (modyfikowany.dzZatrOd.HasValue)
        {
          ideOkresOd.Value = modyfikowany.dzZatrOd.Value;
        }
        else
        {
          ideOkresOd.ValueIsDbNull = true;
        }
        if (modyfikowany.dzZatrDo.HasValue)
        {
          ideOkresDo.Value = modyfikowany.dzZatrDo.Value;
        }
        else
        {
          ideOkresDo.ValueIsDbNull = true;
        }
        if (!String.IsNullOrEmpty(modyfikowany.etat))
        {
          // The working-time fraction is stored as text. It is split here into numerator and
          // denominator, and an empty value leaves both fields empty.
          WymiarEtatu wymiarEtatu = new WymiarEtatu().FromString00L00M(modyfikowany.etat);
          txtWymiarEtatuLicznik.Value = wymiarEtatu.Licznik;
          txtWymiarEtatuMianownik.Value = wymiarEtatu.Mianownik;
        }
        txtStanowisko.Text = modyfikowany.stPracy;
        pskKodZawodu.Text = modyfikowany.kodZawodu;
        pskKodZwolnienia.Text = modyfikowany.kodZwoln;
      }

      // This must run after the end date is loaded, so that the contract-end field is enabled and
      // dated to match it.
      WlaczWylaczKontrolki();

      // autocomplete dla nazwy pracodawcy
      string[] auto = cntrl.DajNazwyObcychPracodawcow();
      // Clearing first keeps the suggestion lists from being added twice.
      txtNzPracodawcy.AutoCompleteCustomSource.Clear();
      txtNzPracodawcy.AutoCompleteCustomSource.AddRange(auto);

      // autocomplete dla nazwy stanowiska pracy
      string[] auto2 = cntrl.DajNazwyStanowiskPracy();
      txtStanowisko.AutoCompleteCustomSource.Clear();
      txtStanowisko.AutoCompleteCustomSource.AddRange(auto2);
    }

    /// <summary>
    /// Wywołanie słownika krajów
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void cmbKrajZatrudnienia_BtnSzukajClick(object sender, EventArgs e)
    {
      XPanstwa panstwo = new CntrlXPanstwa(cntrl.CntrlXKOPEWOS.UprawnieniaOperatora).Szukaj(this);
      string syPanstwaDoWybrania = (panstwo != null) ? panstwo.syKraj : null;

      // If the search is cancelled, the refresh keeps the previous country selection.
      OdswiezKraje(syPanstwaDoWybrania);
    }

    /// <summary>
    /// Zmiana daty do
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void ideOkresDo_ValueChanged(object sender, EventArgs e)
    {
      WlaczWylaczKontrolki();
    }

    /// <summary>
    /// Szukanie słownika sposobu zakończenia umowy
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="args">Argumenty zdarzenia</param>
    private void pskKodZwolnienia_OnSzukajClick(object sender, EventArgs args)
    {
      // Contract-end codes are picked as of the end date, so the search does nothing while that
      // date is empty.
      if (!ideOkresDo.ValueIsDbNull)
      {
        CtrlKPSlZUmowy ctrl = CtrlKPSlZUmowy.DajUchwyt(cntrl.CntrlXKOPEWOS.UprawnieniaOperatora);

        DateTime aktualnaData = ideOkresDo.Value;
        KPSlZUmowy wynik = ctrl.WywolaniePomocZPelnaObslugaDATAZMUSTAWY(aktualnaData, this);
        if (wynik != null)
        {
          pskKodZwolnienia.Text = wynik.kod;
        }
      }
    }

    /// <summary>
    /// Event wywoływany po kliknięciu w szukaj
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="args">Argumenty zdarzenia</param>
    private void pskKodZawodu_OnSzukajClick(object sender, EventArgs args)
    {
      String nazwaDoWybrania = null;
      // An empty field opens the dictionary with nothing preselected.
      if (!String.IsNullOrEmpty(pskKodZawodu.Text))
      {
        nazwaDoWybrania = pskKodZawodu.Text;
      }

      Uprawnienia uprawnienia = cntrl.CntrlXKOPEWOS.UprawnieniaOperatora;
      string symbolSlownika = XKPConst.KPSlRozneSymbSlowKodZawodu;
      CntrlKPSlRozne cntrlSlownikRoz = new CntrlKPSlRozne(uprawnienia);
      CntrlFrmKPSlRozne cntrlFrmSlownikRoz = new CntrlFrmKPSlRozne(uprawnienia, cntrlSlownikRoz);
      KPSlRozne slowRozne = cntrlFrmSlownikRoz.PokazSlownikZWyborem(symbolSlownika, nazwaDoWybrania, this);

      if (slowRozne != null)
      {
        pskKodZawodu.Text = slowRozne.kod;
      }
    }

    /// <summary>
    /// Wyczyszczenie wymiaru etatu
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void btnWyczysc_Click(object sender, EventArgs e)
    {
      txtWymiarEtatuLicznik.ValueIsDbNull = true;
      txtWymiarEtatuMianownik.ValueIsDbNull = true;
    }

    /// <summary>
    /// Walidacja data do
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void ideOkresDo__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (!ideOkresOd.ValueIsDbNull && !ideOkresDo.ValueIsDbNull)
      {
        // Only the date parts are compared, so a period that starts and ends on the same day is
        // accepted.
        if (ideOkresOd.Value.Date > ideOkresDo.Value.Date)
        {
          // Data zakończenia umowy nie może być mniejsza od daty rozpoczęcia umowy
          e.CriticalError = true;
          e.ErrorMessage = "Data zakończenia umowy nie może być mniejsza od daty rozpoczęcia umowy";
        }
      }
    }

    /// <summary>
    /// Walidacja wymiaru etatu - mianownik
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void txtWymiarEtatuMianownik__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // The numerator and denominator must be filled together or left empty together. Only then is
      // the denominator checked for being greater than zero.
      if (!txtWymiarEtatuLicznik.ValueIsDbNull && txtWymiarEtatuMianownik.ValueIsDbNull)
      {
        e.CriticalError = true;
        e.ErrorMessage = "Nie wypełniono mianownika dla wymiaru etatu";
        return;
      }

      if (txtWymiarEtatuLicznik.ValueIsDbNull && !txtWymiarEtatuMianownik.ValueIsDbNull)
      {
        e.CriticalError = true;
        e.ErrorMessage = "Nie wypełniono licznika dla wymiaru etatu";
        return;
      }

      if (!txtWymiarEtatuLicznik.ValueIsDbNull && !txtWymiarEtatuMianownik.ValueIsDbNull)
      {
        if ((int)txtWymiarEtatuMianownik.Value <= 0)
        {
          e.CriticalError = true;
          e.ErrorMessage = "Wartość musi być liczbą większą od zera";
        }
      }
    }

    /// <summary>
    /// Walidacja wymiaru etatu - licznik
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void txtWymiarEtatuLicznik__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // The numerator is checked here on its own. The rule that both parts are filled together is
      // checked on the denominator.
      if (!txtWymiarEtatuLicznik.ValueIsDbNull)
      {
        if ((int)txtWymiarEtatuLicznik.Value <= 0)
        {
          e.CriticalError = true;
          e.ErrorMessage = "Wartość musi być liczbą większą od zera";
        }
      }
    }

    /// <summary>
    /// Event przycisku OK
    /// </summary>
    /// <param name="sender">Obiekt wywołujący</param>
    /// <param name="e">Argumenty przekazane przez wywołującego</param>
    private void btnOk_Click(object sender, EventArgs e)
    {
      // Both dates are required fields, so their values are read only after validation passes.
      if (InfraFormExtender.Validate(this))
      {
        PrzedzialCzasu istniejacyOkres = null;
        PrzedzialCzasu nowyOkres = new PrzedzialCzasu(ideOkresOd.Value.Date, ideOkresDo.Value.Date);
        // An overlapping period is a warning, not an error. The user may still save it after
        // confirming. In edit mode, the edited record is passed in as well.
        if (!cntrl.CzyOkresWolny(nowyOkres, nrEwid, modyfikowany, out istniejacyOkres))
        {
          // The conflicting period is filled whenever the check reports that the period is not
          // free.
          string istniejacyOkresTxt = istniejacyOkres.ToString("d");
          DialogResult result = MessageBox.Show(
            $"Uwaga, okres zatrudnienia nakłada się z okresem {istniejacyOkresTxt}. Przy obliczaniu wymiaru stażu pracy częśći wspólne okresów zatrudnienia będą zaliczone tylko raz. Czy dopisać mimo to?",
            "Dopisywanie poprzednich okresów zatrudnienia", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

          if (result == DialogResult.No)
          {
            return;
          }
        }

        // The fraction stays empty unless both parts were entered, and it is then saved as an
        // empty string.
        WymiarEtatu? etat = null;

        if (!txtWymiarEtatuLicznik.ValueIsDbNull && !txtWymiarEtatuMianownik.ValueIsDbNull)
        {
          etat = new WymiarEtatu() {
            Licznik = (int)txtWymiarEtatuLicznik.Value,
            Mianownik = (int)txtWymiarEtatuMianownik.Value,
          };
        }

        // The length of employment is worked out from the two dates and stored as text alongside
        // them.
        WymiarCzasuLMD okresZatrudnienia = new WymiarCzasuLMD(ideOkresOd.Value.Date, ideOkresDo.Value.Date);

        // In edit mode the existing entry number is kept, so the record replaces the old one. A
        // new record gets the next free number for the employee.
        wynik = new KPObcyPrac(
          nrEwid,
          (modyfikowany != null) ? modyfikowany.lpZapisu : cntrl.DajNowyLpZapisu(nrEwid),
          nowyOkres.DataOd,
          nowyOkres.DataDo,
          txtNzPracodawcy.Text,
          pskKodZwolnienia.Text,
          okresZatrudnienia.ToString(),
          txtStanowisko.Text,
          (etat == null) ? String.Empty : etat.ToString(),
          pskKodZawodu.Text, 
          cmbKrajZatrudnienia.SelectedIndex >= 0 ? (string)cmbKrajZatrudnienia.SelectedValue : "", 
          cntrl.CntrlXKOPEWOS.UprawnieniaOperatora.Login,
          DateTime.Now);

        // OK is set only here. Closing any other way leaves the result empty, and the cancel
        // button returns Cancel.
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    #endregion

  }
}
