#region --- using -----------------------------------------------------------

using System;
using Infra.Standardy;
using Infra.Formy;
using Infra.Slowniki;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;

#endregion -------------------------------------------------------------------

namespace Infra.GarmeTor
{

#region --- Forma: Adres do korespondencji ----------------------------------------------------

public partial class FrmAdresDM : Form
{
	#region --- Zmienne ---------------------------------------------------------

	// Referencja do kontrolki
	private CntrlXSlKth cntrl;
	// Uprawnienia użytkownika
	private Bezpieczenstwo.Uprawnienia upr;
	// Tryb pracy formy
	private Boolean modyfikacja;
	// Aktualnie edytowany element
	private Counterparty kth;
	// Aktualnie edytowany adres
	private XSlKthKoresp modyfikowanyAdr;
	// Zwracany element
	private XSlKthKoresp entAdr;

	#endregion ---------------------------------------------------------------

	#region --- Konstruktor -----------------------------------------------------

	public FrmAdresDM(CntrlXSlKth cntrl, Bezpieczenstwo.Uprawnienia upr)
	{
		InitializeComponent();
		this.upr = upr;
		this.cntrl = cntrl;

		// załadowanie grup adresów do combobox'a
		XSlKthKoresp.DajGrupy(this.ds, "Grupy");

		// Nazwa grupy adresów z parametrów globalnych
		XParGlob d = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO,
			"10NAZWGR");
		// When the global parameter is missing, the label keeps its designer text.
		if (d != null)
			lblGrupa.Text = d.tekstParam;

		// Podłączenie rozszerzenia formy
		infraFormExtender1.ExtendForm();
		}

	#endregion ---------------------------------------------------------------

	#region --- Walidacja -------------------------------------------------------

	// Walidacja: uzupełnienie nazwy pełnej nazwą skróconą
	private void txtAdrNaKth1__CustomValidation(Object sender, CustomValidationEventArgs e)
	{
		// An empty short name is a critical error; a filled one is copied into an empty full name,
		// so the full name can be left blank when the short name is set.
		if (txtAdrNaSkrKth.Text != "")
		{
			if (txtAdrNaKth1.Text == "")
				txtAdrNaKth1.Text = txtAdrNaSkrKth.Text;
			}
		else
		{
			e.CriticalError = true;
			e.ErrorMessage = "To pole jest wymagane";
			}
		}

	#endregion ---------------------------------------------------------------

	// Zwraca encję z wypełnionymi danymi
	internal XSlKthKoresp DopiszAdres(Counterparty x, IWin32Window oknoRodzica)
	{
		// Zapisujemy dane w zmiennej lokalnej
		kth = x;

		// The mode word is appended to the designer caption, giving "Adres do korespondencji -
		// dodawanie"; calling this twice on one instance would append it again.
		this.Text = this.Text + "dodawanie";
		modyfikacja = false;
		txtAdrNaSkrKth.Select();
		ShowDialog(oknoRodzica);
		// entAdr is set only in btnOK_Click after the save succeeds, so null here means the dialog
		// was cancelled or closed without saving; callers must check for null.
		return entAdr;
		}

	// Wypełnia pola formy danymi adresu i aktywuje
	// formę w trybie modyfikacji. Zwraca zmodyfikowany obiekt.
	internal XSlKthKoresp ModyfikujAdres(Counterparty x, XSlKthKoresp xAdr, IWin32Window oknoRodzica)
	{
		// Zapisujemy dane w zmiennej lokalnej
		kth = x;

		this.Text = this.Text + "modyfikacja";
		modyfikacja = true;

		modyfikowanyAdr = xAdr;
		txtAdrKodPoczt.Text = xAdr.kodPoczt;
		txtAdrNaKth1.Text = xAdr.naKth1;
		txtAdrNaKth2.Text = xAdr.nakth2;
		txtAdrNaKth3.Text = xAdr.naKth3;
		txtAdrNaKth4.Text = xAdr.naKth4;
		txtAdrNaKth5.Text = xAdr.naKth5;
		txtAdrNaKth6.Text = xAdr.naKth6;
		txtAdrNaSkrKth.Text = xAdr.naSkrKth;
		txtAdrNrDomu.Text = xAdr.nrDomu;
		txtAdrNrLokalu.Text = xAdr.nrLokalu;
		txtAdrUlica.Text = xAdr.ulica;
		pskAdrKraj.Text = xAdr.syKraj;

		// idMiejscowosc and idPocztaMiejsc are read with .Value only when set, so an address with
		// no city or post office id leaves those selections empty.
		if (xAdr.idMiejscowosc.HasValue)
			mcbAdrIdMiejscowosci.SelectedValue = xAdr.idMiejscowosc.Value;
		if (xAdr.idPocztaMiejsc.HasValue)
			mcbAdrIdPocztaMiejscowosc.SelectedValue = xAdr.idPocztaMiejsc.Value;

		cmbGrupa.Text = xAdr.grupa;

		txtAdrNaSkrKth.Select();
		ShowDialog(oknoRodzica);
		return entAdr;
		}

	#region --- Wydarzenia ------------------------------------------------------

	private void btnOK_Click(object sender, EventArgs e)
	{
		// Walidacja pól forumlarza
		if (!InfraFormExtender.Validate(this))
			return;

		// Przypadek: dodaj nowy
		if (!modyfikacja)
		{
			// A new address goes in with 0 as its sequence number and the current login and time
			// as operator and timestamp; the edit path keeps the stored sequence number, operator
			// and timestamp.
			entAdr = new XSlKthKoresp(
				kth.sySlow,
				kth.Symbol,
				0,
				pskAdrKraj.Text,
				txtAdrNaSkrKth.Text,
				txtAdrNaKth1.Text,
				txtAdrNaKth2.Text,
				txtAdrNaKth3.Text,
				txtAdrNaKth4.Text,
				txtAdrNaKth5.Text,
				txtAdrNaKth6.Text,
				txtAdrKodPoczt.Value.ToString(),
				mcbAdrIdPocztaMiejscowosc.SelectedValue,
				mcbAdrIdMiejscowosci.SelectedValue,
				txtAdrUlica.Text,
				txtAdrNrDomu.Text,
				txtAdrNrLokalu.Text,
				false,
				cmbGrupa.Text,
				upr.Login,
				DateTime.Now);
			
			// Próba dodania adresu do bazy
			try
			{
				// If the save throws, the dialog stays open with the entered data so the user can
				// correct it or cancel; entAdr is cleared at that point.
				cntrl.DopiszAdrInt(entAdr);
			}
			catch (Exception blad)
			{
				entAdr = null;
				Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, blad);
				return;
				}

			// Zamykanie okna w trybie udanego dodawania
			this.Close();
			return;
			}

		// Przypadek: modyfikuj istniejący
		entAdr = new XSlKthKoresp(
			kth.sySlow,
			kth.Symbol,
			modyfikowanyAdr.nrKol,
			pskAdrKraj.Text,
			txtAdrNaSkrKth.Text,
			txtAdrNaKth1.Text,
			txtAdrNaKth2.Text,
			txtAdrNaKth3.Text,
			txtAdrNaKth4.Text,
			txtAdrNaKth5.Text,
			txtAdrNaKth6.Text,
			txtAdrKodPoczt.Value.ToString(),
			mcbAdrIdPocztaMiejscowosc.SelectedValue,
			mcbAdrIdMiejscowosci.SelectedValue,
			txtAdrUlica.Text,
			txtAdrNrDomu.Text,
			txtAdrNrLokalu.Text,
			false,
			cmbGrupa.Text,
			modyfikowanyAdr.oper,
			modyfikowanyAdr.dataCzas);
		try
		{
			cntrl.ModyfikujAdrInt(entAdr);
		}
		catch (Exception blad)
		{
			entAdr = null;
			Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, blad);
			return;
			}

		// Zamykanie okna w trybie udanej modyfikacji
		this.Close();
		}

	private void btnAnuluj_Click(object sender, EventArgs e)
	{
		// Cleared so the caller always gets null when the dialog is cancelled.
		entAdr = null;
		this.Close();
		}

	private void pskAdrKraj_OnSzukajClick(object sender, EventArgs args)
	{
		// Otwieramy słownik państw
		XPanstwa p = CntrlXPanstwa.DajUchwyt(upr).Szukaj(this);
		if (p != null)
		{
			// Only a picked country overwrites the field; closing the dictionary without a choice
			// leaves the current code.
			pskAdrKraj.Text = p.CountryCode;
			}
		}

	#endregion ---------------------------------------------------------------
	}

#endregion ----------------------------------------------------------------

}
