#region Using Directives

using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.Refleksja;

#endregion

namespace Infra.GarmeTor
{
	/// <summary>
	/// Dialog modyfikacji/dodawania normy materiałowej dla zlecenia produkcyjnego.
	/// </summary>
	public partial class FrmXSZlecMatDM : Form
	{
		#region Constructors

		/// <summary>
		/// Tworzy dialog modyfikacji/dodawania normy materiałowej dla zlecenia produkcyjnego.
		/// </summary>
		/// <param name="upr">Operator wykonujący operację.</param>
		/// <param name="cntrl">Kontroler dla normy.</param>
		/// <param name="okresO">Aktualny okres.</param>
		public FrmXSZlecMatDM(Uprawnienia upr, CntrlXSZlecMat cntrl, XOkresy okresO)
		{
			InitializeComponent();
			ifeExtend.ExtendForm();
			this.upr = upr;
			this.cntrl = cntrl;
			this.okresO = okresO;
			ucxsZlecDaneZlecenia.SetUprawnienia(upr);
		}

		#endregion Constructors

		private void WyliczCeneSrednia()
		{
			// Oblicza cenę średnią surowca
			decimal cenaSrednia = 0;
			try
			{
				// Any parse failure, or a zero quantity (division by zero), is swallowed, leaving
				// the displayed average price at 0. Example: value 125,50 / quantity 4,000 gives
				// 31,38 after rounding to 2 places.
				decimal masa = decimal.Parse(txtNormaIlo.Text);
				cenaSrednia = Math.Round(decimal.Parse(txtNormaWar.Text) / masa, 2);
			}
			catch
			{
			}
			// Runs on every text change of either norm field, so the average price tracks typing,
			// including transient unparsable text.
			txtCenaSr.Wartosc = cenaSrednia;
		}

		private void PrzepiszDaneDoKontrolek(XSZlecMat ent)
		{
			// Daje dane obiektu do okna
			ucxsZlecDaneZlecenia._Zlecenie = zlec;
			pskSyMat.Text = ent.syMat;
			// normaIlo and normaWar are read with .Value, so the edited object must have both set.
			txtNormaIlo.Wartosc = ent.normaIlo.Value;
			txtNormaWar.Wartosc = ent.normaWar.Value;
			txtOpis.Text = ent.opis;
			txtStatus.Text = ent.status;
			// A null active flag is shown as unchecked.
			chkAktywny.Checked = ent.aktywny.HasValue ? ent.aktywny.Value : false;
			txtDataEdycji.Text = ent.dataCzas.ToString();
			txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
		}

		private void WlaczWylaczKontrolki(XSZlec zlec)
		{
			if (zlec == null)
			{
				pskSyMat.ReadOnly = true;
				txtNormaIlo.ReadOnly = true;
				txtNormaWar.ReadOnly = true;
				txtOpis.ReadOnly = true;
				txtStatus.ReadOnly = true;
				chkAktywny.Enabled = false;
			}
			else
			{
				pskSyMat.ReadOnly = false;
				txtNormaIlo.ReadOnly = false;
				txtNormaWar.ReadOnly = false;
				txtOpis.ReadOnly = false;
				txtStatus.ReadOnly = false;
				chkAktywny.Enabled = true;
			}
		}

		#region Publiczne metody

		/// <summary>
		/// Wyświetla dialog dodawania normy, po potwierdzeniu 
		/// zwraca dodany obiekt.
		/// </summary>
		/// <param name="oknoRodzica">Okno nadrzędne dialogu.</param>
		/// <returns>null gdy edycja została anulowana
		/// instancja z odpowiednimi zmianami gdy został naciśnięty klawisz ok
		/// </returns>
		internal XSZlecMat Dodaj(IWin32Window oknoRodzica)
		{
			return Dodaj(null, oknoRodzica);
		}

		/// <summary>
		/// Wyświetla dialog dodawania normy dla wskazanego zlecenia, po potwierdzeniu 
		/// zwraca dodany obiekt.
		/// </summary>
		/// <param name="zlecenie">Zlecenie, dla którego dodawana jest norma.</param>
		/// <param name="oknoRodzica">Okno nadrzędne dialogu.</param>
		/// <returns>null gdy edycja została anulowana
		/// instancja z odpowiednimi zmianami gdy został naciśnięty klawisz ok
		/// </returns>
		internal XSZlecMat Dodaj(XSZlec zlecenie, IWin32Window oknoRodzica)
		{
			dodawanie = true;
			// Last-edit date and operator mean nothing for a new record, so they are hidden when
			// adding.
			lblOpisData.Visible = false;
			txtDataEdycji.Visible = false;
			lblOpisOper.Visible = false;
			txtOper.Visible = false;
			Text += "dodawanie";
			zlec = zlecenie;
			ucxsZlecDaneZlecenia._Zlecenie = zlecenie;
			if (zlecenie == null)
			{
				// Odpalamy metodę jakbyśmy wybrali w ucxsZlecDaneZlecenia nic
				ucxsZlecDaneZlecenia__ZlecenieChanged(ucxsZlecDaneZlecenia, EventArgs.Empty);
			}
			else
			{
				// Focus goes straight to the material because the order is already chosen.
				pskSyMat.Select();
			}

			ShowDialog(oknoRodzica);

			// ent is only set by a successful save or cleared by cancel/failure; closing the
			// dialog any other way returns whatever ent holds.
			return ent;
		}

		/// <summary>
		/// Ustala dane do wyświetlenia, wyświetla dialog, po potwierdzeniu 
		/// zwraca zmodyfikowany obiekt.
		/// </summary>
		/// <param name="zlecMat">Obiekt do pokazania.</param>
		/// <param name="oknoRodzica">Okno nadrzędne dialogu.</param>
		/// <returns>null gdy edycja została anulowana
		/// instancja z odpowiednimi zmianami gdy został naciśnięty klawisz ok
		/// </returns>
		internal XSZlecMat Modyfikuj(XSZlecMat zlecMat, IWin32Window oknoRodzica)
		{
			modyfikowany = zlecMat;
			CntrlXSZlec cntrlZlec = CntrlXSZlec.DajUchwyt(upr);
			// The order is loaded here so the order panel shows it; PrzepiszDaneDoKontrolek
			// assigns zlec to that panel, so this must come first.
			zlec = cntrlZlec.DajZlecenie(zlecMat.okresO.Value, zlecMat.syZlec);
			PrzepiszDaneDoKontrolek(zlecMat);
			pskSyMat.ReadOnly = true;
			ucxsZlecDaneZlecenia._EdycjaDozwolona = false;
			ucxsZlecDaneZlecenia.TabStop = false;
			Text += "modyfikacja";
			ShowDialog(oknoRodzica);

			return ent;
		}

		#endregion Publiczne metody
		#region Zdarzenia

		/// <summary>
		/// Read-only controls are taken out of the tab order and editable ones put back in; the
		/// same rule applies to the two handlers below.
		/// </summary>
		private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
		{
			InfraTextBox ktr = sender as InfraTextBox;
			if (ktr != null)
				ktr.TabStop = !ktr.ReadOnly;
		}

		private void prostySlownikKontrolka_ReadOnlyChanged(object sender, EventArgs e)
		{
			ProstySlownikKontrolka ktr = sender as ProstySlownikKontrolka;
			if (ktr != null)
				ktr.TabStop = !ktr.ReadOnly;
		}

		private void numBox_ReadOnlyChanged(object sender, EventArgs e)
		{
			NumBox ktr = sender as NumBox;
			if (ktr != null)
				ktr.TabStop = !ktr.ReadOnly;
		}

		private void ucxsZlecDaneZlecenia__ZlecenieChanged(object sender, EventArgs e)
		{
			zlec = ucxsZlecDaneZlecenia._Zlecenie;
			WlaczWylaczKontrolki(zlec);
		}

		private void txtNormaIlo_TextChanged(object sender, EventArgs e)
		{
			WyliczCeneSrednia();
		}

		private void txtNormaWar_TextChanged(object sender, EventArgs e)
		{
			WyliczCeneSrednia();
		}

		private void pskSyMat_OnSzukajClick(object sender, EventArgs args)
		{
			CntrlRefleksja cntrlR = new CntrlRefleksja(upr);
			string wynik = cntrlR.MELVONIAWyszukajSyMat(this);
			if (!string.IsNullOrEmpty(wynik))
				pskSyMat.Text = wynik; // Uaktualnia się właściwość pskSyMat.Wartość
			else
				pskSyMat.Text = "";
		}

		private void pskSyMat_OnTextChange(object sender, EventArgs args)
		{
			// The unit of measure is refreshed only when the typed symbol resolves to an object;
			// otherwise the previous unit stays shown.
			IKlasaDziedzinowa kldz = pskSyMat.Wartosc;
			if (kldz != null)
			{
				CntrlRefleksja cr = new CntrlRefleksja(upr);
				string wynik = cr.MELVONIADajSyJeMi(kldz);
				txtSyJeMi.Text = wynik;
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			ent = null;
			Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (InfraFormExtender.Validate(this))
			{
				if (dodawanie)
				{
					CntrlRefleksja cntrlR = new CntrlRefleksja(upr);
					string wynik = cntrlR.MELVONIADajSyMat(pskSyMat.Wartosc);
					// The period is taken from the okresO passed to the constructor. zlec must be
					// non-null here; the material controls stay read-only until an order is chosen.
					ent = new XSZlecMat(okresO.okresO, zlec.syZlec, wynik,
						txtNormaIlo.Wartosc, txtNormaWar.Wartosc, txtOpis.Text, txtStatus.Text,
						chkAktywny.Checked, upr.Login, DateTime.Now);
					try
					{
						cntrl.DodajInt(ent);
						Close();
					}
					catch (Exception wyjatek)
					{
						// Clearing ent keeps the dialog open and makes the caller see null unless
						// a later save succeeds.
						ent = null; // Na znak żem niczego nie zrobił
						OknaDialogowe.DodawanieNiePowiodloSie(this, wyjatek);
					}
				}
				else
				{
					// The order, period and material keys come from the edited object, not the
					// controls; only the norm values, description, status and active flag change.
					ent = new XSZlecMat(modyfikowany.okresO, modyfikowany.syZlec, modyfikowany.syMat,
						txtNormaIlo.Wartosc, txtNormaWar.Wartosc, txtOpis.Text, txtStatus.Text,
						chkAktywny.Checked, upr.Login, DateTime.Now);
					try
					{
						cntrl.ModyfikujInt(ent);
						Close();
					}
					catch (Exception wyjatek)
					{
						ent = null; // Na znak żem niczego nie zrobił
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyjatek);
					}
				}
			}
		}

		#endregion Zdarzenia
	}
}
