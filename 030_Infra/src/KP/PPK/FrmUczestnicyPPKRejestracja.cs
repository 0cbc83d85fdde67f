/*
 * Dialog that edits one employee's PPK registration held in a KPKOP_PPK record. The constructor
 * stores the record and flags, and Load reads the PPK institution before any control is filled,
 * because the header and every validator read instytucjaPPK. Changing the join date looks up the
 * employee's age and eligibility for that date and suggests a first-accrual date. The row found in
 * that lookup is kept in ideDataZmiany.Tag for the join-date validator. Custom validation handlers
 * check dates and percentages against monthly limits from KPLimityMc. On OK a clone of the input
 * receives the entered values and is exposed as DaneWprowadzone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.KP.PPK
{
  public partial class FrmUczestnicyPPKRejestracja : Form
  {
    private Uprawnienia upr;
    private CntrlPPK cntrl;
    /// <summary>
    /// Null until Load, so WypelnijNaglowekOkna and the validators work only after Load has run.
    /// </summary>
    private XFirmaCechyPPK instytucjaPPK;
    /// <summary>
    /// Czy utworzony dla nowego pracownika.
    /// </summary>
    bool czyNowyWpis = false;
    /// <summary>
    /// Written into the result's zdarzenie field and used as the event type in the duplicate-date
    /// check.
    /// </summary>
    private const string Zdarzenie = "REJESTRACJA";

    /// <summary>
    /// Input record as passed by the caller; the form reads it but writes results only to a clone.
    /// </summary>
    public KPKOP_PPK DaneWprowadzonePoczatkowe { get; private set; }
    /// <summary>
    /// Stays null unless OK passes validation.
    /// </summary>
    public KPKOP_PPK DaneWprowadzone { get; private set; }

    public FrmUczestnicyPPKRejestracja(Uprawnienia upr, CntrlPPK cntrl, KPKOP_PPK daneDoEdycji, bool czyNowyWpis)
    {
      InitializeComponent();
      this.upr = upr;
      this.cntrl = cntrl;
      this.DaneWprowadzonePoczatkowe = daneDoEdycji;
      this.czyNowyWpis = czyNowyWpis;
      // Called after InitializeComponent, so the controls it works with already exist.
      ifeExtender.ExtendForm();
    }

    private void WypelnijNaglowekOkna()
    {
      // The employee is loaded by nrEwid, so a record without nrEwid throws on .Value here.
      XKOP p = XKOP.DajObiekt("XKP", DaneWprowadzonePoczatkowe.nrEwid.Value);
      lblTytul1.Text = "PPK: " + instytucjaPPK.nazwaPPK + ", data uruchomienia: " + instytucjaPPK.dataUruchomienia.Value.ToShortDateString();
      lblTytul2.Text = "Uczestnik: " + p.nrEwid.ToString() + " - " + p.nazwisko + " " + p.imie1 + " " + p.imie2;
    }

    private void PrzepiszDaneDoKontrolek()
    {
      // An existing record without a join date gets today's date.
      if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
        ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
      else
        ideDataZmiany.Value = DateTime.Today;
      // The join date is set first. Its ValueChanged handler fills the suggested first-accrual
      // date, which a stored date then overwrites here.
      if (DaneWprowadzonePoczatkowe.data1Naliczenia.HasValue)
        ideData1Naliczenia.Value = DaneWprowadzonePoczatkowe.data1Naliczenia.Value;
      // Setting the checkbox fires CheckedChanged, which puts 2 or an empty value in the base
      // percentage; the lines below then replace that with the stored value.
      chkObnizonaPodstawaPrac.Checked = DaneWprowadzonePoczatkowe.czyIndywWplata.Value;
      // A stored 0 is shown as an empty field. btnOk_Click writes an empty field back as 0, so the
      // two round-trip.
      if (DaneWprowadzonePoczatkowe.indywWplataProcent.Value == 0)
        txtProcWplPodst.ValueIsDbNull = true;
      else
        txtProcWplPodst.Value = DaneWprowadzonePoczatkowe.indywWplataProcent.Value;
      if (DaneWprowadzonePoczatkowe.indywWplataDodatProcent.Value == 0)
        txtProcWplDod.ValueIsDbNull = true;
      else
        txtProcWplDod.Value = DaneWprowadzonePoczatkowe.indywWplataDodatProcent.Value;
      if (DaneWprowadzonePoczatkowe.firmaDodProcent.Value == 0)
        txtProcWplDodPracodawcy.ValueIsDbNull = true;
      else
        txtProcWplDodPracodawcy.Value = DaneWprowadzonePoczatkowe.firmaDodProcent.Value;
      txtOpisProcDodPrac.Text = DaneWprowadzonePoczatkowe.firmaDodProcOpis;

      txtTelefon.Text = DaneWprowadzonePoczatkowe.kontaktTelefon;
      txtEMail.Text = DaneWprowadzonePoczatkowe.kontaktEMail;
      // A null zgloszono counts as not reported: index 0 means report by file, index 1 means
      // already reported.
      if (DaneWprowadzonePoczatkowe.zgloszono.GetValueOrDefault(false))
        cmbZgloszeniePPK.SelectedIndex = 1;
      else
        cmbZgloszeniePPK.SelectedIndex = 0;
    }

    /// <summary>
    /// Zwraca sugerowaną datę 1-go naliczenia.
    /// </summary>
    /// <returns></returns>
    private DateTime? DajDomyslnaDate1Naliczenia()
    {
      // Without a join date there is no suggestion, and callers keep the current first-accrual
      // date.
      DateTime? s = null;
      if (!ideDataZmiany.ValueIsDbNull)
        s = cntrl.DajDomyslnaDate1Wplaty(ideDataZmiany.Value, true);
      return s;
    }
    /// <summary>
    /// Wpisuje sugerowaną datę 1-go naliczenia jeżeli jest w polu Data przyłączeia.
    /// </summary>
    private void UstawDomyslnaDate1Naliczenia()
    {
      DateTime? s = DajDomyslnaDate1Naliczenia();
      if (s.HasValue) ideData1Naliczenia.Value = s.Value;
    }

    /// <summary>
    /// Wpisuje wiek i staż pracownika.
    /// </summary>
    private void UstawWiekIStazPracownika()
    {
      // wymaga żeby był wpisany prawidłowy nr ewidencyjny pracownika
      if (!ideDataZmiany.ValueIsDbNull)
      {
        // Loads the employees of this PPK for the join date, then picks this employee's row by
        // nrEwid.
        DSPPK ds = new DSPPK();
        cntrl.DajPracownikowDoPPK(instytucjaPPK.idPPK, ideDataZmiany.Value, ds);
        DSPPK.PracDoAkcjiZbiorczejRow r = ds.PracDoAkcjiZbiorczej.FindByNrEwid(DaneWprowadzonePoczatkowe.nrEwid.Value);
        // The row, or null when none is found, is read by ideDataZmiany__CustomValidation to warn
        // about missing eligibility.
        ideDataZmiany.Tag = r;
        if (r == null)
          lblInformacjeOPrac.Text = "!! brak zatrudnienia na wskazany dzień !!";
        else
        {
          string s = string.Format("wiek: {0}, staż do PPK: {1}", r.Wiek, r.StazDoPPKOpis);
          if (r.CzyUprawnionyDoPPK)
            lblInformacjeOPrac.Text = s;
          else
            lblInformacjeOPrac.Text = "!! brak uprawnień do PPK na dzień !!" + Environment.NewLine + s;
        }
      }
      else
      {
        ideDataZmiany.Tag = null;
        lblInformacjeOPrac.Text = "";
      }
      // Errors shown for the previous date are cleared before _IsOk is called on the field with
      // the new Tag.
      ideDataZmiany._ClearErrors();
      ideDataZmiany._IsOk();
    }

    private void WlaczWylaczObnizonaWplataPrac()
    {
      // The base percentage is editable and required only while the checkbox is checked; its
      // validator also skips a disabled field.
      txtProcWplPodst.Enabled = chkObnizonaPodstawaPrac.Checked;

      txtProcWplPodst._PoleWymagane = txtProcWplPodst.Enabled;
      txtProcWplPodst._ClearErrors();
    }

    private void UstawDomyslnyProcWplPodst()
    {
      // Checked gives a default of 2; unchecked empties the field.
      if (chkObnizonaPodstawaPrac.Checked) // gdy zaznaczono domyślne 2%
        txtProcWplPodst.Value = 2M;
      else
        txtProcWplPodst.ValueIsDbNull = true;
    }

    private void FrmUczesnicyPPKRejestracja_Load(object sender, EventArgs e)
    {
      try
      {
        instytucjaPPK = XFirmaCechyPPK.DajObiekt(DaneWprowadzonePoczatkowe.idPPK);
        // Syncs the percentage field with the checkbox's initial state before any data is loaded.
        WlaczWylaczObnizonaWplataPrac();
        WypelnijNaglowekOkna();
        // A new entry sets only the join date, which fills the info label and suggested first
        // date, and the reporting mode; other fields keep their designer defaults.
        if (czyNowyWpis)
        {
          if (DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.HasValue)
            ideDataZmiany.Value = DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany.Value;
          else
            ideDataZmiany.Value = DateTime.Today;
          cmbZgloszeniePPK.SelectedIndex = 0;
        }
        else
          PrzepiszDaneDoKontrolek();
      }
      catch (Exception exc)
      {
        // Load errors are reported through OknaDialogowe.ErrorWLoad instead of propagating.
        OknaDialogowe.ErrorWLoad(exc);
      }
    }

    private void ideDataZmiany_ValueChanged(object sender, EventArgs e)
    {
      // Refreshes Tag and the info label before suggesting the first-accrual date.
      UstawWiekIStazPracownika();
      UstawDomyslnaDate1Naliczenia();
    }


    /// <summary>
    /// Checks run in priority order, and the first that matches sets the message. Example: launch
    /// date 2019-07-01 and join date 2019-06-15 give a critical error.
    /// </summary>
    private void ideDataZmiany__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (!ideDataZmiany.ValueIsDbNull && ideDataZmiany.Value < instytucjaPPK.dataUruchomienia.Value)
      {
        e.ErrorMessage = "Data przystąpienia pracownika do PPK nie może być wcześniejsza niż data uruchomienia programu PPK";
        e.CriticalError = true;
      }
      else if(ideDataZmiany.Value != DaneWprowadzonePoczatkowe.dataPrzystapieniaZmiany && KPKOP_PPK.CzyIstnieje(DaneWprowadzonePoczatkowe.nrEwid, DaneWprowadzonePoczatkowe.idPPK, new DateTime?(ideDataZmiany.Value), Zdarzenie))
      {
        e.ErrorMessage = "Już istnieje zdarzenie REJESTRACJA na ten dzień";
        e.CriticalError = true;
      }
      else if (ideDataZmiany.Tag != null
              && !((DSPPK.PracDoAkcjiZbiorczejRow)ideDataZmiany.Tag).CzyUprawnionyDoPPK)
      {
        // Non-critical, unlike the two errors above.
        e.ErrorMessage = "Pracownik nie jest uprawniony do PPK na dzień: " + ideDataZmiany.Value.ToShortDateString() + ", można kontynuować";
        e.CriticalError = false;
      }
    }

    private void ideData1Naliczenia__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // Example: join date 2019-07-10 and first accrual 2019-07-01 give a critical error.
      if (!ideData1Naliczenia.ValueIsDbNull && !ideDataZmiany.ValueIsDbNull && ideData1Naliczenia.Value < ideDataZmiany.Value)
      {
        e.ErrorMessage = "Data 1-szej wypłaty nie może być wcześniejsza niż data przystąpienia";
        e.CriticalError = true;
      }
      else if (!ideData1Naliczenia.ValueIsDbNull && (KPLimityMc.DajObiekt(24, ideData1Naliczenia.Value.Date) == null || KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date) == null))
      {
        KPLimityMc p = KPLimityMc.DajObiekt(24, ideData1Naliczenia.Value.Date);
        KPLimityMc pd = KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date);
        if (p == null || pd == null)
        {
          e.ErrorMessage = "Dla podanej daty pierwszego naliczenia brak jest definicji limitów miesięcznych.";
          e.CriticalError = true;
        }
      }
      else if (!ideData1Naliczenia.ValueIsDbNull && !ideDataZmiany.ValueIsDbNull && ideData1Naliczenia.Value != DajDomyslnaDate1Naliczenia().GetValueOrDefault(ideData1Naliczenia.Value))
      {
        e.ErrorMessage = "Data 1-szego naliczenia inna niż sugerowana, można kontynuować";
        e.CriticalError = false;
      }
    }

    private void txtProcWplPodst__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // Skipped when the field is empty or disabled. The limit is maxMc of entry 25 for the
      // first-accrual date, and a maxMc of 0 or less disables it.
      if (!txtProcWplPodst.ValueIsDbNull && txtProcWplPodst.Enabled)
      {
        if ((decimal)txtProcWplPodst.Value <= 0)
        {
          e.ErrorMessage = "% wpłaty podstawowej nie może być zerowy";
          e.CriticalError = true;
        }
        // If both checks fail, this later message replaces the zero-value message.
        KPLimityMc p = KPLimityMc.DajObiekt(25, ideData1Naliczenia.Value.Date);
        if (p != null && p.maxMc > 0 && (decimal)txtProcWplPodst.Value > p.maxMc)
        {
          e.ErrorMessage = "% wpłaty podstawowej większy od dopuszczalnego limitu: " + p.maxMc.ToString("N2");
          e.CriticalError = true;
        }
      }
    }

    private void txtProcWplDod__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      // An empty field counts as 0 and so never exceeds a limit.
      decimal d = 0;
      if (!txtProcWplDod.ValueIsDbNull)
        d = (decimal)txtProcWplDod.Value;
      // The default of 2 applies only when entry 27 is missing. The entry's maxMc replaces it, and
      // 0 turns the check off. Example: 2.5 against 2.00 fails, 1.5 passes.
      decimal limit = 2M; // 2%
      KPLimityMc p = KPLimityMc.DajObiekt(27, ideData1Naliczenia.Value.Date);
      if (p != null) limit = p.maxMc;
      if (limit > 0 && d > limit)
      {
        e.ErrorMessage = "% wpłaty dodatkowej większy od dopuszczalnego limitu: " + limit.ToString("N2");
        e.CriticalError = true;
      }
    }

    private void txtProcWplDodPracodawcy__CustomValidation(object sender, CustomValidationEventArgs e)
    {
      decimal d = 0;
      if (!txtProcWplDodPracodawcy.ValueIsDbNull)
        d = (decimal)txtProcWplDodPracodawcy.Value;
      // Same rule as the employee's extra percentage, with default 2.5 and entry 26.
      decimal limit = 2.5M; // 2.5%
      
      KPLimityMc p = KPLimityMc.DajObiekt(26, ideData1Naliczenia.Value.Date);
      if (p != null) limit = p.maxMc;
      if (limit > 0 && d > limit)
      {
        e.ErrorMessage = "% wpłaty dodatkowej większy od dopuszczalnego limitu: " + limit.ToString("N2");
        e.CriticalError = true;
      }
    }

    private void chkObnizonaPodstawaPrac_CheckedChanged(object sender, EventArgs e)
    {
      // Enables the field and sets its required flag before filling the default value.
      WlaczWylaczObnizonaWplataPrac();
      UstawDomyslnyProcWplPodst();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (InfraFormExtender.Validate(this))
      {
        // Cloned, so DaneWprowadzonePoczatkowe keeps its input values.
        DaneWprowadzone = (KPKOP_PPK)DaneWprowadzonePoczatkowe.Clone();
        DaneWprowadzone.zdarzenie = Zdarzenie;
        // Clears the exit dates and sets the exit reason to a space for a registration event.
        DaneWprowadzone.dataWystapienia = new DateTime?();
        DaneWprowadzone.dataAutoWznowienia = new DateTime?();
        DaneWprowadzone.przyczynaWystapienia = new char?(' ');
        DaneWprowadzone.dataPrzystapieniaZmiany = new DateTime?(ideDataZmiany.Value);
        DaneWprowadzone.data1Naliczenia = new DateTime?(ideData1Naliczenia.Value);
        DaneWprowadzone.czyIndywWplata = new bool?(chkObnizonaPodstawaPrac.Checked);
        // An unchecked box or an empty field both store 0.
        if (!chkObnizonaPodstawaPrac.Checked)
          DaneWprowadzone.indywWplataProcent = new Decimal?(0);
        else if (txtProcWplPodst.ValueIsDbNull)
          DaneWprowadzone.indywWplataProcent = new Decimal?(0);
        else
          DaneWprowadzone.indywWplataProcent = new Decimal?((Decimal)txtProcWplPodst.Value);
        if (txtProcWplDod.ValueIsDbNull)
          DaneWprowadzone.indywWplataDodatProcent = new Decimal?(0);
        else
          DaneWprowadzone.indywWplataDodatProcent = new Decimal?((Decimal)txtProcWplDod.Value);
        if (txtProcWplDodPracodawcy.ValueIsDbNull)
          DaneWprowadzone.firmaDodProcent = new Decimal?(0);
        else
          DaneWprowadzone.firmaDodProcent = new Decimal?((Decimal)txtProcWplDodPracodawcy.Value);
        DaneWprowadzone.firmaDodProcOpis = txtOpisProcDodPrac.Text;

        DaneWprowadzone.kontaktTelefon = txtTelefon.Text;
        DaneWprowadzone.kontaktEMail = txtEMail.Text;
        // Choosing report-by-file resets the export date and number. Already reported only sets
        // the flag and keeps the cloned export data.
        if (cmbZgloszeniePPK.SelectedIndex == 0)
        {
          DaneWprowadzone.zgloszono = new bool?(false);
          DaneWprowadzone.dataEksportu = new DateTime?();
          DaneWprowadzone.nrEksportu = new int?(0);
        }
        else
          DaneWprowadzone.zgloszono = new bool?(true);
        DialogResult = DialogResult.OK;
        this.Close();
      }
    }
  }
}
