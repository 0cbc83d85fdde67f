/*
 * Collects a PPK program, a contribution month, a payroll register, a transfer date, a file format
 * and a target folder, then generates PPK contributions and export files. Load fills the lists and
 * defaults, and remembers the folder in the per-login "DIR_PPK" parameter. On OK the form
 * validates, checks that payroll lists exist, that no declaration changes are pending, and warns
 * about a shifted payday or earlier generation. Then, inside a progress dialog, it deletes old
 * contributions, creates new ones for each register and writes the files with the writer chosen by
 * format. Any exception in the OK path is shown through ErrorSzablon.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Typy;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using System.Linq;
using Infra.KP.ListaPlac.Wydruki;

namespace Infra.KP.PPK.ExportImport
{
	/// <summary>
	/// Formularz przekazujący składki do PPK (eksport)
	/// </summary>
	public partial class FrmPPKExportSkladek : Form
	{
		private readonly Uprawnienia upr;
		private readonly CntrlPPK cntrl;
        /// <summary>
        /// Read in Load. It becomes the PIT flag passed to TworzSkladki for every register except
        /// 'P'.
        /// </summary>
        private string parJakWplaty;
		/// <summary>
		/// The three format items all have an empty code. btnOK_Click tells them apart by comparing
		/// the selected item with these exact fields, so cmbFormatPliku must hold these instances.
		/// </summary>
		private KodOpis FormatGrupaPPKXML = new KodOpis("", "XML według specyfikacji grupy PPK");
		private KodOpis FormatPekaoEPPKCSV = new KodOpis("", "CSV według specyfikacji Pekao E-PPK");
		private KodOpis FormatIPPKCSV = new KodOpis("", "CSV według specyfikacji iPPK");

		public FrmPPKExportSkladek(Uprawnienia upr, CntrlPPK cntrl)
		{
			InitializeComponent();
			this.upr = upr;
			this.cntrl = cntrl;
            infraFormExtender1.ExtendForm();
		}

		/// <summary>
		/// Loads the PPK programs into dsPPK. bdsPPK exposes its XFirmaCechyPPK table to
		/// cbxXFirmaCechyPPK, with IdPPK as the value.
		/// </summary>
		private void OdswiezPodmiotyPPK()
		{
			cntrl.DajXFirmaCechyPPK(dsPPK);
		}

		private string DajKatalogPPKZParametrow()
		{
			// The null-conditional operator gives null when no parameter object is returned, so
			// callers must expect null or empty.
			return KPParOper.DajObiektLubDajWgParGlob(0, "DIR_PPK", upr.Login)?.tekstParam;
		}

		/// <summary>
		/// Saves the folder as the per-login "DIR_PPK" parameter, updating the record if it exists
		/// and adding it otherwise. The global value is written only while it is empty, so the
		/// first saved folder becomes the shared default. All exceptions are swallowed, so a failed
		/// save is silent.
		/// </summary>
		private void ZapiszKatalogPPKDoParametrow()
		{
			var kat = txtFolder.Text;
			try
			{
				var par = KPParOper.DajObiektLubDajWgParGlob(0, "DIR_PPK", upr.Login);
				par.tekstParam = kat;
				if (KPParOper.CzyIstnieje(0, par.syParam, upr.Login))
				{
					par.Modyfikuj();
				}
				else
				{
					par.Dopisz();
				}
				if (String.IsNullOrEmpty(KPParGlob.DajWartosc("DIR_PPK")))
				{
					KPParGlob.ZapiszWartosc("DIR_PPK", kat);
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// The PPK list is filled before the default program is selected, because SelectedValue
		/// only matches an item that is already in the list. By default the month is the first day
		/// of the current month and the transfer date is today. Any failure is reported through
		/// ErrorWLoad.
		/// </summary>
		private void FrmPPKExportSkladek_Load(object sender, EventArgs e)
		{
			try
			{
                parJakWplaty = cntrl.DajParametrJakWplaty();
				
				cmbFormatPliku.Items.Add(FormatGrupaPPKXML);
				cmbFormatPliku.Items.Add(FormatPekaoEPPKCSV);
				cmbFormatPliku.Items.Add(FormatIPPKCSV);
				cmbFormatPliku.SelectedIndex = 0;

				// Register codes: 'P', 'C' and 'W'. btnOK_Click expands 'W' into both 'P' and 'C'.
				bdsRejestrLP.DataSource = new ObjectBindingList<KodOpis>(new KodOpis[]{ new KodOpis("P", "Umowy o pracę"),
																					   new KodOpis("C", "Umowy cywilnoprawne"),
																					   new KodOpis("W", "Wszystkie umowy")});
				
				OdswiezPodmiotyPPK();
				var idPPK = cntrl.DajDomyslneIdPPK();
				if (idPPK != null)
				{
					cbxXFirmaCechyPPK.SelectedValue = idPPK;
				}

				var ostatnioWybKatFiltr = DajKatalogPPKZParametrow();
				if (!String.IsNullOrEmpty(ostatnioWybKatFiltr))
				{
					txtFolder.Text = ostatnioWybKatFiltr;
				}
				ideRokMiesiac.Value = new RokMiesiac(DateTime.Today).PoczatekMiesiaca;
				ideDataPrzekazania.Value = DateTime.Today;
			}
			catch (Exception exc)
			{
				OknaDialogowe.ErrorWLoad(exc);
			}
		}

		private void txtFolder__CustomValidation(object sender, CustomValidationEventArgs e)
		{
			// Empty text passes this check, because the required-field rule covers it. A path that
			// does not exist raises a critical error.
			if (!String.IsNullOrEmpty(txtFolder.Text) && !System.IO.Directory.Exists(txtFolder.Text))
			{
				e.CriticalError = true;
				e.ErrorMessage = "Podany folder nie istnieje";
			}
		}

		private void btnSzukajFolderu_Click(object sender, EventArgs e)
		{
			// The folder dialog opens at the current text, and the text changes only when the user
			// confirms.
			dlgFolder.SelectedPath = txtFolder.Text;
			if (dlgFolder.ShowDialog() == DialogResult.OK)
			{
				txtFolder.Text = dlgFolder.SelectedPath;
			}
		}
		
		private void cmbRejestr_Format(object sender, ListControlConvertEventArgs e)
		{
			// Shows KodOpis.ToString() for each register instead of only the "Kod" display member.
			KodOpis k = e.ListItem as KodOpis;
			if (k != null)
			{
				e.Value = k.ToString();
			}
		}
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (InfraFormExtender.Validate(this))
			{
				var usunacSkladki = false;
				try
				{
					// zapisz ścieżkę folderu do parametru, w przypadku gdy zmieni się wybrany folder
					var jakaSciezkaWparam = DajKatalogPPKZParametrow();
					// Asks to remember the folder when no folder is stored or the stored one
					// differs, ignoring case.
					if (string.IsNullOrWhiteSpace(jakaSciezkaWparam) || !string.Equals(txtFolder.Text, jakaSciezkaWparam, StringComparison.CurrentCultureIgnoreCase))
					{
						if (MessageBox.Show(this, "Czy zapisać w parametrach wskazany folder dla plików PPK, aby proponować go w przyszłości?", 
							"Zapis parametru z folderem dla plików PPK", MessageBoxButtons.YesNo,
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							ZapiszKatalogPPKDoParametrow();
						}
					}

					// idPPK is null if no program is selected or the selected value is not a
					// string.
					string idPPK = cbxXFirmaCechyPPK.SelectedValue as string;
					RokMiesiac rokMiesiac = new RokMiesiac(ideRokMiesiac.Value);

					List<char> rejestryLP = new List<char>();
					// Takes the first character of the register code. For example, "W" gives
					// rejestryLP = {'P','C'} and "C" gives {'C'}.
					var wybranySymbolRejestruLP = cmbRejestr.SelectedValue.ToString()[0];
					if (wybranySymbolRejestruLP == 'W')
					{
						rejestryLP.Add('P');
						rejestryLP.Add('C');
					}
					else
					{
						rejestryLP.Add(wybranySymbolRejestruLP);
					}
					DateTime dataPrzekazania = ideDataPrzekazania.Value;

					// Counts payroll lists over all chosen registers. A total of zero stops the
					// export before anything is deleted or written.
					int czyJestCoWyslac = 0;
					foreach (char symbolRejestruLP in rejestryLP)
					{
						var warunkiWydruku = new DSWarunkiWydrukuListyPlac();
						KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0(symbolRejestruLP, rokMiesiac, warunkiWydruku.KPWyplatyRejestr);
						czyJestCoWyslac += warunkiWydruku.KPWyplatyRejestr.Count;
					}
					if (czyJestCoWyslac == 0)
					{
						MessageBox.Show(this, $"Nie odnaleziono żadnej listy płac dla wybranego rejestru płac i miesiąca wypłaty {rokMiesiac}", 
							"Brak list płac", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					DSPPK cechy = new DSPPK();
					cntrl.DajKPKOP_PPK_OSOBYIZdarzenia(idPPK, rokMiesiac.KoniecMiesiaca, cechy);
					// Stops if any person record for the program and month end still has Zgloszono
					// false.
					if (cechy.KPKOP_PPK_OSOBY.Any(o=>!o.Zgloszono))
					{
						MessageBox.Show(this, "Istnieją zarejestrowane zmiany w deklaracjach pracowników dla PPK, które nie zostały przekazane do PPK. " +
							"Proszę najpierw przekazać zmiany i wtedy przekazać składki.",
							"Istnieją nieprzekazane zmiany w deklaracjach PPK", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					// Applies only when 'P' is involved and the transfer date falls on or before
					// the month's last day. If the check reports payroll lists, the user may
					// cancel.
					if (rejestryLP.Contains('P'))
					{
						if (dataPrzekazania <= rokMiesiac.KoniecMiesiaca)
						{
							if (KPWyplatyRejestr.DajCzyIstniejaListyPlacSprawdzenieDlaPPK('P', rokMiesiac))
							{
								string blokada = $"Wykryto przesunięty termin wypłaty na kolejny miesiąc.{Environment.NewLine}"
									+ $"Aby umożliwić pobranie podatku, zalecane jest, aby składki wypłacone w danym miesiącu przekazać w miesiącu następnym, "
									+ $"w terminie od 1 - 10 dnia, lecz przed dniem wypłaty głównej.{Environment.NewLine}"
									+ "Czy chcesz kontynuować?";
								if (MessageBox.Show(this, blokada, "Przekazanie składek", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
								{
									return;
								}
							}
						}
					}
					
					// Builds one line for each register that already has contributions or
					// corrections for the month. The earlier transfer date comes from the first
					// contribution row, or from the first correction row when there are no
					// contributions.
					StringBuilder generujaceWczesniej = new StringBuilder();
					foreach (char symbolRejestruLP in rejestryLP)
					{
						DSPPK skladki = new DSPPK();
						PPKSkladki.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, symbolRejestruLP, skladki);
						PPKKorekty.DajWszystkoDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, symbolRejestruLP, skladki);
						if (skladki.PPKSkladki.Count > 0 || skladki.PPKKorekty.Count > 0)
						{
							DateTime? dataPrzekazaniaPlikuBylo = skladki.PPKSkladki.Count > 0 ? skladki.PPKSkladki[0].IsDataPrzekazaniaPlikuNull() ? (DateTime?)null : skladki.PPKSkladki[0].DataPrzekazaniaPliku : 
																								 skladki.PPKKorekty[0].IsDataPrzekazaniaPlikuNull() ? (DateTime?)null : skladki.PPKKorekty[0].DataPrzekazaniaPliku;
							string jakaDataPrzekazania = "";
							if (dataPrzekazaniaPlikuBylo.HasValue)
							{
								jakaDataPrzekazania = " w dniu " + dataPrzekazaniaPlikuBylo.Value.ToShortDateString();
							}
							generujaceWczesniej.AppendLine($"Dla rejestru {symbolRejestruLP} składki za ten miesiąc były już generowane{jakaDataPrzekazania}.");
						}
					}
					string generujaceWczesniejInfo = generujaceWczesniej.ToString();
					if (!String.IsNullOrEmpty(generujaceWczesniejInfo))
					{
						string komunikat = generujaceWczesniejInfo + Environment.NewLine + Environment.NewLine + "Czy przekazać ponownie i nadpisać poprzednie dane?";
						DialogResult wynik = MessageBox.Show(this, komunikat, "Generowanie składek", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						// Both No and Cancel end the export here, before any data changes.
						if (wynik == DialogResult.No || wynik == DialogResult.Cancel)
						{
							return;
						}
					}
					// Reached only after every check and confirmation has passed. The progress
					// delegate below reads this flag when it runs.
					usunacSkladki = true;

					string folder = txtFolder.Text;
					KodOpis wybranyFormatPliku = cmbFormatPliku.SelectedItem as KodOpis;
	
					// The dialog cannot be cancelled and runs Logika. OK returns the delegate's
					// result as the report, and Abort shows uruchom.Blad.
					using (RaportPostepuDialog uruchom = new RaportPostepuDialog())
					{
						uruchom.InformacjaFormat = "Eksportowanie danych... {1}/{2}";
						uruchom.InformacjaPoczatkowa = "Eksportowanie danych, proszę czekać...";
						uruchom.Text = "Eksportowanie danych";
						uruchom.MoznaAnulowac = false;
						uruchom.StylPaskaPostepu = ProgressBarStyle.Marquee;

						uruchom.Logika = delegate (Standardy.IRaportPostepu reporter)
						{
							if (usunacSkladki)
							{
								// Old contributions and corrections are deleted for every register
								// before new ones are created, so a repeated export replaces the
								// earlier data.
								foreach (var symbolRejestruLP in rejestryLP)
								{
									PPKSkladki.UsunDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, symbolRejestruLP);
									PPKKorekty.UsunDlaIdPPKRokMiesiacRejestrLp(idPPK, rokMiesiac.Rok, rokMiesiac.Miesiac, symbolRejestruLP);
								}
							}
							foreach (var symbolRejestruLP in rejestryLP)
							{
								var czyNaliczacPIT = parJakWplaty;
								if (symbolRejestruLP == 'P')
								{
									// Register 'P' always uses PIT flag "2", whatever the
									// parameter says.
									czyNaliczacPIT = "2";
								}
								cntrl.TworzSkladki(idPPK, symbolRejestruLP, rokMiesiac, dataPrzekazania, czyNaliczacPIT);
							}

							// Each writer gets the selected symbol wybranySymbolRejestruLP, which
							// can be 'W', not the expanded list.
							if (wybranyFormatPliku == FormatGrupaPPKXML)
							{
								Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML.PlikWymiany plikPPK = new KP.PPK.PlikiWymiany.GrupaPPK_XML.PlikWymiany(upr, cntrl);
								return plikPPK.UtworzPlikiSkladek(folder, idPPK, wybranySymbolRejestruLP, rokMiesiac);
							}
							else if (wybranyFormatPliku == FormatPekaoEPPKCSV)
							{
								Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV.PlikWymiany plikPPK = new KP.PPK.PlikiWymiany.PekaoEPPK_CSV.PlikWymiany(upr, cntrl);
								return plikPPK.UtworzPlikiSkladek(folder, idPPK, wybranySymbolRejestruLP, rokMiesiac);
							}
							else if (wybranyFormatPliku == FormatIPPKCSV)
							{
								Infra.KP.PPK.PlikiWymiany.iPKOiPPK_CSV.PlikWymiany plikPPK = new KP.PPK.PlikiWymiany.iPKOiPPK_CSV.PlikWymiany(upr, cntrl);
								return plikPPK.UtworzPlikiSkladek(folder, idPPK, wybranySymbolRejestruLP, rokMiesiac);
							}
							else
							{
								throw new ArgumentException("Nieokreślony lub nieznany format pliku eksportu");
							}
						};

						DialogResult wynik = uruchom.ShowDialog(this);
						if (wynik == DialogResult.OK)
						{
							Infra.KP.PPK.PlikiWymiany.WynikiKonstrukcjiPlikow raport = (Infra.KP.PPK.PlikiWymiany.WynikiKonstrukcjiPlikow)uruchom.Wynik;
							using (var frmRaport = new FrmPPKExportRaport(upr, cntrl))
							{
								frmRaport.DaneWprowadzone = raport;
								frmRaport.ShowDialog(this);
							}
							// The form closes only after a successful run and the report window
							// has been closed.
							Close();
						}
						else if (wynik == DialogResult.Abort)
						{
							Infra.Standardy.OknaDialogowe.ErrorSzablon(this, uruchom.Blad);
						}
					}
				}
				catch (Exception exc)
				{
					Infra.Standardy.OknaDialogowe.ErrorSzablon(this, exc);
				}
			}
		}

	}
}
