/*
 * Dialog that adds or edits a WorkOrderExecution tied to a production order (XSZlec). Callers use
 * Dodaj or Modyfikuj, which set the mode, fill the controls, show the form modally and return ent.
 * btnOk_Click sets ent to the saved object only if the controller call succeeds; cancel or a
 * failed save leave it null. The chosen order zlec is state shared across the form: the order
 * control's change event refreshes it and unlocks the inputs, the date validators compare against
 * it, and saving passes it to the controller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
	public partial class FrmXSZlecWykDM : Form
	{
		/// <summary>
		/// Passed to every controller lookup; its Login stamps the operator fields of saved
		/// records.
		/// </summary>
		private Uprawnienia upr;
		private CntrlXSZlecWyk cntrl;
		private WorkOrderExecution ent;

		/// <summary>
		/// Record being edited in modify mode; its keys and its opening operator and time are
		/// copied into the saved object.
		/// </summary>
		private WorkOrderExecution modyfikowany;

		// Zebrane dane
		private XSZlec zlec;
		/// <summary>
		/// Period given to the constructor; its dataOd..dataDo range bounds the opening date check.
		/// </summary>
		private XOkresy okresO;

		/* Zmienna wskazuje, który tryb formularza został użyty. 
		 * W przypadku dodawania zmienna przyjmuje prawdę, 
		 * w przypadku modyfikacji fałsz.
		 */

		private bool dodawanie;

		/// <summary>
		/// Once the user accepts an opening date outside the period, later validations skip the
		/// question for the rest of this form's life.
		/// </summary>
		private bool zgodaNaDateSpozaZakresu;




		/// <summary>
		/// Metoda, która przepisuje dane z bazy do kontrolek.
		/// </summary>
		/// <param name="ent">Obiekt z danymi.</param>
		private void PrzepiszDaneDoKontrolek(WorkOrderExecution ent)
		{
			// Looks up the executor entry by period and syStan to fill the plant symbol and plant
			// name fields.
			CntrlXStanKosz ctrl = new CntrlXStanKosz(upr);

			XStanKosz zlecenie = ctrl.DajObiekt(ent.okresO.Value, ent.syStan);
			// Shows the order already held in zlec, not one taken from ent, so Modyfikuj loads
			// zlec before calling this.
			ucxsZlecDaneZlecenia1._Zlecenie = zlec;
			txtSyZak.Text = zlecenie.syZak;
			txtNaZak.Text = CntrlXZaklady.DajUchwyt(upr).DajObiekt(zlecenie.okresO.Value, zlecenie.syZak).naZak;

			pskSyStan.Text = ent.syStan;
			ideDzOtw.Value = ent.OpenDate.Value;
			// Optional dates are copied only when present; otherwise the date control stays empty.
			if (ent.CloseDate != null)
			{
				ideDzZam.Value = ent.CloseDate.Value;
			}
			if (ent.dzTerminWyk != null)
			{
				ideDzTerminWyk.Value = ent.dzTerminWyk.Value;
			}
			txtOpis.Text = ent.opis;
			txtStatus.Text = ent.status;

			txtDataEdycji.Text = ent.dataCzas.ToString();
			txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
		}

		/// <summary>
		/// Each ReadOnly change fires a ReadOnlyChanged handler that also updates TabStop.
		/// </summary>
		private void WlaczWylaczKontrolki(XSZlec zlec)
		{
			// With no order chosen, every input is locked; with one, the close date stays locked
			// while adding.
			if (zlec == null)
			{
				pskSyStan.ReadOnly = true;
				ideDzOtw.ReadOnly = true;
				ideDzZam.ReadOnly = true;
				ideDzTerminWyk.ReadOnly = true;
				txtOpis.ReadOnly = true;
				txtStatus.ReadOnly = true;
			}
			else
			{
				pskSyStan.ReadOnly = false;
				ideDzOtw.ReadOnly = false;
				ideDzZam.ReadOnly = (dodawanie);
				ideDzTerminWyk.ReadOnly = false;
				txtOpis.ReadOnly = false;
				txtStatus.ReadOnly = false;
			}
		}

		private bool CzyDanePoprawne()
		{
			// Asks only when the order is closed at the plant but no executor close date was
			// entered; answering No returns false and keeps the dialog open.
			if (zlec.dzZam != null && ideDzZam.ValueIsDbNull)
			{
				if (OknaDialogowe.TakNie("Zlecenie w zakładzie jest zamknięte, " +
					"a data zamknięcia u wykonawcy nie została wypełniona. " +
					"Czy zgasić datę zamknięcia w zakładzie?") != DialogResult.Yes)
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Publiczny konstruktor.
		/// </summary>
		/// <param name="upr">Uprawnienia użytkownika.</param>
		/// <param name="cntrl">Kontrolka z logiką obiektu.</param>
		public FrmXSZlecWykDM(Uprawnienia upr, CntrlXSZlecWyk cntrl, XOkresy okresO)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the extender works on controls that already exist.
			ifeExtend.ExtendForm();

			this.upr = upr;
			this.cntrl = cntrl;
			this.okresO = okresO;

			ucxsZlecDaneZlecenia1.SetUprawnienia(upr);
		}

		/// <summary>
		/// Metoda odpala okno w trybie dodawania.
		/// </summary>
		/// <param name="oknoRodzica">Okno rodzica wymagane do modalności.</param>
		/// <returns>Obiekt otrzymany przez formularz.</returns>
		internal WorkOrderExecution Dodaj(IWin32Window oknoRodzica)
		{
			// A null order lets the user pick one in the order control.
			return Dodaj(null, oknoRodzica);
		}

		internal WorkOrderExecution Dodaj(XSZlec zlecenie, IWin32Window oknoRodzica)
		{
			dodawanie = true;
			lblOpisData.Visible = false;
			txtDataEdycji.Visible = false;
			lblOpisOper.Visible = false;
			txtOper.Visible = false;

			Text += "dodawanie";
			zlec = zlecenie;
			ucxsZlecDaneZlecenia1._Zlecenie = zlecenie;
			// With no order, the change handler is called directly so the inputs start locked;
			// otherwise focus goes to the executor symbol.
			if (zlecenie == null)
			{
				ucxsZlecDaneZlecenia1__ZlecenieChanged(ucxsZlecDaneZlecenia1, EventArgs.Empty);
			}
			else
			{
				pskSyStan.Select();
			}

			// Blocks until Close is called, after which ent holds the result.
			this.ShowDialog(oknoRodzica);

			return ent;
		}

		/// <summary>
		/// Metoda odpala okno w trybie modyfikacji.
		/// </summary>
		/// <param name="zlecWyk">Obiekt klasy dziedzinowej zawierający aktualne dane.</param>
		/// <param name="oknoRodzica">Okno rodzica wymagane do modalności.</param>
		/// <returns>Obiekt otrzymany przez formularz.</returns>
		internal WorkOrderExecution Modyfikuj(WorkOrderExecution zlecWyk, IWin32Window oknoRodzica)
		{
			modyfikowany = zlecWyk;
			// Loads the parent order by period and order symbol so the validators and the save
			// step can use it.
			zlec = CntrlXSZlec.DajUchwyt(upr).DajZlecenie(zlecWyk.okresO.Value, zlecWyk.syZlec);
			PrzepiszDaneDoKontrolek(zlecWyk);

			// The executor and the order are keys of the record, so both are locked in modify
			// mode.
			pskSyStan.ReadOnly = true;
			ucxsZlecDaneZlecenia1._EdycjaDozwolona = false;
			ucxsZlecDaneZlecenia1.TabStop = false;

			Text += "modyfikacja";
			this.ShowDialog(oknoRodzica);

			return ent;
		}

		private void ideDzOtw__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Checks run in order: period range, then the plant opening date, then the close date.
			// The first failure sets CriticalError and returns.
			if (zlec == null || ideDzOtw.ValueIsDbNull)
			{
				return;
			}

			DateTime dzOtw = ideDzOtw.Value;

			if (dzOtw < okresO.dataOd || dzOtw > okresO.dataDo)
			{
				if (!zgodaNaDateSpozaZakresu)
				{
					if (OknaDialogowe.TakNie("Data otwarcia spoza bieżącego okresu obrotowego. Czy akceptujesz?") == DialogResult.Yes)
					{
						zgodaNaDateSpozaZakresu = true;
					}
					else
					{
						e.CriticalError = true;
						e.ErrorMessage = "Data otwarcia spoza bieżącego okresu obrotowego.";
						return;
					}
				}
			}

			// The executor may not open the order earlier than the plant opened it.
			if (dzOtw < zlec.dzOtw)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Data otwarcia zlecenia u wykonawcy mniejsza niż data otwarcia zlecenia w zakładzie.";
				return;
			}

			if (!ideDzZam.ValueIsDbNull)
			{
				DateTime dzZam = ideDzZam.Value;
				if (dzOtw > dzZam)
				{
					e.CriticalError = true;
					e.ErrorMessage = "Data otwarcia większa od daty zamknięcia.";
					return;
				}
			}
		}

		private void ideDzZam__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Compares the dates only when both are filled; the opening date validator covers the
			// reverse case.
			if (zlec == null || ideDzZam.ValueIsDbNull || ideDzOtw.ValueIsDbNull)
			{
				return;
			}

			DateTime dzOtw = ideDzOtw.Value;

			if (ideDzZam.Value < dzOtw)
			{
				e.CriticalError = true;
				e.ErrorMessage = "Data zamknięcia mniejsza od daty otwarcia.";
				return;
			}
		}

		/// <summary>
		/// This handler and the two below it take read-only controls out of the tab order; the as
		/// cast ignores senders of any other type.
		/// </summary>
		private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
		{
			InfraTextBox kontrolka = sender as InfraTextBox;
			if (kontrolka != null)
			{
				kontrolka.TabStop = !kontrolka.ReadOnly;
			}
		}

		private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
		{
			ProstySlownikKontrolka kontrolka = sender as ProstySlownikKontrolka;
			if (kontrolka != null)
			{
				kontrolka.TabStop = !kontrolka.ReadOnly;
			}
		}

		private void infraDateEdit_ReadOnlyChanged(object sender, EventArgs e)
		{
			InfraDateEdit kontrolka = sender as InfraDateEdit;
			if (kontrolka != null)
			{
				kontrolka.TabStop = !kontrolka.ReadOnly;
			}
		}

		private void ucxsZlecDaneZlecenia1__ZlecenieChanged(object sender, EventArgs e)
		{
			// Refreshes the shared zlec so the validators and the save step see the order now
			// shown.
			zlec = ucxsZlecDaneZlecenia1._Zlecenie;
			WlaczWylaczKontrolki(zlec);

			// Początkowa data otwarcia będzie ustawiona na bieżącą
			// datę w wypadku pomyślnego wybrania zlecenia
			if (dodawanie && ideDzOtw.ValueIsDbNull && !ideDzOtw.ReadOnly)
			{
				ideDzOtw.Value = DateTime.Now;
			}
		}

		private void pskSyStan_OnSzukajClick(object sender, EventArgs args)
		{
			// Opens the search dialog; a null result, such as after a cancel, leaves the current
			// value unchanged.
			CntrlXStanKosz ctrl = new CntrlXStanKosz(upr);
			XStanKosz klasa = ctrl.Szukaj(this);

			if (klasa != null)
			{
				pskSyStan.Wartosc = klasa;
			}
		}

		private void pskSyStan_OnTextChange(object sender, EventArgs args)
		{
			// Fills the plant fields only when the text resolves to an executor entry; otherwise
			// the previous values remain.
			XStanKosz k = pskSyStan.Wartosc as XStanKosz;
			if(k!=null){
				txtSyZak.Text = k.syZak;
				XZaklady z = CntrlXZaklady.DajUchwyt(upr).DajObiekt(k.okresO.Value,k.syZak);
				txtNaZak.Text = z.naZak;
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			ent = null;
			Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Control validation, including the two custom date validators, runs before the
			// closed-order prompt.
			if (InfraFormExtender.Validate(this) && CzyDanePoprawne())
			{
				if (dodawanie)
				{
                    // New record: the opening and modification operator and time are both the
                    // current login and the current time.
                    ent = new WorkOrderExecution(
                        CntrlXOkresy.okresFirmy.okresO,
						((XStanKosz)pskSyStan.Wartosc).syStan,
						zlec.syZlec,
						ideDzOtw.Value,
						ideDzZam.ValueIsDbNull ? null : (DateTime?)ideDzZam.Value,
						ideDzTerminWyk.ValueIsDbNull ? null : (DateTime?)ideDzTerminWyk.Value,
						txtOpis.Text,
						txtStatus.Text,
						upr.Login,
						DateTime.Now,
						upr.Login,
						DateTime.Now
					);

					try
					{
						// On failure, ent is reset and zlec is reloaded from the order control, so
						// the dialog stays open for a retry.
						cntrl.DodajInt(ent, zlec);
						Close();
					}
					catch (Exception xcp)
					{
						ent = null;
						zlec = ucxsZlecDaneZlecenia1._Zlecenie;
						OknaDialogowe.DodawanieNiePowiodloSie(this, xcp);
					}
				}
				else
				{
					// Modify mode keeps the keys and the opening operator and time from
					// modyfikowany; only the modification stamp is refreshed.
					ent = new WorkOrderExecution(
						modyfikowany.okresO,
						modyfikowany.syStan,
						modyfikowany.syZlec,
						ideDzOtw.Value,
						ideDzZam.ValueIsDbNull ? null : (DateTime?)ideDzZam.Value,
						ideDzTerminWyk.ValueIsDbNull ? null : (DateTime?)ideDzTerminWyk.Value,
						txtOpis.Text,
						txtStatus.Text,
						modyfikowany.operOtw,
						modyfikowany.dataOtw,
						upr.Login,
						DateTime.Now
					);

					try
					{
						cntrl.ModyfikujInt(ent, zlec);
						Close();
					}
					catch (Exception xcp)
					{
						ent = null;
						zlec = ucxsZlecDaneZlecenia1._Zlecenie;
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, xcp);
					}
				}
			}
		}
	}
}
