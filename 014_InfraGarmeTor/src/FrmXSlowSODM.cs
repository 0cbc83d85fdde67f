/*
 * A modal dialog adds or edits one entry of the segment described by the DictionaryHeader. A
 * caller builds it with permissions, a controller and the header, then calls Dodaj or Modyfikuj.
 * Each call sets up the fields, shows the dialog and returns the field ent. btnOk_Click builds a
 * new XSlowSO and hands it to the controller. ent is left set only when that call succeeds, and it
 * is null after a cancel or a failed save. The dodawanie flag, set only by Dodaj, puts both code
 * validation and the OK handler into add mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Konwersje;
using Infra.Standardy;

namespace Infra.GarmeTor
{
	public partial class FrmXSlowSODM : Form
	{
		#region Zmienne

		Uprawnienia upr = null;
		CntrlXSlowSO cntrl = null;

		XSlowSO ent = null;
		XSlowSO modyfikowany = null;

		DictionaryHeader nagObEw;

		bool dodawanie = false;

		#endregion

		#region Konstruktor

		public FrmXSlowSODM(Infra.Bezpieczenstwo.Uprawnienia upr,
			CntrlXSlowSO cntrl, DictionaryHeader nagObEw)
		{
			InitializeComponent();
			ifeExtend.ExtendForm();

			this.upr = upr;
			this.cntrl = cntrl;

			this.nagObEw = nagObEw;
		}

		#endregion

		#region Metody prywatne

		private void PrzygotujTxtKod()
		{
			// The mask and length come from the header. With nrAuto the code box shows "0", is
			// read-only and not required, because the real code is assigned in btnOk_Click.
			txtKod.MaskInfo.EditMask = nagObEw.obraz;
			txtKod.MaxLength = nagObEw.dlSymbUzyt;

			if (nagObEw.nrAuto)
			{
				txtKod.EditMask = "9";
				txtKod.Text = "0";
				txtKod.ReadOnly = true;
				txtKod._PoleWymagane = false;

				lblKomentarz.Visible = true;
			}
		}

		private void PrzepiszDaneDoKontrolek(XSlowSO ent)
		{
			txtKod.Text = ent.kod;
			txtNazwaSkr.Text = ent.nazwaSkr;
			txtOpis.Text = ent.opis;
		}

		/// <summary>
		/// Uzupełnia (jeżeli to potrzebne) kod do odpowiedniej długości (poprzez dodanie zer).
		/// </summary>
		/// <param name="kod">Kod do uzupełnienia.</param>
		/// <returns>Poprawiony kod.</returns>
		private string PoprawKod(string kod)
		{
			string wynik = kod;

			// Only numeric symbols ('N') are padded with zeros to dlSymbUzyt. Other types are
			// returned unchanged.
			if (nagObEw.typSymb == 'N')
				wynik = Strings.DopZerami(kod, nagObEw.dlSymbUzyt);

			return wynik;
		}

		#endregion

		#region Metody wewnętrzne

		internal XSlowSO Dodaj(IWin32Window oknoRodzica)
		{
			dodawanie = true;
			// The description field is shown only for data class "R".
			if (nagObEw.klasaDanych != "R")
			{
				lblOpis.Visible = false;
				txtOpis.Visible = false;
			}

			PrzygotujTxtKod();

			this.Text = this.nagObEw.nzSlow + ": Dopisz";

			// ShowDialog blocks until the form closes, so ent then holds the saved entry or null.
			this.ShowDialog(oknoRodzica);

			return ent;
		}

		internal XSlowSO Modyfikuj(XSlowSO slowSO, IWin32Window oknoRodzica)
		{
			modyfikowany = slowSO;

			PrzepiszDaneDoKontrolek(slowSO);

			if (nagObEw.klasaDanych != "R")
			{
				lblOpis.Visible = false;
				txtOpis.Visible = false;
			}

			// The code identifies the entry and cannot be changed while editing.
			txtKod.ReadOnly = true;
			txtNazwaSkr.Select();

			this.Text = this.nagObEw.nzSlow + ": Zmień";

			this.ShowDialog(oknoRodzica);

			return ent;
		}

		#endregion

		#region Kontrolki

		private void txtKod__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Only manually entered codes in add mode are checked. They are padded first so the
			// range and duplicate checks see the stored form.
			if (dodawanie && !nagObEw.nrAuto)
			{
				String kod = PoprawKod(txtKod.Value.ToString());

				if (!nagObEw.CzySymbolWZakresie(kod))
				{
					e.CriticalError = true;
					e.ErrorMessage = String.Format("Kod pozycji spoza ustalonego zakresu (\"{0}\" do \"{1}\").",
						nagObEw.ZakresOd, nagObEw.ZakresDo);
				}
				else if (XSlowSO.CzyIstnieje(nagObEw.sySlow, CntrlXOkresy.okresFirmy.okresO, kod))
				{
					e.CriticalError = true;
					e.ErrorMessage = "Kod pozycji już występuje.";
				}
			}
		}

		private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
		{
			InfraTextBox ctrl = sender as InfraTextBox;
			if (ctrl != null)
			{
				// Read-only boxes are taken out of the tab order.
				ctrl.TabStop = !ctrl.ReadOnly;
			}
		}

		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			ent = null;
			this.Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (InfraFormExtender.Validate(this))
			{
				if (dodawanie)
				{
					string kod = null;

					if (nagObEw.nrAuto)
					{
						int nrKolejny = XSlowSO.DajNumerKolejny(CntrlXOkresy.okresFirmy.okresO, nagObEw.sySlow);

						// The next number is raised to at least the range start. For example, next
						// 3 with ZakresOd "100" gives 100.
						if (nrKolejny < int.Parse(nagObEw.ZakresOd))
							nrKolejny = int.Parse(nagObEw.ZakresOd);

						kod = Strings.DopZerami(nrKolejny.ToString(), nagObEw.dlSymbUzyt);
					}
					else
						kod = PoprawKod(txtKod.Value.ToString());

					ent = new XSlowSO(nagObEw.sySlow, CntrlXOkresy.okresFirmy.okresO,
						kod, txtNazwaSkr.Text, txtOpis.Text, true,
						upr.Login, DateTime.Now);

					try
					{
						// The form closes only if the save succeeds. On an exception it stays open
						// and ent is cleared.
						cntrl.DodajInt(ent);
						this.Close();
					}
					catch (Exception ex)
					{
						ent = null;
						OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
					}
				}
				else
				{
					// Edits keep the original key fields and wirtualny flag. New entries always
					// get wirtualny true.
					ent = new XSlowSO(modyfikowany.sySlow, modyfikowany.okresO,
						modyfikowany.kod, txtNazwaSkr.Text, txtOpis.Text, modyfikowany.wirtualny,
						upr.Login, DateTime.Now);

					try
					{
						cntrl.ModyfikujInt(ent);
						this.Close();
					}
					catch (Exception ex)
					{
						ent = null;
						OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}
			}
		}

		#endregion
	}
}
