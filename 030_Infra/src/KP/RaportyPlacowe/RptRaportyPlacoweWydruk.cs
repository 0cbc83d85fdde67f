/*
 * Builds a payroll report printout from WierszWydrukuDane rows in a BindingSource and shows it
 * through FrmWydruk. PokazWydruk works out the value columns from the print conditions and adds
 * every column to three column managers in the same order, so the header, column-number and detail
 * subreports line up. It then scales and shows the composed report. While printing,
 * rptDetale_StartSection restyles each detail row and inserts page breaks, and the two StartReport
 * handlers adjust titles when each person gets separate pages. Those handlers read the flags,
 * managers and column references that PokazWydruk stores, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.XKP;
using System.Linq;

namespace Infra.KP.RaportyPlacowe {
	public partial class RptRaportyPlacoweWydruk : Form {
		private Uprawnienia upr;
		private global::Wydruki.Prezentacja.FrmWydruk cntrlWydruk;
		/// <summary>
		/// When true, a page break follows the last row of each NrEwid, the name column is left
		/// out, and the selection text is rebuilt in rptRaportWyboru_StartReport.
		/// </summary>
		private bool kazdaOsobaNowyWydruk;

		public RptRaportyPlacoweWydruk(Uprawnienia upr) {
			InitializeComponent();
			this.upr = upr;
		}

		public void PokazWydruk(WarunkiWydruku warunki, BindingSource bds, IWin32Window oknoRodzica, InfraFlexGrid siatka = null) {
			// Forwards with kazdaOsobaNowyWydruk false, which gives one continuous listing.
			this.PokazWydruk(warunki, bds, oknoRodzica, siatka, false);
		}

		public void PokazWydruk(WarunkiWydruku warunki, BindingSource bds, IWin32Window oknoRodzica, InfraFlexGrid siatka = null, bool kazdaOsobaNowyWydruk=false) {
			this.kazdaOsobaNowyWydruk = kazdaOsobaNowyWydruk;
			// Alignment switching is enabled only when the rows mix true and false. If every row
			// has the same SumaDlaKolumny, the Distinct count is 1 and styles stay fixed. Every
			// item in bds must be a WierszWydrukuDane or the Cast throws.
			this.zmieniajWyrownanieKolNazwaWartosci = bds.Cast<WierszWydrukuDane>().Select(d => d.SumaDlaKolumny).Distinct().Count() > 1;
			this.zmieniajWyrownanieKolNazwiskoImie = bds.Cast<WierszWydrukuDane>().Select(d => d.WierszZbiorczy).Distinct().Count() > 1;

			DSRaportyPlacoweWydruk ds= new DSRaportyPlacoweWydruk();
			Dziedzinowa.KPRaportyKolumny.DajKolumnyDlaWydrukuPlacowego("R4", warunki.NrRaportu, ds.KPRaportyKolumny);
			// Both maps are keyed by LpKolumny, and a duplicate number makes ToDictionary throw.
			Dictionary<short, string> kolSy = ds.KPRaportyKolumny.ToDictionary(k => k.LpKolumny, k => k.SyKolumny);
			Dictionary<short, string> kolSr = ds.KPRaportyKolumny.ToDictionary(k => k.LpKolumny, k => k.OpisNaglowek);
			int liczbaKolumnWartosci = 0; //liczba kolumn zawierających wartości kolejnych kolumn (id a, b, c, d,....)
			int liczbaKolumnWartosciNumerycznych = 0; //indeks pierwszej kolumny wartości, która trafia na wydruk
			string opisPierwszejKolumnyWartosci = "";

			List<string> opisyKolumnWartosci = new List<string>();
			if (warunki.UkladWydruku == 'A') {//kolumny okresu
				opisPierwszejKolumnyWartosci = "Opis składników";
				// This counts the months from start to end inclusive plus one total column. For
				// example, November of one year to February of the next gives 1*12 + (2-11) + 1 +
				// 1 = 5.
				liczbaKolumnWartosci = (warunki.OkresZestawieniaDo.Year - warunki.OkresZestawieniaOd.Year) * 12 +
					(warunki.OkresZestawieniaDo.Month - warunki.OkresZestawieniaOd.Month) + 1 + 1;
				if (warunki.PoziomSumowaniaOkres == 'N') {
					// Summing level 'N' skips all month columns so only the total prints. With 5
					// columns, the first 4 are skipped.
					liczbaKolumnWartosciNumerycznych = liczbaKolumnWartosci - 1;
				}
				Infra.Typy.RokMiesiac rokm = new Infra.Typy.RokMiesiac(warunki.OkresZestawieniaOd);
				for (int i = 0; i < liczbaKolumnWartosci; i++) {
					if (i >= liczbaKolumnWartosciNumerycznych) {
						if (i < liczbaKolumnWartosci - 1) {
							// Column i is i months after the start month.
							Infra.Typy.RokMiesiac r = rokm.DodajMiesiace(i);
							opisyKolumnWartosci.Add(string.Format("{0:0000}/{1:00}", r.Rok, r.Miesiac));
						} else {
							opisyKolumnWartosci.Add("Razem okres");
						}
					} else {
						// Skipped indexes still get an empty entry so that opisyKolumnWartosci[i]
						// stays aligned with i.
						opisyKolumnWartosci.Add("");
					}
				}
			} else if (warunki.UkladWydruku=='B') {//wiersze okresu
				opisPierwszejKolumnyWartosci = "Rok/Mc";
				// There is one value column per defined report column. Headings are looked up by
				// LpKolumny 1..Count, so a gap in that numbering throws KeyNotFoundException. Any
				// other layout leaves zero value columns.
				liczbaKolumnWartosci = ds.KPRaportyKolumny.Count;
				for (int i=0; i<liczbaKolumnWartosci; i++) {
					opisyKolumnWartosci.Add(kolSr[(Int16)(i+1)]);
				}
			}

			string tytul = Dziedzinowa.KPRaportyTytuly.DajTytulRaportu("R4", warunki.NrRaportu);
			// A single-person report gets the person's name appended to its title.
			if (warunki.NrEwid != null) {
				tytul = tytul + ": " + GarmeTor.XKP.XKOP.DajNazwiskoIImie1(XKPConst.SymbolXNagObEw, (int)warunki.NrEwid);
			}
			this.PoleTytulRaportu.Text = tytul;

			StringBuilder spisWarunkow = new StringBuilder();
			StringBuilder tytulWarunki = new StringBuilder();
			Infra.Typy.KodOpis[] warunkiWydruku = warunki.DajOpisWarunkow(true);
			for (int i = 0; i < warunkiWydruku.Length; i++) {
				Infra.Typy.KodOpis wydruk = warunkiWydruku[i];
				if (i > 0) {
					spisWarunkow.Append("; ");
				}
				spisWarunkow.Append(wydruk.Kod).
				Append(": ").
				Append(wydruk.Opis);
				// Only the register, summing and period conditions go into the shorter title used
				// for per-person pages.
				if (wydruk.Kod.Contains("Rejestr list") ||
					wydruk.Kod.Contains("Sumowanie wed") ||
					wydruk.Kod.Contains("Okres zest")) {
						tytulWarunki.Append(wydruk.Kod).
							Append(": ").
							Append(wydruk.Opis).
							Append("; ");
				}
			}
			// The full condition list is printed once, or it is kept for
			// rptRaportWyboru_StartReport to put at the head of each person's pages.
			if (!this.kazdaOsobaNowyWydruk) {
				this.PoleRaportWyboru.Text = spisWarunkow.ToString();
			} else {
				this.tytulRaportuWarunki = tytulWarunki.ToString();
			}

			// Each column below is added to all three managers in the same order and with equal
			// widths, so headers, numbers and detail cells stay vertically aligned.
			menNaglowki = new MenedzerKolumnRaportu(this.PoleMenNaglowki);
			menNumery = new MenedzerKolumnRaportu(this.PoleMenNumery);
			menDetale = new MenedzerKolumnRaportu(this.PoleMenDetale);

			int licznikKolumnNumerow = 1; //A
			// A row-number column appears only for a listing of individuals that is not limited to
			// one person.
			if (!warunki.NrEwid.HasValue && warunki.PoziomSumowaniaOsoby=='I') {
				KolumnaRaportu staleLp = new KolumnaStala("Lp", "Lp");
				staleLp.MarginesLewo = 25;
				staleLp.MarginesPrawo = 25;
				staleLp.StylKolumny.Width = 50;
				this.menNaglowki.DodajKolumne(staleLp);
				KolumnaRaportu numeryLp = new KolumnaStala("Lp", licznikKolumnNumerow.ToString());
				numeryLp.StylKolumny.Width = 50;
				numeryLp.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterBottom;
				this.menNumery.DodajKolumne(numeryLp);
				licznikKolumnNumerow++;
				KolumnaRaportu wyliczeniaLp = new KolumnaWyliczana("Lp", "Lp");
				wyliczeniaLp.MarginesLewo = 25;
				wyliczeniaLp.MarginesPrawo = 25;
				wyliczeniaLp.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.RightBottom;
				wyliczeniaLp.StylKolumny.Width = 50;
				this.menDetale.DodajKolumne(wyliczeniaLp);
			}
			// In per-person mode the name column is left out. Its alignment switching is also
			// turned off, because kolNazwiskoImieDetale is then never created.
			if (!this.kazdaOsobaNowyWydruk) {
				string tytKolumny;
				if (warunki.PoziomSumowaniaOsoby == 'I') {
					tytKolumny = "Nazwisko i imię";
				} else {
					tytKolumny = "Kryterium uporządkownaia";
				}
				KolumnaRaportu staleNazImie = new KolumnaStala("NazwiskoImie", tytKolumny);
				staleNazImie.MarginesLewo = 25;
				staleNazImie.MarginesPrawo = 25;
                staleNazImie.StylKolumny.Width = 300;
				this.menNaglowki.DodajKolumne(staleNazImie);
				KolumnaRaportu numeryNazImie = new KolumnaStala("NazwiskoImie", licznikKolumnNumerow.ToString());
				numeryNazImie.StylKolumny.Width = 300;
				numeryNazImie.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterBottom;
				this.menNumery.DodajKolumne(numeryNazImie);
				licznikKolumnNumerow++;
				this.kolNazwiskoImieDetale = new KolumnaWyliczana("NazwiskoImie", "NazwiskoImie");
				this.kolNazwiskoImieDetale.MarginesLewo = 25;
				this.kolNazwiskoImieDetale.MarginesPrawo = 25;
				this.kolNazwiskoImieDetale.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftBottom;
                kolNazwiskoImieDetale.StylKolumny.Width = 300;
				this.menDetale.DodajKolumne(kolNazwiskoImieDetale);
			} else {
				this.zmieniajWyrownanieKolNazwiskoImie = false;
			}

			KolumnaRaportu staleNazWarotsc = new KolumnaStala("NazwaWartosci", opisPierwszejKolumnyWartosci);
			staleNazWarotsc.MarginesLewo = 25;
			staleNazWarotsc.MarginesPrawo = 25;
			// The column is wider when the name column is absent.
			staleNazWarotsc.StylKolumny.Width = (float)(kazdaOsobaNowyWydruk ? 300 : 200);
			this.menNaglowki.DodajKolumne(staleNazWarotsc);

			KolumnaRaportu numeryNazWrtosc = new KolumnaStala("NazwaWartosci", licznikKolumnNumerow.ToString());
			numeryNazWrtosc.StylKolumny.Width = staleNazWarotsc.StylKolumny.Width;
			numeryNazWrtosc.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterBottom;
			this.menNumery.DodajKolumne(numeryNazWrtosc);
			licznikKolumnNumerow++;

			this.kolNazwaWartosciDetale = new KolumnaWyliczana("NazwaWartosci", "NazwaWartosci");
			this.kolNazwaWartosciDetale.MarginesLewo = 25;
			this.kolNazwaWartosciDetale.MarginesPrawo = 25;
			this.kolNazwaWartosciDetale.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftBottom;
			kolNazwaWartosciDetale.StylKolumny.Width = staleNazWarotsc.StylKolumny.Width;
			this.menDetale.DodajKolumne(kolNazwaWartosciDetale);

			for (int i=0; i< liczbaKolumnWartosci; i++) {
				// Skipped indexes add no columns, but i is still passed as the index, so each
				// detail column reads Wartosci[i] of its row.
				if (i >= liczbaKolumnWartosciNumerycznych) {
					int nrSyKolumna = i + 1;
					string tytDlaWydruku = opisyKolumnWartosci[i];
					int szerKolumnyDlaWydruku = 100;

					KolumnaRaportu staleNazWarotscSub = new KolumnaStala("nag" + i.ToString(), tytDlaWydruku);
					staleNazWarotscSub.MarginesLewo = 25;
					staleNazWarotscSub.MarginesPrawo = 25;
					staleNazWarotscSub.StylKolumny.Width = szerKolumnyDlaWydruku;
					this.menNaglowki.DodajKolumne(staleNazWarotscSub);

                    KolumnaRaportu numeryNazWrtoscSub = new KolumnaStala("nr" + i.ToString(), licznikKolumnNumerow.ToString());
                    numeryNazWrtoscSub.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.CenterBottom;
                    numeryNazWrtoscSub.StylKolumny.Width = szerKolumnyDlaWydruku;
					this.menNumery.DodajKolumne(numeryNazWrtoscSub);
					licznikKolumnNumerow = licznikKolumnNumerow + 1;

					char typKolumny;
					if (warunki.UkladWydruku == 'A') {
						typKolumny = 'S';
					} else {
						// In layout 'B', the first character of SyKolumny picks the column type,
						// with 'T' meaning text. Layout 'A' columns are always amounts.
						typKolumny = kolSy[(short)nrSyKolumna][0];
					}

					KolumnaRaportu wyliczeniaNazWrtosci = new KolumnaWartosci("det" + i.ToString(), i, typKolumny);
					wyliczeniaNazWrtosci.MarginesLewo = 25;
					wyliczeniaNazWrtosci.MarginesPrawo = 25;
					wyliczeniaNazWrtosci.StylKolumny.Width = szerKolumnyDlaWydruku;
					this.menDetale.DodajKolumne(wyliczeniaNazWrtosci);


				}
			}

			cntrlWydruk = new global::Wydruki.Prezentacja.FrmWydruk(oknoRodzica, this.upr, "FENLANIX", "KP-RP-R4",
				rptRaportWyboru,
				null
				, rptNaglowki ,
				rptNumeryKolumn,
				rptDetale,
				rptTabelaFiltra,
				null,
				false
				, null, bds, null, null, false, null);
			// When the form's Anuluj is set, nothing is wired, scaled or shown.
			if (!cntrlWydruk.Anuluj) {
				// This is hooked before PokazSlownik so the per-person settings apply when the
				// main report starts.
				this.cntrlWydruk.RaportGlowny.StartReport += new EventHandler(RaportGlowny_StartReport);
				rptDetale.DataSource.Recordset = bds;
				SkalowanieRaportow skal = new SkalowanieRaportow();
				// Each subreport is fitted to the main report's width before the main report is
				// fitted to the page.
				skal.DostusujSzerokoscDoRaportu(rptDetale, this.cntrlWydruk.RaportGlowny);
				skal.DostusujSzerokoscDoRaportu(rptNaglowki, this.cntrlWydruk.RaportGlowny);
				skal.DostusujSzerokoscDoRaportu(rptNumeryKolumn, this.cntrlWydruk.RaportGlowny);
				skal.DostusujSzerokoscDoRaportu(rptTabelaFiltra, this.cntrlWydruk.RaportGlowny);
				skal.DostusujSzerokoscDoRaportu(rptRaportWyboru, this.cntrlWydruk.RaportGlowny);
				skal.DostusujSzerokoscDoStrony(cntrlWydruk.RaportGlowny);

				// Nine or more printed value columns make ObrocRaport apply to the main report.
				if (liczbaKolumnWartosci - liczbaKolumnWartosciNumerycznych >= 9) {
					skal.ObrocRaport(cntrlWydruk.RaportGlowny);
				}

				if (liczbaKolumnWartosci - liczbaKolumnWartosciNumerycznych > 10) {
					int kolumnyWiecej = liczbaKolumnWartosci - liczbaKolumnWartosciNumerycznych - 10;
					ParametrySkalowania ustawieniaSkalowania = new ParametrySkalowania();
					ustawieniaSkalowania.SkalujCzcionke = true;
					ustawieniaSkalowania.SkalujWPionie = true;
					// The scale drops by 0.1 for each started group of 4 columns beyond 10 and
					// never goes below 0.3. For example, 15 columns give 5 extra, ceil(5/4)=2 and
					// a factor of 0.8; 35 or more columns reach 0.3.
					ustawieniaSkalowania.WspolczynnikSkalowania = Math.Max(0.3, 1 - 0.1*(int)Math.Ceiling((double)kolumnyWiecej/(double)4));
					skal.SkalujRaport(rptDetale, ustawieniaSkalowania);
					skal.SkalujRaport(rptNaglowki, ustawieniaSkalowania);
					skal.SkalujRaport(rptTabelaFiltra, ustawieniaSkalowania);
					skal.SkalujRaport(rptNumeryKolumn, ustawieniaSkalowania);
				}

				cntrlWydruk.PokazSlownik();
			}

		}

		void RaportGlowny_StartReport(object sender, EventArgs e) {
			if (this.kazdaOsobaNowyWydruk) {
				// Per-person mode overrides the print form's title, company-name, paging and
				// footer switches and clears TytulWydruku1 before the main report renders.
				this.cntrlWydruk.ParamTytulPelnyStrN = true;
				this.cntrlWydruk.ParamTytulStrStrN = false;
				this.cntrlWydruk.ParamRaportWyboruStronaN = true;
				this.cntrlWydruk.ParamNazwaPelnaFirmyStr1 = true;
				this.cntrlWydruk.ParamNazwaPelnaFirmyStrN = true;
				this.cntrlWydruk.ParamNazwaSkrFirmyStr1 = false;
				this.cntrlWydruk.ParamNazwaSkrFirmyStrN = false;
				this.cntrlWydruk.ParamStronicowanieStrona1iN = false;
				this.cntrlWydruk.ParamDataWydrukuWydrukuStrona1 = true;
				this.cntrlWydruk.ParamStopkaStronyStrona1iN = false;
				this.cntrlWydruk.TytulWydruku1 = "";
				this.PoleRaportWyboru.Font.Size = 10;
			}
		}


		private C1.Win.C1Report.Field PoleTytulRaportu {
			get {
				// Fields are looked up by name in the report definitions loaded from resources, so
				// renaming a field there breaks these lookups.
				return rptRaportWyboru.Fields["txtTytulRaportu"];
			}
		}

		private C1.Win.C1Report.Field PoleRaportWyboru {
			get {
				return rptRaportWyboru.Fields["txtRaportWyboru"];
			}
		}

		private C1.Win.C1Report.Field PoleMenNaglowki {
			get {
				return rptNaglowki.Fields["menNaglowki"];
			}
		}
		private C1.Win.C1Report.Field PoleMenNumery {
			get {
				return rptNumeryKolumn.Fields["menNumery"];
			}
		}
		private C1.Win.C1Report.Field PoleMenDetale {
			get {
				return rptDetale.Fields["menDetale"];
			}
		}

		private MenedzerKolumnRaportu menNaglowki;
		private MenedzerKolumnRaportu menNumery;
		private MenedzerKolumnRaportu menDetale;

		private KolumnaRaportu kolNazwiskoImieDetale;
		private KolumnaRaportu kolNazwaWartosciDetale;

		private bool zmieniajWyrownanieKolNazwiskoImie;
		private bool zmieniajWyrownanieKolNazwaWartosci;

		/// <summary>
		/// Runs before each detail row is rendered. The section's page break and back colour are
		/// shared by all rows, so they are set again for every row.
		/// </summary>
		private void rptDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e) {
			if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail) {
				// This is reset first so that a break set for the previous row does not repeat.
				this.rptDetale.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].ForcePageBreak = C1.Win.C1Report.ForcePageBreakEnum.None;
					WierszWydrukuDane wiersz = (WierszWydrukuDane)this.menDetale.BiezaceDaneWiersza;
				// Collapses a doubled prefix, so "Razem Razem koszty" becomes "Razem koszty". The
				// row object itself is changed.
				if (wiersz.NazwaWartosci.Contains("Razem Razem ")) {
					wiersz.NazwaWartosci = wiersz.NazwaWartosci.Replace("Razem Razem","Razem");
				}
				if (zmieniajWyrownanieKolNazwaWartosci) {
					// Column total rows are right-aligned and shaded grey, while other rows go
					// back to left alignment and a transparent background.
					if (wiersz.SumaDlaKolumny) {
						kolNazwaWartosciDetale.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.RightBottom;
						this.rptDetale.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].BackColor = System.Drawing.Color.LightGray;
					} else {
						kolNazwaWartosciDetale.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftBottom;
						this.rptDetale.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].BackColor = System.Drawing.Color.Transparent;
					}
				}

				if (zmieniajWyrownanieKolNazwiskoImie) {
					// Summary rows get their name right-aligned.
					if (wiersz.WierszZbiorczy) {
						kolNazwiskoImieDetale.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.RightBottom;
					} else {
						kolNazwiskoImieDetale.Wyrownanie = C1.Win.C1Report.FieldAlignEnum.LeftBottom;
					}
				}

				// Breaks after the row when the next row has another NrEwid. The index check keeps
				// the last row from looking past the end.
				if (this.kazdaOsobaNowyWydruk && menDetale.BiezacyIndexWiersza < menDetale.LiczbaWszystkichWierszy -1 &&
					((WierszWydrukuDane)menDetale.DajDaneDlaWiersza(menDetale.BiezacyIndexWiersza +1)).NrEwid != wiersz.NrEwid) {
					this.rptDetale.Sections[C1.Win.C1Report.SectionTypeEnum.Detail].ForcePageBreak = C1.Win.C1Report.ForcePageBreakEnum.After;
				}
			}
		}

		/// <summary>
		/// Holds the condition text for per-person pages, filled in by PokazWydruk.
		/// </summary>
		private string tytulRaportuWarunki = "";
		private void rptRaportWyboru_StartReport(object sender, EventArgs e) {
			if (this.kazdaOsobaNowyWydruk) {
				try {
					// Uses the current detail row to add its NrEwid and name below the shortened
					// condition text. Any exception is swallowed, which leaves the field as built
					// so far.
					WierszWydrukuDane wiersz = (WierszWydrukuDane)menDetale.BiezaceDaneWiersza;
					this.PoleRaportWyboru.Text = "     " + tytulRaportuWarunki;
					this.PoleRaportWyboru.Text += Environment.NewLine+
						" Nr ewidencyjny: " + wiersz.NrEwid.ToString() + "  " +
						GarmeTor.XKP.XKOP.DajStringNazwiskoImiona("XKP", wiersz.NrEwid);
				} catch {
				}
			}
		}

	}
}
