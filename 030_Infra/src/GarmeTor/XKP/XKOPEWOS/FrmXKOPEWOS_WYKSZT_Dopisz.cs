/*
 * Shows a modal dialog that adds or edits one education record of the insured person identified by
 * nrEwid. A caller runs Dopisz or Modyfikuj, which fill the controls and call ShowDialog. The OK
 * button then runs the form validation and the duplicate-key check, may add the school name to the
 * user texts dictionary, and builds a new KPKOPWykszt in wynik, which the KPKOPWykszt property
 * returns. The school name box takes its autocomplete suggestions from dictionary entries matched
 * by the mask "5%", refreshed on load and after an add or a search. Every dictionary controller
 * and the saved login use upr, so build the form with the Uprawnienia constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Standardy.DaneFormatka;
using Infra.Formy;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.GarmeTor.XKP;
using Infra.KP.Slowniki;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
  public partial class FrmXKOPEWOS_WYKSZT_Dopisz : Form
  {
    /// <summary>
    /// Numer EWID ubezpieczonego.
    /// </summary>
    private Int32 nrEwid;
    /// <summary>
    /// Wynik dopisania lub modyfikowania wykształcenia.
    /// </summary>
    private KPKOPWykszt wynik;
    /// <summary>
    /// Uprawnienia.
    /// </summary>
    private Uprawnienia upr;
    /// <summary>
    /// Przechowywuje modyfikowany element.
    /// </summary>
    private KPKOPWykszt modyfikowany;
    /// <summary>
    /// <see cref="KPKOPWykszt"/>
    /// </summary>
    public KPKOPWykszt KPKOPWykszt { get { return wynik; } }

    /// <summary>
    /// Konstruktor (domyślny).
    /// </summary>
    public FrmXKOPEWOS_WYKSZT_Dopisz()
    {
      // The controls exist only after InitializeComponent. Each dictionary control gets the same
      // symbol constant that its search handler passes to the picker.
      InitializeComponent();
      infraFormExtender1.ExtendForm();
      pskKodWykszt.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodWykszt;
      pskKodZawoduWyucz.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodZawodu;
      pskKodSpecjalizacji.CzlonPrzed = XKPConst.KPSlRozneSymbSlowKodSpecjalizacji;
      // The combos hold the enum values themselves. cmbTypSzkoly_Format turns them into
      // descriptions, and the empty cmbTrybNauki_Format leaves the default text. Preselecting
      // niePodane means SelectedItem is never null when btnOk_Click casts it.
      cmbTrybNauki.Items.Add(TrybNaukiEnum.niePodane);
      cmbTrybNauki.Items.Add(TrybNaukiEnum.StacjonarnaTrybDzienny);
      cmbTrybNauki.Items.Add(TrybNaukiEnum.NieStacjonarnaTrybZaoczny);
      cmbTrybNauki.Items.Add(TrybNaukiEnum.NieStacjonarnaTrybWieczorowy);
      cmbTrybNauki.SelectedItem = TrybNaukiEnum.niePodane;
      cmbTypSzkoly.Items.Add(TypSzkolyEnum.niePodane);
      cmbTypSzkoly.Items.Add(TypSzkolyEnum.ZawodowaZasadnicza);
      cmbTypSzkoly.Items.Add(TypSzkolyEnum.Srednie);
      cmbTypSzkoly.Items.Add(TypSzkolyEnum.Wyzsze);
      cmbTypSzkoly.SelectedItem = TypSzkolyEnum.niePodane;
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="upr"><see cref="Uprawnienia"/></param>
    public FrmXKOPEWOS_WYKSZT_Dopisz(Uprawnienia upr)
      : this()
    {
      // Kept for every CntrlKPSlRozne built here and for the Login written into the saved record.
      this.upr = upr;
    }

    /// <summary>
    /// Metoda ustawia parametry tak aby można było dopisać wykształcenie.
    /// </summary>
    /// <param name="nrEwid">Numer EWID ubezpieczonego.</param>
    /// <param name="oknoRodzica">Okno wywołujące.</param>
    /// <returns><see cref="DialogResult"/></returns>
    public DialogResult Dopisz(Int32 nrEwid, IWin32Window oknoRodzica)
    {
      this.nrEwid = nrEwid;
      // String.Format fills the "{0}" in the designer title, so the placeholder is gone after the
      // first call and a later call on the same instance leaves the title unchanged.
      this.Text = String.Format(this.Text, "dopisywanie");
      // Because the property shares its name with the type, this call resolves to the static
      // member of the KPKOPWykszt type. When a main record already exists, the parallel option is
      // preselected.
      if (KPKOPWykszt.CzyIstniejeWyksztGlowne(nrEwid))
      {
        //w przypadku gdy istnieje główne wykształcenie to defaultowo ustawiamy równoległe
        rbRownolegle.Checked = true;
      }
      else
      {
        rbGlowne.Checked = true;
      }
      
      // ShowDialog blocks until the form closes. DialogResult is OK only when btnOk_Click has
      // built wynik; Cancel and the window close leave it as Cancel.
      ShowDialog(oknoRodzica);
      return DialogResult;
    }

    /// <summary>
    /// Metoda ustawia parametry tak aby można było modyfikować wykształcienie.
    /// </summary>
    /// <param name="wykszt"><see cref="KPKOPWykszt"/></param>
    /// <param name="oknoRodzica">Okno wywołujące.</param>
    /// <returns><see cref="DialogResult"/></returns>
    public DialogResult Modyfikuj(KPKOPWykszt wykszt, IWin32Window oknoRodzica)
    {
      // Remembering the edited record lets WalidujKluczObiektu skip the duplicate lookup when the
      // key fields stay the same.
      modyfikowany = wykszt;
      nrEwid = wykszt.nrEwid.Value;

      // The stored kind is a single character compared with the code string. Any value other than
      // the Glowne code selects the parallel option.
      if (wykszt.glowneRownol.Value.ToString() == KPEnumRozszerzenia.DajKod(RodzajWyksztalceniaEnum.Glowne))
      {
        rbGlowne.Checked = true;
      }
      else
      {
        rbRownolegle.Checked = true;
      }

      pskKodWykszt.Text = wykszt.kodWykszt;
      pskKodZawoduWyucz.Text = wykszt.kodZawoduWyucz;
      
      // Optional dates absent from the record show as DB null. Completion date, years, and both
      // flags are read with .Value, so the record must carry them, or Nullable throws.
      if (wykszt.dataRozpoczecia.HasValue)
      {
        ideDataRozpoczecia.Value = wykszt.dataRozpoczecia.Value;
      }
      else
      {
        ideDataRozpoczecia.ValueIsDbNull = true;
      }
      ideDataUkonczenia.Value = wykszt.dataUkonczenia.Value;
      numLataStazUrlop.Value = wykszt.lataStazUrlop.Value;
      txtNazwaSzkoly.Text = wykszt.nazwaSzkoly;

      // An empty or unknown type code leaves the niePodane selection made in the constructor.
      if (!String.IsNullOrEmpty(wykszt.typSzkoly))
      {
        if (wykszt.typSzkoly == KPEnumRozszerzenia.DajKod(TypSzkolyEnum.ZawodowaZasadnicza))
        {
          cmbTypSzkoly.SelectedItem = TypSzkolyEnum.ZawodowaZasadnicza;
        }
        else if (wykszt.typSzkoly == KPEnumRozszerzenia.DajKod(TypSzkolyEnum.Srednie))
        {
          cmbTypSzkoly.SelectedItem = TypSzkolyEnum.Srednie;
        }
        else if (wykszt.typSzkoly == KPEnumRozszerzenia.DajKod(TypSzkolyEnum.Wyzsze))
        {
          cmbTypSzkoly.SelectedItem = TypSzkolyEnum.Wyzsze;
        }
      }

      txtNtSwiad.Text = wykszt.ntSwiadectwa;

      if (wykszt.dataDokum.HasValue)
      {
        ideDataDokum.Value = wykszt.dataDokum.Value;
      }
      else
      {
        ideDataDokum.ValueIsDbNull = true;
      }
      txtTytulNaukowy.Text = wykszt.tytulNaukowy;
      pskKodSpecjalizacji.Text = wykszt.kodSpecjalizacji;
      chkCzyZawodWykonywany.Checked = wykszt.czyZawodWykonywany.Value;
      // The stored mode is a character, so it is turned into a string before it is compared with
      // each code. A missing or unknown code keeps niePodane.
      if (wykszt.trybNauki.HasValue)
      {
        if (wykszt.trybNauki.Value.ToString() == KPEnumRozszerzenia.DajKod(TrybNaukiEnum.StacjonarnaTrybDzienny))
        {
          cmbTrybNauki.SelectedItem = TrybNaukiEnum.StacjonarnaTrybDzienny;
        }
        else if (wykszt.trybNauki.Value.ToString() == KPEnumRozszerzenia.DajKod(TrybNaukiEnum.NieStacjonarnaTrybZaoczny))
        {
          cmbTrybNauki.SelectedItem = TrybNaukiEnum.NieStacjonarnaTrybZaoczny;
        }
        else if (wykszt.trybNauki.Value.ToString() == KPEnumRozszerzenia.DajKod(TrybNaukiEnum.NieStacjonarnaTrybWieczorowy))
        {
          cmbTrybNauki.SelectedItem = TrybNaukiEnum.NieStacjonarnaTrybWieczorowy;
        }
      }
      chkUkonczoneWTerminie.Checked = wykszt.ukonczoneWTerminie.Value;
      
      // The title is set after the controls are filled, just before the modal loop starts.
      this.Text = String.Format(this.Text, "modyfikacja");
      ShowDialog(oknoRodzica);
      return DialogResult;
    }

    /// <summary>
    /// Sprawdza czy wykształcenie o takim rodzaju i dacie ukończenia nie istnieje.
    /// </summary>
    /// <returns>true- jeśli można implementować dopisywanie</returns>
    private Boolean WalidujKluczObiektu()
    {
      // The record key is nrEwid, the kind character and the completion date without its time. For
      // example, editing a record while keeping its date and kind skips the lookup, but changing
      // only the kind from main to parallel runs it.
      Boolean tac = true;
      DateTime dataUkonczenia = ideDataUkonczenia.Value.Date;
      RodzajWyksztalceniaEnum rodzaj;

      if (rbGlowne.Checked)
      {
        rodzaj = RodzajWyksztalceniaEnum.Glowne;
      }
      else 
      {
        rodzaj = RodzajWyksztalceniaEnum.Rownolegle;
      }
      // Only the first character of the kind code is stored. btnOk_Click converts it the same way.
      Char tempGlowneRownol = KPEnumRozszerzenia.DajKod(rodzaj)[0];
      //sprawdzamy czy dodawane wykształcenie nie będzie miało takich danych kluczowych co już istniejące,
      //jeśli modyfikujemy to robimy to tylko wtedy jeśli zmieniamy datę ukończenia lub rodzaj wykształcenia, w innym
      //przypadku walidacja nie jest potrzebna.
      if (modyfikowany == null ||
          modyfikowany.dataUkonczenia.Value != dataUkonczenia ||
          modyfikowany.glowneRownol.Value != tempGlowneRownol)
      {
        // tac becomes false when a record with this key already exists. The warning then explains
        // why, and btnOk_Click keeps the dialog open.
        tac = !KPKOPWykszt.CzyIstnieje(nrEwid, tempGlowneRownol, dataUkonczenia);
        if (!tac)
        {
          Standardy.OknaDialogowe.WarningSzablon(String.Format("Istnieje już wykształcenie {0} o takiej samej dacie ukończenia. " +
            "Zmień rodzaj wykształcenia lub datę ukończenia. Wykształcenie nie może zostać zapisane.",
              KPEnumRozszerzenia.DajOpis(rodzaj).ToLower()), "Uwaga", this);
        }
      }
      return tac;
    }

    /// <summary>
    /// Odświeża listę podpowiedzi w polu Nazwa szkoły.
    /// </summary>
    private void OdswiezListePodpowiedzi()
    {
      // Any failure is swallowed, so suggestions never block the form. Clear followed by AddRange
      // replaces the list rather than appending to it.
      try
      {
        DSKPSlRozne ds = new DSKPSlRozne();
        CntrlKPSlRozne cKP = new CntrlKPSlRozne(upr);
        cKP.DajKPSlRozneMaska(ds, "5%");
        String[] tempArray = ds.KPSlRozne.Cast<DSKPSlRozne.KPSlRozneRow>().Select(row => row.Nazwa).ToArray();
        txtNazwaSzkoly.PoleTekstowe.AutoCompleteCustomSource.Clear();
        txtNazwaSzkoly.PoleTekstowe.AutoCompleteCustomSource.AddRange(tempArray);
      }
      catch { }
    }

    /// <summary>
    /// Metoda dopisuje nazwę szkoły do słownika tekstów swobodnych.
    /// </summary>
    private void DopiszNazweSzkoly()
    {
      //dodajemy nazwę szkoły do słownika tekstów własnych
      CntrlKPSlRozne cKP = new CntrlKPSlRozne(upr);
      // Exceptions are not caught here. Both callers catch them and show their own message.
      cKP.DopiszKPSlRozneSzybko(XKPConst.KPSlRozneSymbSlowTekstyUzytkownika, txtNazwaSzkoly.Text);
    }

    /// <summary>
    /// Metoda sprawdza czy podana nazwa szkoły istnieje w słowniku tekstów użytkownika.
    /// </summary>
    /// <returns>true jeśli podana nazwa istnieje; false w przeciwnym przypadku.</returns>
    private Boolean CzyPodanaNazwaIstnieje()
    {
      // Uses the same mask as the suggestion list. A non-null code means the exact name is already
      // in the dictionary.
      CntrlKPSlRozne cKP = new CntrlKPSlRozne(upr);
      return cKP.DajKodDlaNazwyIMaskiKPSlRozne("5%", txtNazwaSzkoly.Text) != null;
    }

    #region Metody obsługi kontrolek

    /// <summary>
    /// Load fires inside ShowDialog, after Dopisz or Modyfikuj has filled the fields.
    /// </summary>
    private void FrmXKOPEWOS_WYKSZT_Dopisz_Load(object sender, EventArgs e)
    {
      //dodajemy dotychczasowe nazwy szkół do podpowiedzi
      OdswiezListePodpowiedzi();
    }

    /// <summary>
    /// Empty text is ignored. The suggestions are refreshed only when the add succeeded, so the new
    /// name appears in them.
    /// </summary>
    private void txtNazwaSzkoly_DodajClick(object sender, EventArgs e)
    {
      if (!String.IsNullOrEmpty(txtNazwaSzkoly.Text))
      {
        Boolean tric = false;
        try
        {
          //dodajemy nazwę szkoły do słownika tekstów własnych
          DopiszNazweSzkoly();
          tric = true;
        }
        catch (Exception f)
        {
          Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, f);
        }
        if (tric)
        {
          OdswiezListePodpowiedzi();
        }
      }
    }

    /// <summary>
    /// A null result means nothing was chosen, and the typed text stays. The suggestion list is
    /// reloaded in both cases.
    /// </summary>
    private void txtNazwaSzkoly_SzukajClick(object sender, EventArgs e)
    {
      CntrlKPSlRozne cK = new CntrlKPSlRozne(upr);
      CntrlFrmKPSlRozneTree cF = new CntrlFrmKPSlRozneTree(upr, cK);
      String wynik = cF.PokazDrzewo("5%[^?]", txtNazwaSzkoly.Text, this);
      if (wynik != null)
      {
        txtNazwaSzkoly.Text = wynik;
      }
      OdswiezListePodpowiedzi();
    }

    /// <summary>
    /// Przechwytujemy walidację dotyczącą nazwy szkoły w celu ostrzeżenia użytkownika.
    /// </summary>
    /// <param name="sender"><see cref="Object"/></param>
    /// <param name="e"><see cref="CustomValidationEventArgs"/></param>
    private void txtNazwaSzkoly__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // An unknown name is reported with CriticalError set to false, and the message says that
      // adding it is optional.
      if (!String.IsNullOrEmpty(txtNazwaSzkoly.Text) &&
          !CzyPodanaNazwaIstnieje())
      {
        e.CriticalError = false;
        e.ErrorMessage = "Podana nazwa nie istnieje w słowniku. Może warto ją dodać (nie jest to wymagane).";
      }
    }

    /// <summary>
    /// Every item added in the constructor is a TypSzkolyEnum, so this cast holds.
    /// </summary>
    private void cmbTypSzkoly_Format(object sender, ListControlConvertEventArgs e)
    {
      TypSzkolyEnum te = (TypSzkolyEnum)e.ListItem;
      e.Value = KPEnumRozszerzenia.DajOpis(te);
    }

    /// <summary>
    /// With no body, mode items keep the text the combo gives them by default.
    /// </summary>
    private void cmbTrybNauki_Format(object sender, ListControlConvertEventArgs e)
    {
    }

    /// <summary>
    /// The current code, or null when the box is empty, is passed as the starting value. A chosen
    /// entry's kod replaces the text, and a null result leaves it unchanged. The other two search
    /// handlers follow the same pattern with their own symbols.
    /// </summary>
    private void pskKodWykszt_OnSzukajClick(object sender, EventArgs args)
    {
      String wartosc = null;
      if (!String.IsNullOrEmpty(pskKodWykszt.Text))
      {
        wartosc = pskKodWykszt.Text;
      }
      String czlonPrzed = XKPConst.KPSlRozneSymbSlowKodWykszt;
      CntrlKPSlRozne cK = new CntrlKPSlRozne(upr);
      CntrlFrmKPSlRozne cF = new CntrlFrmKPSlRozne(upr, cK);
      KPSlRozne klasa = cF.PokazSlownikZWyborem(czlonPrzed, wartosc, this);
      if (klasa != null)
      {
        pskKodWykszt.Text = klasa.kod;
      }
    }

    private void pskKodZawoduWyucz_OnSzukajClick(object sender, EventArgs args)
    {
      String wartosc = null;
      if (!String.IsNullOrEmpty(pskKodZawoduWyucz.Text))
      {
        wartosc = pskKodZawoduWyucz.Text;
      }
      String czlonPrzed = XKPConst.KPSlRozneSymbSlowKodZawodu;
      CntrlKPSlRozne cK = new CntrlKPSlRozne(upr);
      CntrlFrmKPSlRozne cF = new CntrlFrmKPSlRozne(upr, cK);
      KPSlRozne klasa = cF.PokazSlownikZWyborem(czlonPrzed, wartosc, this);
      if (klasa != null)
      {
        pskKodZawoduWyucz.Text = klasa.kod;
      }
    }

    private void pskKodSpecjalizacji_OnSzukajClick(object sender, EventArgs args)
    {
      String wartosc = null;
      if (!String.IsNullOrEmpty(pskKodSpecjalizacji.Text))
      {
        wartosc = pskKodSpecjalizacji.Text;
      }
      String czlonPrzed = XKPConst.KPSlRozneSymbSlowKodSpecjalizacji;
      CntrlKPSlRozne cK = new CntrlKPSlRozne(upr);
      CntrlFrmKPSlRozne cF = new CntrlFrmKPSlRozne(upr, cK);
      KPSlRozne klasa = cF.PokazSlownikZWyborem(czlonPrzed, wartosc, this);
      if (klasa != null)
      {
        pskKodSpecjalizacji.Text = klasa.kod;
      }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // The && evaluates left to right, so the duplicate lookup runs only after the form
      // validation passes. The required completion date is then set, and reading its Value is
      // possible.
      if (InfraFormExtender.Validate(this) && WalidujKluczObiektu())
      {
        if (!String.IsNullOrEmpty(txtNazwaSzkoly.Text) &&
            !CzyPodanaNazwaIstnieje())
        {
          // Cancel returns and leaves the dialog open. Yes tries to add the name, and a failure
          // only shows an error while saving goes on. No continues without adding.
          DialogResult dr = MessageBox.Show("Podana nazwa szkoły: \"" + txtNazwaSzkoly.Text + "\" nie istnieje w słowniku tekstów użytkownika. Czy chcesz ją dodać aby móc jej użyć później? Dodanie pozycji do słownika nie jest wymagane.",
            "Nazwa szkoły", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

          if (dr == DialogResult.Cancel)
          {
            return;
          }
          else if (dr == DialogResult.Yes)
          {
            try
            {
              //dodajemy nazwę szkoły do słownika tekstów własnych
              DopiszNazweSzkoly();
            }
            catch (Exception ex)
            {
              Standardy.OknaDialogowe.ErrorSzablon("Dodanie nazwy do słownika tekstów własnych nie powiodło się.", "Uwaga", this, ex);
            }
          }
        }

        // Both branches assign the variable, so .Value below never meets null.
        RodzajWyksztalceniaEnum? glownieRownolegle = null;

        if (rbGlowne.Checked)
        {
          glownieRownolegle = RodzajWyksztalceniaEnum.Glowne;
        }
        else 
        {
          glownieRownolegle = RodzajWyksztalceniaEnum.Rownolegle;
        }

        // The mode is stored as the first character of its code and the school type as the whole
        // code string. niePodane is also passed through DajKod.
        Char trybNauki = KPEnumRozszerzenia.DajKod((TrybNaukiEnum)cmbTrybNauki.SelectedItem)[0];
        String typSzkoly = KPEnumRozszerzenia.DajKod((TypSzkolyEnum)cmbTypSzkoly.SelectedItem);

        // Dates lose their time part, and optional dates become null when their control is DB
        // null. The decimal from numLataStazUrlop, which the designer limits to 0..8, is cast to
        // Int32. The record is stamped with the user's Login and the current local time.
        wynik = new KPKOPWykszt(nrEwid,
                                KPEnumRozszerzenia.DajKod(glownieRownolegle.Value)[0],
                                ideDataUkonczenia.Value.Date,
                                ideDataRozpoczecia.ValueIsDbNull ? null : (DateTime?)ideDataRozpoczecia.Value.Date,
                                txtNazwaSzkoly.Text,
                                txtTytulNaukowy.Text,
                                txtNtSwiad.Text,
                                ideDataDokum.ValueIsDbNull ? null : (DateTime?)ideDataDokum.Value.Date,
                                pskKodWykszt.Text,
                                chkUkonczoneWTerminie.Checked,
                                trybNauki,
                                typSzkoly,
                                (Int32)numLataStazUrlop.Value,
                                pskKodZawoduWyucz.Text,
                                pskKodSpecjalizacji.Text,
                                chkCzyZawodWykonywany.Checked,
                                upr.Login,
                                DateTime.Now);
        // Setting OK before Close makes ShowDialog in Dopisz or Modyfikuj return OK, and the
        // caller can then read KPKOPWykszt.
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    #endregion
  }
}
