/*
 * Shows a modal dialog for adding a new employment contract, or changing the terms of an existing
 * one, for the person held by a controller. The caller opens it through OtworzOknoDoDodawania or
 * OtworzOknoDoEdycji. These set the working mode and the controller before filling the controls,
 * and every other method depends on both. Validation handlers check the chosen contract kind, the
 * date range and a limit on chained contracts. The OK button runs the open-contract and overlap
 * queries, builds the records and hands them to the controller to save or modify.
 */
namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
  using System;
  using System.Data;
  using System.Drawing;
  using System.Windows.Forms;
  using System.ComponentModel;
  using Infra.Narzedzia;
  using Wydruki;

  using Infra.Standardy;

  using Infra.Formy;
  using Infra.GarmeTor.XKP;
  using static Infra.GarmeTor.XKP.KomunikatyGARMETOR.XKP;
  using Infra.KP.Dziedzinowa;
  using Infra.KP.Slowniki;
  using Infra.GarmeTor.XKP.StrukturyDanychKP;
  using System.Linq;

  public class KPZATR_UP_NOWA : OknoEdycjaDanychXKOP
  {
		#region FORMS Components

		/// <summary>
		/// Supplies the person, the contract type symbol and the currently selected contract, and
		/// persists changes. Null until one of the opening methods assigns it.
		/// </summary>
		private CtrlKPZATR_UP referencjaCtrl;
    private CtrlKPSlUmowy refctrlkpslumowy;
    /// <summary>
    /// Chooses the add or modify branch in buttonOK_Click, and whether ReactOnCheckBoxes proposes a
    /// start date.
    /// </summary>
    private TrybPracyDopiszModyfikujEnum tryb;
    
		private InfraDateEdit datadoDateEdit;
    private System.Windows.Forms.Label labelOkres;
    private System.Windows.Forms.Label labelRodzajUmowy;
    private ProstySlownikKontrolka rodzajumowyProstySlownik;
    private System.Windows.Forms.Label labelStatus;
    private System.Windows.Forms.GroupBox groupTypUmowy;
    private System.Windows.Forms.RadioButton dodatkowaRadioButton;
    private System.Windows.Forms.RadioButton podstawowaRadioButton;
    private System.Windows.Forms.CheckBox pierwszapracaCheck;
    private System.Windows.Forms.GroupBox groupDodatkInformacje;
    private InfraDateEdit dataodDateEdit;
    private InfraCombo statusCombo;
    /// <summary>
    /// End date of the person's last contract of the chosen kind, refreshed in add mode each time a
    /// kind is chosen; DataZerowa means no such contract.
    /// </summary>
    private DateTime dataZakonczOstatniejUm = XKPConst.DataZerowa;
    private System.ComponentModel.IContainer components;
		private KomponentDoWalidacji komponentDoWalidacji1;

		#endregion FORMS Components

		#region Implementacja abstrakcyjnych i wymaganych wlasciwosci


		public override void OtworzOknoDoEdycji(Form oknowywolujace, ICtrlOknoWybranaOsobaXKOP referencjaCtrl_par)
		{
			
		}

		protected override ICtrlOknoWybranaOsobaXKOP ReferencjaCtrl
    {
      get { return referencjaCtrl; }
    }

    /// <summary>
    /// Fills the person's number and full name, then reads default field values from a KPKUPiC
    /// built from the contract type symbol, the person's number and "0". The start date is forced
    /// to now before it is copied to the editor. Any date at or below DataMinimalna is shown as
    /// empty instead.
    /// </summary>
    protected override void  WczytanieDanychWybranejOsoby()
    {
      XKOP wybrana = referencjaCtrl.XKop;

      this.nrewidText.Text = wybrana.nrEwid.ToString();
      this.imionanazwiskoText.Text = wybrana.imie1 + " " + wybrana.imie2 + " " + wybrana.nazwisko;
      this.datadoDateEdit.NullText = "";
      this.datadoDateEdit.EmptyAsNull = true;

      KPKUPiC aktuall = new KPKUPiC(this.referencjaCtrl.typUmowy.Symbol, wybrana.nrEwid, "0");

      aktuall.dataUmowyOd = System.DateTime.Now;
      // The contract kind is preselected only when the dictionary holds its code for this contract
      // type.
      if (aktuall.kodUmowy != null)
      {
        if (KPSlUmowy.CzyIstnieje(this.referencjaCtrl.typUmowy.Symbol, aktuall.kodUmowy))
        {
          this.rodzajumowyProstySlownik.Wartosc = KPSlUmowy.DajObiekt(this.referencjaCtrl.typUmowy.Symbol, aktuall.kodUmowy);
        }
      }

      // If the default value matches neither symbol, both buttons stay unchecked and the required
      // validator later asks for a choice.
      this.podstawowaRadioButton.Checked = aktuall.podstDodat == new TypUmowyOPrace().Symbol;
      this.dodatkowaRadioButton.Checked = aktuall.podstDodat == new TypUmowyOPrace(TypUmowyOPraceEnum.Dodatkowa).Symbol;

      this.statusCombo._Wymagane = false;
      this.statusCombo._ClearErrors();
      // The read-only combo binds to the full status list, so SelectedValue holds a status symbol
      // and the user only sees its description.
      this.statusCombo.DataSource = new StatusZatrudnieniaPelnaLista();
      this.statusCombo.DisplayMember = "Opis";
      this.statusCombo.ValueMember = "Symbol";
      this.statusCombo.SelectedValue = aktuall.statusZatrudn;
      this.dataodDateEdit.Value = aktuall.dataUmowyOd;
      if (this.dataodDateEdit.Value <= XKPConst.DataMinimalna)
        this.dataodDateEdit.ValueIsDbNull = true;
      this.datadoDateEdit.Value = aktuall.dataUmowyDo;
      if (this.datadoDateEdit.Value <= XKPConst.DataMinimalna)
        this.datadoDateEdit.ValueIsDbNull = true;
      this.pierwszapracaCheck.Checked = aktuall.pierwszaPraca;
    }

    /// <summary>
    /// Checks one control, chosen by its Name; controls not listed here always pass. On failure a
    /// dialog is shown and false is returned.
    /// </summary>
    protected override bool SprawdzKontrolke(object sender)
    {
      bool result = true;
      XKOP wybrana = referencjaCtrl.XKop;
      KPSlUmowy slum = null;

      switch (((Control)sender).Name)
      {
        case "datadoDateEdit":
          // An end date not above DataZerowa counts as open-ended and passes; otherwise an end
          // earlier than the start is rejected, for example a start on day 10 with an end on day
          // 9.
          if (datadoDateEdit.Value > XKPConst.DataZerowa && (datadoDateEdit.Value < dataodDateEdit.Value))
          {
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP007);
            result = false;
          }
          break;

        case "rodzajumowyProstySlownik":
          slum = (KPSlUmowy)this.rodzajumowyProstySlownik.Wartosc;
          // An empty selection is replaced by a blank object so the existence check runs on its
          // default code instead of dereferencing null.
          if (slum == null)
          {
            slum = new KPSlUmowy();
          }
          if (!KPSlUmowy.CzyIstnieje(this.referencjaCtrl.typUmowy.Symbol, slum.kod))
          {
            OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP010);
            result = false;
          }
          break;
      }
      return result;
    }

    /// <summary>
    /// Cancelling the event keeps focus on the control that failed.
    /// </summary>
    protected override void Control_Validating(object sender, CancelEventArgs e)
    {
      if (!(this.SprawdzKontrolke(sender)))
        e.Cancel = true;
    }

    /// <summary>
    /// Runs form-wide validation first, then either adds a contract or modifies the selected one,
    /// according to the mode.
    /// </summary>
    protected override void buttonOK_Click(object sender, System.EventArgs e)
    {
      if (!InfraFormExtender.Validate(this))
        return;

      if (this.tryb == TrybPracyDopiszModyfikujEnum.Dodaj) // DOPISYWANIE NOWEJ UMOWY
      {
        #region Sprawdzanie czy osoba ma inne niezakonczone umowy - jesli ma to nie wolno jej dodac nowej na podstawie wyswietlanej kartoteki
        // In add mode two queries run in order: any unfinished contract of the chosen kind, then
        // any overlap of the entered period. Either one stops the save.
        if (KPKUPiC.CzyJestUmowaNiezakonczona(referencjaCtrl.typUmowy.Symbol, this.ReferencjaCtrl.WybranaOsoba.NrEwid, this.PodstDodat, dataodDateEdit.Value, datadoDateEdit.Value))
        {
          OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP024); // osoba posiada inna niezakonczona umowe - brak mozliwosci dodania umowy podstawowej
          return;
        }

        if (KPKUPiC.PokrywanieUmowWOkresie(referencjaCtrl.typUmowy.Symbol, this.ReferencjaCtrl.WybranaOsoba.NrEwid, this.PodstDodat, dataodDateEdit.Value, datadoDateEdit.Value))
        {
          OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP002); // okres umowy pokrywa sie z okresem innej umowy tego samego typu podstawowej
          return;
        }

        KPKUPiC nowaumowa = new KPKUPiC();

        KPKHP histnowa = new KPKHP();
        KPSlUmowy slum = (KPSlUmowy)this.rodzajumowyProstySlownik.Wartosc;

        nowaumowa.nrEwid = this.referencjaCtrl.XKop.nrEwid;
        // The contract type is always the employment-contract symbol, not the controller's
        // typUmowy.
        nowaumowa.typUmowy = TypUmowy.UmowaOPrace.Symbol;
        if (slum != null)
          nowaumowa.kodUmowy = slum.kod;

        if (podstawowaRadioButton.Checked)
          nowaumowa.podstDodat = (new TypUmowyOPrace()).Symbol;
        else if (dodatkowaRadioButton.Checked)
          nowaumowa.podstDodat = (new TypUmowyOPrace(TypUmowyOPraceEnum.Dodatkowa)).Symbol;

        if (statusCombo.SelectedValue != null) nowaumowa.statusZatrudn = statusCombo.SelectedValue.ToString();
        nowaumowa.dataUmowyOd = this.dataodDateEdit.Value;
        nowaumowa.dataUmowyDo = this.datadoDateEdit.Value;
        nowaumowa.pierwszaPraca = pierwszapracaCheck.Checked;

        // The history record copies the identifiers. nrUmowy is taken before saving, so it is
        // whatever value the new object already holds.
        histnowa.typUmowy = nowaumowa.typUmowy;
        histnowa.nrEwid = nowaumowa.nrEwid;
        histnowa.nrUmowy = nowaumowa.nrUmowy;
        histnowa.kodUmowy = nowaumowa.kodUmowy;

        histnowa.dataZmiany = nowaumowa.dataUmowyOd;
        // Only the first character of the change-type symbol is stored.
        histnowa.typZmiany = (TypZmianyHistoriaPracy.Umowa.Symbol)[0];
        histnowa.dataUmowy = nowaumowa.dataUmowyOd;
        histnowa.dataWazn = nowaumowa.dataUmowyDo;

        // ZapisanieNowejUmowy reads both records from the controller. On failure they are cleared
        // so no half-built records stay there, and the dialog stays open for correction.
        this.referencjaCtrl.KpKUPiC = nowaumowa;
        this.referencjaCtrl.KpKHP = histnowa;

        if (!this.referencjaCtrl.ZapisanieNowejUmowy())
        {
          OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP013);
          this.referencjaCtrl.KpKUPiC = null;
          this.referencjaCtrl.KpKHP = null;
          return;
        }
        else
        {
          this.Close();
        }

        #endregion Sprawdzanie czy osoba ma inne niezakonczone umowy - jesli ma to nie wolno jej dodac nowej na podstawie wyswietlanej kartoteki
      }
      else // MODYFIKOWANIE PARAMETROW UMOWY
      {
        // Works on a copy, so the controller's contract keeps its original values until
        // ModyfikacjaUmowy receives the edited one.
        KPKUPiC umEdytowana = new KPKUPiC(referencjaCtrl.KpKUPiC);

        // Absences from a fixed early date up to the day before the new start are checked. Any
        // whose absence type starts with a character other than 'C' blocks the change, and its
        // period is shown.
        KPAbsenc[] absencje = KPAbsenc.DajAbsencjeWOkresie(new UmowaIdentyfikator(umEdytowana.nrEwid, umEdytowana.typUmowy, umEdytowana.nrUmowy), new DateTime(2000, 1, 1), dataodDateEdit.Value.AddDays(-1), true);
        for (int i = 0; i < absencje.Length; i++)
        {
          if (Infra.GarmeTor.XSlSkPl.DajObiekt(absencje[i].kodAbsencji).typSkPl[0] != 'C')
          {
            System.Windows.Forms.MessageBox.Show("Istnieje zarejestrowana absencja przed podaną datą rozpoczęcia umowy. Okres absencji od " + absencje[i].dataOd.Value.ToString("dd'/'MM'/'yyyy") + " do " + absencje[i].dataDo.Value.ToString("dd'/'MM'/'yyyy"), "Zmiana daty umowy niemożliwa", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }

        // This overlap query also passes the contract's own number, so its current period is not
        // counted against it.
        if (KPKUPiC.PokrywanieUmowWOkresie(referencjaCtrl.typUmowy.Symbol, this.ReferencjaCtrl.WybranaOsoba.NrEwid, this.PodstDodat, dataodDateEdit.Value, datadoDateEdit.Value, referencjaCtrl.KpKUPiC.nrUmowy))
        {
          OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP002); // okres umowy pokrywa sie z okresem innej umowy tego samego typu podstawowej
          return;
        }

        // The original start date and kind are kept to pass to ModyfikacjaUmowy with the edited
        // copy. Dates drop their time part, and an empty end is stored as DataMinimalna.
        DateTime pierwsza = umEdytowana.dataUmowyOd;
        DateTime druga = umEdytowana.dataUmowyDo;
        DateTime nowa = dataodDateEdit.Value.Date;
        DateTime nowazako = (datadoDateEdit.ValueIsDbNull) ? XKPConst.DataMinimalna : datadoDateEdit.Value.Date;
        Char podstDodat = umEdytowana.podstDodat;

        // Only moving the start later needs checking. When the move is allowed the user must
        // confirm the removal of data outside the new period; otherwise a warning is shown and
        // nothing is saved.
        if (nowa > pierwsza)
        {
          if (KPKUPiC.CzyMoznaPrzesunacDateUmowy(umEdytowana.nrEwid, umEdytowana.typUmowy, umEdytowana.nrUmowy, nowa))
          {
            if (OknaDialogowe.QuestionSzablon("Przesunięcie daty umowy do przodu spowoduje usunięcie niektórych danych zarejestrowanych poza nowym okresem umowy takich jak: badania, kursy BHP, harmonogramy, nagrody, kary. Czy kontynuować?", "Zmiana cech umowy", this) == DialogResult.No)
              return;
          }
          else
          {
            OknaDialogowe.WarningSzablon("Przesunięcie daty zawarcia umowy do przodu nie jest możliwe, gdyż następujące zdarzenia znalazłyby się poza okresem umowy: absencje, aneksy do umowy, akty pracy, wypłaty lub dokumenty do umowy o pracę.", "Zmiana cech umowy", this);
            return;
          }
        }

        KPSlUmowy slum = (KPSlUmowy)this.rodzajumowyProstySlownik.Wartosc;
        if (slum != null)
          umEdytowana.kodUmowy = slum.kod;

        if (podstawowaRadioButton.Checked)
          umEdytowana.podstDodat = (new TypUmowyOPrace()).Symbol;
        else if (dodatkowaRadioButton.Checked)
          umEdytowana.podstDodat = (new TypUmowyOPrace(TypUmowyOPraceEnum.Dodatkowa)).Symbol;

        if (statusCombo.SelectedValue != null)
          umEdytowana.statusZatrudn = statusCombo.SelectedValue.ToString();
        umEdytowana.dataUmowyOd = nowa;
        umEdytowana.dataUmowyDo = nowazako;
        umEdytowana.pierwszaPraca = pierwszapracaCheck.Checked;

        // Any exception from the modification is reported, and the dialog stays open.
        try
        {
          referencjaCtrl.ModyfikacjaUmowy(umEdytowana, pierwsza, podstDodat);
          Close();
        }
        catch (Exception ex)
        {
          OknaDialogowe.ErrorSzablon(KomunikatyKP.KPZATR.KP020, ex);
        }
      }
    }


    /// <summary>
    /// Only the history record is cleared; in edit mode KpKUPiC is still the selected contract.
    /// </summary>
    protected override void buttonAnuluj_Click(object sender, System.EventArgs e)
    {
      this.referencjaCtrl.KpKHP = null;
      this.Close();
    }

    #endregion Implementacja akstrakcyjnych i wymaganych właściwości

    #region kod okna podstawowy
    /// <summary>
    /// The edit mask becomes "&gt;" padded with 'C' to MaxLength + 1 characters. With MaxLength 8
    /// this gives "&gt;" followed by eight 'C', replacing the designer's mask.
    /// </summary>
    public KPZATR_UP_NOWA()
    {
      InitializeComponent();

      this.Text = "Dopisywanie nowej umowy";
      this.rodzajumowyProstySlownik.EditMask = ">".PadRight(this.rodzajumowyProstySlownik.MaxLength + 1, 'C');
      this.infraFormExtender.ExtendForm();
    }

    /// <summary>
    /// Refuses without a selected person. The mode and controller are set before loading, because
    /// loading reads the controller. The date and first-job controls start disabled until a
    /// contract kind is chosen.
    /// </summary>
    public void OtworzOknoDoDodawania(Form oknowywolujace, CtrlKPZATR_UP referencjaCtrl_par)
    {
      this.Text = "Dopisywanie nowej umowy";
      if (referencjaCtrl_par.XKop == null)
      {
        OknaDialogowe.ErrorSzablon(KomunikatyKP.KPEWOS.KP013);
        return;
      }

      this.tryb = TrybPracyDopiszModyfikujEnum.Dodaj;
      this.referencjaCtrl = referencjaCtrl_par;
      this.WczytanieDanychWybranejOsoby();
      this.BlokowaneKontrolki(false);
      rodzajumowyProstySlownik.Select();
      this.ShowDialog(oknowywolujace);
    }

    /// <summary>
    /// Refuses unless a person and a contract are selected and the contract's dataZakoncz still
    /// equals DataZerowa, meaning it has not been ended.
    /// </summary>
    public void OtworzOknoDoEdycji(Form oknowywolujace, CtrlKPZATR_UP referencjaCtrl_par)
    {
      if (referencjaCtrl_par.XKop == null)
      {
        OknaDialogowe.ErrorSzablon(KomunikatyKP.KPEWOS.KP013);
        return;
      }

      if (referencjaCtrl_par.KpKUPiC == null)
      {
        OknaDialogowe.ErrorSzablon(KomunikatyKP.KPZATR.KP005);
        return;
      }

      if (referencjaCtrl_par.KpKUPiC.dataZakoncz != XKPConst.DataZerowa)
      {
        OknaDialogowe.ErrorSzablon(KomunikatyKP.KPZATR.KP023);
        return;
      }

      this.Text = "Zmiana cech umowy";
      this.tryb = TrybPracyDopiszModyfikujEnum.Modyfikuj;
      this.referencjaCtrl = referencjaCtrl_par;

      this.WczytanieDanychWybranejOsoby();
      // Runs after the person load so the contract's own values replace the defaults.
      this.WczytanieDanychWybranejUmowy();
      this.BlokowaneKontrolki(true);
      rodzajumowyProstySlownik.Select();
      this.ShowDialog(oknowywolujace);
    }

    /// <summary>
    /// Checking a radio button here fires ReactOnCheckBoxes. In modify mode that does not touch the
    /// start date, which is then set from the contract. Any kind other than the basic code counts
    /// as additional. An end stored as DataMinimalna or DataZerowa is shown empty.
    /// </summary>
    private void WczytanieDanychWybranejUmowy()
    {
      KPKUPiC wybrana = this.referencjaCtrl.KpKUPiC;

      this.rodzajumowyProstySlownik.Text = wybrana.kodUmowy;

      if (wybrana.podstDodat == KPEnumRozszerzenia.DajKod(TypUmowyOPraceEnum.Podstawowa)[0])
        this.podstawowaRadioButton.Checked = true;
      else
        this.dodatkowaRadioButton.Checked = true;

      this.dataodDateEdit.Value = wybrana.dataUmowyOd;
      if (wybrana.dataUmowyDo == XKPConst.DataMinimalna || wybrana.dataUmowyDo == XKPConst.DataZerowa)
        this.datadoDateEdit.ValueIsDbNull = true;
      else
        this.datadoDateEdit.Value = wybrana.dataUmowyDo;
      this.pierwszapracaCheck.Checked = wybrana.pierwszaPraca;
    }
    
    /// <summary>
    /// Enables or disables the start date, end date and first-job controls together.
    /// </summary>
    private void BlokowaneKontrolki(bool enabled)
    {
      this.dataodDateEdit.Enabled = this.datadoDateEdit.Enabled = this.pierwszapracaCheck.Enabled = enabled;
    }

    /// <summary>
    /// Opens the contract-kind picker and puts the result into the field. The picker's controller
    /// is created once with the operator's permissions and reused. Picker errors are shown as a
    /// message, and errors while reloading the dictionary are ignored.
    /// </summary>
    private void rodzajumowyProstySlownik_OnSzukajClick(object sender, EventArgs args)
    {      
      KPZATRDataSet kpzatrdataset = this.referencjaCtrl.CtrlKontekstowa.ZATRDataSet;
      try
      {
        if (this.refctrlkpslumowy == null)
          this.refctrlkpslumowy = CtrlKPSlUmowy.DajUchwyt(this.referencjaCtrl.CtrlKontekstowa.UprawnieniaOperatora);

        this.rodzajumowyProstySlownik.Wartosc = this.refctrlkpslumowy.PomocRodzajeUmowyOPrace(this);

      }
      catch (Exception ex)
      {
        OknaDialogowe.AsteriskSzablon(ex.Message);
      }
      try
      {
        kpzatrdataset = (KPZATRDataSet)KPSlUmowy.DajWszystko(kpzatrdataset);
      }
      catch { }
    }

    

    /// <summary>
    /// Turns a failed dictionary check into a critical inline error; SprawdzKontrolke has already
    /// shown its own dialog.
    /// </summary>
    private void rodzajumowy_CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (!(this.SprawdzKontrolke(sender)))
      {
        e.ErrorMessage = "Rodzaj umowy nie występuje w słowniku.";
        e.CriticalError = true;
      }
    }

    /// <summary>
    /// Rejects a start date earlier than DataMinimalna.
    /// </summary>
    private void dataodDateEdit_CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (dataodDateEdit.Value < XKPConst.DataMinimalna)
      {
        e.ErrorMessage = "Nieprawidłowa data początkowa okresu umowy.";
        e.CriticalError = true;
      }
    }

    /// <summary>
    /// Same rule as in SprawdzKontrolke, reported inline: an empty end passes, an end before the
    /// start is a critical error.
    /// </summary>
    private void datadoDateEdit_CustomValidation(object sender, CustomValidationEventArgs e)
    {
      if (datadoDateEdit.Value > XKPConst.DataZerowa && datadoDateEdit.Value < dataodDateEdit.Value)
      {
        e.ErrorMessage = "Nieprawidłowy okres umowy.";
        e.CriticalError = true;
      }
    }

    private void groupTypUmowy_Leave(object sender, EventArgs e)
    {

    }

    private void dataodDateEdit_ValueChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// After a contract kind is accepted, the read-only status follows that kind's dictionary
    /// status.
    /// </summary>
    private void rodzajumowyProstySlownik_Validated(object sender, EventArgs e)
    {
      if (this.rodzajumowyProstySlownik.Wartosc != null)
      {
        this.statusCombo.SelectedValue = ((KPSlUmowy)this.rodzajumowyProstySlownik.Wartosc).statusZatrud;
      }
    }

    private void podstawowaRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      ReactOnCheckBoxes();
    }

    /// <summary>
    /// Called from both radio buttons, so switching kinds runs it twice, once for the button being
    /// cleared and once for the one being set. In add mode the start date is proposed as the day
    /// after the last contract of that kind ended. With no earlier contract, yesterday plus one day
    /// gives today. The start is then revalidated.
    /// </summary>
    private void ReactOnCheckBoxes()
    {
      if ((podstawowaRadioButton.Checked) || (dodatkowaRadioButton.Checked))
      {
        this.BlokowaneKontrolki(true);
      }

      if (this.tryb == TrybPracyDopiszModyfikujEnum.Dodaj)
      {
        dataZakonczOstatniejUm = KPKUPiC.DataZakonczOstatniejUmowy(this.referencjaCtrl.typUmowy.Symbol, this.referencjaCtrl.WybranaOsoba.NrEwid, this.PodstDodat);
        if (dataZakonczOstatniejUm == XKPConst.DataZerowa)
          this.dataZakonczOstatniejUm = DateTime.Now.AddDays(-1);

        dataodDateEdit.Value = dataZakonczOstatniejUm.AddDays(1);
      }
      this.dataodDateEdit._IsOk();
    }

    private void dodatkowaRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      ReactOnCheckBoxes();
    }

    #endregion kod okna podstawowy

		/// <summary>
		/// Attached to the basic radio button: a critical error when neither kind is chosen.
		/// </summary>
		private void komponentDoWalidacji1__WymaganeValidation(object sender, CustomValidationEventArgs e)
		{
			if (!podstawowaRadioButton.Checked && !dodatkowaRadioButton.Checked)
			{
				e.CriticalError = true;
				e.ErrorMessage = komponentDoWalidacji1._WiadomoscPoleWymagane;
			}
		}

		/// <summary>
		/// Symbol of the chosen kind, or a space when none is chosen, passed to the open-contract,
		/// overlap and last-end queries.
		/// </summary>
		private char PodstDodat
		{
			get
			{
				char wynik;
				if (this.podstawowaRadioButton.Checked)
					wynik = (new TypUmowyOPrace()).Symbol;
				else if (dodatkowaRadioButton.Checked)
					wynik = (new TypUmowyOPrace(TypUmowyOPraceEnum.Dodatkowa)).Symbol;
				else
					wynik = ' ';
				return wynik;
			}
		}

		/// <summary>
		/// For basic contracts, walks back through earlier contracts with the same code, at most
		/// limitIlosc steps. A missing earlier contract, or one whose end plus maxPrzerwaMce months
		/// and maxPrzerwaDni days falls before the current start, ends the walk without error.
		/// Otherwise the walk continues from that contract's start. Example with limitIlosc 3:
		/// three earlier contracts, each within the allowed gap, give an error at the third step. A
		/// limit of 0 never checks, and exceptions leave the field valid.
		/// </summary>
		private void dataodDateEdit__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			e.CriticalError = false;
			e.ErrorMessage = "";
			if (podstawowaRadioButton.Checked)
			{
				try
				{
					KPSlUmowy kpstudum = (KPSlUmowy)rodzajumowyProstySlownik.Wartosc;
					DateTime poczatki = dataodDateEdit.Value;
					if (kpstudum != null)
					{
						for (int i = 0; i < kpstudum.limitIlosc; i++)
						{
							KPKUPiC wczesn = KPKUPiC.DajWczesniejszaUmowe(ReferencjaCtrl.WybranaOsoba.NrEwid, kpstudum.typUmowy, kpstudum.kod, poczatki);

							if (wczesn != null)
							{
								if (wczesn.dataUmowyDo.AddMonths(kpstudum.maxPrzerwaMce).AddDays(kpstudum.maxPrzerwaDni) < poczatki)
								{
									break;
								}
								if (i == kpstudum.limitIlosc - 1)
								{
									e.CriticalError = true;
									e.ErrorMessage = "Osiągnięto limit umów tego typu";
								}
								else poczatki = wczesn.dataUmowyOd;
							}
							else
								break;
						}
					}
				}
				catch { }

			}
		}

		/// <summary>
		/// Revalidates the start date, since the limit check depends on the chosen kind.
		/// </summary>
		private void rodzajumowyProstySlownik_OnTextChange(object sender, EventArgs args)
		{
			int wlk = this.rodzajumowyProstySlownik.Text.Length;
			int max = this.rodzajumowyProstySlownik.MaxLength;

			dataodDateEdit._IsOk();
		}

		/// <summary>
		/// Releases the designer components before the base form's resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring. The start date is bound to the limit check, the end
		/// date to the range check, the contract kind to the search, text-change and validated
		/// handlers, and the required validator to the basic radio button. The title set here is
		/// replaced by the constructor and opening methods.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPZATR_UP_NOWA));
			this.datadoDateEdit = new InfraDateEdit();
			this.labelOkres = new System.Windows.Forms.Label();
			this.labelRodzajUmowy = new System.Windows.Forms.Label();
			this.rodzajumowyProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
			this.labelStatus = new System.Windows.Forms.Label();
			this.groupTypUmowy = new System.Windows.Forms.GroupBox();
			this.dodatkowaRadioButton = new System.Windows.Forms.RadioButton();
			this.podstawowaRadioButton = new System.Windows.Forms.RadioButton();
			this.pierwszapracaCheck = new System.Windows.Forms.CheckBox();
			this.groupDodatkInformacje = new System.Windows.Forms.GroupBox();
			this.dataodDateEdit = new InfraDateEdit();
			this.statusCombo = new Infra.Formy.InfraCombo();
			this.komponentDoWalidacji1 = new Infra.Formy.KomponentDoWalidacji(this.components);
			this.groupDaneDoEdycji.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).BeginInit();
			this.panelPrzyciski.SuspendLayout();
			this.groupWybranaOsoba.SuspendLayout();
			this.panelMid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.datadoDateEdit)).BeginInit();
			this.groupTypUmowy.SuspendLayout();
			this.groupDodatkInformacje.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataodDateEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// groupDaneDoEdycji
			// 
			this.groupDaneDoEdycji.Controls.Add(this.statusCombo);
			this.groupDaneDoEdycji.Controls.Add(this.dataodDateEdit);
			this.groupDaneDoEdycji.Controls.Add(this.groupTypUmowy);
			this.groupDaneDoEdycji.Controls.Add(this.datadoDateEdit);
			this.groupDaneDoEdycji.Controls.Add(this.labelOkres);
			this.groupDaneDoEdycji.Controls.Add(this.labelRodzajUmowy);
			this.groupDaneDoEdycji.Controls.Add(this.rodzajumowyProstySlownik);
			this.groupDaneDoEdycji.Controls.Add(this.labelStatus);
			this.groupDaneDoEdycji.Size = new System.Drawing.Size(645, 208);
			this.groupDaneDoEdycji.Text = "Warunki nowej umowy";
			// 
			// nrewidText
			// 
			this.nrewidText.Location = new System.Drawing.Point(103, 19);
			this.nrewidText.Size = new System.Drawing.Size(74, 20);
			// 
			// imionanazwiskoText
			// 
			this.imionanazwiskoText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.imionanazwiskoText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.imionanazwiskoText.ErrorInfo.ShowErrorMessage = false;
			this.imionanazwiskoText.Location = new System.Drawing.Point(286, 19);
			this.imionanazwiskoText.Size = new System.Drawing.Size(319, 20);
			// 
			// panelPrzyciski
			// 
			this.panelPrzyciski.Location = new System.Drawing.Point(0, 308);
			this.panelPrzyciski.Size = new System.Drawing.Size(645, 37);
			// 
			// buttonAnuluj
			// 
			this.buttonAnuluj.Location = new System.Drawing.Point(562, 7);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(476, 7);
			// 
			// groupWybranaOsoba
			// 
			this.groupWybranaOsoba.Size = new System.Drawing.Size(645, 53);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(191, 23);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 23);
			// 
			// panelMid
			// 
			this.panelMid.Controls.Add(this.groupDodatkInformacje);
			this.panelMid.Size = new System.Drawing.Size(645, 255);
			this.panelMid.Controls.SetChildIndex(this.groupDaneDoEdycji, 0);
			this.panelMid.Controls.SetChildIndex(this.groupDodatkInformacje, 0);
			// 
			// datadoDateEdit
			// 
			this.datadoDateEdit._NazwaPola = "Data końcowa w okresie ważności umowy";
			this.datadoDateEdit._Wymagane = false;
			this.datadoDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.datadoDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.datadoDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.datadoDateEdit.EmptyAsNull = true;
			this.datadoDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.datadoDateEdit.Location = new System.Drawing.Point(253, 155);
			this.datadoDateEdit.MaxLength = 100;
			this.datadoDateEdit.Name = "datadoDateEdit";
			this.datadoDateEdit.Size = new System.Drawing.Size(94, 20);
			this.datadoDateEdit.TabIndex = 17;
			this.datadoDateEdit.Tag = null;
			this.datadoDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
			this.datadoDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.datadoDateEdit_CustomValidation);
			// 
			// labelOkres
			// 
			this.labelOkres.AutoSize = true;
			this.labelOkres.Location = new System.Drawing.Point(37, 159);
			this.labelOkres.Name = "labelOkres";
			this.labelOkres.Size = new System.Drawing.Size(213, 13);
			this.labelOkres.TabIndex = 15;
			this.labelOkres.Text = "okres umowy od                                       do";
			// 
			// labelRodzajUmowy
			// 
			this.labelRodzajUmowy.AutoSize = true;
			this.labelRodzajUmowy.Location = new System.Drawing.Point(37, 41);
			this.labelRodzajUmowy.Name = "labelRodzajUmowy";
			this.labelRodzajUmowy.Size = new System.Drawing.Size(71, 13);
			this.labelRodzajUmowy.TabIndex = 10;
			this.labelRodzajUmowy.Text = "rodzaj umowy";
			// 
			// rodzajumowyProstySlownik
			// 
			this.rodzajumowyProstySlownik._MaskaInfra = false;
			this.rodzajumowyProstySlownik._NazwaPola = "Rodzaj umowy";
			this.rodzajumowyProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.rodzajumowyProstySlownik.CzlonPo = "";
			this.rodzajumowyProstySlownik.CzlonPrzed = "";
			this.rodzajumowyProstySlownik.EditMask = "CCCCCCCC";
			this.rodzajumowyProstySlownik.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlUmowy";
			this.rodzajumowyProstySlownik.Location = new System.Drawing.Point(122, 37);
			this.rodzajumowyProstySlownik.MaxLength = 8;
			this.rodzajumowyProstySlownik.Name = "rodzajumowyProstySlownik";
			this.rodzajumowyProstySlownik.NullText = null;
			this.rodzajumowyProstySlownik.PlikDLL = "kpnet.dll";
			this.rodzajumowyProstySlownik.Size = new System.Drawing.Size(483, 20);
			this.rodzajumowyProstySlownik.StosunekDlugosci = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.rodzajumowyProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
			this.rodzajumowyProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
			this.rodzajumowyProstySlownik.TabIndex = 11;
			this.rodzajumowyProstySlownik.Wartosc = null;
			this.rodzajumowyProstySlownik.OnSzukajClick += new Infra.Formy.Szukaj(this.rodzajumowyProstySlownik_OnSzukajClick);
			this.rodzajumowyProstySlownik.OnTextChange += new Infra.Formy.TextChange(this.rodzajumowyProstySlownik_OnTextChange);
			this.rodzajumowyProstySlownik.Validated += new System.EventHandler(this.rodzajumowyProstySlownik_Validated);
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(37, 125);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(204, 13);
			this.labelStatus.TabIndex = 13;
			this.labelStatus.Text = "status zatrudnionego wynikający z umowy";
			// 
			// groupTypUmowy
			// 
			this.groupTypUmowy.Controls.Add(this.dodatkowaRadioButton);
			this.groupTypUmowy.Controls.Add(this.podstawowaRadioButton);
			this.groupTypUmowy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupTypUmowy.Location = new System.Drawing.Point(28, 70);
			this.groupTypUmowy.Name = "groupTypUmowy";
			this.groupTypUmowy.Size = new System.Drawing.Size(577, 37);
			this.groupTypUmowy.TabIndex = 12;
			this.groupTypUmowy.TabStop = false;
			this.groupTypUmowy.Text = "typ umowy";
			this.groupTypUmowy.Leave += new System.EventHandler(this.groupTypUmowy_Leave);
			// 
			// dodatkowaRadioButton
			// 
			this.dodatkowaRadioButton.AutoSize = true;
			this.dodatkowaRadioButton.Location = new System.Drawing.Point(225, 13);
			this.dodatkowaRadioButton.Name = "dodatkowaRadioButton";
			this.dodatkowaRadioButton.Size = new System.Drawing.Size(78, 17);
			this.dodatkowaRadioButton.TabIndex = 1;
			this.dodatkowaRadioButton.TabStop = true;
			this.dodatkowaRadioButton.Text = "dodatkowa";
			this.dodatkowaRadioButton.UseVisualStyleBackColor = true;
			this.dodatkowaRadioButton.CheckedChanged += new System.EventHandler(this.dodatkowaRadioButton_CheckedChanged);
			// 
			// podstawowaRadioButton
			// 
			this.podstawowaRadioButton.AutoSize = true;
			this.podstawowaRadioButton.Location = new System.Drawing.Point(91, 13);
			this.podstawowaRadioButton.Name = "podstawowaRadioButton";
			this.podstawowaRadioButton.Size = new System.Drawing.Size(85, 17);
			this.podstawowaRadioButton.TabIndex = 0;
			this.podstawowaRadioButton.TabStop = true;
			this.podstawowaRadioButton.Text = "podstawowa";
			this.podstawowaRadioButton.UseVisualStyleBackColor = true;
			this.podstawowaRadioButton.CheckedChanged += new System.EventHandler(this.podstawowaRadioButton_CheckedChanged);
			// 
			// pierwszapracaCheck
			// 
			this.pierwszapracaCheck.AutoSize = true;
			this.pierwszapracaCheck.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.pierwszapracaCheck.Location = new System.Drawing.Point(122, 19);
			this.pierwszapracaCheck.Name = "pierwszapracaCheck";
			this.pierwszapracaCheck.Size = new System.Drawing.Size(210, 17);
			this.pierwszapracaCheck.TabIndex = 18;
			this.pierwszapracaCheck.Text = "pierwsza praca  (pierwsze zatrudnienie)";
			this.pierwszapracaCheck.UseVisualStyleBackColor = true;
			// 
			// groupDodatkInformacje
			// 
			this.groupDodatkInformacje.Controls.Add(this.pierwszapracaCheck);
			this.groupDodatkInformacje.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupDodatkInformacje.Location = new System.Drawing.Point(0, 208);
			this.groupDodatkInformacje.Name = "groupDodatkInformacje";
			this.groupDodatkInformacje.Size = new System.Drawing.Size(645, 47);
			this.groupDodatkInformacje.TabIndex = 1;
			this.groupDodatkInformacje.TabStop = false;
			this.groupDodatkInformacje.Text = "Dodatkowe informacje";
			// 
			// dataodDateEdit
			// 
			this.dataodDateEdit._NazwaPola = "Data początkowa w okresie ważności umowy";
			this.dataodDateEdit._Wymagane = true;
			this.dataodDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.dataodDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.dataodDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.dataodDateEdit.EmptyAsNull = true;
			this.dataodDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.dataodDateEdit.Location = new System.Drawing.Point(124, 155);
			this.dataodDateEdit.Name = "dataodDateEdit";
			this.dataodDateEdit.Size = new System.Drawing.Size(91, 20);
			this.dataodDateEdit.TabIndex = 16;
			this.dataodDateEdit.Tag = null;
			this.dataodDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
			this.dataodDateEdit._CustomValidation += new Infra.Formy.ValidateControl(this.dataodDateEdit__CustomValidation);
			// 
			// statusCombo
			// 
			this.statusCombo._NazwaPola = "";
			this.statusCombo._PierwszaWartosc = -1;
			this.statusCombo._Wymagane = false;
			this.statusCombo.BackColor = System.Drawing.SystemColors.Control;
			this.statusCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.statusCombo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.statusCombo.FormattingEnabled = true;
			this.statusCombo.Location = new System.Drawing.Point(253, 121);
			this.statusCombo.Name = "statusCombo";
			this.statusCombo.NullText = null;
			this.statusCombo.ReadOnly = true;
			this.statusCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.statusCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.statusCombo.Size = new System.Drawing.Size(94, 21);
			this.statusCombo.TabIndex = 14;
			this.statusCombo.TabStop = false;
			// 
			// komponentDoWalidacji1
			// 
			this.komponentDoWalidacji1._Kontrolka = this.podstawowaRadioButton;
			this.komponentDoWalidacji1._NazwaKontrolki = "Typ umowy";
			this.komponentDoWalidacji1._WiadomoscPoleWymagane = "Proszę wybrać typ umowy";
			this.komponentDoWalidacji1._WymaganeValidation += new Infra.Formy.ValidateControl(this.komponentDoWalidacji1__WymaganeValidation);
			// 
			// KPZATR_UP_NOWA
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 345);
			this.Name = "KPZATR_UP_NOWA";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zawarcie nowej umowy";
			this.groupDaneDoEdycji.ResumeLayout(false);
			this.groupDaneDoEdycji.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imionanazwiskoText)).EndInit();
			this.panelPrzyciski.ResumeLayout(false);
			this.groupWybranaOsoba.ResumeLayout(false);
			this.groupWybranaOsoba.PerformLayout();
			this.panelMid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.datadoDateEdit)).EndInit();
			this.groupTypUmowy.ResumeLayout(false);
			this.groupTypUmowy.PerformLayout();
			this.groupDodatkInformacje.ResumeLayout(false);
			this.groupDodatkInformacje.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataodDateEdit)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
