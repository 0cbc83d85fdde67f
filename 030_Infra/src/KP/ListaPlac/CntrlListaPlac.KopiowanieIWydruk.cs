/*
 * Copies one pay component from a source payroll list to a target list, and assembles the data and
 * print options for payslip and payroll printouts. The copy runs inside one database transaction.
 * It validates the component code, then either removes the component's rows from the target or
 * refuses to continue. It reads the source rows, adds a person entry on the target list where one
 * is missing, and appends each row under the next free position id. The print helpers read global
 * parameters for the logo and address, and the main data method refreshes statistics, fills
 * persons and components by print kind, filters them by payment method and sets grouping keys. The
 * filtering helpers pass through to KPWyplatyRejestr and build a display number for each payroll
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Infra.Bezpieczenstwo;
using Infra.KP.ListaPlac.Wydruki;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Statystyki;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using Infra.Dziedzinowa;

namespace Infra.KP.ListaPlac
{
	public partial class CntrlListaPlac
	{

		/// <summary>
		/// Both lists must have values in their key fields (period, register, year, month, number),
		/// because each is read with .Value. An ArgumentException is thrown for an unknown code,
		/// for an absence component, or for a component already on the target when nadpisacSkladnik
		/// is false.
		/// </summary>
		internal void KopiujSkladnikZListyDoListy(KPWyplatyRejestr listaPlac, KPWyplatyRejestr listaZrodlowa, string kodSkladnika,
			bool nadpisacSkladnik)
		{
			XSlSkPl xSlSkPl = XSlSkPl.DajObiekt(kodSkladnika);
			if (xSlSkPl == null)
				throw new ArgumentException("Nieodnaleziona składnika dla podanego kodu: " + kodSkladnika, "kodSkladnika");
			// The component's dictionary symbol is compared case-insensitively with the absence
			// operation's string form, so absence components are rejected before any database work
			// starts.
			if (string.Equals(ZmKPEnum.KPOperacjeNaSkladnikach.Absencja.ToS(), xSlSkPl.sySlowSkPl.ToString(), StringComparison.CurrentCultureIgnoreCase))
				throw new ArgumentException("Nie można kopiować składników absencji", "kodSkladnika");

			// Every delete and insert below shares this transaction. ZatwierdzPrzyDispose is
			// reached only after all rows are written, and an exception thrown earlier skips it.
			using (ITransakcjaBD transakcjaKopiowanieSkladnika = new TransakcjaBDDostepBd(upr.DajDostepBd()))
			{
				// This is the target list's settlement month. Its first and last days are the
				// dates used to look up contracts, and its year and month are written onto the
				// copied rows.
				RokMiesiac okresObrach = new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value);
				//usuwamy ewentualny, istniejacy składnik
				if (KPWyplatySkladniki.CzyIstniejeWyplataSklanika(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, okresObrach, listaPlac.nrListy.Value,
					kodSkladnika))
				{
					// With overwrite off, an existing component stops the copy before anything has
					// been written.
					if (!nadpisacSkladnik)
						throw new ArgumentException("Kopiowany składnik istnieje już na docelowej liście płac.", "kodSkladnika");

					// The existing rows are removed first, so the copied rows do not sit beside
					// the old ones under the same code.
					KPWyplatySkladniki.UsunSkladnikZListyPlac(listaPlac.okresO.Value, listaPlac.rejestrLP.Value, okresObrach,
						listaPlac.nrListy.Value, kodSkladnika);
				}

				DSKPWyplatySkladniki dsSkladniki = new DSKPWyplatySkladniki();
				// All rows carrying this code on the source list are loaded. Each row brings the
				// person, contract type, values and currency data to copy.
				KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListyKodSkl(dsSkladniki, listaZrodlowa.okresO.Value,
					listaZrodlowa.rokObrach.Value, listaZrodlowa.mcObrach.Value, listaZrodlowa.rejestrLP.Value, listaZrodlowa.nrListy.Value, kodSkladnika);

				//szykanujemy ewentualnie brakujace osoby na liscie docelowej
				CntrlZatrudnienie logZatr = new CntrlZatrudnienie(upr);
				CntrlXSOUser cntrlXSOUser = new CntrlXSOUser(upr);
				CntrlXSODef cntrlXSODef = new CntrlXSODef(upr);
				// The base model number is fetched once before the loop. It is used only to locate
				// an organisational node for persons newly added to the target list.
				int nrModelu = cntrlXSOUser.DajPodstawowyModelModulu(listaPlac.okresO.Value, XKPConst.SymbolXNagObEw);
				foreach (DSKPWyplatySkladniki.KpWyplatySkladnikiRow wiersz in dsSkladniki.KpWyplatySkladniki)
				{
					// The contract must be valid on the first day of the target month, with the
					// last day as a fallback. A row for which neither date finds a contract is
					// skipped, so neither a person entry nor a component is added for it.
					UmowaIdentyfikator umIdentyfikator = logZatr.DajUmoweWaznaNaDzien(wiersz.NrEwid, KPEnumParser.DajTypUmowy(wiersz.TypUmowy),
						KPEnumParser.DajTypUmowyOPrace(wiersz.PodstDodat), okresObrach.PoczatekMiesiaca);
					if (umIdentyfikator == null)
						umIdentyfikator = logZatr.DajUmoweWaznaNaDzien(wiersz.NrEwid, KPEnumParser.DajTypUmowy(wiersz.TypUmowy),
							KPEnumParser.DajTypUmowyOPrace(wiersz.PodstDodat), okresObrach.KoniecMiesiaca);
					if (umIdentyfikator != null)
					{
						var krotkieDaneUmowy = logZatr.DajUmoweKrotkieDane(umIdentyfikator);

						// The person is added only if the target list lacks an entry for this
						// contract. The contract type is matched by the first character of its
						// code.
						if (!KPWyplatyOsoby.CzyIstnieje(
							listaPlac.okresO,
							listaPlac.rejestrLP,
							listaPlac.rokObrach,
							listaPlac.mcObrach,
							listaPlac.nrListy,
							umIdentyfikator.NrEwid,
							umIdentyfikator.NrUmowy,
							KPEnumRozszerzenia.DajKod(umIdentyfikator.TypUmowy)[0]))
						{
							// The person's last record before the month end supplies the position,
							// unit, plant and payment place for the new person entry.
							var ostatni = KPKHP.DajObiektOstatniPrzedDataTylkoUA(krotkieDaneUmowy.NrEwid, krotkieDaneUmowy.TypUmowy, krotkieDaneUmowy.NrUmowy, okresObrach.KoniecMiesiaca);

							// Each non-empty value gets its element's symbol as a prefix. For
							// example, if only komorka is set, the array holds a single entry: the
							// unit symbol followed by the unit value.
							List<string> wartosci = new List<string>();
							if (!String.IsNullOrEmpty(ostatni.stanowPr))
								wartosci.Add(XSOElement.Stanowisko.DajSymbol() + ostatni.stanowPr);
							if (!String.IsNullOrEmpty(ostatni.komorka))
								wartosci.Add(XSOElement.Komorka.DajSymbol() + ostatni.komorka);
							if (!String.IsNullOrEmpty(ostatni.zaklad))
								wartosci.Add(XSOElement.Zaklad.DajSymbol() + ostatni.zaklad);
							// If no node of the model contains these values, xSODef is null and
							// the definition number and position are stored as null.
							XSODef xSODef = cntrlXSODef.DajWezelZawierajacyWartosciWAdresie(nrModelu, wartosci.ToArray());

							new KPWyplatyOsoby(
								listaPlac.okresO,
								listaPlac.rejestrLP,
								listaPlac.rokObrach,
								listaPlac.mcObrach,
								listaPlac.nrListy,
								umIdentyfikator.NrEwid,
								umIdentyfikator.NrUmowy,
								krotkieDaneUmowy.TypUmowy,
								krotkieDaneUmowy.PodstDodat,
								ostatni.miejsceWypl,
								ostatni.zaklad,
								ostatni.komorka,
								xSODef == null ? default(int?) : xSODef.nrDef,
								xSODef == null ? default(int?) : xSODef.lpPoz,
								null,
								ostatni.nzMiejsceWypl,
								XKOP.DajObiekt("XKP", ostatni.nrEwid).nazwaSkr,
								upr.Login, DateTime.Now).Dopisz();
						}

						// The position id is recomputed as the current maximum plus one for every
						// row, so consecutive inserts get consecutive ids. For example, a maximum
						// of 17 gives 18, then 19 for the next row. Values and currency data come
						// from the source row, but the period is the target list's year and month.
						new KPWyplatySkladniki(
							listaPlac.okresO,
							listaPlac.rejestrLP,
							listaPlac.rokObrach,
							listaPlac.mcObrach,
							listaPlac.nrListy,
							KPWyplatySkladniki.DajMaxIdPozycjiLP(listaPlac.okresO.Value, listaPlac.rejestrLP.Value,
								listaPlac.rokObrach.Value, listaPlac.mcObrach.Value, listaPlac.nrListy.Value) + 1,
							wiersz.NrEwid,
							krotkieDaneUmowy.NrUmowy,
							krotkieDaneUmowy.TypUmowy,
							krotkieDaneUmowy.NrUmowy,
							krotkieDaneUmowy.PodstDodat,
							wiersz.KodSkPl,
							wiersz.OpisPzycji,
							wiersz.WartoscLP,
							null,
							null,
							null,
							null,
							listaPlac.rokObrach,
							listaPlac.mcObrach,
							0,
							wiersz.IsSyWalutyNull() ? null : wiersz.SyWaluty,
							wiersz.KursDoWalutyBilansowej,
							wiersz.WartoscBilansowa,
							wiersz.KursDoWalutyLP,
							wiersz.WartoscWalutyLP,
							wiersz.SymbDokPlac,
							wiersz.NrDokumZrodlo,
							"0",
							wiersz.KolejnoscObliczania,
							wiersz.KolejnoscPotracania,
							wiersz.IloscDniPracy,
							wiersz.DniRobAbsencji,
							wiersz.GodzRobAbsencji,
							wiersz.IndeksK,
							upr.Login, DateTime.Now).Dopisz();
					}
				}

				// Reached only when the loop finishes without an exception.
				transakcjaKopiowanieSkladnika.ZatwierdzPrzyDispose();
			}
		}

		/// <summary>
		/// Returns true only for a Pojedyncza printout when GFLogoJak is "1" or "2". Any exception
		/// gives false.
		/// </summary>
		public bool CzyDrukowacLogoPrzyPasku(WydrukListyPlacWarunki warunki)
		{
			bool wynik = false;
			try
			{
				if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza)
				{
					string wartosc = KPParGlob.DajWartosc(0, "GFLogoJak");
					if (!string.IsNullOrEmpty(wartosc))
					{
						if (wartosc == "1" || wartosc == "2")
						{
							wynik = true;
						}
					}
				}
			}
			catch { }
			return wynik;
		}

		/// <summary>
		/// The value must equal "true" exactly, because the == comparison is ordinal and
		/// bool.TrueString.ToLower() yields "true". A stored "True" therefore gives false, and so
		/// does any exception.
		/// </summary>
		public bool CzyDrukowacAdresPrzyPasku(WydrukListyPlacWarunki warunki)
		{
			bool wynik = false;
			try
			{
				if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza)
				{
					string wartosc = KPParGlob.DajWartosc(0, "GFLogoAdres");
					if (!string.IsNullOrEmpty(wartosc) && wartosc == bool.TrueString.ToLower())
					{
						wynik = true;
					}
				}
			}
			catch { }
			return wynik;
		}

		/// <summary>
		/// Returns Right only for a Pojedyncza printout with GFLogoStrona equal to "P". Any other
		/// value, or an exception, gives Left.
		/// </summary>
		public System.Windows.Forms.LeftRightAlignment DajStroneWydrukuLogo(WydrukListyPlacWarunki warunki)
		{
			System.Windows.Forms.LeftRightAlignment wynik = System.Windows.Forms.LeftRightAlignment.Left;
			try
			{
				if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza)
				{
					string wartosc = KPParGlob.DajWartosc(0, "GFLogoStrona");
					if (!string.IsNullOrEmpty(wartosc) && wartosc == "P")
					{
						wynik = System.Windows.Forms.LeftRightAlignment.Right;
					}
				}
			}
			catch { }
			return wynik;
		}

		/// <summary>
		/// Unlike CzyDrukowacLogoPrzyPasku, this method does not check the print kind. It returns
		/// null when the parameter is empty or neither "1" nor "2", when no logo is stored, when
		/// the file number does not parse, or when any exception occurs.
		/// </summary>
		public System.Drawing.Image DajDrukowaneLogoPrzyPaskuListyPlac()
		{
			System.Drawing.Image wynik = null;
			try
			{
				string wartosc = KPParGlob.DajWartosc(0, "GFLogoJak");
				if (!string.IsNullOrEmpty(wartosc))
				{
					if (wartosc == "1")
					{
						// Mode "1" takes the logo bytes stored with the active company features of
						// the current company period.
						XFirmaCechy firmaFormularz = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");

						XFirmaCechyLogo xFirmaCechyLogo = XFirmaCechyLogo.GetObject(firmaFormularz.okresO, firmaFormularz.sySlow,
							firmaFormularz.syPodm);

						if (xFirmaCechyLogo != null)
						{
							if (xFirmaCechyLogo.logo != null)
							{
								// The image is built from the stream, which stays open for as
								// long as the image needs it.
								MemoryStream m = new MemoryStream();
								{
									m.Write(xFirmaCechyLogo.logo, 0, xFirmaCechyLogo.logo.Length);
									wynik = System.Drawing.Image.FromStream(m);
								}
							}
						}
					}
					else if (wartosc == "2")
					{
						// Mode "2" reads a file number from GFLogoPlik and loads that image
						// through CntrlXPliki. A non-numeric value leaves the result null.
						string wartoscNumerLogo = KPParGlob.DajWartosc(0, "GFLogoPlik");
						int numerPliku = 0;
						if (!string.IsNullOrEmpty(wartoscNumerLogo))
						{
							if (int.TryParse(wartoscNumerLogo, out numerPliku))
							{
								CntrlXPliki cpliki = new CntrlXPliki(upr);
								wynik = cpliki.DajObraz(numerPliku);
							}
						}
					}
				}
			}
			catch { }
			return wynik;
		}

		/// <summary>
		/// Starts from the default label. It is replaced by the XMW dictionary header's name only
		/// when GFNazwaXMW equals "true" in any case and that header exists.
		/// </summary>
		public string DajNazweKryteriumMiejsceWyplatyDoWydruku()
		{
			string wynik = "Miejsce wypłaty";

			string wartoscPodmianaNazwy = KPParGlob.DajWartosc("GFNazwaXMW");
			if (wartoscPodmianaNazwy != null && String.Equals(wartoscPodmianaNazwy, "true",
				StringComparison.CurrentCultureIgnoreCase))
			{
				XNagObEw nag = XNagObEw.DajXNagObEw("XMW");
				if (nag != null)
					wynik = nag.nzSlow;
			}

			return wynik;
		}

		/// <summary>
		/// The data set is rebuilt on every call. The print kind decides which source queries fill
		/// OsobyDoPaska and SkladnikiDoPaska, and which fields of warunki must have values.
		/// </summary>
		public void DajDaneWydrukListyPlac(WydrukListyPlacWarunki warunki, DSWydrukListyPlac ds)
		{
			// These four single-list kinds read from warunki.ListaPlac. The remaining kinds work
			// from the register, date or month, and currency instead.
			bool czySwiadectwoPlacowe = (warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaKasowa ||
				warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza ||
				warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa ||
				warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza);

			// Daily statistics are refreshed only for the two criteria that split by a model,
			// before any data is read.
			if ((warunki.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg ||
				warunki.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia))
			{
				//aktualizacja statystyk
				CntrlKPStatystyki cntrl = new CntrlKPStatystyki(upr);
				if (czySwiadectwoPlacowe)
				{
					DateTime[] daty = KPWyplatyOsoby.DajDatyNaliczeniaStatystykDoWydrukuPaskaListyPlac(CntrlXOkresy.okresFirmy.okresO,
						warunki.ListaPlac.rejestrLP.Value, new RokMiesiac(warunki.ListaPlac.rokObrach.Value,
						warunki.ListaPlac.mcObrach.Value), warunki.ListaPlac.nrListy.Value);
					foreach (var dt in daty)
					{
						// Only dates whose daily calculation is out of date are recalculated, so
						// repeated printing does not repeat the work.
						if (!cntrl.CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, dt))
							cntrl.PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, dt);
					}
				}
				else if (warunki.RodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
				{
					var typWydruku = warunki.OkresSumowaniaJako;
					// OkresSumowaniaJako must have a value here. An enum value other than the two
					// handled cases refreshes nothing.
					switch (typWydruku.Value)
					{
						case OkresSumowaniaJakoEnum.McObrach:
							{
								var daty = KPWyplatyOsoby.DajDatyNaliczeniaStatystykDoWydrukuPaskaZbiorczegoZaMcObrach(
									warunki.RejestrLP, warunki.RokMiesiacObrachWyplaty.Value, warunki.WalutaWydrukuBilansowa, warunki.WalutaWydrukuSymbol);
								foreach (var dt in daty)
								{
									if (!cntrl.CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, dt))
										cntrl.PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, dt);
								}
							}
							break;

						case OkresSumowaniaJakoEnum.McWyplata:
							{
								var daty = KPWyplatyOsoby.DajDatyNaliczeniaStatystykDoWydrukuPaskaZbiorczegoZaMcWyplaty(
									warunki.RejestrLP, warunki.RokMiesiacObrachWyplaty.Value, warunki.WalutaWydrukuBilansowa, warunki.WalutaWydrukuSymbol);
								foreach (var dt in daty)
								{
									if (!cntrl.CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, dt))
										cntrl.PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, dt);
								}
							}
							break;
					}
				}
				else
				{
					// The remaining kinds group by payment date, so DataWyplaty must have a value.
					var daty = KPWyplatyOsoby.DajDatyNaliczeniaStatystykDoWydrukuPaskaSkumulowanego(
						warunki.RejestrLP, warunki.DataWyplaty.Value, warunki.WalutaWydrukuBilansowa, warunki.WalutaWydrukuSymbol);
					foreach (var dt in daty)
					{
						if (!cntrl.CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, dt))
							cntrl.PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, dt);
					}
				}
			}

			// Clearing first removes rows left over from a previous call on the same data set.
			ds.Clear();

			// -1 is passed as the model number for criteria that do not split by a model.
			int nrDefModeluPodzialu = (warunki.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg ||
				warunki.KryteriumDodatkowe == DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia) ? warunki.NrDefModelu : -1;

			if (czySwiadectwoPlacowe)
			{
				var listaPlac = warunki.ListaPlac;
				var rokMiesiac = new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value);
				KPWyplatyOsoby.DajOsobyDoWydrukuPaskaListyPlac(
					CntrlXOkresy.okresFirmy.okresO,
					listaPlac.rejestrLP.Value,
					rokMiesiac,
					listaPlac.nrListy.Value,
					nrDefModeluPodzialu,
					warunki.NrSegmentuDoPodzialuModelu,
					ds.OsobyDoPaska);

				KPWyplatySkladniki.DajSkladnikiDoWydrukuPaskaListyPlac(
					CntrlXOkresy.okresFirmy.okresO,
					listaPlac.rejestrLP.Value,
					rokMiesiac,
					listaPlac.nrListy.Value,
					ds.SkladnikiDoPaska);
			}
			else if (warunki.RodzajWydruku != RodzajWydrukuEnum.ZbiorczoMiesiacPaski)
			{
				KPWyplatyOsoby.DajOsobyDoWydrukuPaskaSkumulowanego(
					warunki.RejestrLP,
					warunki.DataWyplaty.Value,
					warunki.WalutaWydrukuBilansowa,
					warunki.WalutaWydrukuSymbol,
					nrDefModeluPodzialu,
					warunki.NrSegmentuDoPodzialuModelu,
					warunki.WybraneListyPlac,
					ds.OsobyDoPaska);
				KPWyplatySkladniki.DajSkladnikiDoWydrukuPaskaSkumulowanego(
					warunki.RejestrLP,
					warunki.DataWyplaty.Value,
					warunki.WalutaWydrukuBilansowa,
					warunki.WalutaWydrukuSymbol,
					warunki.WybraneListyPlac,
					ds.SkladnikiDoPaska);
			}
			else
			{
				var typWydruku = warunki.OkresSumowaniaJako;
				switch (typWydruku.Value)
				{
					case OkresSumowaniaJakoEnum.McObrach:
						{
							KPWyplatyOsoby.DajOsobyDoWydrukuPaskaZbiorczoZaMiesiacObrach(
								warunki.RejestrLP,
								warunki.RokMiesiacObrachWyplaty.Value,
								warunki.WalutaWydrukuBilansowa,
								warunki.WalutaWydrukuSymbol,
								nrDefModeluPodzialu,
								warunki.NrSegmentuDoPodzialuModelu,
								warunki.WybraneListyPlac,
								ds.OsobyDoPaska);
							KPWyplatySkladniki.DajSkladnikiDoWydrukuPaskaZbiorcegoZaMcObrach(
								warunki.RejestrLP,
								warunki.RokMiesiacObrachWyplaty.Value,
								warunki.WalutaWydrukuBilansowa,
								warunki.WalutaWydrukuSymbol,
								warunki.WybraneListyPlac,
								ds.SkladnikiDoPaska);
						}
						break;

					case OkresSumowaniaJakoEnum.McWyplata:
						{
							KPWyplatyOsoby.DajOsobyDoWydrukuPaskaZbiorczoZaMiesiacWyplaty(
								warunki.RejestrLP,
								warunki.RokMiesiacObrachWyplaty.Value,
								warunki.WalutaWydrukuBilansowa,
								warunki.WalutaWydrukuSymbol,
								nrDefModeluPodzialu,
								warunki.NrSegmentuDoPodzialuModelu,
								warunki.WybraneListyPlac,
								ds.OsobyDoPaska);
							KPWyplatySkladniki.DajSkladnikiDoWydrukuPaskaZbiorcegoZaMcWyplaty(
								warunki.RejestrLP,
								warunki.RokMiesiacObrachWyplaty.Value,
								warunki.WalutaWydrukuBilansowa,
								warunki.WalutaWydrukuSymbol,
								warunki.WybraneListyPlac,
								ds.SkladnikiDoPaska);
						}
						break;
				}
			}

			// The payment-method filter applies only to the Pojedyncza and
			// PojedynczaPokwitowaniowa kinds. Other kinds keep every person.
			if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza ||
				warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaPokwitowaniowa)
			{
				if (warunki.SposobWyplaty != null)
				{
					if (warunki.SposobWyplaty.Value != SposobWyplatyEnum.Wszyscy)
					{
						// The loop runs backwards so that deleting a person does not shift the
						// indices still to be visited.
						for (int i = ds.OsobyDoPaska.Count - 1; i >= 0; i--)
						{
							bool znalezionoSkladnikGotowkowy = false;

							bool znalezionoSkladnikPrzelewowy = false;


							var wierszeOsoby = ds.OsobyDoPaska[i];
							var wierszeSkladnikow = wierszeOsoby.GetSkladnikiDoPaskaRows();
							foreach (var wierSkl in wierszeSkladnikow)
							{
								// A flag is set only by an X2G or X3P row with a nonzero
								// WartoscWalutyLP. The scan stops once both flags are set.
								if (String.Equals(wierSkl.KodSkPl, "X2G", StringComparison.CurrentCultureIgnoreCase) && wierSkl.WartoscWalutyLP != 0)
								{
									znalezionoSkladnikGotowkowy = true;
								}
								else if (String.Equals(wierSkl.KodSkPl, "X3P", StringComparison.CurrentCultureIgnoreCase) && wierSkl.WartoscWalutyLP != 0)
								{
									znalezionoSkladnikPrzelewowy = true;
								}
								if (znalezionoSkladnikGotowkowy && znalezionoSkladnikPrzelewowy)
									break;
							}
							// Gotowka keeps only persons with a nonzero X2G row. For example, a
							// person with only X3P is deleted together with all of their component
							// rows.
							if (warunki.SposobWyplaty.Value == SposobWyplatyEnum.Gotowka && !znalezionoSkladnikGotowkowy)
							{
								foreach (var wierSkl in wierszeSkladnikow)
								{
									wierSkl.Delete();
								}
								wierszeOsoby.Delete();
							}
							if (warunki.SposobWyplaty.Value == SposobWyplatyEnum.Przelew && !znalezionoSkladnikPrzelewowy)
							{
								foreach (var wierSkl in wierszeSkladnikow)
								{
									wierSkl.Delete();
								}
								wierszeOsoby.Delete();
							}
						}
						// AcceptChanges drops the deleted rows, so the loop below never reads a
						// deleted row. Reading a deleted DataRow's fields throws.
						ds.AcceptChanges();
					}
				}
			}

			var cntrXSODef = new CntrlXSODef(upr);
			// The cache is keyed by segment symbol and value, so DajOpisWezla runs once for each
			// distinct segment rather than once for each person.
			Dictionary<string, string> klucze = new Dictionary<string, string>();
			//szukajanie opisu dla kryterium dod.
			foreach (var osWiersz in ds.OsobyDoPaska)
			{
				switch (warunki.KryteriumDodatkowe)
				{
					case DodatkoweKryteriumPodzialuEnum.Alfabetycznie:
						// The alphabetical key is surname followed by first name. No description
						// is set for this criterion.
						osWiersz.KryteriumDodatkoweKlucz = osWiersz.Nazwisko + " " + osWiersz.Imie1;
						break;

					case DodatkoweKryteriumPodzialuEnum.WgStrukturyOrg:
					case DodatkoweKryteriumPodzialuEnum.WgGrupZatrudnienia:
						// A person without a segment is grouped under "(brak)", and the
						// description names their unit.
						if (!osWiersz.IsSySlowSegmentuSONull())
						{
							osWiersz.KryteriumDodatkoweKlucz = osWiersz.SySlowSegmentuSO+" "+osWiersz.WartoscSegmentuSO;
							if (!klucze.ContainsKey(osWiersz.KryteriumDodatkoweKlucz))
								klucze.Add(osWiersz.KryteriumDodatkoweKlucz, cntrXSODef.DajOpisWezla(osWiersz.SySlowSegmentuSO, osWiersz.WartoscSegmentuSO));
							osWiersz.KryteriumDodatkoweOpisKlucza = osWiersz.NazwaSlowSegmentuSO + " - " +
								klucze[osWiersz.KryteriumDodatkoweKlucz];
						}
						else
						{
							osWiersz.KryteriumDodatkoweKlucz = "(brak)";
							osWiersz.KryteriumDodatkoweOpisKlucza = "Komórka " + osWiersz.Komorka + " - Brak segmentu w strukturze organizacyjnej";
						}
						break;


					// The cost-position key is SyStan, and its description joins SyStan and
					// NazwaSyStan. Criteria not listed in this switch leave both fields unset.
					case DodatkoweKryteriumPodzialuEnum.WgStanowiskKosztow:
						osWiersz.KryteriumDodatkoweKlucz = osWiersz.SyStan;
						osWiersz.KryteriumDodatkoweOpisKlucza = osWiersz.SyStan + " - " + osWiersz.NazwaSyStan;
						break;
				}
			}
		}

		#region metody do filtrowania 

		/// <summary>
		/// Adds the current company period to the call.
		/// </summary>
		public DateTime[] DajDatyWyplatyDlaRejestruIMcaBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach)
		{
			return KPWyplatyRejestr.DajDatyWyplatyDlaRejestruIMcaBezListy0(CntrlXOkresy.okresFirmy.okresO, rejestrLP, rokMiesiacObrach);
		}

		/// <summary>
		/// This and the next two methods pass their arguments straight through.
		/// </summary>
		public string[] DajWalutyListPlacDlaRejestruIDatyWyplatyBezListy0(char rejestrLP, DateTime dataWyplaty)
		{
			return KPWyplatyRejestr.DajWalutyListPlacDlaRejestruIDatyWyplatyBezListy0(rejestrLP, dataWyplaty);
		}

		public string[] DajWalutyListPlacDlaRejestruIMcaObrachBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach)
		{
			return KPWyplatyRejestr.DajWalutyListPlacDlaRejestruIMcaObrachBezListy0(rejestrLP, rokMiesiacObrach);
		}

		public string[] DajWalutyListPlacDlaRejestruIMcaWyplatyBezListy0(char rejestrLP, RokMiesiac rokMiesiacWyplaty)
		{
			return KPWyplatyRejestr.DajWalutyListPlacDlaRejestruIMcaWyplatyBezListy0(rejestrLP, rokMiesiacWyplaty);
		}

		/// <summary>
		/// CustNrListy is the register in upper case, the year padded to four digits, the month to
		/// two, and the list number to four. For example, register "a", month 3 and list 12 give
		/// "A/yyyy/03/0012".
		/// </summary>
		public void DajListyPlacDlaRejestruDatyWyplatyBezListy0(char rejestrLP, DateTime dataWyplaty, DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
		{
			dt.Clear();
			KPWyplatyRejestr.DajListyPlacDlaRejestruDatyWyplatyBezListy0(rejestrLP, dataWyplaty, dt);
			foreach (var listaPlac in dt)
			{
				listaPlac.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", listaPlac.RejestrLP.ToUpper(),
					listaPlac.RokObrach, listaPlac.McObrach, listaPlac.NrListy);
			}
		}

		/// <summary>
		/// Date-range variant of the method above. A null rejestrLP is passed on unchanged.
		/// </summary>
		public void DajListyPlacDlaRejestruDatWyplatyBezListy0(char? rejestrLP, DateTime dataWyplatyOd, DateTime dataWyplatyDo,
			DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
		{
			dt.Clear();
			KPWyplatyRejestr.DajListyPlacDlaRejestruDatWyplatyBezListy0(rejestrLP, dataWyplatyOd,
				dataWyplatyDo, dt);
			foreach (var listaPlac in dt)
			{
				listaPlac.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", listaPlac.RejestrLP.ToUpper(),
					listaPlac.RokObrach, listaPlac.McObrach, listaPlac.NrListy);
			}
		}


		/// <summary>
		/// Same as the single-date variant, but also limited to the walutaLp currency.
		/// </summary>
		public void DajListyPlacDlaRejestruWalutyDatyWyplatyBezListy0(char rejestrLP, DateTime dataWyplaty, string walutaLp,
			DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
		{
			dt.Clear();
			KPWyplatyRejestr.DajListyPlacDlaRejestruWalutyDatyWyplatyBezListy0(rejestrLP, dataWyplaty, walutaLp, dt);
			foreach (var listaPlac in dt)
			{
				listaPlac.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", listaPlac.RejestrLP.ToUpper(),
					listaPlac.RokObrach, listaPlac.McObrach, listaPlac.NrListy);
			}
		}


		/// <summary>
		/// Selects lists by settlement month instead of payment date.
		/// </summary>
		public void DajListyPlacDlaRejestruMcaObrachBezListy0(char rejestrLP, RokMiesiac rokMiesiacObrach, DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
		{
			dt.Clear();
			KPWyplatyRejestr.DajListyPlacDlaRejestruMcaObrachBezListy0(rejestrLP, rokMiesiacObrach, dt);
			foreach (var listaPlac in dt)
			{
				listaPlac.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", listaPlac.RejestrLP.ToUpper(),
					listaPlac.RokObrach, listaPlac.McObrach, listaPlac.NrListy);
			}
		}

		/// <summary>
		/// Settlement-month range variant. A null rejestrLP is passed on unchanged.
		/// </summary>
		public void DajListyPlacDlaRejestruMcyObrachBezListy0(char? rejestrLP, RokMiesiac rokMiesiacObrachOd, RokMiesiac rokMiesiacObrachDo,
			DSWarunkiWydrukuListyPlac.KPWyplatyRejestrDataTable dt)
		{
			dt.Clear();
			KPWyplatyRejestr.DajListyPlacDlaRejestruMcyObrachBezListy0(rejestrLP, rokMiesiacObrachOd, rokMiesiacObrachDo, dt);
			foreach (var listaPlac in dt)
			{
				listaPlac.CustNrListy = String.Format("{0}/{1:0000}/{2:00}/{3:0000}", listaPlac.RejestrLP.ToUpper(),
					listaPlac.RokObrach, listaPlac.McObrach, listaPlac.NrListy);
			}
		}

		#endregion
	}
}
