/*
 * Builds and shows a printable report of employee pay slips for one pay list, a cumulative payout,
 * or a monthly summary, with subtotals per payment place, per additional criterion and overall.
 * PokazRaport stores the print conditions, calls PrzygotujRaport to lay out the subreports and
 * summary headers, fills the data set through the controller, sorts the people, and hands
 * everything to the print preview form. While the report renders, the StartSection handlers
 * accumulate component totals and head counts in the shared sum fields and write them into the
 * summary subreports as each group footer prints. Page breaks set during one render are cleared at
 * the start of the next.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using C1.Win.C1Report;

using Infra.Bezpieczenstwo;
using Infra.InflibWyjatki;
using Infra.Formy;


namespace Infra.KP.ListaPlac.Wydruki
{
	public partial class RptPaski : System.Windows.Forms.Form
	{
		/// <summary>
		/// Permissions passed on to the print preview form.
		/// </summary>
		Infra.Bezpieczenstwo.Uprawnienia upr;
		CntrlListaPlac cntrl;
		global::Wydruki.Prezentacja.FrmWydruk cntrlWydruk;

		/// <summary>
		/// Column managers: menOsoby drives the per-person detail rows; the other three build the
		/// header lines of the payment-place, additional-criterion and overall totals.
		/// </summary>
		Infra.Formy.MenedzerKolumnRaportu menOsoby;
		Infra.Formy.MenedzerKolumnRaportu menSumaKryteriumPodstawowe;
		Infra.Formy.MenedzerKolumnRaportu menSumaKryteriumDodatkowe;
		Infra.Formy.MenedzerKolumnRaportu menSumaOgolem;

		WydrukListyPlacWarunki warunki;

		C1.Win.C1Report.C1Report rptTytul;

		/// <summary>
		/// Running totals for the three summary levels; each is replaced with a new instance when
		/// its footer prints or when the report header starts.
		/// </summary>
		SumaSkladnikowDoPaska sumaKryteriumPodstawowe = new SumaSkladnikowDoPaska();
		SumaSkladnikowDoPaska sumaKryteriumDodatkowe = new SumaSkladnikowDoPaska();
		SumaSkladnikowDoPaska sumaOgolem = new SumaSkladnikowDoPaska();
		/// <summary>
		/// Head counts per level: index 0 is overall, 1 is payment place, 2 is the additional
		/// criterion. Each detail row adds one to all three, and a footer zeroes only its own
		/// level; e.g. two places of 3 and 2 people give footer counts 3 and 2 and an overall count
		/// of 5.
		/// </summary>
		int[] liczbaOsobPoziomSum = new int[3];

		/// <summary>
		/// Replaced in PrzygotujRaport before PrzygotujNaglowkiSumKryteriow reads it, so that order
		/// of calls must be kept.
		/// </summary>
		string opisKryteriumMiejsceWyplaty = "Miejsce wypłaty";


		/// <summary>
		/// Only stores its arguments; no conditions are set until PokazRaport runs.
		/// </summary>
		public RptPaski(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlListaPlac cntrl)
		{
			InitializeComponent();

			this.upr = upr;
			this.cntrl = cntrl;
		}
		/// <summary>
		/// Requires warunki to be set, as PokazRaport does. Creates menOsoby, attaches the
		/// subreports each print kind needs, and hides the sections the chosen grouping does not
		/// use.
		/// </summary>
		void PrzygotujRaport()
		{
			opisKryteriumMiejsceWyplaty = cntrl.DajNazweKryteriumMiejsceWyplatyDoWydruku();

			menOsoby = new MenedzerKolumnRaportu(rptPaskiDetale, SectionTypeEnum.Detail, null);

			PrzygotujNaglowkiSumKryteriow();

			// A per-person slip is printed for single and cumulative prints, and for monthly
			// summaries unless only totals are asked for. TylkoPodsumowania.Value is read only in
			// that last case, so it must have a value whenever the kind is ZbiorczoMiesiacPaski.
			if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza
					|| warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski
					|| (warunki.RodzajWydruku == RodzajWydrukuEnum.ZbiorczoMiesiacPaski
						&& !warunki.TylkoPodsumowania.Value))
			{
				RptDodNaglowekPaskaPracownika rptDodNaglowekPaska = new RptDodNaglowekPaskaPracownika();
				PoleRptNaglowekPracownika.Subreport = rptDodNaglowekPaska.DajRaport(warunki, menOsoby, cntrl);

				RptDodTabelaSkladnikowPaska rptDodTabelaSkladnikowPaska = new RptDodTabelaSkladnikowPaska();
				PoleRptPasekPracownika.Subreport = rptDodTabelaSkladnikowPaska.DajRaport();

				if (warunki.KazdyPasekOdNowejStrony)
				{
					// Each slip ends its page; the group headers repeat so a continued group keeps
					// its heading on the new page.
					PoleRptPasekPracownika.ForcePageBreak = ForcePageBreakEnum.After;
					rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader1].Repeat = true;
					rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader2].Repeat = true;
				}
			}
			else //sumaryczny
			{
				// Totals-only mode: the combined slip field is collapsed and hidden, which also
				// makes the detail handler skip filling it.
				PoleRptPasekPracownikaLacznie.Height = 0;
				PoleRptPasekPracownikaLacznie.Visible = false;
				rptPaskiDetale.Sections[SectionTypeEnum.Detail].Height = 1;
				rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader1].Visible = false;
				rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader2].Visible = false;
			}

			if (warunki.PodzialWgMiejscaWyplaty)
			{
				RptDodTabelaSkladnikowPaska rptSumaOgoleTabelaSkladnikowPaska = new RptDodTabelaSkladnikowPaska();
				PoleRptSumaMiejsceWyplaty.Subreport = rptSumaOgoleTabelaSkladnikowPaska.DajRaport();
			}
			else
			{
				// Without a split by payment place, GroupHeader1 and GroupFooter1 are not shown,
				// so the level-1 totals are never printed.
				rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader1].Visible = false;
				rptPaskiDetale.Sections[SectionTypeEnum.GroupFooter1].Visible = false;
			}

			if (warunki.KryteriumDodatkowe != DodatkoweKryteriumPodzialuEnum.Brak)
			{
				if (warunki.CzyDrukowacSumyKryteriumDodatkowego)
				{
					RptDodTabelaSkladnikowPaska rptDodTabelaSkladnikowPaska = new RptDodTabelaSkladnikowPaska();
					PoleRptSumaKryteriumDodatkowe.Subreport = rptDodTabelaSkladnikowPaska.DajRaport();
				}
				else
				{
					// An additional criterion with its sums turned off still shows its group
					// header; only the footer with the totals is hidden.
					rptPaskiDetale.Sections[SectionTypeEnum.GroupFooter2].Visible = false;
				}
			}
			else
			{
				rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader2].Visible = false;
				rptPaskiDetale.Sections[SectionTypeEnum.GroupFooter2].Visible = false;
			}

			// The overall totals and the signature block are attached in every mode.
			RptDodTabelaSkladnikowPaska rptDodTabelaSkladnikowPaska2 = new RptDodTabelaSkladnikowPaska();
			PoleRptSumaOgolem.Subreport = rptDodTabelaSkladnikowPaska2.DajRaport();


			RptDodPodpisy rptDodPodpisy = new RptDodPodpisy();
			PoleRptPodpisy.Subreport = rptDodPodpisy.DajRaport();

			if (warunki.CzySumaOgolemOdNowejStrony)
			{
				// The first column, added as "sumaOg" in PrzygotujNaglowkiSumKryteriow, carries
				// the break, so the overall totals start a new page.
				menSumaOgolem[0].WymusZlamanieStrony = ForcePageBreakEnum.Before;
			}


			rptPaskiDetale.Tag = menOsoby;
		}

		/// <summary>
		/// Builds three summary header lines, each being a description, an "Ilość osób:" label and
		/// a count column whose "0" text the footer handlers overwrite with the real head count.
		/// </summary>
		void PrzygotujNaglowkiSumKryteriow()
		{
			menSumaKryteriumPodstawowe = new MenedzerKolumnRaportu(PoleManNaglowekKryteriumPodstawowe);
			menSumaKryteriumDodatkowe = new MenedzerKolumnRaportu(PoleManNaglowekKryteriumDodatkowe);
			menSumaOgolem = new MenedzerKolumnRaportu(PoleManOgolemListaPlac);

			string opisListy;
			// Example: register 'c', year 5, month 3, list 12 gives "lista płac C/0005/03/0012";
			// the formats pad the numbers and the register letter is upper-cased.
			if (warunki.RodzajWydruku == RodzajWydrukuEnum.Pojedyncza || warunki.RodzajWydruku == RodzajWydrukuEnum.PojedynczaZbiorcza)
				opisListy = string.Format("lista płac {0}/{1:0000}/{2:00}/{3:0000}", char.ToUpper(warunki.ListaPlac.rejestrLP.Value), warunki.ListaPlac.rokObrach.Value, warunki.ListaPlac.mcObrach.Value, warunki.ListaPlac.nrListy.Value);
			else if (warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski)
				opisListy = "listy płac z dnia " + warunki.DataWyplaty.Value.ToShortDateString();
			else
				opisListy = (warunki.OkresSumowaniaJako.Value == OkresSumowaniaJakoEnum.KalendarzowaNaObrachunkowa ? "zbiorcza lista za m-c obr " : "zbiorcza lista z m-ca kal ") +
					string.Format("{0:0000}/{1:00}", warunki.RokMiesiacObrachWyplaty.Value.Rok, warunki.RokMiesiacObrachWyplaty.Value.Miesiac);

			// A computed column whose expression joins quoted text with the report's MiejsceWypl
			// and NazwaMiejscaWypl values using the & operator, ending with the list description.
			Infra.Formy.KolumnaRaportu kolumna = new Infra.Formy.KolumnaWyliczana("sumaPodst", "\"Razem " + opisKryteriumMiejsceWyplaty.ToLower() + ": \" & MiejsceWypl & \" \" & NazwaMiejscaWypl & \"; " + opisListy + "\"");
			kolumna.PokazLinie = false;
			// Widths are set only on the basic manager's columns; the other two managers are
			// passed it in SynchronizujKolumnyWgManagera after all their columns are added.
			kolumna.StylKolumny.Width = 84;
			menSumaKryteriumPodstawowe.DodajKolumne(kolumna);

			Infra.Formy.KolumnaRaportu kolumna1 = new Infra.Formy.KolumnaStala("opisLiczbaPodst", "Ilość osób:");
			kolumna1.PokazLinie = false;
			kolumna1.StylKolumny.Width = 8;
			menSumaKryteriumPodstawowe.DodajKolumne(kolumna1);

			Infra.Formy.KolumnaRaportu kolumna2 = new Infra.Formy.KolumnaStala("liczbaPodst", "0");
			kolumna2.PokazLinie = false;
			kolumna2.StylKolumny.Width = 8;
			menSumaKryteriumPodstawowe.DodajKolumne(kolumna2);

			Infra.Formy.KolumnaRaportu kolumna3 = new Infra.Formy.KolumnaWyliczana("sumaDod", "\"Razem \" & KryteriumDodatkoweOpisKlucza & \"; " + opisListy + "\"");
			kolumna3.PokazLinie = false;
			menSumaKryteriumDodatkowe.DodajKolumne(kolumna3);

			Infra.Formy.KolumnaRaportu kolumna4 = new Infra.Formy.KolumnaStala("opisLiczbaDod", "Ilość osób:");
			kolumna4.PokazLinie = false;
			menSumaKryteriumDodatkowe.DodajKolumne(kolumna4);

			Infra.Formy.KolumnaRaportu kolumna5 = new Infra.Formy.KolumnaStala("liczbaDod", "0");
			kolumna5.PokazLinie = false;
			menSumaKryteriumDodatkowe.DodajKolumne(kolumna5);

			menSumaKryteriumDodatkowe.SynchronizujKolumnyWgManagera(menSumaKryteriumPodstawowe);


			Infra.Formy.KolumnaRaportu kolumna6 = new Infra.Formy.KolumnaStala("sumaOg", "Ogółem " + opisListy);
			kolumna6.PokazLinie = false;
			menSumaOgolem.DodajKolumne(kolumna6);

			Infra.Formy.KolumnaRaportu kolumna7 = new Infra.Formy.KolumnaStala("opisLiczbaOg", "Ilość osób:");
			kolumna7.PokazLinie = false;
			menSumaOgolem.DodajKolumne(kolumna7);

			Infra.Formy.KolumnaRaportu kolumna8 = new Infra.Formy.KolumnaStala("liczbaOg", "0");
			kolumna8.PokazLinie = false;
			menSumaOgolem.DodajKolumne(kolumna8);

			menSumaOgolem.SynchronizujKolumnyWgManagera(menSumaKryteriumPodstawowe);
		}

		/// <summary>
		/// Entry point; sets warunki first, since PrzygotujRaport and every event handler read it.
		/// </summary>
		public void PokazRaport(WydrukListyPlacWarunki warunki, IWin32Window oknoRodzica)
		{
			this.warunki = warunki;

			PrzygotujRaport();
			// The controller fills dsWydruk; the report then reads people from the OsobyDoPaska
			// table through the binding source.
			cntrl.DajDaneWydrukListyPlac(warunki, dsWydruk);

			BindingSource bs = new BindingSource();
			bs.DataSource = dsWydruk;
			bs.DataMember = dsWydruk.OsobyDoPaska.TableName;

			// Sort keys follow the group nesting: payment place, then additional criterion, each
			// only when that split is on, then surname and first name. With both splits the joined
			// string holds four "column ASC" keys separated by " ,".
			List<string> sortPola = new List<string>();
			if (warunki.PodzialWgMiejscaWyplaty)
				sortPola.Add(dsWydruk.OsobyDoPaska.MiejsceWyplColumn.ColumnName + " ASC");
			if (warunki.KryteriumDodatkowe != DodatkoweKryteriumPodzialuEnum.Brak)
				sortPola.Add(dsWydruk.OsobyDoPaska.KryteriumDodatkoweKluczColumn.ColumnName + " ASC");
			sortPola.Add(dsWydruk.OsobyDoPaska.NazwiskoColumn.ColumnName + " ASC");
			sortPola.Add(dsWydruk.OsobyDoPaska.Imie1Column.ColumnName + " ASC");

			bs.Sort = string.Join(" ,", sortPola.ToArray());

			rptPaskiDetale.DataSource.Recordset = bs;

			// dsX stays empty except for cumulative prints, where it lists the pay lists paid out
			// on the chosen date in the chosen register, either in balance currency or in the
			// named currency.
			DSWarunkiWydrukuListyPlac dsX = new DSWarunkiWydrukuListyPlac();
			if (warunki.RodzajWydruku == RodzajWydrukuEnum.SkumulowanaPaski)
			{
				if (warunki.WalutaWydrukuBilansowa)
					cntrl.DajListyPlacDlaRejestruDatyWyplatyBezListy0(warunki.RejestrLP, warunki.DataWyplaty.Value, dsX.KPWyplatyRejestr);
				else
					cntrl.DajListyPlacDlaRejestruWalutyDatyWyplatyBezListy0(warunki.RejestrLP, warunki.DataWyplaty.Value, warunki.WalutaWydrukuSymbol, dsX.KPWyplatyRejestr);

				if (warunki.WybraneListyPlac != null)
				{
					// Walks backwards so that removing a row does not shift the indexes still to
					// be visited. A row is kept only if a selected list matches it on period,
					// year, month, number and the first character of its register.
					for (int i = dsX.KPWyplatyRejestr.Count - 1; i >= 0; i--)
					{
						DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow rejestrRow = dsX.KPWyplatyRejestr[i];

						if (!warunki.WybraneListyPlac.Any(l => l.OkresO == rejestrRow.OkresO && l.RokObrach == rejestrRow.RokObrach
							&& l.McObrach == rejestrRow.McObrach && l.NrListy == rejestrRow.NrListy && l.RejestrLP == rejestrRow.RejestrLP[0]))
							dsX.KPWyplatyRejestr.RemoveKPWyplatyRejestrRow(rejestrRow);
					}

				}
			}

			rptTytul = new RptDodTytulListy().DajRaport(warunki, dsX.KPWyplatyRejestr);

			// Example: register 'P' with envelope printing gives "KP-LP-PK"; any other register
			// gives "KP-LP-C", or "KP-LP-CK" with envelopes.
			var kluczRaportu = warunki.RejestrLP == 'P' ? "KP-LP-P" : "KP-LP-C";
			if (warunki.WydrukKopertowy)
				kluczRaportu += "K";

			cntrlWydruk = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "FENLANIX", kluczRaportu, rptTytul, null, null, null, rptPaskiDetale, null, bs, null);
			// When the form reports Anuluj the dialog is skipped, but the form is still disposed
			// below.
			if (!cntrlWydruk.Anuluj)
			{
				// Handlers are attached only after the form exists, because they use cntrlWydruk
				// and its main report.
				cntrlWydruk.RaportGlowny.StartReport += new EventHandler(RaportGlowny_StartReport);
				rptTytul.StartSection += new ReportEventHandler(RptTytul_StartSection);

				SkalowanieRaportow skalowanie = new SkalowanieRaportow();
				// The main report and its subreports are scaled to 0.9 with fonts and vertical
				// sizes, then the title and detail reports are fitted to the main report's width
				// and that to the page width.
				skalowanie.SkalujRaport(cntrlWydruk.RaportGlowny, new ParametrySkalowania { SkalowacPodraporty = true, WspolczynnikSkalowania = 0.9, SkalujCzcionke = true, SkalujWPionie = true });
				skalowanie.DostusujSzerokoscDoRaportu(rptTytul, cntrlWydruk.RaportGlowny);
				skalowanie.DostusujSzerokoscDoRaportu(rptPaskiDetale, cntrlWydruk.RaportGlowny);
				skalowanie.DostusujSzerokoscDoStrony(cntrlWydruk.RaportGlowny);

				cntrlWydruk.ShowDialog(oknoRodzica);
			}
			cntrlWydruk.Dispose();
		}

		/// <summary>
		/// Runs at the start of each render of the main report. For envelope printing the header
		/// shows the address and short company name on every page, hides the full name and title,
		/// and turns off page numbering.
		/// </summary>
		private void RaportGlowny_StartReport(object sender, EventArgs e)
		{
			if (warunki.WydrukKopertowy)
			{
				cntrlWydruk.ParamAdresStr1 = true;
				cntrlWydruk.ParamAdresStrN = true;
				cntrlWydruk.ParamNazwaPelnaFirmyStr1 = false;
				cntrlWydruk.ParamNazwaPelnaFirmyStrN = false;
				cntrlWydruk.ParamNazwaSkrFirmyStr1 = true;
				cntrlWydruk.ParamNazwaSkrFirmyStrN = true;
				cntrlWydruk.ParamTytulPelnyStr1 = false;
				cntrlWydruk.ParamTytulPelnyStrN = false;
				cntrlWydruk.ParamStronicowanieStrona1iN = false;
			}

			// Undo the breaks that the group footer handlers set during an earlier run, so each run
			// starts without a leading page break.
			rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader1].ForcePageBreak = ForcePageBreakEnum.None;
			rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader2].ForcePageBreak = ForcePageBreakEnum.None;

			// Uses the same condition as the footer handlers that add group page breaks.
			if (warunki.KazdyPasekOdNowejStrony && !(warunki.TylkoPodsumowania ?? false))
				cntrlWydruk.ParamRaportWyboruStronaN = true;
			else
				cntrlWydruk.ParamRaportWyboruStronaN = false;
		}

		/// <summary>
		/// In envelope mode each title header shows the address of the person at the current row of
		/// menOsoby; once the index has reached the row count, the address block is hidden.
		/// </summary>
		private void RptTytul_StartSection(object sender, ReportEventArgs e)
		{
			if (e.Section == SectionTypeEnum.Header && warunki.WydrukKopertowy)
			{
				if (menOsoby.BiezacyIndexWiersza < menOsoby.LiczbaWszystkichWierszy)
				{
					RptDodTytulListy.PokazUkryjDaneAdresata(true, rptTytul);

					DSWydrukListyPlac.OsobyDoPaskaRow osoba = (DSWydrukListyPlac.OsobyDoPaskaRow)((DataRowView)menOsoby.BiezaceDaneWiersza).Row;
					RptDodTytulListy.UstawDaneAdresata(Infra.GarmeTor.XKP.XKOP.DajObiekt("XKP", osoba.NrEwid), rptTytul);
				}
				else
					RptDodTytulListy.PokazUkryjDaneAdresata(false, rptTytul);
			}
		}

		/// <summary>
		/// Drives the totals while the detail report renders; it runs for every section, including
		/// hidden ones, before the visibility check.
		/// </summary>
		private void rptPaskiDetale_StartSection(object sender, ReportEventArgs e)
		{
			// The report header zeroes all sums and counts, so a second render does not add onto
			// the first one's totals.
			if (e.Section == SectionTypeEnum.Header)
			{
				sumaOgolem = new SumaSkladnikowDoPaska();
				liczbaOsobPoziomSum = new int[3];
				liczbaOsobPoziomSum[0] = 0;

				sumaKryteriumPodstawowe = new SumaSkladnikowDoPaska();
				liczbaOsobPoziomSum[1] = 0;

				sumaKryteriumDodatkowe = new SumaSkladnikowDoPaska();
				liczbaOsobPoziomSum[2] = 0;
			}

			// Hidden sections return here, so a hidden footer never resets or prints its level's
			// totals.
			if (!rptPaskiDetale.Sections[e.Section].Visible)
				return;

			if (e.Section == SectionTypeEnum.Detail)
			{
				// Each component goes into this person's own slip total; only components with a
				// non-empty measure type other than "P" also go into the three group totals.
				SumaSkladnikowDoPaska tmpSumaPaska = new SumaSkladnikowDoPaska();
				liczbaOsobPoziomSum[0]++;
				liczbaOsobPoziomSum[1]++;
				liczbaOsobPoziomSum[2]++;

				DSWydrukListyPlac.OsobyDoPaskaRow pracownik = (DSWydrukListyPlac.OsobyDoPaskaRow)((DataRowView)menOsoby.BiezaceDaneWiersza).Row;

				foreach (DSWydrukListyPlac.SkladnikiDoPaskaRow r in pracownik.GetSkladnikiDoPaskaRows())
				{
					tmpSumaPaska.DodajSkladnik(r);
					if (!string.IsNullOrWhiteSpace(r.RodzajMiaryEw) && !r.RodzajMiaryEw.Equals("P", StringComparison.InvariantCultureIgnoreCase))
					{   //nie dodajemy do sumy składników zarządzanych wyłącznie w pasku płacowym
						sumaKryteriumPodstawowe.DodajSkladnik(r);
						sumaKryteriumDodatkowe.DodajSkladnik(r);
						sumaOgolem.DodajSkladnik(r);
					}
				}

				// Invisible only in totals-only mode, where there is no per-person slip to fill.
				if (PoleRptPasekPracownikaLacznie.Visible)
				{
					RptDodTabelaSkladnikowPaska.UstawDane(tmpSumaPaska.DajJakoWierszeTabeliPaska(warunki.WalutaWydrukuBilansowa), PoleRptPasekPracownika.Subreport);
					PoleRptNaglowekPracownika.Subreport.DataSource.Recordset = new BindingSource(new DSWydrukListyPlac.OsobyDoPaskaRow[] { pracownik }, null);
					// Estimated height is the header estimate plus the table estimate plus the
					// part of the combined subreport header not taken by those two fields.
					// Example: a header of 10 with fields of 3 and 4 leaves 3; estimates of 5 and
					// 8 give 16.
					double wysokosc = RptDodNaglowekPaskaPracownika.OszacujWysokosc(PoleRptNaglowekPracownika.Subreport)
						+ RptDodTabelaSkladnikowPaska.OszacujWysokosc(PoleRptPasekPracownika.Subreport)
						+ (PoleRptPasekPracownikaLacznie.Subreport.Sections[SectionTypeEnum.Header].Height - PoleRptNaglowekPracownika.Height - PoleRptPasekPracownika.Height);

					// Both branches end with the same heights and differ only in order: growing
					// raises the section before the field, shrinking lowers the field before the
					// section, so the field is never taller than its section.
					if (PoleRptPasekPracownikaLacznie.Height < wysokosc)
					{
						rptPaskiDetale.Sections[SectionTypeEnum.Detail].Height = wysokosc;
						PoleRptPasekPracownikaLacznie.Height = wysokosc;
					}
					else
					{
						PoleRptPasekPracownikaLacznie.Height = wysokosc;
						rptPaskiDetale.Sections[SectionTypeEnum.Detail].Height = wysokosc;
					}
				}
			}
			else if (e.Section == SectionTypeEnum.GroupFooter2)
			{
				((Infra.Formy.KolumnaStala)menSumaKryteriumDodatkowe[menSumaKryteriumDodatkowe.LiczbaKolumn - 1]).Tresc = liczbaOsobPoziomSum[2].ToString();
				// Writes the level-2 totals into their subreport and then starts a new sum and
				// count for the next key. The cast above needs the last column to be a
				// KolumnaStala; the last one added in PrzygotujNaglowkiSumKryteriow is the count
				// "liczbaDod".
				RptDodTabelaSkladnikowPaska.UstawDane(sumaKryteriumDodatkowe.DajJakoWierszeTabeliPaska(warunki.WalutaWydrukuBilansowa), PoleRptSumaKryteriumDodatkowe.Subreport);

				sumaKryteriumDodatkowe = new SumaSkladnikowDoPaska();
				liczbaOsobPoziomSum[2] = 0;

				// The break is set only after the first group footer has printed, so the first
				// group doesn't start on an empty page. RaportGlowny_StartReport clears the break
				// for GroupHeader2 on each run.
				if (warunki.KazdyPasekOdNowejStrony && !(warunki.TylkoPodsumowania ?? false))
					rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader2].ForcePageBreak = ForcePageBreakEnum.Before;
			}
			else if (e.Section == SectionTypeEnum.GroupFooter1)
			{
				((Infra.Formy.KolumnaStala)menSumaKryteriumPodstawowe[menSumaKryteriumPodstawowe.LiczbaKolumn - 1]).Tresc = liczbaOsobPoziomSum[1].ToString();
				// Same as the level-2 footer, but for payment place, with its own page break set
				// on GroupHeader1.
				RptDodTabelaSkladnikowPaska.UstawDane(sumaKryteriumPodstawowe.DajJakoWierszeTabeliPaska(warunki.WalutaWydrukuBilansowa), PoleRptSumaMiejsceWyplaty.Subreport);

				sumaKryteriumPodstawowe = new SumaSkladnikowDoPaska();
				liczbaOsobPoziomSum[1] = 0;
				if (warunki.KazdyPasekOdNowejStrony && !(warunki.TylkoPodsumowania ?? false))
					rptPaskiDetale.Sections[SectionTypeEnum.GroupHeader1].ForcePageBreak = ForcePageBreakEnum.Before;
			}
			else if (e.Section == SectionTypeEnum.Footer)
			{
				((Infra.Formy.KolumnaStala)menSumaOgolem[menSumaOgolem.LiczbaKolumn - 1]).Tresc = liczbaOsobPoziomSum[0].ToString();
				// The overall count and totals are not reset here; the next report header does
				// that.
				RptDodTabelaSkladnikowPaska.UstawDane(sumaOgolem.DajJakoWierszeTabeliPaska(warunki.WalutaWydrukuBilansowa), PoleRptSumaOgolem.Subreport);
			}
		}

		/// <summary>
		/// The employee header and component table fields are inside this field's subreport, so the
		/// two getters below go through it.
		/// </summary>
		private C1.Win.C1Report.Field PoleRptPasekPracownikaLacznie
		{
			get { return rptPaskiDetale.Fields["rptPasekPracownikaLacznie"]; }
		}

		private C1.Win.C1Report.Field PoleRptNaglowekPracownika
		{
			get { return PoleRptPasekPracownikaLacznie.Subreport.Fields["rptNaglowekPracownika"]; }
		}

		private C1.Win.C1Report.Field PoleRptPasekPracownika
		{
			get { return PoleRptPasekPracownikaLacznie.Subreport.Fields["rptPasekPracownika"]; }
		}

		/// <summary>
		/// Each getter looks a field up by name in the report definition loaded in
		/// InitializeComponent.
		/// </summary>
		private C1.Win.C1Report.Field PoleRptSumaKryteriumDodatkowe
		{
			get { return rptPaskiDetale.Fields["rptSumaKryteriumDodatkowe"]; }
		}

		private C1.Win.C1Report.Field PoleRptSumaMiejsceWyplaty
		{
			get { return rptPaskiDetale.Fields["rptSumaMiejsceWyplaty"]; }
		}

		private C1.Win.C1Report.Field PoleRptSumaOgolem
		{
			get { return rptPaskiDetale.Fields["rptSumaOgolem"]; }
		}

		private C1.Win.C1Report.Field PoleRptPodpisy
		{
			get { return rptPaskiDetale.Fields["rptPodpisy"]; }
		}

		private C1.Win.C1Report.Field PoleManNaglowekKryteriumDodatkowe
		{
			get { return rptPaskiDetale.Fields["manNaglowekKryteriumDodatkowe"]; }
		}

		private C1.Win.C1Report.Field PoleManNaglowekKryteriumPodstawowe
		{
			get { return rptPaskiDetale.Fields["manNaglowekKryteriumPodstawowe"]; }
		}

		private C1.Win.C1Report.Field PoleManOgolemListaPlac
		{
			get { return rptPaskiDetale.Fields["manOgolemListaPlac"]; }
		}
	}
}
