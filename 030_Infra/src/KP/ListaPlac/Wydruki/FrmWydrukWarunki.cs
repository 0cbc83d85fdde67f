/*
 * Collects the conditions for printing a payroll list and returns them through DaneWprowadzone
 * when the user confirms with OK. The print kind passed to a constructor decides, in
 * UstawFormeRodzajWydruku, which controls are shown, which are required and what the title says.
 * Load fills the payment dates, structure models with their segments, print currencies and, for
 * accumulated and monthly kinds, the payroll lists that can be ticked in the grid. Later changes
 * of date, month, summing period or currency reload the currencies and lists. Many handlers return
 * early until formaZaladowana is set at the end of Load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.Properties;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;

namespace Infra.KP.ListaPlac.Wydruki
{
	public partial class FrmWydrukWarunki : Form
	{
		private Uprawnienia upr;
		/// <summary>
		/// Null when the form is built by the constructor without a list, so only the single-list
		/// kinds may read it.
		/// </summary>
		private KPWyplatyRejestr listaPlac;
		/// <summary>
		/// Register code used in every list, date and currency lookup; for a single list it is
		/// copied from that list.
		/// </summary>
		private char rejestrLP;
		private RokMiesiac rokMiesiacObrach;
		private RodzajWydrukuEnum rodzajWydruku;
		/// <summary>
		/// Set only at the end of Load, so that selections made in code during loading do not
		/// trigger extra reloads through the gated handlers.
		/// </summary>
		private bool formaZaladowana;

		/// <summary>
		/// Entry for the balance currency in the currency combo. Other methods test for it by
		/// reference, so it is rebuilt or reset to null on each currency refresh.
		/// </summary>
		private KodOpis obiektWalutaBilansowa;

		#region Konstruktory

		/// <summary>
		/// For printing one existing list; register, year and month are read from the list's
		/// nullable fields. The kind check runs only after the chained constructor has built the
		/// whole form.
		/// </summary>
		public FrmWydrukWarunki(Uprawnienia upr, KPWyplatyRejestr listaPlac, RodzajWydrukuEnum rodzajWydruku)
			: this(upr, listaPlac, listaPlac.rejestrLP.Value, new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), rodzajWydruku)
		{
			// Only the four Pojedyncza kinds are accepted here; any other kind throws
			// ArgumentException.
			if ((rodzajWydruku != RodzajWydrukuEnum.PojedynczaKasowa)
				&& (rodzajWydruku != RodzajWydrukuEnum.PojedynczaPaski)
				&& (rodzajWydruku != RodzajWydrukuEnum.PojedynczaPokwitowaniowa)
				&& (rodzajWydruku != RodzajWydrukuEnum.PojedynczaZbiorcza))
			{
				throw new ArgumentException("rodzajWydruku - ten konstruktor tworzy okno dla wydruku z pojedynczej listy płac");
			}
		}

		/// <summary>
		/// For accumulated lists and the monthly summary; no list object exists, so listaPlac stays
		/// null.
		/// </summary>
		public FrmWydrukWarunki(Uprawnienia upr, char rejestrLP, RokMiesiac rokMiesiacObrach, RodzajWydrukuEnum rodzajWydruku)
			: this(upr, null, rejestrLP, rokMiesiacObrach, rodzajWydruku)
		{
			// Only the three Skumulowana kinds and ZbiorczoMiesiacPaski are accepted here.
			if ((rodzajWydruku != RodzajWydrukuEnum.SkumulowanaKasowa)
				&& (rodzajWydruku != RodzajWydrukuEnum.SkumulowanaPaski)
				&& (rodzajWydruku != RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
				&& (rodzajWydruku != RodzajWydrukuEnum.ZbiorczoMiesiacPaski))
			{
				throw new ArgumentException("rodzajWydruku - ten konstruktor tworzy okno dla wydruku skumulownej lub zbiorczo miesięcznej listy płac");
			}
		}

		/// <summary>
		/// Shared setup: stores the arguments that the later refresh methods read and fills the
		/// enum combos.
		/// </summary>
		private FrmWydrukWarunki(Uprawnienia upr, KPWyplatyRejestr listaPlac, char rejestrLP, RokMiesiac rokMiesiacObrach, RodzajWydrukuEnum rodzajWydruku)
		{
			InitializeComponent();

			// Uprawnienia
			this.upr = upr;
			this.listaPlac = listaPlac;
			this.rejestrLP = rejestrLP;
			this.rokMiesiacObrach = rokMiesiacObrach;
			this.rodzajWydruku = rodzajWydruku;

			infraFormExtender1.ExtendForm();

			// Items are added in enum order, so index 0 means Alfabetycznie here; Load relies on
			// that as the default. The captions come from the Format handlers.
			cmbDodatkoweKryterium.Items.AddRange(new object[] { DodatkoweKryteriumPodzialuEnum.Alfabetycznie, DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg, DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia, DodatkoweKryteriumPodzialuEnum.WgStanowiskKosztow });
			// Index 0 is MiesiacObrachunkowy, which UstawFormeRodzajWydruku selects for the
			// monthly kind.
			cmbOkresSumowaniaRodzaj.Items.AddRange(new object[] { OkresSumowaniaJakoEnum.MiesiacObrachunkowy, OkresSumowaniaJakoEnum.MiesiacWyplaty });
			// Index 0 is Dowolny, the default set for PojedynczaPaski.
			cmbSposobWyplaty.Items.AddRange(new object[] { SposobWyplatyEnum.Dowolny, SposobWyplatyEnum.Gotowka, SposobWyplatyEnum.Przelew });
			ucRokMcObrach.Uprawnienia = upr;
		}

		#endregion

		// ==============================
		// Wprowadzone dane

		public WydrukListyPlacWarunki DaneWprowadzone { get; private set; }

		// ==============================

		private GarmeTor.DSXSOUserMod.XSOUserRow WybranyModel
		{
			// Returns the row behind the current position of bdsModele, or null when the binding
			// has no current item, for example after the models table was cleared.
			get
			{
				GarmeTor.DSXSOUserMod.XSOUserRow model = null;
				if (bdsModele.Current != null)
				{
					DataRowView rowView = (DataRowView)bdsModele.Current;
					model = (GarmeTor.DSXSOUserMod.XSOUserRow)rowView.Row;
				}

				return model;
			}
		}

		/// <summary>
		/// Row of the segment chosen in cmbNumerSegmentu, which btnOK_Click turns into the segment
		/// number of the print conditions.
		/// </summary>
		private DSWarunkiWydrukuListyPlac.XSOModelRow WybranyNumerSegmentu
		{
			get
			{
				DSWarunkiWydrukuListyPlac.XSOModelRow rowNrSegm = null;
				if (bdsModele.Current != null)
				{
					DataRowView rowView = (DataRowView)bdsSegmenty.Current;
					rowNrSegm = (DSWarunkiWydrukuListyPlac.XSOModelRow)rowView.Row;
				}

				return rowNrSegm;
			}
		}

		#region Obsługa zdarzeń formatek

		/// <summary>
		/// Order matters: the kind setup fills the payment dates and the period and month, which
		/// the currency refresh reads; currencies must exist before the list refresh can choose
		/// lists by currency.
		/// </summary>
		private void FrmWydrukImiennyWarunki_Load(object sender, EventArgs e)
		{
			UstawFormeRodzajWydruku();
			
			// UstawFormeKryteriumDodatkowe casts SelectedItem to the enum, so a selection must
			// exist before it runs.
			cmbDodatkoweKryterium.SelectedIndex = 0;
			// Models are loaded before the criterion setup, which may pick the default model in
			// the combo.
			OdswiezModele();
			OdswiezWalutyWydruku();
			OdswiezListyPlacWydruku();

			UstawFormeKryteriumDodatkowe();

			// Selecting the first currency fires cmbWatulaWydruku_SelectedIndexChanged, which is
			// not gated, so the lists are loaded again with a currency chosen.
			if (cmbWatulaWydruku.Items.Count > 0)
			{
				cmbWatulaWydruku.SelectedIndex = 0;
			}

			// Uaktualnij rozmiary formatki do rozmiarów głównego panelu
			var panelHeightPreffered = tblParametry.PreferredSize.Height;
			var panelHeight = tblParametry.Height;
			var differentialHeight = panelHeightPreffered - panelHeight;
			this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height + differentialHeight);
			this.Height += differentialHeight;
			// The grid column was zeroed for single-list kinds, so the form also gives up the
			// group's width, 272 pixels from the designer.
			if (!grpListySkumulowane.Visible)
			{
				this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width - grpListySkumulowane.Width, this.MinimumSize.Height);
				this.Width -= grpListySkumulowane.Width;
			}

			formaZaladowana = true;
		}

		/// <summary>
		/// Supplies the Polish caption for each enum item; an item outside the four cases keeps the
		/// default text.
		/// </summary>
		private void cmbDodatkoweKryterium_Format(object sender, ListControlConvertEventArgs e)
		{
			switch ((DodatkoweKryteriumPodzialuEnum)e.ListItem)
			{
				case DodatkoweKryteriumPodzialuEnum.Alfabetycznie:
					e.Value = "Alfabetycznie";
					break;
				case DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg:
					e.Value = "Wg struktury organizacyjnej";
					break;
				case DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia:
					e.Value = "Wg grupy zatrudnienia";
					break;
				case DodatkoweKryteriumPodzialuEnum.WgStanowiskKosztow:
					e.Value = "Wg stanowisk kosztów";
					break;
			}
		}

		/// <summary>
		/// After loading, a new criterion changes which segment, model and sum controls are usable.
		/// </summary>
		private void cmbDodatkoweKryterium_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!formaZaladowana)
				return;

			UstawFormeKryteriumDodatkowe();
		}

		/// <summary>
		/// A different current model means a different set of segments. During loading
		/// OdswiezModele refreshes them itself.
		/// </summary>
		private void bdsModele_CurrentChanged(object sender, EventArgs e)
		{
			if (!formaZaladowana)
				return;

			OdswiezSegmentyModelu();
		}

		/// <summary>
		/// The current model number is kept first, because OdswiezModele clears the table and moves
		/// to the module's default model.
		/// </summary>
		private void cmbModelStrukturyOrg_BtnSzukajClick(object sender, EventArgs e)
		{
			var nrDef = WybranyModel?.NrDef;

			// Opens a model search owned by this form; a null result means nothing was chosen.
			var xso = new CntrlXSOUser(upr).SzukajTakzeRobocze(XKPConst.SymbolModulu, this);

			OdswiezModele();

			if (xso != null)
			{
				// A found model wins; otherwise the model chosen before the search is restored, if
				// there was one.
				WybierzModel(xso.nrDef.Value);
			}
			else if (nrDef != null)
			{
				WybierzModel(nrDef.Value);
			}
		}

		/// <summary>
		/// Not gated by formaZaladowana, so it also runs when the date list is set during loading.
		/// </summary>
		private void cmbDataWyplaty_SelectedIndexChanged(object sender, EventArgs e)
		{
			OdswiezWalutyWydruku();
			OdswiezListyPlacWydruku();
		}

		/// <summary>
		/// The month matters only for the monthly kind, where it selects both currencies and lists.
		/// </summary>
		private void ucRokMcObrach_RokMiesiacChanged(object sender, EventArgs e)
		{
			if (formaZaladowana)
			{
				OdswiezWalutyWydruku();
				OdswiezListyPlacWydruku();
			}
		}

		private void cmbOkresSumowaniaRodzaj_Format(object sender, ListControlConvertEventArgs e)
		{
			switch ((OkresSumowaniaJakoEnum)e.ListItem)
			{
				case OkresSumowaniaJakoEnum.MiesiacObrachunkowy:
					e.Value = "Miesiąc obrachunkowy";
					break;
				case OkresSumowaniaJakoEnum.MiesiacWyplaty:
					e.Value = "Miesiąc wypłaty";
					break;
			}
		}

		/// <summary>
		/// Changing between accounting month and payment month changes which lists and currencies
		/// belong to the chosen month.
		/// </summary>
		private void cmbOkresSumowaniaRodzaj_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (formaZaladowana)
			{
				OdswiezWalutyWydruku();
				OdswiezListyPlacWydruku();
			}
		}

		/// <summary>
		/// Currency decides which lists are loaded, and the balance currency loads them regardless
		/// of currency.
		/// </summary>
		private void cmbWatulaWydruku_SelectedIndexChanged(object sender, EventArgs e)
		{
			OdswiezListyPlacWydruku();
		}

		private void cmbSposobWyplaty_Format(object sender, ListControlConvertEventArgs e)
		{
			switch ((SposobWyplatyEnum)e.ListItem)
			{
				case SposobWyplatyEnum.Dowolny:
					e.Value = "Dowolny";
					break;
				case SposobWyplatyEnum.Gotowka:
					e.Value = "Gotówka";
					break;
				case SposobWyplatyEnum.Przelew:
					e.Value = "Przelew";
					break;
			}
		}

		/// <summary>
		/// A summary-only print has no per-person slips, so the page-break and envelope options are
		/// cleared and locked. Disabling the page-break box also fires its EnabledChanged handler.
		/// </summary>
		private void chkTylkoPodsumowanie_CheckedChanged(Object sender, EventArgs e)
		{
			if (chkTylkoPodsumowanie.Checked)
			{
				chkPasekOdNowejStrony.Checked = false;
				chkPasekOdNowejStrony.Enabled = false;
				chkAdresDoKopert.Checked = false;
				chkAdresDoKopert.Enabled = false;
			}
			else
			{
				chkPasekOdNowejStrony.Enabled = true;
				chkAdresDoKopert.Enabled = true;
			}
		}

		/// <summary>
		/// Both handlers keep the envelope option tied to the state of the page-break option.
		/// </summary>
		private void chkPasekOdNowejStrony_CheckedChanged(object sender, EventArgs e)
		{
			WlaczWylaczAdresDoKopert();
		}

		private void chkPasekOdNowejStrony_EnabledChanged(object sender, EventArgs e)
		{
			WlaczWylaczAdresDoKopert();
		}

		/// <summary>
		/// Nothing is returned unless the extender's validation passes, so controls marked
		/// required, such as the payment date for accumulated kinds, must have a value.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (InfraFormExtender.Validate(this))
			{
				// Uprawnienia operatora
				var cntrlListaPlac = new CntrlListaPlac(upr);

				// For accumulated kinds the first ticked list the operator may not print stops the
				// whole confirmation with a warning.
				if ((rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski)
					|| (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
					|| (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa))
				{
					foreach (var wybranaLista in dsWarunki.KPWyplatyRejestr.Where(r => r.CustWybor).Select(
						r => new ListaPlacId { OkresO = r.OkresO, RejestrLP = r.RejestrLP[0], RokObrach = r.RokObrach, McObrach = r.McObrach, NrListy = r.NrListy }).ToList())
					{
						if (!cntrlListaPlac.CzyOperatorUprawnionyDoListy(wybranaLista))
						{
							MessageBox.Show(string.Format("Nie masz wystarczających uprawnień do wydruku listy płac: {0}", wybranaLista),
								"Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
				}
				else if (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
				{
					// For the monthly kind a list the operator may not print is unticked and an
					// information message is shown, and processing goes on.
					foreach (var wybranaLista in dsWarunki.KPWyplatyRejestr.Where(r => r.CustWybor).ToList())
					{
						var idListaPlac = new ListaPlacId { OkresO = wybranaLista.OkresO, RejestrLP = wybranaLista.RejestrLP[0], RokObrach = wybranaLista.RokObrach, McObrach = wybranaLista.McObrach, NrListy = wybranaLista.NrListy };

						bool czyJestBrakUprawnienDoPojedynczejListy = false;
						if (!cntrlListaPlac.CzyOperatorUprawnionyDoListy(idListaPlac))
						{
							czyJestBrakUprawnienDoPojedynczejListy = true;
							wybranaLista.CustWybor = false;
						}

						if (czyJestBrakUprawnienDoPojedynczejListy)
						{
							MessageBox.Show("Listy płac wybrano wg uprawnień operatora", "Brak uprawnień do niektórych list",
								 MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				else
				{
					// Single-list kinds check only the list given to the constructor.
					var idListaPlac = new ListaPlacId(listaPlac);
					if (!cntrlListaPlac.CzyOperatorUprawnionyDoListy(idListaPlac))
					{
						MessageBox.Show(string.Format("Nie masz wystarczających uprawnień do wydruku listy płac: {0}", idListaPlac),
							"Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}

				// Stays null unless the kind uses a payment-method filter: PojedynczaPaski takes
				// the combo value, and the receipt kinds force Gotowka when the cash-only box is
				// ticked.
				SposobWyplatyEnum? sposobWyplaty = null;
				if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaPaski)
				{
					sposobWyplaty = (SposobWyplatyEnum)cmbSposobWyplaty.SelectedItem;
				}
				else if ((rodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa || rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
					&& chkTylkoGotowka.Checked)
				{
					sposobWyplaty = SposobWyplatyEnum.Gotowka;
				}

				// Fields tied to one kind are null for the others: the payment date only for
				// accumulated kinds, and the summing period, month and summary-only flag only for
				// the monthly kind.
				DaneWprowadzone = new WydrukListyPlacWarunki
				{
					CzyDrukowacKwotePrzyPokwitowaniu = chkPokwitowanieZKwota.Checked,
					CzyDrukowacSumyKryteriumDodatkowego = chkDrukujSumyKryteriumDodatkowe.Checked,
					CzySumaOgolemOdNowejStrony = chkPodsumowanieOdNowejStrony.Checked,
					DataWyplaty = (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa || rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski || rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa) ? new DateTime?((DateTime)cmbDataWyplaty.SelectedItem) : null,
					KryteriumDodatkowe = (DodatkoweKryteriumPodzialuEnum)cmbDodatkoweKryterium.SelectedItem,
					ListaPlac = listaPlac,
					OkresSumowaniaJako = (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski) ? (OkresSumowaniaJakoEnum?)cmbOkresSumowaniaRodzaj.SelectedItem : null,
					PodzialWgMiejscaWyplaty = rbKryteriumPodstawoweTak.Checked,
					RejestrLP = rejestrLP,
					RodzajWydruku = rodzajWydruku,
					RokMiesiacObrachWyplaty = (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski) ? ucRokMcObrach.WybranyMiesiac : null,
					TylkoPodsumowania = (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski) ? (bool?)chkTylkoPodsumowanie.Checked : null,
					WalutaWydrukuBilansowa = cmbWatulaWydruku.SelectedItem == obiektWalutaBilansowa,
					WalutaWydrukuSymbol = (string)cmbWatulaWydruku.SelectedValue,
					KazdyPasekOdNowejStrony = chkPasekOdNowejStrony.Checked,
					WydrukKopertowy = chkAdresDoKopert.Checked,
					SposobWyplaty = sposobWyplaty
				};

				if (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski
					|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa
					|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa
					|| rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
				{
					// NOTE: jeżeli wskazano wszystkie listy wybrane, to nie ma potrzeby przekazywać ich listy
					if (dsWarunki.KPWyplatyRejestr.Any(r => !r.CustWybor))
					{
						// Built after the permission pass, so lists unticked there for lack of
						// rights are left out.
						DaneWprowadzone.WybraneListyPlac = dsWarunki.KPWyplatyRejestr.Where(r => r.CustWybor).Select(r =>
							new ListaPlacId { OkresO = r.OkresO, RejestrLP = r.RejestrLP[0], RokObrach = r.RokObrach, McObrach = r.McObrach, NrListy = r.NrListy }).ToArray();
					}
				}

				// Segment and model numbers are filled only for the two criteria that split by a
				// structure model.
				if ((DaneWprowadzone.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg)
					|| (DaneWprowadzone.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia))
				{
					// The chosen segment number is stored one lower; for example segment 3 is
					// passed as 2.
					DaneWprowadzone.NrSegmentuDoPodzialuModelu = WybranyNumerSegmentu.NrSegm - 1;
					if (DaneWprowadzone.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg)
					{
						// For the organisational structure the module's default model is used, not
						// the combo, which is disabled for this criterion.
						var cntrlXSODef = new CntrlXSOUser(upr);
						var nrDef = cntrlXSODef.DajPodstawowyModelModulu(CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);

						DaneWprowadzone.NrDefModelu = nrDef;
					}
					else
					{
						// For employment groups the model chosen by the user in the combo is used.
						DaneWprowadzone.NrDefModelu = WybranyModel.NrDef;
					}
				}

				// Setting DialogResult before closing lets the caller of ShowDialog tell OK from
				// Cancel.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		#endregion

		#region Odświeżanie danych

		private void UstawFormeRodzajWydruku()
		{
			switch (rodzajWydruku)
			{
				case RodzajWydrukuEnum.PojedynczaPaski:
				case RodzajWydrukuEnum.PojedynczaKasowa:
				case RodzajWydrukuEnum.PojedynczaPokwitowaniowa:
				case RodzajWydrukuEnum.PojedynczaZbiorcza:
					// Year padded to four digits, month to two and list number to four, for
					// example month 5 gives 05 and number 12 gives 0012.
					Text = String.Format("Warunki drukowania listy płac: {0}/{1:0000}/{2:00}/{3:0000}", char.ToUpper(listaPlac.rejestrLP.Value), listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value);
					break;
				case RodzajWydrukuEnum.SkumulowanaPaski:
				case RodzajWydrukuEnum.SkumulowanaKasowa:
				case RodzajWydrukuEnum.SkumulowanaPokwitowaniowa:
					Text = "Warunki drukowania listy skumulowanej";
					break;
				case RodzajWydrukuEnum.ZbiorczoMiesiacPaski:
					Text = "Warunki drukowania listy zbiorczej za miesiąc";
					break;
			}

			// The receipt-amount and cash-only options exist only for the two receipt kinds.
			if ((rodzajWydruku != RodzajWydrukuEnum.PojedynczaPokwitowaniowa) && (rodzajWydruku != RodzajWydrukuEnum.SkumulowanaPokwitowaniowa))
			{
				chkPokwitowanieZKwota.Visible = false;
				chkPokwitowanieZKwota.Enabled = false;
				chkTylkoGotowka.Visible = false;
				chkTylkoGotowka.Enabled = false;
			}

			// For single cash and receipt lists the currency cannot be changed from the first
			// entry.
			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa)
				cmbWatulaWydruku.Enabled = false;

			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza)
				chkDrukujSumyKryteriumDodatkowe.Enabled = false;

			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa
				|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
			{
				chkDrukujSumyKryteriumDodatkowe.Visible = false;
				chkDrukujSumyKryteriumDodatkowe.Enabled = false;
				chkDrukujSumyKryteriumDodatkowe.Checked = false;
				chkPodsumowanieOdNowejStrony.Visible = false;
				chkPodsumowanieOdNowejStrony.Enabled = false;
				chkPodsumowanieOdNowejStrony.Checked = false;
			}

			// Payment dates are loaded only for accumulated kinds; for the others the date
			// controls are hidden and made optional so validation skips them.
			if (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski
				|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa
				|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
			{
				OdswiezDatyWyplaty();
			}
			else
			{
				lblDataWyplaty.Visible = false;
				cmbDataWyplaty.Visible = false;
				cmbDataWyplaty.Enabled = false;
				cmbDataWyplaty._Wymagane = false;
			}

			// The grid's column is set to zero width as well as hidden, so the table does not keep
			// empty space for it.
			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaPaski
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza)
			{
				// W tych typach wydruków nie oferujemy wyboru innych list
				grpListySkumulowane.Visible = false;
				tblParametry.ColumnStyles[tblParametry.GetColumn(grpListySkumulowane)].Width = 0;
			}

			if (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
			{
				// Domyślnie okresem będzie miesiąc obrachunkowy
				cmbOkresSumowaniaRodzaj.SelectedIndex = 0;
				// The month starts at the one given to the constructor.
				ucRokMcObrach.WybierzMiesiac(rokMiesiacObrach);

				// Nie pokazujemy opcji: 'Pasek od nowej strony' i 'Drukuj adres do kopert' - będą one zablokowane
				chkPasekOdNowejStrony.Enabled = false;
				chkPasekOdNowejStrony.Checked = false;
				chkAdresDoKopert.Enabled = false;
				chkAdresDoKopert.Checked = false;
			}
			else
			{
				lblRokMiesiacObrachOpis.Visible = false;
				ucRokMcObrach.Visible = false;
				ucRokMcObrach.Enabled = false;
				ucRokMcObrach._Wymagane = false;

				lblOkresSumowaniaOpis.Visible = false;
				cmbOkresSumowaniaRodzaj.Visible = false;
				cmbOkresSumowaniaRodzaj.Enabled = false;
				chkTylkoPodsumowanie.Visible = false;
			}

			// Page-break and envelope options are only shown for the three slip kinds.
			if (rodzajWydruku != RodzajWydrukuEnum.PojedynczaPaski
				&& rodzajWydruku != RodzajWydrukuEnum.SkumulowanaPaski
				&& rodzajWydruku != RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
			{
				chkPasekOdNowejStrony.Visible = false;
				chkAdresDoKopert.Visible = false;
			}

			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaPaski)
			{
				cmbSposobWyplaty.SelectedIndex = 0;
			}
			else
			{
				lblSposobWyplaty.Visible = false;
				cmbSposobWyplaty.Visible = false;
			}

			// Run last because visibility of the page-break option has just been set, and
			// visibility changes do not fire the handlers that call it.
			WlaczWylaczAdresDoKopert();
		}

		/// <summary>
		/// Fills the date combo with the payment dates for the register and month, then leaves no
		/// date selected and clears earlier errors, so the user must pick one.
		/// </summary>
		private void OdswiezDatyWyplaty()
		{
			var cntrlListaPlac = new CntrlListaPlac(upr);
			DateTime[] datyWyplaty = cntrlListaPlac.DajDatyWyplatyDlaRejestruIMcaBezListy0(rejestrLP, rokMiesiacObrach);
			cmbDataWyplaty.Items.Clear();
			for (var i = 0; i < datyWyplaty.Length; i++)
				cmbDataWyplaty.Items.Add(datyWyplaty[i]);

			cmbDataWyplaty.SelectedIndex = -1;

			cmbDataWyplaty._ClearErrors();
		}

		/// <summary>
		/// Reloads the structure models for the company period and module and selects the default
		/// one; a negative model number means no default and no selection.
		/// </summary>
		private void OdswiezModele()
		{
			this.dsModele.XSOUser.Clear();

			GarmeTor.CntrlXSOUser cntrlXSOUser = new GarmeTor.CntrlXSOUser(upr);
			cntrlXSOUser.DajModeleModulu(this.dsModele, CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);

			int nrDef = cntrlXSOUser.DajPodstawowyModelModulu(CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);
			if (nrDef >= 0)
			{
				WybierzModel(nrDef);
			}

			// Called directly because bdsModele_CurrentChanged does nothing before loading ends.
			OdswiezSegmentyModelu();
		}

		/// <summary>
		/// Reloads the segments of the current model into dsWarunki; with no current model the
		/// segment list stays empty.
		/// </summary>
		private void OdswiezSegmentyModelu()
		{
			dsWarunki.XSOModel.Clear();

			var xsoModel = WybranyModel;
			if (xsoModel != null)
			{
				var cntrlXSODef = new CntrlXSODef(upr);
				GarmeTor.XSOModel.DajWszystkoSortNrSegmZNazwaSegm(CntrlXOkresy.okresFirmy.okresO, xsoModel.NrDef, dsWarunki);

				// NOTE: nie ma w bazie z automatu najwyżej tego segmentu, bo syHier jest puste. Trzeba go dodać.
				dsWarunki.XSOModel.AddXSOModelRow(0, 0, 99, string.Empty, string.Empty, 0, 0, 0, string.Empty, DateTime.Now, "Ostatni segment");
			}
		}

		/// <summary>
		/// Rebuilds the currency choices for the print kind; the combo is rebound to a new list
		/// each time.
		/// </summary>
		private void OdswiezWalutyWydruku()
		{
			obiektWalutaBilansowa = null;
			var waluty = new List<KodOpis>();

			// The company's balance currency is offered first for slip and summary kinds, and only
			// when one is defined.
			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaPaski
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza
				|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski
				|| rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
			{
				string wabWaluty = XFirmaCechy.DajWaluteBilansowa(CntrlXOkresy.okresFirmy.okresO);
				if (!string.IsNullOrWhiteSpace(wabWaluty))
				{
					obiektWalutaBilansowa = new KodOpis(wabWaluty, "Waluta bilansowa - " + wabWaluty);
					waluty.Add(obiektWalutaBilansowa);
				}
			}

			if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaPaski
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa
				|| rodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza)
			{
				// For single lists the list's own currency is added after it; no check removes a
				// code that equals the balance currency.
				waluty.Add(new KodOpis(listaPlac.syWaluty, "Waluta listy płac - " + listaPlac.syWaluty));
			}
			else if (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski
					 || rodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa
					 || rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa)
			{
				// For accumulated kinds the currencies come from the lists paid on the chosen
				// date; with no date there are no list currencies.
				if (cmbDataWyplaty.SelectedIndex >= 0)
				{
					var dataWyplaty = (DateTime)cmbDataWyplaty.SelectedItem;
					var cntrlListaPlac = new CntrlListaPlac(upr);
					foreach (var waluta in cntrlListaPlac.DajWalutyListPlacDlaRejestruIDatyWyplatyBezListy0(rejestrLP, dataWyplaty))
					{
						waluty.Add(new KodOpis(waluta, "Waluta listy płac - " + waluta));
					}
				}
			}
			else if (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
			{
				var miesiac = ucRokMcObrach.WybranyMiesiac;
				// Without a month or a summing period no list currency is added, so only the
				// balance entry, if any, is shown.
				if (miesiac != null && cmbOkresSumowaniaRodzaj.SelectedIndex >= 0)
				{
					var okres = (OkresSumowaniaJakoEnum)cmbOkresSumowaniaRodzaj.SelectedItem;
					var cntrlListaPlac = new CntrlListaPlac(upr);

					string[] listy;

					if (okres == OkresSumowaniaJakoEnum.MiesiacObrachunkowy)
					{
						listy = cntrlListaPlac.DajWalutyListPlacDlaRejestruIMcaObrachBezListy0(rejestrLP, miesiac.Value);
					}
					else
					{
						listy = cntrlListaPlac.DajWalutyListPlacDlaRejestruIMcaWyplatyBezListy0(rejestrLP, miesiac.Value);
					}

					foreach (var waluta in listy)
					{
						waluty.Add(new KodOpis(waluta, "Waluta listy płac - " + waluta));
					}
				}
			}

			bdsWaluty.DataSource = new ObjectBindingList<KodOpis>(waluty);
		}

		/// <summary>
		/// Reloads the rows shown in the accumulated-lists grid; they are cleared first and stay
		/// empty until every needed choice is made.
		/// </summary>
		private void OdswiezListyPlacWydruku()
		{
			dsWarunki.KPWyplatyRejestr.Clear();

			if (rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski
				|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaPokwitowaniowa
				|| rodzajWydruku == RodzajWydrukuEnum.SkumulowanaKasowa)
			{
				if (cmbDataWyplaty.SelectedIndex >= 0 && cmbWatulaWydruku.SelectedIndex >= 0)
				{
					CntrlListaPlac cntrlListaPlac = new CntrlListaPlac(upr);
					DateTime dataWyplaty = (DateTime)cmbDataWyplaty.SelectedItem;
					// With the balance currency, lists of all currencies for the date are loaded;
					// otherwise only lists in the chosen currency.
					if (cmbWatulaWydruku.SelectedItem == obiektWalutaBilansowa)
					{
						cntrlListaPlac.DajListyPlacDlaRejestruDatyWyplatyBezListy0(rejestrLP, dataWyplaty, dsWarunki.KPWyplatyRejestr);
					}
					else
					{
						string walutaWydruku = (string)cmbWatulaWydruku.SelectedValue;
						cntrlListaPlac.DajListyPlacDlaRejestruWalutyDatyWyplatyBezListy0(rejestrLP, dataWyplaty, walutaWydruku, dsWarunki.KPWyplatyRejestr);
					}
				}
			}
			else if (rodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
			{
				var miesiacObr = ucRokMcObrach.WybranyMiesiac;
				if (miesiacObr != null && cmbOkresSumowaniaRodzaj.SelectedIndex >= 0 && cmbWatulaWydruku.SelectedIndex >= 0)
				{
					var cntrlListaPlac = new CntrlListaPlac(upr);
					// Four cases: balance or chosen currency, each by accounting month or by
					// payment month.
					var wydToBilans = cmbWatulaWydruku.SelectedItem == obiektWalutaBilansowa;

					var okres = (OkresSumowaniaJakoEnum)cmbOkresSumowaniaRodzaj.SelectedItem;

					if (wydToBilans)
					{
						if (okres == OkresSumowaniaJakoEnum.MiesiacObrachunkowy)
						{
							cntrlListaPlac.DajListyPlacDlaRejestruMcaObrachBezListy0(rejestrLP, miesiacObr.Value, dsWarunki.KPWyplatyRejestr);
						}
						else
						{
							cntrlListaPlac.DajListyPlacDlaRejestruMcaWyplatyBezListy0(rejestrLP, miesiacObr.Value, dsWarunki.KPWyplatyRejestr);
						}
					}
					else
					{
						string walutaWydruku = (string)cmbWatulaWydruku.SelectedValue;
						if (okres == OkresSumowaniaJakoEnum.MiesiacObrachunkowy)
						{
							cntrlListaPlac.DajListyPlacDlaRejestruWalutyMcaObrachBezListy0(rejestrLP, miesiacObr.Value, walutaWydruku, dsWarunki.KPWyplatyRejestr);
						}
						else
						{
							cntrlListaPlac.DajListyPlacDlaRejestruWalutyMcaWyplatyBezListy0(rejestrLP, miesiacObr.Value, walutaWydruku, dsWarunki.KPWyplatyRejestr);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets the sum, segment and model controls for the chosen criterion. Alphabetical order
		/// has no groups to sum, so the sum option is cleared and locked.
		/// </summary>
		private void UstawFormeKryteriumDodatkowe()
		{
			var kryterium = (DodatkoweKryteriumPodzialuEnum)cmbDodatkoweKryterium.SelectedItem;

			if (kryterium == DodatkoweKryteriumPodzialuEnum.Alfabetycznie)
			{
				chkDrukujSumyKryteriumDodatkowe.Checked = false;
				chkDrukujSumyKryteriumDodatkowe.Enabled = false;
			}
			else if (rodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza)
			{
				// For PojedynczaZbiorcza the box was disabled by the kind setup, so here it is
				// only forced on.
				chkDrukujSumyKryteriumDodatkowe.Checked = true;
			}
			else
			{
				chkDrukujSumyKryteriumDodatkowe.Enabled = true;
			}

			if (kryterium == DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia
				|| kryterium == DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg)
			{
				cmbNumerSegmentu.Enabled = true;

				if (kryterium == DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia)
				{
					// Teraz model struktury dostajemy do wyboru ręcznie
					cmbModelStrukturyOrg.Enabled = true;
				}
				else
				{
					// Przy sortowaniu wg struktury organizacyjnej ustalamy model tej pracownika, aby pobrać drzewo do uporządkowania wg niego
					cmbModelStrukturyOrg.Enabled = false;
				}

				// With models loaded, the module's default model is selected again each time a
				// split by structure is chosen.
				if (cmbModelStrukturyOrg.Items.Count > 0)
				{
					var cntrlXSODef = new CntrlXSOUser(upr);
					var nrDef = cntrlXSODef.DajPodstawowyModelModulu(CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);

					if (nrDef >= 0)
					{
						WybierzModel(nrDef);
					}
				}
			}
			else
			{
				// Without a structure criterion both combos are disabled and cleared, so no stale
				// model or segment is shown.
				cmbNumerSegmentu.Enabled = false;
				cmbModelStrukturyOrg.Enabled = false;
				cmbModelStrukturyOrg.SelectedIndex = -1;
				cmbNumerSegmentu.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Moves the model binding to the row with this model number; an unknown number leaves the
		/// selection unchanged.
		/// </summary>
		private void WybierzModel(int nrDef)
		{
			int position = bdsModele.Find(dsModele.XSOUser.NrDefColumn.ColumnName, nrDef);
			if (position >= 0)
			{
				bdsModele.Position = position;

				// When the combo still shows no selection, it is set explicitly and the first
				// segment is chosen if any exist.
				if (cmbModelStrukturyOrg.SelectedIndex == -1)
				{
					cmbModelStrukturyOrg.SelectedIndex = position;
					if (cmbNumerSegmentu.SelectedIndex == -1 && bdsSegmenty.Count > 0)
					{
						cmbNumerSegmentu.SelectedIndex = 0;
					}
				}
			}
		}

		/// <summary>
		/// The envelope option is usable only while page breaks per slip are usable, shown and
		/// ticked, and it is cleared whenever it becomes unusable.
		/// </summary>
		private void WlaczWylaczAdresDoKopert()
		{
			chkAdresDoKopert.Enabled = chkPasekOdNowejStrony.Enabled && chkPasekOdNowejStrony.Visible && chkPasekOdNowejStrony.Checked;

			if (!chkAdresDoKopert.Enabled)
			{
				chkAdresDoKopert.Checked = false;
			}
		}

		#endregion
	}
}
