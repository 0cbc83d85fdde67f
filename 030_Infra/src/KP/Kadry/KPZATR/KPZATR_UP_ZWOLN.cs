/*
 * Dialog for ending an employment contract: it collects the end date, a termination code from a
 * dictionary, and an optional shortened notice period with its basis. OtworzOknoDoEdycji with the
 * contract argument must be called first, because it sets referencjaCtrl, which loading,
 * validation and saving all read. Confirming copies the form values onto the controller's contract
 * object and builds a matching work-history entry. It then refuses to continue if an absence is
 * registered after the end date. Otherwise it saves through the controller and closes.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Standardy.WyjatkiWlasne;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.Standardy;
using Infra.Usługi;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.KP.Slowniki;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Exceptions;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.KP.Exceptions;

namespace Infra.KP.Kadry.KPZATR
{
	public partial class KPZATR_UP_ZWOLN : Infra.GarmeTor.XKP.OknoEdycjaDanychXKOP
	{
		/// <summary>
		/// Set only by OtworzOknoDoEdycji. Holds the contract and history objects that
		/// buttonOK_Click fills in and saves.
		/// </summary>
		private CtrlKPZATR_UP referencjaCtrl;
		private Infra.Formy.InfraDateEdit datarozwDateEdit;
		private Infra.Formy.ProstySlownikKontrolka sposobrozwiazProstySlownik;
		/// <summary>
		/// Created on first use, either on entering the termination-code field or on clicking its
		/// search button. SprawdzKontrolke relies on one of those having happened.
		/// </summary>
		private CtrlKPSlZUmowy refctrlkpslzumowy;
		private CheckBox skrocwypowiedzCheck;
		private GroupBox groupDodatkInformacje;
		private Label labelDataRozwiaz;
		private Label labelSposobRozwiaz;
		private TextBox podstawaTextBox;
		/// <summary>
		/// The contract passed in when the window was opened. Start-date validation, the
		/// notice-basis toggle and the certificate question read this object, not
		/// referencjaCtrl.KpKUPiC.
		/// </summary>
		private KPKUPiC kpKUPiC;

		#region Metody Publiczne

		/// <summary>
		/// This overload only satisfies the base class and opens nothing; callers use the
		/// three-argument overload.
		/// </summary>
		public override void OtworzOknoDoEdycji(Form oknowywolujace, Infra.GarmeTor.XKP.ICtrlOknoWybranaOsobaXKOP referencjaCtrl_par)
		{
		}

		#region Właściwości

		protected override Infra.GarmeTor.XKP.ICtrlOknoWybranaOsobaXKOP ReferencjaCtrl
		{
			get
			{
				return this.referencjaCtrl;
			}
		}

		#endregion

		#region metody do zastąpienia w dziedziczących oknach

		protected override void WczytanieDanychWybranejOsoby()
		{
			// Nic nie robi w tej klasie
		}

		protected override Boolean SprawdzKontrolke(Object sender)
		{
			Boolean isValid = true;
			XKOP xkop_lok = referencjaCtrl.XKop;

			KPSlZUmowy slumowa_loc = null;
			switch (((Control)sender).Name)
			{
				case "datarozwDateEdit":
					if (this.datarozwDateEdit.Value < XKPConst.DataZerowa)
					{
						OknaDialogowe.AsteriskSzablon("Nieprawidłowa data rozwiązania umowy.");
						isValid = false;
					}
		
					break;
				case "sposobrozwiazProstySlownik":
					// With no code chosen, a blank entry for the contract type is checked, so an
					// empty field fails the existence check at the base date.
					slumowa_loc = (KPSlZUmowy)sposobrozwiazProstySlownik.Wartosc;
					if (slumowa_loc == null)
						slumowa_loc = new KPSlZUmowy(refctrlkpslzumowy.TypUmowy.Symbol);
					if (!KPSlZUmowy.CzyIstniejeWgDataZmUstawy(refctrlkpslzumowy.TypUmowy.Symbol, slumowa_loc.kod, refctrlkpslzumowy.DataBazowa))
					{
						OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP011(refctrlkpslzumowy.TypUmowy.Opis, refctrlkpslzumowy.DataBazowa));
						isValid = false;
					}
					break;
			}		
			
				return isValid;
		
		}

		protected override void Control_Validating(Object sender, CancelEventArgs e)
		{
			// Cancelling the event keeps focus on the invalid control.
			if (!SprawdzKontrolke(sender))
				e.Cancel = true;
		}

		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			// Every early return below leaves the window open, and nothing is saved.
			if (!InfraFormExtender.Validate(this)) return;
			KPKUPiC kpkupic_loc = referencjaCtrl.KpKUPiC;
			if (kpkupic_loc == null) return;		
			KPSlZUmowy kpslzum_lok = (KPSlZUmowy)sposobrozwiazProstySlownik.Wartosc;
			if (kpslzum_lok == null) return;	

			kpkupic_loc.kodZakoncz = kpslzum_lok.kod;
			kpkupic_loc.dataZakoncz = this.datarozwDateEdit.Value;
			kpkupic_loc.skOkWyp = this.skrocwypowiedzCheck.Checked;
			kpkupic_loc.skOkWypPodst = podstawaTextBox.Text;
			// The contract span from start date to end date is computed and stored in text form.
			kpkupic_loc.lLMMDD = PrzeksztalceniaLMD.ObliczenieLMD(kpkupic_loc.dataUmowyOd, kpkupic_loc.dataZakoncz).ToString();
			KPKHP kphp_loc = new KPKHP(kpkupic_loc.nrEwid, kpkupic_loc.typUmowy, kpkupic_loc.nrUmowy, kpkupic_loc.dataZakoncz);
			kphp_loc.dataZakoncz = kpkupic_loc.dataZakoncz;
			// The change type is the first character of the contract-end symbol.
			kphp_loc.typZmiany = TypZmianyHistoriaPracy.ZakonczenieUmowy.Symbol[0];
			kphp_loc.kodZwoln = kpkupic_loc.kodZakoncz;

			// These objects are assigned to the controller before the absence check, so they stay
			// there even if that check stops the save.
			referencjaCtrl.KpKUPiC = kpkupic_loc;
			referencjaCtrl.KpKHP = kphp_loc;

			//Sprawdzenie czy nie są zaplanowane absencje.
			KPAbsenc[] kpabsenc = KPAbsenc.DajAbsencjeWOkresie(new UmowaIdentyfikator(kpkupic_loc.nrEwid, kpkupic_loc.typUmowy, kpkupic_loc.nrUmowy)
				, kpkupic_loc.dataZakoncz.AddDays(1), new DateTime(2100, 12, 31), true);
			// Absences are searched from the day after the end date up to 31 Dec 2100. The first
			// one whose type code does not start with 'C' blocks the termination.
			foreach (var item in kpabsenc)
			{
				if (XSlSkPl.DajObiekt(item.kodAbsencji).typSkPl[0] != 'C')
				{
					MessageBox.Show("Istnieje zarejestrowana absencja po podanej dacie zwolnienia. Okres absencji od " 
						+ item.dataOd.Value.ToString("dd'/'MM'/'yyyy") + " do " + item.dataDo.Value.ToString("dd'/'MM'/'yyyy"),
						"Zakończenie umowy niemożliwe", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			bool docelowoPrzeniesienie = false;
			// The question is asked only when the contract has no certificate contract number,
			// meaning it is empty or "0". Answering Yes points the number at this contract and
			// tells the database save to carry it forward.
			if (kpKUPiC.nrUmSwiadPr == "" || kpKUPiC.nrUmSwiadPr == "0")
				docelowoPrzeniesienie = OknaDialogowe.QuestionSzablon("Czy zamierzasz wystawić świadectwo pracy po tej umowie?", "Świadectwo pracy")
					== DialogResult.Yes;
			if (docelowoPrzeniesienie)
				kpkupic_loc.nrUmSwiadPr = kpkupic_loc.nrUmowy;

			bool zpisano = false;
			try
			{
				zpisano = referencjaCtrl.ZapamietanieDanychDataSet();

			}
			catch (Infra.GarmeTor.XKP.Exceptions.Exception_NieokreslonyKPKalenNorRok e1)
			{
				OknaDialogowe.AsteriskSzablon(e1.Message);
				zpisano = true;
			}
			catch (Infra.KP.Exceptions.Exception_NieokreslonyObiektUmowy e2)
			{
				OknaDialogowe.AsteriskSzablon(e2.Message);
			}
			catch (Infra.KP.Exceptions.Exception_NieokreslonyObiektKPKHP e2)
			{
				OknaDialogowe.AsteriskSzablon(e2.Message);
			}
			if (zpisano)
			{
				referencjaCtrl.ZapisanieDanychDoBazy(true, docelowoPrzeniesienie);
				Close();
			}
		}

		protected override void buttonAnuluj_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#endregion

		#region Metody Prywatne

		public KPZATR_UP_ZWOLN()
		{
			InitializeComponent();
			this.Text = "Rozwiązanie umowy o pracę";
			infraFormExtender.ExtendForm();
		}

		#endregion

		protected Boolean WczytanieDanychWybranejOsoby(KPKUPiC kpkupic_par)
		{
			XKOP xkop_loc = this.referencjaCtrl.XKop;
			this.nrewidText.Text = xkop_loc.nrEwid.ToString();
			this.imionanazwiskoText.Text = xkop_loc.imie1 + ' ' + xkop_loc.imie2 + ' ' + xkop_loc.nazwisko;
			// Defaults to today. It is replaced by the contract's planned end date when that is
			// later than XKPConst.DataMinimalna.
			this.datarozwDateEdit.Value = DateTime.Now;
			this.skrocwypowiedzCheck.Checked = false;
			this.podstawaTextBox.Text = "";
			this.podstawaTextBox.Enabled = false;

			// Stored even when null, which makes the method return false without changing any
			// control.
			kpKUPiC = kpkupic_par;

			if (kpKUPiC == null)
				return false;

			if (kpkupic_par.dataUmowyDo > XKPConst.DataMinimalna)
				this.datarozwDateEdit.Value = kpkupic_par.dataUmowyDo;
			return true;

		}

		public void OtworzOknoDoEdycji(Form oknowywolujace, CtrlKPZATR_UP referencjaCtrl_par, KPKUPiC kpkupic_par)
		{
			if (kpkupic_par == null)
			{
				OknaDialogowe.ErrorSzablon(KomunikatyKP.KPZATR.KP005);
				return;
			}
			this.referencjaCtrl = referencjaCtrl_par;

			this.WczytanieDanychWybranejOsoby(kpkupic_par);

			this.datarozwDateEdit.Select();

			this.ShowDialog(oknowywolujace);
		}

		#region Zdarzenia Formularza

		private void sposobrozwiazProstySlownik_OnSzukajClick(object sender, EventArgs args)
		{
			KPZATRDataSet kpzatrdataset_lok = this.referencjaCtrl.CtrlKontekstowa.ZATRDataSet;
			try
			{
				if (refctrlkpslzumowy == null)
					refctrlkpslzumowy = CtrlKPSlZUmowy.DajUchwyt(this.referencjaCtrl.CtrlKontekstowa.UprawnieniaOperatora);
				// The lookup lists codes valid for the currently entered end date. Any failure is
				// shown to the user, and the field is left as it was.
				sposobrozwiazProstySlownik.Wartosc = (Standardy.IKlasaDziedzinowa)refctrlkpslzumowy.WywolaniePomocZPelnaObslugaDATAZMUSTAWY(datarozwDateEdit.Value, this);
			}
			catch (Exception ex)
			{
				OknaDialogowe.AsteriskSzablon(ex.Message);
			}

			try
			{
				kpzatrdataset_lok = (KPZATRDataSet)KPSlZUmowy.DajWszystko(kpzatrdataset_lok);
			}
			catch { }
		}

		#endregion	

		private void datarozwDateEdit_CustomValidation(object sender, Formy.CustomValidationEventArgs e)
		{
			if (datarozwDateEdit.Value < XKPConst.DataMinimalna)
			{
				e.ErrorMessage = "Nieprawidłowa data rozwiązania umowy.";
				e.CriticalError = true;
			}

			// Checked after the minimum-date rule, so when both rules fail, this message is the
			// one shown.
			if (this.kpKUPiC != null && datarozwDateEdit.Value < kpKUPiC.dataUmowyOd)
			{
				e.ErrorMessage = "Data rozwiązania umowy jest wcześniejsza niż data rozpoczęcia.";
				e.CriticalError = true;
			}
		}

		private void sposobrozwiazProstySlownik_Enter(object sender, EventArgs e)
		{
			if (refctrlkpslzumowy == null)
				refctrlkpslzumowy = CtrlKPSlZUmowy.DajUchwyt(this.referencjaCtrl.CtrlKontekstowa.UprawnieniaOperatora);
			// The dictionary is reloaded for the current end date each time the field gains focus.
			// The prefix is based on the contract type and the suffix on the date.
			refctrlkpslzumowy.WczytanieDanychKPSLZUMOWYDataSet(datarozwDateEdit.Value);

			sposobrozwiazProstySlownik.CzlonPrzed = KPSlZUmowy.CzlonPrzed(referencjaCtrl.typUmowy.Symbol);
			sposobrozwiazProstySlownik.CzlonPo = KPSlZUmowy.CzlonPo(datarozwDateEdit.Value);
		}

		/// <summary>
		/// Unchecking saves the typed basis into kpKUPiC and clears the box. Checking again
		/// restores that text, so the basis survives toggling.
		/// </summary>
		private void skrocwypowiedzCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (skrocwypowiedzCheck.Checked)
			{
				podstawaTextBox.Enabled = true;
				podstawaTextBox.Text = kpKUPiC.skOkWypPodst;
			}
			else
			{				
				kpKUPiC.skOkWypPodst = podstawaTextBox.Text;
				podstawaTextBox.Text = "";
				podstawaTextBox.Enabled = false;
			}
		}
	}
}
