/*
 * A modal dialog that adds, modifies or displays one XZaklady record of the dictionary described
 * by the DictionaryHeader passed to the constructor. The caller picks the mode by calling Dodaj,
 * Modyfikuj or Metryczka. Each of these sets up the controls and then blocks in ShowDialog.
 * btnOk_Click validates the form, builds a new XZaklady and hands it to CntrlXZaklady. A cancel or
 * a failed save leaves ent null, so Dodaj and Modyfikuj then return null. How the symbol is
 * handled depends on the header: with nrAuto it is numbered on save, and otherwise the typed
 * symbol is padded and checked against the range and existing records.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using C1.Win.C1Input;
using Infra.Konwersje;

namespace Infra.GarmeTor
{
	public partial class FrmXZakladyDM : Form
	{
		private Uprawnienia upr;
		private CntrlXZaklady cntrl;
		private XZaklady ent;
		/// <summary>
		/// The record given to Modyfikuj; its okresO and syZak carry over unchanged into the saved
		/// entity.
		/// </summary>
		private XZaklady modyfikowany;
		private DictionaryHeader nagObEw;
		/// <summary>
		/// Set only by Dodaj; it selects the add branch on Ok and turns on the symbol checks in
		/// custom validation.
		/// </summary>
		private bool dodawanie = false;
		/// <summary>
		/// The period given to Dodaj, used for the new record, the duplicate check and the
		/// next-number lookup.
		/// </summary>
		private int okresODodawanie;

		internal FrmXZakladyDM(Uprawnienia upr, CntrlXZaklady cntrl, DictionaryHeader nagObEw)
		{
			InitializeComponent();
			this.ifeExtend.ExtendForm();

			this.upr = upr;
			this.cntrl = cntrl;
			this.nagObEw = nagObEw;
		}

		private void FrmXZakladyDM_Load(object sender, EventArgs e)
		{
			this.txtSySlowNzSlow.Text = nagObEw.sySlow + " " + nagObEw.nzSlow;
		}

		private void PrzygotujTxtSyZak()
		{
			// The mask and length come from the header and replace the designer's MaxLength of 3.
			this.txtSyZak.MaskInfo.EditMask = nagObEw.obraz;
			this.txtSyZak.MaxLength = nagObEw.dlSymbUzyt;

			// With automatic numbering the box only shows a placeholder "0" and is neither
			// editable nor required; btnOk_Click computes the real symbol.
			if (nagObEw.nrAuto)
			{
				txtSyZak.EditMask = "9";
				txtSyZak.Text = "0";
				txtSyZak.ReadOnly = true;
				txtSyZak._PoleWymagane = false;
				lblKomentarz.Visible = true;
			}
		}

		private void PrzepiszDaneDoKontrolek(XZaklady ent)
		{
			this.txtSyZak.Text = ent.syZak;
			this.txtGrZak.Text = ent.grZak;
			this.txtNaZak.Text = ent.naZak;
			this.txtLokalizacja.Text = ent.lokalizacja;
			this.txtOpis.Text = ent.opis;
			this.txtOper.Text = upr.DajOpisUzytkownika(ent.oper);
			this.txtDataEdycji.Text = ent.dataCzas.ToString();
		}

		private string PoprawSyZak(string syZak)
		{
			//byc moze trzeba wypelnic zerami

			string s = syZak;

			//symbole numeryczne wypelniamy zerami
			if (nagObEw.typSymb == 'N')
			{
				// Only numeric symbol types are padded to the header's symbol length; other types
				// are returned as typed.
				s = syZak.DopZerami(nagObEw.dlSymbUzyt);
			}
			return s;
		}


		internal XZaklady Dodaj(int okresO, IWin32Window oknoRodzica)
		{
			this.dodawanie = true;
			this.okresODodawanie = okresO;

			// The last-edit fields are hidden because a new record has no history yet.
			lblOpisData.Visible = false;
			txtDataEdycji.Visible = false;
			lblOpisOper.Visible = false;
			txtOper.Visible = false;

			PrzygotujTxtSyZak();

			//zmien napis
			this.Text = this.Text + "dodawanie";


			//slabosc  okienka daw se ustawia zaznaczenie na kontrolce
			//w ktorej po raz pierwszy kliknelismy i najpierw wykonuje ten algorytm
			//to nie mozemy skoii ustawi fokusa na txtker jezeli ma ist numer auto
			//po czym i tak daw sobie go ustawi na chwyconej kontrolce
			//dlatego najpierw trzeba chwycic txtSyZak

			if (nagObEw.nrAuto)
				this.txtGrZak.Select();
			else
				this.txtSyZak.Select();


			// ShowDialog blocks until Close; by then ent holds the saved entity or null.
			this.ShowDialog(oknoRodzica);
			return this.ent;
		}

		internal XZaklady Modyfikuj(XZaklady zaklad, IWin32Window oknoRodzica)
		{
			this.modyfikowany = zaklad;

			PrzepiszDaneDoKontrolek(zaklad);

			// The symbol identifies the record and stays fixed; its custom checks are skipped
			// because dodawanie is false.
			txtSyZak.ReadOnly = true;
			this.txtGrZak.Select();

			this.Text = this.Text + "modyfikacja";
			this.ShowDialog(oknoRodzica);
			return this.ent;
		}

		/// <summary>
		/// View-only mode; making the boxes read-only also removes them from the tab order through
		/// infraTextBox_ReadOnlyChanged.
		/// </summary>
		internal void Metryczka(XZaklady ent, IWin32Window oknoRodzica)
		{
			PrzepiszDaneDoKontrolek(ent);

			txtSyZak.ReadOnly = true;
			txtGrZak.ReadOnly = true;
			txtNaZak.ReadOnly = true;
			txtLokalizacja.ReadOnly = true;
			txtOpis.ReadOnly = true;

			btnAnuluj.Text = "&Ok";
			btnOk.Visible = false;

			this.Text = this.Text + "metryczka";
			this.ShowDialog(oknoRodzica);
		}

		private void txtSyZak__CustomValidation(object sender, Formy.CustomValidationEventArgs e)
		{
			// The range check runs first and the duplicate check second; in this branch dodawanie
			// is true, so the period used is okresODodawanie.
			if (dodawanie && !nagObEw.nrAuto)
			{
				string s = PoprawSyZak(this.txtSyZak.Value.ToString());
				if (!nagObEw.CzySymbolWZakresie(s))
				{
					e.CriticalError = true;
					e.ErrorMessage = string.Format("Symbol zakładu spoza ustalonego zakresu (\"{0}\" do \"{1}\").", nagObEw.ZakresOd, nagObEw.ZakresDo);
					return;
				}

				if (XZaklady.CzyIstnieje(dodawanie ? okresODodawanie : modyfikowany.okresO.Value, s))
				{
					e.CriticalError = true;
					e.ErrorMessage = "Symbol zakładu już występuje.";
				}
			}
		}

		private void infraTextBox_ReadOnlyChanged(object sender, EventArgs e)
		{
			Formy.InfraTextBox iTxt = sender as Formy.InfraTextBox;

			if (iTxt != null)
			{
				// Read-only InfraTextBoxes leave the tab order and editable ones rejoin it.
				iTxt.TabStop = !iTxt.ReadOnly;
			}
		}


		private void btnAnuluj_Click(object sender, EventArgs e)
		{
			// Clearing ent makes Dodaj and Modyfikuj return null after a cancel.
			this.ent = null;
			this.Close();
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (Formy.InfraFormExtender.Validate(this))
			{
				if (dodawanie)
				{

					string nowySyZak = null;

					//czy nagnadaemy symbol zakladu???
					if (nagObEw.nrAuto)
					{
						// The next number comes from okresODodawanie, the period the entity is
						// saved under. The lower bound ZakresOd raises the number and the result is
						// checked against the full range; int.Parse throws if ZakresOd is not numeric.
						int wyliczornyNrKolejny = XZaklady.DajNumerKolejny(this.okresODodawanie);

						//to wez na starcie numer 1
						//albo wart z param GUS.ObEw.OdDo
						if (wyliczornyNrKolejny < int.Parse(nagObEw.ZakresOd))
						{
							wyliczornyNrKolejny = int.Parse(nagObEw.ZakresOd);
						}

						// Example: next number 1 with ZakresOd "100" becomes 100, then it is
						// padded to dlSymbUzyt.
						nowySyZak = wyliczornyNrKolejny.ToString().DopZerami(nagObEw.dlSymbUzyt);
						if (!nagObEw.CzySymbolWZakresie(nowySyZak))
						{
							// An out-of-range number leaves the dialog open and saves nothing.
							OknaDialogowe.AsteriskSzablon(string.Format("Symbol zakładu spoza ustalonego zakresu (\"{0}\" do \"{1}\").", nagObEw.ZakresOd, nagObEw.ZakresDo), "Uwaga!", this);
							return;
						}
					}
					else
					{
						nowySyZak = PoprawSyZak(this.txtSyZak.Value.ToString());
					}

					this.ent = new XZaklady(this.okresODodawanie,
						"XSZ", nowySyZak, this.txtGrZak.Text, this.txtNaZak.Text, this.txtLokalizacja.Text,
						this.txtOpis.Text, upr.Login, DateTime.Now);
					try
					{
						this.cntrl.DodajInt(this.ent);
						this.Close();
					}
					catch (Exception ex)
					{
						// A failed save clears ent and keeps the dialog open so the user can retry
						// or cancel.
						this.ent = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
					}
				}
				else
				{
					// The new entity keeps the original period and symbol, with a fresh operator
					// and timestamp.
					this.ent = new XZaklady(this.modyfikowany.okresO,
						"XSZ", this.modyfikowany.syZak, this.txtGrZak.Text, this.txtNaZak.Text, this.txtLokalizacja.Text,
						this.txtOpis.Text, upr.Login, DateTime.Now);
					try
					{
						this.cntrl.ModyfikujInt(this.ent);
						this.Close();
					}
					catch (Exception ex)
					{
						this.ent = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
					}
				}
			}
		}

		private void txtSyZak_Leave(object sender, EventArgs e)
		{
			//chcemy tu dopisac zera albo uciac za dlugi fragment
			string nowySyZak = PoprawSyZak(this.txtSyZak.Value.ToString());
			// The box shows the padded form, which matches what PoprawSyZak produces on save.
			this.txtSyZak.MaskInfo.Content = nowySyZak;
		}
	}
}
