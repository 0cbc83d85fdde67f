/*
 * Builds the employee reports R1, R2 and R3 and manages their saved definitions and translations.
 * Permission-checked entry points open the list or translation form, which calls back into this
 * controller. Definition changes (title, ordered columns, questions) run inside one database
 * transaction. DajDaneDoWydruku keeps one connection open while BazaRaportyOZatrudnionych selects
 * contracts and persons. Each data group with a chosen column is then loaded into a scratch
 * dataset and merged into ds.Dane by ScalWierszeZDanymi, per person or per contract. Per-contract
 * sum rows, a fill-count sort key, removal of empty extra rows and a grand total follow, in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Wspolne.Model;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Bezpieczenstwo;
using Infra.Testy;
using Infra.KP.Slowniki;
using Infra.KP.ListaPlac;
using Infra.GarmeTor.XKP;

namespace Infra.KP.RaportyOZatrudnionych {
	/// <summary>
	/// Raporty o zatrudnionych w firmie. Zestawiają wybrane dane z wybranego okresu.
	/// </summary>
	[InfraExecutable("Infra", "Raporty o zatrudnionych")]
	[DbVersion(1,84)]
	public class CntrlRaportyOZatrudnionych {

		/// <summary>
		/// Operator permissions: they supply the login stamped on every saved definition and
		/// translation, the checks in the entry points, and the database access opened and closed
		/// around the printout build.
		/// </summary>
		private Uprawnienia upr;

		#region Pomocnicze obiekty i metody

		/// <summary>
		/// Nazwy kolumn, których wartości przechowywane są w wierszach powiązanych ze wierszami KPUmowy w tabeli dataset-u.
		/// </summary>
		public readonly string[] KolumnyBezposrednioPrzyUmowie = new string[] {
			"R2KodUmowy", "R2NUmowy", "R2KodZwoln", "R2NZwoln", "R2StatusZatrudn", "R2PodstDodat", "R2DataUmowyOd", "R2DataUmowyDo",
			"R2DataZwolnienia", "R2Data1Zatr", "R2Zaklad", "R2NZaklad", "R2Komorka", "R2NaKomorka", "R2Etat", "R2StanowPr",
			"R2NStanowPr", "R2SysWynagr", "R2NSysWynagr", "R2NrKalen", "R2NKalend", "R2KodNFZ", "R2ZUSKodUb", "R2ZUSOkres",
			"R2DtZUSZua", "R2DtZUSZwua", "R2UmowaMMpray", "R2UmowaMWypl",
			"R3DataCiag", "R3StazLata", "R3WymNabyty", "R3DataUpraw",
			"R3StazLMD", "R3Staz1", "R3Staz2", "R3Staz3", "R3Staz4", "R3Staz5", "R3Staz6", "R3Staz7", "R3Staz8", "R3Staz9", "R3Staz10",
			"R3Staz11", "R3Staz12", "R3Staz13", "R3Staz14", "R3Staz15", "R3Staz16", "R3Staz17", "R3Staz18", "R3Staz19", "R3Staz20",
		};

		/// <summary>
		/// Nazwy kolumn z grupy składników płac.
		/// </summary>
		public readonly string[] KolumnyGrupySkladniki = new string[] {
			"R2SklKodNazwa", "R2SklDtZmiany", "R2SklKategoria", "R2SklMnoznik", "R2SklWartosc", "R2SklWartoscBazowa", "R2SklKategoriaPop", "R2SklWartoscPop", "R2SklWartoscRoznica",
		};

		#endregion




		#region Eksportowane funkcje

		public CntrlRaportyOZatrudnionych(Uprawnienia upr) {
			this.upr = upr;
		}

		/// <summary>
		/// Returns a fresh controller bound to the given permissions on every call; nothing is
		/// cached between calls.
		/// </summary>
		public static CntrlRaportyOZatrudnionych DajUchwyt(Uprawnienia upr) {
			return new CntrlRaportyOZatrudnionych(upr);
		}

		/// <summary>
		/// The R1, R2 and R3 entry points differ only in the report symbol handed to
		/// FrmRaportyWykaz. Each repeats at run time the same permission triple that the InfraPerm
		/// attribute declares, and shows the no-permission dialog instead of the form when it
		/// fails.
		/// </summary>
		[InfraExecutable("FENLANIX", "Raporty dotyczące danych osobowych")]
		[InfraPerm("HR", "RAPORTY", "TYTULY")]
		public void HR_WYDRUKI_R1() {
			if (upr.CzyUprawniony("HR", "RAPORTY", "TYTULY")) {
				// The form gets this controller, so its later calls for definitions and data come
				// back into the methods below with the same permissions.
				using (FrmRaportyWykaz frm = new FrmRaportyWykaz(upr, this, "R1")) {
					frm.ShowDialog();
				}
			} else {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		[InfraExecutable("FENLANIX", "Raporty dotyczące zatrudnienia")]
		[InfraPerm("HR", "RAPORTY", "TYTULY")]
		public void HR_WYDRUKI_R2() {
			if (upr.CzyUprawniony("HR", "RAPORTY", "TYTULY")) {
				using (FrmRaportyWykaz frm = new FrmRaportyWykaz(upr, this, "R2")) {
					frm.ShowDialog();
				}
			} else {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		[InfraExecutable("FENLANIX", "Raporty dotyczące stażu pracy")]
		[InfraPerm("HR", "RAPORTY", "TYTULY")]
		public void HR_WYDRUKI_R3() {
			if (upr.CzyUprawniony("HR", "RAPORTY", "TYTULY")) {
				using (FrmRaportyWykaz frm = new FrmRaportyWykaz(upr, this, "R3")) {
					frm.ShowDialog();
				}
			} else {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		/// <summary>
		/// Uses the same permission triple as the reports but opens the form that edits translated
		/// titles, column texts and question texts.
		/// </summary>
		[InfraExecutable("FENLANIX", "Tłumaczenie tekstów - generator raportów o zatrudnionych")]
		[InfraPerm("HR", "RAPORTY", "TYTULY")]
		public void HR_WYDRUKI_TLUMACZ() {
			if (upr.CzyUprawniony("HR", "RAPORTY", "TYTULY")) {
				using (FrmTlumaczRaportyOZatrudnionych frm = new FrmTlumaczRaportyOZatrudnionych(this, upr)) {
					frm.ShowDialog();
				}
			} else {
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
			}
		}

		public string DajTytulRaportu(string syRaportu, int nrRaportu) {
			return KPRaportyTytuly.DajTytulRaportu(syRaportu, nrRaportu);
		}

		/// <summary>
		/// The three tables are cleared first so repeated calls replace rather than append rows.
		/// Each loader is given the operator's login, so the rows loaded depend on who is asking.
		/// </summary>
		public void DajDaneWykaz(DSRaportyWykaz ds, string syRaportu) {
			ds.KPRaportyPytania.Clear();
			ds.KPRaportyKolumny.Clear();
			ds.KPRaportyTytuly.Clear();
			KPRaportyTytuly.DajWszystkoSyRaportuDlaOperatora(syRaportu, this.upr.Login, ds);
			KPRaportyKolumny.DajWszystkoSyRaportuDlaOperatora(syRaportu, this.upr.Login, ds);
			KPRaportyPytania.DajWszystkoSyRaportuDlaOperatora(syRaportu, this.upr.Login, ds);
		}

		/// <summary>
		/// Column definitions are cumulative: R2 loads the R1 and R2 definitions, and R3 loads R1,
		/// R2 and R3. Any other symbol leaves the table empty after the Clear. Example: "R2" yields
		/// the personal-data columns plus the employment columns.
		/// </summary>
		public void DajDefinicjeKolumny(DSRaportyDefinicja ds, string syRaportu) {
			ds.KPRaportyDefKolumny.Clear();
			if (syRaportu == "R1") {
				KPRaportyDefKolumny.DajWszystkoSyRaportu("R1", ds);
			} else if (syRaportu == "R2") {
				KPRaportyDefKolumny.DajWszystkoSyRaportu("R1", ds);
				KPRaportyDefKolumny.DajWszystkoSyRaportu("R2", ds);
			} else if (syRaportu == "R3") {
				KPRaportyDefKolumny.DajWszystkoSyRaportu("R1", ds);
				KPRaportyDefKolumny.DajWszystkoSyRaportu("R2", ds);
				KPRaportyDefKolumny.DajWszystkoSyRaportu("R3", ds);
			}
		}

		/// <summary>
		/// Follows the same cumulative rule as DajDefinicjeKolumny: R3 gets R1, R2 and R3
		/// questions, and an unknown symbol gets none.
		/// </summary>
		public void DajDefinicjePytania(DSRaportyDefinicja ds, string syRaportu) {
			ds.KPRaportyDefPytania.Clear();
			if (syRaportu == "R1") {
				KPRaportyDefPytania.DajWszystkoSyRaportu("R1", ds);
			} else if (syRaportu == "R2") {
				KPRaportyDefPytania.DajWszystkoSyRaportu("R1", ds);
				KPRaportyDefPytania.DajWszystkoSyRaportu("R2", ds);
			} else if (syRaportu == "R3") {
				KPRaportyDefPytania.DajWszystkoSyRaportu("R1", ds);
				KPRaportyDefPytania.DajWszystkoSyRaportu("R2", ds);
				KPRaportyDefPytania.DajWszystkoSyRaportu("R3", ds);
			}
		}

		/// <summary>
		/// The title, its columns and its questions are written inside one transaction, and
		/// ZatwierdzPrzyDispose is reached only after every insert has run. The report number comes
		/// from DajNastepnyNrRaportu for the symbol. A new report is always created with the
		/// blocked flag false.
		/// </summary>
		public KPRaportyTytuly DopiszDefinicjeRaportu(string syRaportu, string tytulRaportu, bool czyPrywatny, string[] syKolumn, int[] lpPytan) {
			KPRaportyTytuly rap = null;
			using (ITransakcjaBD tr = IoC.DajObiekt<ITransakcjaBD>()) {
				rap = new KPRaportyTytuly(syRaportu, KPRaportyTytuly.DajNastepnyNrRaportu(syRaportu), tytulRaportu, false, czyPrywatny, this.upr.Login, DateTime.Now);
				rap.Dopisz();
				// Column positions follow array order starting at 1. Example:
				// {"R1Nazwisko","R2Etat"} gives positions 1 and 2. Description, header and the
				// summing flag are copied from the column definition at save time.
				for (int i = 0 ; i < syKolumn.Length ; ++i) {
					KPRaportyDefKolumny def = KPRaportyDefKolumny.DajObiekt(syKolumn[i]);
					KPRaportyKolumny kol = new KPRaportyKolumny(syRaportu, rap.nrRaportu, i+1, syKolumn[i], def.opisKolumny, def.opisNaglowek, true, def.sumowac, this.upr.Login, DateTime.Now);
					kol.Dopisz();
				}
				// Each question row takes its group symbol from the question definition looked up
				// by its number.
				for (int i = 0 ; i < lpPytan.Length ; ++i) {
					KPRaportyDefPytania def = KPRaportyDefPytania.DajObiekt(lpPytan[i]);
					KPRaportyPytania pyt = new KPRaportyPytania(syRaportu, rap.nrRaportu, def.syGrupyRap, lpPytan[i], this.upr.Login, DateTime.Now);
					pyt.Dopisz();
				}
				tr.ZatwierdzPrzyDispose();
			}
			return rap;
		}

		/// <summary>
		/// Replaces the whole column and question sets instead of comparing them: all rows of the
		/// report are deleted and reinserted from the arrays. The new syKolumn order therefore
		/// becomes the new numbering. The title and private flag are updated in the same
		/// transaction.
		/// </summary>
		public void ZmienDefinicjeRaportu(string syRaportu, int nrRaportu, string tytulRaportu, bool czyPrywatny, string[] syKolumn, int[] lpPytan) {
			using (ITransakcjaBD tr = IoC.DajObiekt<ITransakcjaBD>()) {
				KPRaportyTytuly rap = KPRaportyTytuly.DajObiekt(syRaportu, nrRaportu);
				rap.tytulRaportu = tytulRaportu;
				rap.prywatny = czyPrywatny;
				rap.Modyfikuj();
				KPRaportyKolumny.UsunWszystkoDlaRaportu(syRaportu, nrRaportu);
				KPRaportyPytania.UsunWszystkoDlaRaportu(syRaportu, nrRaportu);
				for (int i = 0 ; i < syKolumn.Length ; ++i) {
					KPRaportyDefKolumny def = KPRaportyDefKolumny.DajObiekt(syKolumn[i]);
					KPRaportyKolumny kol = new KPRaportyKolumny(syRaportu, rap.nrRaportu, i+1, syKolumn[i], def.opisKolumny, def.opisNaglowek, true, def.sumowac, this.upr.Login, DateTime.Now);
					kol.Dopisz();
				}
				for (int i = 0 ; i < lpPytan.Length ; ++i) {
					KPRaportyDefPytania def = KPRaportyDefPytania.DajObiekt(lpPytan[i]);
					KPRaportyPytania pyt = new KPRaportyPytania(syRaportu, rap.nrRaportu, def.syGrupyRap, lpPytan[i], this.upr.Login, DateTime.Now);
					pyt.Dopisz();
				}
				tr.ZatwierdzPrzyDispose();
			}
		}

		/// <summary>
		/// Throws before anything is deleted when the report is blocked. Column and question rows
		/// are removed before the title row, all in one transaction.
		/// </summary>
		public void UsunDefinicjeRaportu(string syRaportu, int nrRaportu) {
			using (ITransakcjaBD tr = IoC.DajObiekt<ITransakcjaBD>()) {
				KPRaportyTytuly rap = KPRaportyTytuly.DajObiekt(syRaportu, nrRaportu);
				if (rap.blokada.Value) {
					throw new InvalidOperationException("Nie można usunąć zablokowanego raportu");
				}
				KPRaportyKolumny.UsunWszystkoDlaRaportu(syRaportu, nrRaportu);
				KPRaportyPytania.UsunWszystkoDlaRaportu(syRaportu, nrRaportu);
				rap.Usun();
				tr.ZatwierdzPrzyDispose();
			}
		}

		public void DajDaneDoWydruku(WarunkiWydruku warunki, DSRaportyWydruk ds) {
			// Starts from an empty result table; every later step adds to or edits rows in
			// ds.Dane.
			ds.Dane.Clear();
			// One connection is held open across all temporary-table work below, because the
			// selections build on each other. The finally block closes it even when a step throws.
			upr.DajDostepBd().OtworzPolaczenie();
			try {
				// A sorted copy of the chosen columns lets every membership test below use
				// Array.BinarySearch. The caller's SyKolumn order is left untouched.
				string[] kolumny = new string[warunki.SyKolumn.Length];
				Array.Copy(warunki.SyKolumn, kolumny, warunki.SyKolumn.Length);
				Array.Sort(kolumny);
				// Order matters: temporary tables are created, contracts are selected, and then
				// the R2 filters narrow that selection.
				BazaRaportyOZatrudnionych.TworzTabeleTymczasowe();
				BazaRaportyOZatrudnionych.WybierzUmowyDlaWarunkow(warunki);
				BazaRaportyOZatrudnionych.OdfiltrujUmowyDlaWarunkowR2(warunki);
				if (warunki.NrDefModeluSO != null) {
					//pracownicy zostają w raporcie tylko wtedy, gdy mają stanowisko pracy zgodne z wymaganiami w filtrze
					BazaRaportyOZatrudnionych.OdfiltruUmowyBezDanychOStanowiskuPracy(warunki);
				}
				// Created unconditionally because the SO column group further down queries it,
				// even when no model filter is set.
				PrzeszukiwaczStrukturyOrganizacyjnej robota = new PrzeszukiwaczStrukturyOrganizacyjnej(upr);
				// Contract-to-position links are read when filtering by an organisation model or
				// when any of the three SO columns was chosen.
				if (warunki.NrDefModeluSO != null || Array.BinarySearch(kolumny, "R2NrDefSO") >= 0 || Array.BinarySearch(kolumny, "R2SySlowElem") >= 0 || Array.BinarySearch(kolumny, "R2KodElem") >= 0) {
					//jeśli użytkownik chce filtrować po stanowisku pracy lub wyświetlić dane z drzewa SO to pobieram z bazy powiązania pracowników ze stanowiskami pracy
					StanowiskoPracyUmowy[] umowy = BazaRaportyOZatrudnionych.DajStanowiskaPracyWybranychUmow(warunki);
					// Passes the model number and branch position through as nullable ints, so a
					// missing filter reaches the searcher as null rather than zero.
					robota.InicjalizujDlaModelu(
						(warunki.NrDefModeluSO == null ? (int?)null : (int)warunki.NrDefModeluSO.Value),
						(warunki.LpPozGaleziModeluSO == null ? (int?)null : (int)warunki.LpPozGaleziModeluSO.Value)
					);
					// The second argument is true only when a model filter is set, which is also
					// the only case in which non-matching contracts are removed below.
					robota.InicjalizujDlaUmow(umowy, warunki.NrDefModeluSO != null);
					if (warunki.NrDefModeluSO != null) {
						//umowy ze stanowiskiem pracy niezgodnym z filtrem usuwam z wyboru
						foreach (StanowiskoPracyUmowy umowa in robota.DajNiezgodneUmowy()) {
							BazaRaportyOZatrudnionych.UsunWyborUmowy(umowa.TypUmowy, umowa.NrEwid, umowa.NrUmowy);
						}
					}
				}
				// Persons are selected only after all contract filtering, and contracts of persons
				// that were not selected are then dropped. This keeps both selections consistent.
				BazaRaportyOZatrudnionych.WybierzOsobyDlaWarunkow(warunki);
				BazaRaportyOZatrudnionych.OdfiltrujOsobyDlaWarunkowR1R2(warunki);
				BazaRaportyOZatrudnionych.OdfiltrujUmowyNiewybranychOsob();

				// A single scratch dataset is reused: each group below clears Dane, fills it from
				// the database and merges it into ds.
				DSRaportyWydruk dsRoboczy = new DSRaportyWydruk();

				// Personal data is loaded straight into ds and forms the base rows that every
				// later group merges into. ScalWierszeZDanymi copies new rows from these base
				// rows.
				BazaRaportyOZatrudnionych.DajDaneZGrupyDaneOsobowe(warunki, ds);

				//Inwalidzi
				if (Array.BinarySearch(kolumny, "R1KodInwal") >= 0 || Array.BinarySearch(kolumny, "R1CzyPsychiczne") >= 0 ||
					Array.BinarySearch(kolumny, "R1InwalDtPrzyzn") >= 0 || Array.BinarySearch(kolumny, "R1DtWaznInwal") >= 0
				) {
					// This and the following person-level groups merge with scalDoUmow false.
					// Their rows attach to any row of the same person, and a person with several
					// entries (for example two languages) gains extra rows.
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyInwal(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Wyksztalcenie
				if (Array.BinarySearch(kolumny, "R1KodWykszt") >= 0 || Array.BinarySearch(kolumny, "R1NWykszt") >= 0 ||
					Array.BinarySearch(kolumny, "R1WyksztRokUk") >= 0 || Array.BinarySearch(kolumny, "R1WyksztSzkola") >= 0 ||
					Array.BinarySearch(kolumny, "R1WyksztPodst") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyWykszt(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Znajomość jezyków
				if (Array.BinarySearch(kolumny, "R1KodJezyka") >= 0 || Array.BinarySearch(kolumny, "R1ZnajomJez") >= 0) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyJezyki(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Zawieszenia działalności
				if (Array.BinarySearch(kolumny, "R2UmZawKod") >= 0 || Array.BinarySearch(kolumny, "R2UmZawOkres") >= 0) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyOkresyZawieszenia(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Uprawnienia zawodowe
				if (Array.BinarySearch(kolumny, "R1KodUprZaw") >= 0 || Array.BinarySearch(kolumny, "R1DtWaznUpr") >= 0 ||
					Array.BinarySearch(kolumny, "R1UprZawN") >= 0 || Array.BinarySearch(kolumny, "R1UprZawDok") >= 0 ||
					Array.BinarySearch(kolumny, "R1UprZawDt") >= 0 || Array.BinarySearch(kolumny, "R1UprZaw") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyUprZawod(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Kursy i szkolenia
				if (Array.BinarySearch(kolumny, "R1KodKursu") >= 0 || Array.BinarySearch(kolumny, "R1DtWaznKursu") >= 0 ||
					Array.BinarySearch(kolumny, "R1KursN") >= 0 || Array.BinarySearch(kolumny, "R1KursDtUk") >= 0 ||
					Array.BinarySearch(kolumny, "R1KursPodmiot") >= 0 || Array.BinarySearch(kolumny, "R1KursSpecjal") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyKursy(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Rodzina - strefa ZUS
				if (Array.BinarySearch(kolumny, "R1CZRStPokrew") >= 0 ||
					Array.BinarySearch(kolumny, "R1CZRNazwiskoImiona") >= 0 || Array.BinarySearch(kolumny, "R1CZRDataUrodz") >= 0 || Array.BinarySearch(kolumny, "R1CZRPESEL") >= 0 ||
					Array.BinarySearch(kolumny, "R2CZRZUSOkres") >= 0 || Array.BinarySearch(kolumny, "R2CZRDtZUSRej") >= 0 || Array.BinarySearch(kolumny, "R2CZRDtZUSWyrej") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyRodzina(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Dyspozycje płatności dla osoby
				if (Array.BinarySearch(kolumny, "R1DyspPrzel") >= 0 || Array.BinarySearch(kolumny, "R1KontoB") >= 0 ||
					Array.BinarySearch(kolumny, "R1NKontaB") >= 0 || Array.BinarySearch(kolumny, "R1NrBanku") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyBank(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Umowy i skladniki plac
				bool dopiszWierszeSumDlaUmow = false;
				// Triggered by any contract column, either seniority result column, or any salary
				// component column.
				if (KolumnyBezposrednioPrzyUmowie.Any(k => Array.BinarySearch(kolumny, k) >= 0) || Array.BinarySearch(kolumny, "R3PodstStaz") >= 0 || Array.BinarySearch(kolumny, "R3KwotaStaz") >= 0 ||
					KolumnyGrupySkladniki.Any(k => Array.BinarySearch(kolumny, k) >= 0)
				) {
					// Stays null unless the seniority calculation runs; it then holds computed
					// component rows to merge per contract.
					DSRaportyWydruk dsSkladnikiStaz = null;
					dopiszWierszeSumDlaUmow = true;
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyUmowy(warunki, dsRoboczy);
					// The calculation runs only for R3PodstStaz, R3KwotaStaz or R2SklWartosc. It
					// writes the seniority columns into dsRoboczy rows before they are merged and
					// passes no progress reporter.
					if (Array.BinarySearch(kolumny, "R3PodstStaz") >= 0 || Array.BinarySearch(kolumny, "R3KwotaStaz") >= 0 || Array.BinarySearch(kolumny, "R2SklWartosc") >= 0) {
						dsSkladnikiStaz = WyliczKolumnyPodstStazIKwotaStaz(warunki, dsRoboczy, null);
					}
					// Contract rows are merged first, so the computed component rows merged per
					// contract afterwards find matching contract rows to extend or copy.
					ScalWierszeZDanymi(ds, dsRoboczy, false);
					if (dsSkladnikiStaz != null && dsSkladnikiStaz.Dane.Count > 0) {
						// Wyliczone składniki zeruję tam, gdzie operator nie ma uprawnienia do płac umowy
						WyzerujSkladnikiBezUprawnien(dsSkladnikiStaz);
						// Merged per contract, so a component row attaches only to rows with the
						// same person, contract type and contract number.
						ScalWierszeZDanymi(ds, dsSkladnikiStaz, true);
					}
				}
				//Warunki bhp
				if (Array.BinarySearch(kolumny, "R2KodBHP") >= 0 || Array.BinarySearch(kolumny, "R2DtWaznBHP") >= 0 ||
					Array.BinarySearch(kolumny, "R2BHPN") >= 0 || Array.BinarySearch(kolumny, "R2BHPDt") >= 0 ||
					Array.BinarySearch(kolumny, "R2BHPKodNast") >= 0 || Array.BinarySearch(kolumny, "R2BHPNNast") >= 0 ||
					Array.BinarySearch(kolumny, "R2BHPPodmiot") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyBHP(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Warunki szczególne
				if (Array.BinarySearch(kolumny, "R2WSZKod") >= 0 || Array.BinarySearch(kolumny, "R2WSZKodZus") >= 0 ||
					Array.BinarySearch(kolumny, "R2WSZOkres") >= 0 || Array.BinarySearch(kolumny, "R2WSZDni") >= 0 ||
					Array.BinarySearch(kolumny, "R2WSZOpis") >= 0 || Array.BinarySearch(kolumny, "R2WSZStanow") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyWarunkiSzczegolne(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Badania
				if (Array.BinarySearch(kolumny, "R2KodBadania") >= 0 || Array.BinarySearch(kolumny, "R2DtWaznBad") >= 0 ||
					Array.BinarySearch(kolumny, "R2BadN") >= 0 || Array.BinarySearch(kolumny, "R2BadDt") >= 0 ||
					Array.BinarySearch(kolumny, "R2BadKodNast") >= 0 || Array.BinarySearch(kolumny, "R2BadNNast") >= 0
				) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyBadania(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Nagrody
				if (Array.BinarySearch(kolumny, "R2KodNagrody") >= 0 || Array.BinarySearch(kolumny, "R2DtNagrody") >= 0) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyNagrody(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//Kary
				if (Array.BinarySearch(kolumny, "R2KodKary") >= 0 || Array.BinarySearch(kolumny, "R2DtKary") >= 0) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupyKary(warunki, dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, false);
				}
				//SO
				if (Array.BinarySearch(kolumny, "R2NrDefSO") >= 0 || Array.BinarySearch(kolumny, "R2SySlowElem") >= 0 || Array.BinarySearch(kolumny, "R2KodElem") >= 0) {
					// Position links are read again here because the earlier read happens only
					// inside the filter branch. robota was initialised only when one of these
					// columns, or a model filter, was chosen.
					StanowiskoPracyUmowy[] spuUmowy = BazaRaportyOZatrudnionych.DajStanowiskaPracyWybranychUmow(warunki);
					// Clears the whole scratch dataset, not only Dane, before SO rows are built.
					dsRoboczy.Clear();
					foreach (StanowiskoPracyUmowy umowa in spuUmowy) {
						// Contracts whose node the searcher does not know get no SO values.
						if (robota.CzyZnanyWezelUmowy(umowa)) {
							AdresWezlaModelu adresWezlaUmowy = robota.DajWezelUmowy(umowa);
							// Index of the last address segment whose code is XSZ, XSK or XSS;
							// Take(lpOstatniArobot+1) keeps the address up to and including it.
							// Example: if that segment is at index 2, the first three symbols are
							// joined as "a - b - c".
							int lpOstatniArobot = adresWezlaUmowy.DajOstatniSegmentOKodzie(new string[] {"XSZ", "XSK", "XSS"});
							string adresWezlaUmowySy = string.Join(" - ", adresWezlaUmowy.SySlowAdresu.Take(lpOstatniArobot+1));
							// Same cut as the symbol path, with each symbol replaced by its code
							// from KodyAdresu.
							string adresWezlaUmowyKod = string.Join(" - ", adresWezlaUmowy.SySlowAdresu.Take(lpOstatniArobot+1).Select(k => adresWezlaUmowy.KodyAdresu[k]));
							if (dopiszWierszeSumDlaUmow) {
								// Writes into the first existing row whose person number, contract
								// number and first character of contract type match this contract.
								DSRaportyWydruk.DaneRow wierszUmowy = ds.Dane.First(d => !d.IsRobNrUmowyNull() && !d.IsRobNrUmowyNull() && d.RobNrEwid == umowa.NrEwid && d.RobNrUmowy == umowa.NrUmowy && d.RobTypUmowy[0] == umowa.TypUmowy);
								wierszUmowy.R2NrDefSO = robota.NrDefDO;
								wierszUmowy.R2SySlowElem = adresWezlaUmowySy;
								wierszUmowy.R2KodElem = adresWezlaUmowyKod;
							} else {
								// Without contract rows, a new row is keyed only by person number
								// and is merged per person below.
								DSRaportyWydruk.DaneRow wierszUmowy = dsRoboczy.Dane.NewDaneRow();
								wierszUmowy.RobNrEwid = umowa.NrEwid;
								wierszUmowy.R2NrDefSO = robota.NrDefDO;
								wierszUmowy.R2SySlowElem = adresWezlaUmowySy;
								wierszUmowy.R2KodElem = adresWezlaUmowyKod;
								dsRoboczy.Dane.AddDaneRow(wierszUmowy);
							}
						}
					}
					if (!dopiszWierszeSumDlaUmow) {
						ScalWierszeZDanymi(ds, dsRoboczy, false);
					}
				}
				//Skladniki
				if (KolumnyGrupySkladniki.Any(k => Array.BinarySearch(kolumny, k) >= 0)) {
					dsRoboczy.Dane.Clear();
					BazaRaportyOZatrudnionych.DajDaneZGrupySkladnikiPlac(warunki, dsRoboczy);
					WyzerujSkladnikiBezUprawnien(dsRoboczy);
					ScalWierszeZDanymi(ds, dsRoboczy, true);
				}

				// Contract sums need every component row already merged, so this runs after all
				// groups.
				WyliczSumyDoUmow(warunki, ds);
				// CustSort counts the non-null cells of each row, and sum rows get -1. Within a
				// person the fullest row therefore sorts first and sum rows sort last. Example: a
				// row with 7 filled columns gets CustSort 7.
				int iloscKolumn = ds.Dane.Columns.Count;
				foreach (DSRaportyWydruk.DaneRow wiersz in ds.Dane) {
					if (!wiersz.IsCustWierszSumyNull() && wiersz.CustWierszSumy) {
						wiersz.CustSort = -1;
					} else {
						int petardos = 0;
						for (int i=0 ; i<iloscKolumn ; ++i) {
							if (!wiersz.IsNull(i)) {
								petardos += 1;
							}
						}
						wiersz.CustSort = petardos;
					}
				}
				// Needs CustSort set above. The grand total is added after this step so that it is
				// never removed here.
				OdrzucWierszeBezDanychWKolumnach(kolumny, ds);
				WyliczSumeCalkowita(warunki, ds);
			} finally {
				upr.DajDostepBd().ZamknijPolaczenie();
			}
		}

		/// <summary>
		/// Podlicza ilość osób i ilość etatów w wierszach bindingSource-a, pomijając wiersze sum.
		///		Etat każdej umowy liczony jest jeden raz.
		/// </summary>
		public void DajSumeIloscOsobIloscEtatow(BindingSource bds, out int sumaIloscOsob, out WymiarEtatu sumaIloscEtatow) {
			// Reads rows through the BindingSource, so only rows the binding currently exposes are
			// counted. The sequence is lazy and is enumerated twice below.
			IEnumerable<DSRaportyWydruk.DaneRow> daneRows = bds.Cast<DataRowView>().Select(rowView => new {rowView, row = (DSRaportyWydruk.DaneRow)rowView.Row}).Select(a => a.row);
			// Distinct person numbers among non-sum rows. Example: data rows for persons 5, 5 and
			// 7 give 2.
			sumaIloscOsob = daneRows
							.Where(d => ((d.IsCustWierszSumyNull() || !d.CustWierszSumy) && (!d.IsRobNrEwidNull())))
							.Select(d => d.RobNrEwid)
							.Distinct()
							.Count();
			sumaIloscEtatow = new WymiarEtatu();
			sumaIloscEtatow.DecimalEtat = 0;
			// Each contract (person, number, type) counts once, using the R2Etat text of its first
			// row parsed by FromString00L00M. Example: contract A at 0.5 over three rows and
			// contract B at 1.0 give 1.5.
			foreach (string etat in daneRows
									.Where(d => ((d.IsCustWierszSumyNull() || !d.CustWierszSumy) && (!d.IsRobNrEwidNull()) && (!d.IsRobNrUmowyNull()) && (!d.IsRobTypUmowyNull()) && (!d.IsR2EtatNull())))
									.GroupBy(d => new {NrEwid=d.RobNrEwid, NrUmowy=d.RobNrUmowy, typUmowy=d.RobTypUmowy})
									.Select(grupa => grupa.First().R2Etat)
			) {
				decimal t = sumaIloscEtatow.DecimalEtat;
				WymiarEtatu et = new WymiarEtatu();
				et = et.FromString00L00M(etat);
				sumaIloscEtatow.DecimalEtat = t + et.DecimalEtat;
			}
		}

		public void DajTytulyDoTlumaczeniaWJezyku(string syJezyka, DSTlumacz ds) {
			ds.KPRaportyTytulyJez.Clear();
			KPRaportyTytulyJez.DajWszystkoDlaJezyka(syJezyka, ds);
		}

		public void DajKolumnyDoTlumaczeniaWJezyku(string syJezyka, DSTlumacz ds) {
			ds.KPRaportyDefKolumnyJez.Clear();
			KPRaportyDefKolumnyJez.DajWszystkoDlaJezyka(syJezyka, ds);
		}

		public void DajPytaniaDoTlumaczeniaWJezyku(string syJezyka, DSTlumacz ds) {
			ds.KPRaportyDefPytaniaJez.Clear();
			KPRaportyDefPytaniaJez.DajWszystkoDlaJezyka(syJezyka, ds);
		}

		/// <summary>
		/// Deletes only when the translation exists in the database; otherwise the call does
		/// nothing. The two methods below follow the same rule.
		/// </summary>
		public void UsunTlumaczenieTytulu(KPRaportyTytulyJez tlumaczenie) {
			if (KPRaportyTytulyJez.CzyIstnieje(tlumaczenie.syJezyka, tlumaczenie.syRaportu, tlumaczenie.nrRaportu)) {
				tlumaczenie.Usun();
			}
		}

		public void UsunTlumaczenieKolumny(KPRaportyDefKolumnyJez tlumaczenie) {
			if (KPRaportyDefKolumnyJez.CzyIstnieje(tlumaczenie.syJezyka, tlumaczenie.syKolumny)) {
				tlumaczenie.Usun();
			}
		}

		public void UsunTlumaczenieDefPytania(KPRaportyDefPytaniaJez tlumaczenie) {
			if (KPRaportyDefPytaniaJez.CzyIstnieje(tlumaczenie.syJezyka, tlumaczenie.lpPytania)) {
				tlumaczenie.Usun();
			}
		}

		/// <summary>
		/// Stamps operator and time, then updates when the row exists for language, symbol and
		/// number, otherwise inserts it.
		/// </summary>
		public void ZapiszTlumaczenieTytuly(KPRaportyTytulyJez tlumaczenie) {
			tlumaczenie.oper = upr.Login;
			tlumaczenie.dataCzas = DateTime.Now;
			if (KPRaportyTytulyJez.CzyIstnieje(tlumaczenie.syJezyka, tlumaczenie.syRaportu, tlumaczenie.nrRaportu)) {
				tlumaczenie.Modyfikuj();
			} else {
				tlumaczenie.Dopisz();
			}
		}

		/// <summary>
		/// Besides the update-or-insert, null or empty descriptions and headers are stored as empty
		/// strings.
		/// </summary>
		public void ZapiszTlumaczenieKolumny(KPRaportyDefKolumnyJez tlumaczenie) {
			tlumaczenie.oper = upr.Login;
			tlumaczenie.dataCzas = DateTime.Now;
			if (string.IsNullOrEmpty(tlumaczenie.opisKolumny)) {
				tlumaczenie.opisKolumny = "";
			}
			if (string.IsNullOrEmpty(tlumaczenie.opisNaglowek)) {
				tlumaczenie.opisNaglowek = "";
			}
			if (KPRaportyDefKolumnyJez.CzyIstnieje(tlumaczenie.syJezyka, tlumaczenie.syKolumny)) {
				tlumaczenie.Modyfikuj();
			} else {
				tlumaczenie.Dopisz();
			}
		}

		public void ZapiszTlumaczenieDefPytania(KPRaportyDefPytaniaJez tlumaczenie) {
			tlumaczenie.oper = upr.Login;
			tlumaczenie.dataCzas = DateTime.Now;
			if (KPRaportyDefPytaniaJez.CzyIstnieje(tlumaczenie.syJezyka, tlumaczenie.lpPytania)) {
				tlumaczenie.Modyfikuj();
			} else {
				tlumaczenie.Dopisz();
			}
		}

		/// <summary>
		/// Takes the cumulative definitions for the report symbol, keeps those flagged Sumowac, and
		/// intersects them with the chosen columns. Intersect keeps definition order. Example:
		/// summable {R2SklWartosc, R2SklWartoscPop} with only R2SklWartosc chosen gives
		/// {R2SklWartosc}.
		/// </summary>
		public string[] DajKolumnyKtoreSumowac(WarunkiWydruku warunki) {
			DSRaportyDefinicja dsDef = new DSRaportyDefinicja();
			DajDefinicjeKolumny(dsDef, warunki.SyRaportu);
			return dsDef.KPRaportyDefKolumny.Where(k => k.Sumowac).Select(k => k.SyKolumny).ToArray().Intersect(warunki.SyKolumn).ToArray();
		}


		private void WyliczSumyDoUmow(WarunkiWydruku warunki, DSRaportyWydruk ds) {
			string[] kolumnySumowane = DajKolumnyKtoreSumowac(warunki);
			// Only summable columns that exist in ds.Dane, are decimal, and belong to the salary
			// component group are summed.
			int[] indeksyKolumn = kolumnySumowane.Select(k => new {k, indeks = ds.Dane.Columns.Cast<DataColumn>().FirstIndexOf(dc => dc.ColumnName == k)}).Where(a => a.indeks>=0 && ds.Dane.Columns[a.indeks].DataType == typeof(decimal) && KolumnyGrupySkladniki.Contains(a.k)).Select(a => a.indeks).ToArray();

			// Codes of class "0000002" are trimmed because rows are matched against them with
			// exact string equality.
			string[] kodySkladnikowKlZal2 = KPOpisKlZal.DajKodySkladnikowDlaKlZal("0000002");
			for (int i=0 ; i<kodySkladnikowKlZal2.Length ; ++i) kodySkladnikowKlZal2[i] = kodySkladnikowKlZal2[i].Trim();

			if (kolumnySumowane.Length > 0) {
				DSRaportyWydruk dsRoboczy = new DSRaportyWydruk();
				// Groups rows that carry contract keys and a component code from that class by
				// person, contract type and contract number; other rows never contribute to the
				// sums.
				foreach (GrupaDanych umowaIWiersze in ds.Dane.Cast<DSRaportyWydruk.DaneRow>().Where(d => !d.IsRobNrUmowyNull() && !d.IsRobTypUmowyNull() && !d.IsRobKodSkladnikaNull() && kodySkladnikowKlZal2.Contains(d.RobKodSkladnika)).Select(d => new {d, typUmowy=d.IsRobTypUmowyNull() ? "" : d.RobTypUmowy}).Select(a => new {a, nrUmowy=a.d.IsRobNrUmowyNull() ? "" : a.d.RobNrUmowy}).GroupBy(a => new {NrEwid=a.a.d.RobNrEwid, TypUmowy=a.a.typUmowy, NrUmowy=a.nrUmowy}, a => a.a.d).Select(grupa => new GrupaDanych {NrEwid=grupa.Key.NrEwid, TypUmowy=grupa.Key.TypUmowy, NrUmowy=grupa.Key.NrUmowy, Dane=grupa})) {
					// Every summed column starts at 0, so a contract whose values are all null
					// still gets a sum of 0.
					Dictionary<int, decimal> sumy = new Dictionary<int, decimal>();
					foreach (int indeksKolumny in indeksyKolumn) {
						sumy[indeksKolumny] = 0;
					}
					foreach (DSRaportyWydruk.DaneRow wiersz in umowaIWiersze.Dane) {
						foreach (int indeksKolumny in indeksyKolumn) {
							if (!wiersz.IsNull(indeksKolumny)) {
								sumy[indeksKolumny] = sumy[indeksKolumny] + (decimal)wiersz[indeksKolumny];
							}
						}
					}
					// One sum row per contract, labelled "Razem wynagrodzenie" and flagged
					// CustWierszSumy. Example: component values 3000 and 500 give 3500 in
					// R2SklWartosc.
					DSRaportyWydruk.DaneRow nowyWiersz = dsRoboczy.Dane.NewDaneRow();
					nowyWiersz.RobNrEwid = umowaIWiersze.NrEwid;
					nowyWiersz.RobTypUmowy = umowaIWiersze.TypUmowy;
					nowyWiersz.RobNrUmowy = umowaIWiersze.NrUmowy;
					nowyWiersz.R2SklKodNazwa = "Razem wynagrodzenie";
					nowyWiersz.CustWierszSumy = true;
					foreach (int indeksKolumny in indeksyKolumn) {
						nowyWiersz[indeksKolumny] = sumy[indeksKolumny];
					}
					dsRoboczy.Dane.AddDaneRow(nowyWiersz);
				}
				// Merged per contract; because sum rows skip the matching step in
				// ScalWierszeZDanymi, each is appended as a new row.
				ScalWierszeZDanymi(ds, dsRoboczy, true);
			}
		}

		/// <summary>
		/// Adds up every row flagged CustWierszSumy, which here means the per-contract sum rows,
		/// into one row with RobNrEwid 0 and CustSumaCalkowita set. Example: contract sums 3500 and
		/// 2000 give 5500.
		/// </summary>
		private void WyliczSumeCalkowita(WarunkiWydruku warunki, DSRaportyWydruk ds) {
			IEnumerable<int> indeksyKolumn = DajKolumnyKtoreSumowac(warunki).Select(k => new {k, indeks = ds.Dane.Columns.Cast<DataColumn>().FirstIndexOf(dc => dc.ColumnName == k)}).Where(a => a.indeks >= 0 && ds.Dane.Columns[a.indeks].DataType == typeof(decimal) && KolumnyGrupySkladniki.Contains(a.k)).Select(a => a.indeks).ToArray();
			DSRaportyWydruk.DaneRow sumaCalkowita = null;
			sumaCalkowita = ds.Dane.NewDaneRow();
			sumaCalkowita.RobNrEwid = 0;
			sumaCalkowita.CustWierszSumy = true;
			sumaCalkowita.CustSumaCalkowita = true;
			bool wierszSumyWykorzystany = false;
			foreach (DSRaportyWydruk.DaneRow r in ds.Dane) {
				if (!r.IsCustWierszSumyNull() && r.CustWierszSumy) {
					foreach (int indeksKolumny in indeksyKolumn) {
						if (!r.IsNull(indeksKolumny)) {
							decimal wartoscCzynnika = (decimal)r[indeksKolumny];
							// Cells start null and are set to 0 only on the first value, so
							// columns with no values stay empty.
							if (sumaCalkowita.IsNull(indeksKolumny)) sumaCalkowita[indeksKolumny] = 0M;
							decimal sumaDotychczasowa = (decimal)sumaCalkowita[indeksKolumny];
							sumaCalkowita[indeksKolumny] = (decimal)sumaDotychczasowa + (decimal)r[indeksKolumny];
							wierszSumyWykorzystany = true;
						}
					}
				}
			}
			// The total row is added only when at least one value was summed; otherwise no total
			// appears.
			if (wierszSumyWykorzystany) {
				ds.Dane.AddDaneRow(sumaCalkowita);
			}
		}

		#endregion




		#region Prywatne metody

		/// <summary>
		/// Rights are cached per contract, and per pay system through the shared dictionary, so
		/// each is checked once per call. Only value and category cells are cleared; the component
		/// name, change date and multiplier stay. Rows missing any contract key are left as they
		/// are.
		/// </summary>
		private void WyzerujSkladnikiBezUprawnien(DSRaportyWydruk dsRoboczy) {
			Dictionary<UmowaIdentyfikator, bool> uprawnieniaUmowFirmy = new Dictionary<UmowaIdentyfikator, bool>();
			Dictionary<string, bool> sprawdzoneSystemyWynagradzania = new Dictionary<string, bool>();
			foreach (DSRaportyWydruk.DaneRow wiersz in dsRoboczy.Dane) {
				if (!wiersz.IsRobNrEwidNull() && !wiersz.IsRobTypUmowyNull() && !wiersz.IsRobNrUmowyNull()) {
					UmowaIdentyfikator umowa = new UmowaIdentyfikator(wiersz.RobNrEwid, wiersz.RobTypUmowy[0], wiersz.RobNrUmowy);
					if (!uprawnieniaUmowFirmy.ContainsKey(umowa)) {
						uprawnieniaUmowFirmy.Add(umowa, CzyOperatorUprawionyDoUmowy(umowa, sprawdzoneSystemyWynagradzania));
					}
					if (!uprawnieniaUmowFirmy[umowa]) {
						wiersz.SetR2SklKategoriaNull();
						wiersz.SetR2SklKategoriaPopNull();
						wiersz.SetR2SklWartoscNull();
						wiersz.SetR2SklWartoscPopNull();
						wiersz.SetR2SklWartoscBazowaNull();
						wiersz.SetR2SklWartoscRoznicaNull();
					}
				}
			}
		}

		/// <summary>
		/// Walks the contract history in order of change date and tracks the pay system in force.
		/// Each time it changes to a new non-blank value, both PlaceEdycja and UmowaEdycja rights
		/// for that system are required. Returns false at the first system failing either check,
		/// and true when all pass or no system is ever set.
		/// </summary>
		private bool CzyOperatorUprawionyDoUmowy(UmowaIdentyfikator umowa, Dictionary<string, bool> sprawdzoneSystemyWynagradzania) {
			CntrlXSlowOperator c = new CntrlXSlowOperator(upr);
			IoC.DajObiekt<ICntrlZatrudnienie>();
			DataSet ds = new DataSet();
			KPKHP.ZapisyHistoriaUmowyUAP(umowa.NrEwid, KPEnumRozszerzenia.DajKod(umowa.TypUmowy)[0], umowa.NrUmowy, ds);
			KPKHP[] sekwenja = ds.Tables[0].Rows.Cast<DataRow>().Select(khpRow => KPKHP.DataRow2KPKHP(khpRow)).OrderBy(khpObiekt => khpObiekt.dataZmiany).ToArray();
			string anySysWynagr = null;
			string anySysWynagrPoprzedni = null;
			foreach (KPKHP khpObiekt in sekwenja) {
				// A blank pay system in a history entry keeps the previous one instead of
				// resetting it.
				if (!string.IsNullOrWhiteSpace(khpObiekt.sysWynagr) && khpObiekt.sysWynagr != anySysWynagr) {
					anySysWynagr = khpObiekt.sysWynagr;
				}
				// Example: history S1, S1, S2 checks S1 and then S2. For S1, S2, S1 the third step
				// reads S1 from the cache.
				if (anySysWynagr != null && anySysWynagrPoprzedni != anySysWynagr) {
					anySysWynagrPoprzedni = anySysWynagr;
					if (!sprawdzoneSystemyWynagradzania.ContainsKey(anySysWynagr)) {
						bool wynik = c.CzyUprawniony("XSW", upr.Login, "PlaceEdycja", anySysWynagr) && c.CzyUprawniony("XSW", upr.Login, "UmowaEdycja", anySysWynagr);
						sprawdzoneSystemyWynagradzania.Add(anySysWynagr, wynik);
					}
					if (!sprawdzoneSystemyWynagradzania[anySysWynagr]) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Liczy wartości kolumn R3PodstStaz i R3KwotaStaz, a przy okazji zwraca wiersze z R2SklWartosc
		/// </summary>
		private DSRaportyWydruk WyliczKolumnyPodstStazIKwotaStaz(WarunkiWydruku warunki, DSRaportyWydruk ds, Infra.Standardy.IRaportPostepu reporter) {
			DSRaportyWydruk dsWynik = new DSRaportyWydruk();

			int nrStazu;
			// The answer to question "R3_201" must parse as an integer. A non-integer or the value
			// 5 returns an empty result, and the caller then merges nothing.
			if (!int.TryParse(warunki.DajWartoscPytania("R3_201"), out nrStazu) || nrStazu == 5) {
				return dsWynik;
			}
			string syStazu = KPStazNaglowki.DajKodSklStazu(nrStazu);
			if (syStazu == null) {
				return dsWynik;
			}
			// Continues only when the component's measure kind is 'P', compared
			// case-insensitively; otherwise it returns the empty result.
			if (char.ToUpper(XSlSkPl.DajRodzajMiaryEw(syStazu)) != 'P') {
				return dsWynik;
			}

			CntrlListaPlac cllp = new CntrlListaPlac(upr);
			// These values describe a simulated payroll list: register 'P', year and month of
			// StanZatrudnieniaNaDzien, list number 999, and the firm's current period.
			char rejestr = 'P';
			short nrRok = (short)warunki.StanZatrudnieniaNaDzien.Year;
			short nrMc = (short)warunki.StanZatrudnieniaNaDzien.Month;
			const short nrLP = 999;
			short okres = (short)CntrlXOkresy.okresFirmy.okresO;
			// Result components of the seniority base computed with no pay system; a contract's
			// own pay system adds more codes later.
			string[] symbSkladnikowStazu = KPAlgorytmy.DajSkladnikiWynikoweDlaSklPodstISysWynagr(syStazu, string.Empty);
			string[] skladnikiKZ2 = KPOpisKlZal.DajKodySkladnikowDlaKlZal("0000002");

			string syWalutyBilansowej = XFirmaCechy.DajWaluteBilansowa(CntrlXOkresy.okresFirmy.okresO);
			DSRaportyObliczenieStazu dsAlgorytmy = new DSRaportyObliczenieStazu();
			// Loads every component definition once; they are later looked up by code for type and
			// short name.
			XSlSkPl.DajWszystko(dsAlgorytmy);
			// Contract rows are grouped by person, contract type and contract number, and each
			// group is calculated once.
			foreach (GrupaDanych dane in ds.Dane.Where(d => !d.IsRobNrUmowyNull() && !d.IsRobTypUmowyNull()).Select(d => new {d, typUmowy=d.IsRobTypUmowyNull() ? "" : d.RobTypUmowy}).Select(a => new {a, nrUmowy=a.d.IsRobNrUmowyNull() ? "" : a.d.RobNrUmowy}).GroupBy(a => new {NrEwid=a.a.d.RobNrEwid, TypUmowy=a.a.typUmowy, NrUmowy=a.nrUmowy}, a => a.a.d).Select(grupa => new GrupaDanych {NrEwid=grupa.Key.NrEwid, TypUmowy=grupa.Key.TypUmowy, NrUmowy=grupa.Key.NrUmowy, Dane=grupa.ToArray()}).ToArray()) {
				// The first row of the group supplies the contract data used in the calculation.
				DSRaportyWydruk.DaneRow daneUmowy = dane.Dane.First();
				// Skips contracts with no acquired level and contracts ended before the reference
				// date. The end is the dismissal date when set, otherwise the contract end date.
				// Example: dismissed on the 10th with a reference date of the 15th is skipped.
				if (daneUmowy.IsRobNrUmowyNull() || daneUmowy.IsR3WymNabytyNull() || (!daneUmowy.IsR2DataZwolnieniaNull() && daneUmowy.R2DataZwolnienia < warunki.StanZatrudnieniaNaDzien) || (daneUmowy.IsR2DataZwolnieniaNull() && !daneUmowy.IsR2DataUmowyDoNull() && daneUmowy.R2DataUmowyDo < warunki.StanZatrudnieniaNaDzien)) {
					continue;
				}
				string syStazPoPodstawie = daneUmowy.IsR2SysWynagrNull() ? "" : daneUmowy.R2SysWynagr;
				// Proceeds when an algorithm exists either for the contract's pay system or for
				// the empty one.
				bool istniejeAlgorytmDlaStazu = KPAlgorytmy.CzyIstniejeAlgorytmDlaSkladnikaPodstISysWynagr(syStazu, syStazPoPodstawie) || KPAlgorytmy.CzyIstniejeAlgorytmDlaSkladnikaPodstISysWynagr(syStazu, string.Empty);
				if (!istniejeAlgorytmDlaStazu) {
					continue;
				}
				Infra.Standardy.RaportPostepuRozszerzenia.RaportWiadomoscEx(reporter, "Obliczanie stażu dla umowy: " + daneUmowy.RobNrEwid + "/" + daneUmowy.RobTypUmowy + "/" + daneUmowy.RobNrUmowy);
				// Cleared per contract so positions and pay card rows never carry over between
				// contracts.
				dsAlgorytmy.KPKUPlace.Clear();
				dsAlgorytmy.KpWyplatySkladniki.Clear();
				KPKUPlace.DajWierszeNrEwidTypUmowyNrUmowyDoDaty(daneUmowy.RobNrEwid, daneUmowy.RobTypUmowy[0], daneUmowy.RobNrUmowy, warunki.StanZatrudnieniaNaDzien, dsAlgorytmy.KPKUPlace);

				// Runs from -1 to Count. Index -1 is the seniority row, 0 to Count-1 are pay card
				// rows, and Count is the nominal hours row. Example: 3 pay card rows give indexes
				// -1, 0, 1, 2, 3.
				for (int indeksLPSkladnika=-1 ; indeksLPSkladnika<dsAlgorytmy.KPKUPlace.Count+1 ; ++indeksLPSkladnika) {
					DSRaportyObliczenieStazu.KpWyplatySkladnikiRow lp = dsAlgorytmy.KpWyplatySkladniki.NewKpWyplatySkladnikiRow();
					lp.RokObrach = nrRok;
					lp.McObrach = nrMc;
					lp.OkresO = okres;
					lp.RejestrLP = rejestr.ToString();
					lp.NrListy = nrLP;
					// Positions are numbered 1, 2, 3… by current table size. A skipped hours row
					// is never added, so the numbering has no gap.
					lp.IdPozycjiLP = dsAlgorytmy.KpWyplatySkladniki.Count + 1;
					lp.RokNalezny = nrRok;
					lp.McNalezny = nrMc;
					lp.NrEwid = daneUmowy.RobNrEwid;
					lp.TypUmowy = daneUmowy.RobTypUmowy;
					lp.NrUmowy = daneUmowy.RobNrUmowy;
					lp.NrUmowyWyplaty = daneUmowy.RobNrUmowy;
					lp.PodstDodat = daneUmowy.R2PodstDodat;
					lp.PochodzenieEtap = "10";
					lp.IndeksK = 0;
					lp.OpisPzycji = "";
					lp.KwartalNalezny = 0;
					lp.DataCzas = DateTime.Now;
					lp.Oper = upr.Login;
					lp.DniRobAbsencji = 0;
					lp.GodzRobAbsencji = 0;
					lp.IloscDniPracy = 0;
					lp.KolejnoscPotracania = 0;
					lp.NrDokumZrodlo = "";
					lp.SymbDokPlac = "";

					if (indeksLPSkladnika == -1) {  //Składnik stażu z wymiarem nabytym
						lp.KodSkPl = syStazu;
						lp.KolejnoscObliczania = 0;
						// The seniority position carries the acquired level as its value.
						lp.WartoscLP = daneUmowy.IsR3WymNabytyNull() ? 0.0M : daneUmowy.R3WymNabyty;
						lp.WartoscBilansowa = 0.0M;
						lp.WartoscWalutyLP = 0.0M;
						lp.KursDoWalutyBilansowej = 0.0M;
						lp.KursDoWalutyLP = 0.0M;
					} else if (indeksLPSkladnika == dsAlgorytmy.KPKUPlace.Count) {  //Nominalny czas pracy z kalendarza umowy
						// Uses the first component of type E/E0; when none exists, continue skips
						// adding this row.
						SymbolOpis stazLMD = XSlSkPl.DajSkladniki(new TypSkladnikaPlacy("E", "E0")).FirstOrDefault();
						if (stazLMD == null) {
							continue;
						}
						WymiarCzasuHMS godzinykal = WymiarCzasuHMS.Zero;
						// Nominal hours for the calendar month of the reference date; a contract
						// without a calendar gets zero.
						if (!daneUmowy.IsR2NrKalenNull()) {
							RokMiesiac rokMc = new RokMiesiac(warunki.StanZatrudnieniaNaDzien);
							godzinykal = WymiarCzasuHMS.FromInfraSqlHM(KPKalenDaty.DajSumeGodzNomDlaKalIOkresu(daneUmowy.R2NrKalen, rokMc.PoczatekMiesiaca, rokMc.KoniecMiesiaca));
						}
						lp.KodSkPl = stazLMD.Symbol;
						lp.WartoscLP = godzinykal.DecimalHM;
						lp.WartoscBilansowa = 0.0M;
						lp.KursDoWalutyBilansowej = 0.0M;
						lp.WartoscWalutyLP = 0.0M;
						lp.KursDoWalutyLP = 0.0M;
						lp.KolejnoscObliczania = 0;
					} else {	//Składnik z kartoteki płacowej umowy
						DSRaportyObliczenieStazu.KPKUPlaceRow skl = indeksLPSkladnika >= 0 ? dsAlgorytmy.KPKUPlace[indeksLPSkladnika] : null;
						lp.KodSkPl = skl.KodSkladn;
						lp.KolejnoscObliczania = 0;
						lp.WartoscLP = skl.Wartosc;
						// With a currency, the value is mirrored into the balance and currency
						// amounts at rate 1.0.
						if (!skl.IsWalutaNull()) {
							lp.SyWaluty = skl.Waluta;
							lp.WartoscBilansowa = lp.WartoscLP;
							lp.WartoscWalutyLP = lp.WartoscLP;
							lp.KursDoWalutyBilansowej = 1.0M;
							lp.KursDoWalutyLP = 1.0M;
						} else {
							lp.WartoscBilansowa = 0.0M;
							lp.WartoscWalutyLP = 0.0M;
							lp.KursDoWalutyBilansowej = 0.0M;
							lp.KursDoWalutyLP = 0.0M;
						}
					}
					dsAlgorytmy.KpWyplatySkladniki.AddKpWyplatySkladnikiRow(lp);
				}

				DataTable rob_Potracenia = cllp.ROBPotracenia();
				// Passes the built positions to KPOblicz_Proc with the month-end date. The
				// component values summed below are read back from this same KpWyplatySkladniki
				// table.
				cllp.KPOblicz_Proc(rejestr, okres, nrRok, nrMc, nrLP, daneUmowy.RobNrEwid, daneUmowy.RobTypUmowy[0], daneUmowy.RobNrUmowy, new RokMiesiac(warunki.StanZatrudnieniaNaDzien).KoniecMiesiaca, 0, "20", rob_Potracenia, dsAlgorytmy.KpWyplatySkladniki);

				string[] kodySkladnikowDoWyszukania;
				// Searched codes are the seniority result components, plus those for the
				// contract's pay system when set, limited to class "0000002".
				if (!daneUmowy.IsR2SysWynagrNull() && !string.IsNullOrWhiteSpace(daneUmowy.R2SysWynagr)) {
					string[] sPlace = KPAlgorytmy.DajSkladnikiWynikoweDlaSklPodstISysWynagr(syStazu, daneUmowy.R2SysWynagr);
					kodySkladnikowDoWyszukania = symbSkladnikowStazu.Union(sPlace).Intersect(skladnikiKZ2).ToArray();
				} else {
					kodySkladnikowDoWyszukania = symbSkladnikowStazu.Intersect(skladnikiKZ2).ToArray();
				}
				var jezeliJestStazSkladnik = dsAlgorytmy.KpWyplatySkladniki.Where(skl => kodySkladnikowDoWyszukania.Contains(skl.KodSkPl));
				if (jezeliJestStazSkladnik != null && jezeliJestStazSkladnik.Any()) {
					// The amount is the sum of matching positions. The percentage is amount × 100
					// / acquired level and is skipped when the level is zero. Example: 300 with
					// level 20 gives 1500. Both values go into every row of the contract.
					decimal wartoscSkladnikaStazu = jezeliJestStazSkladnik.Sum(w => w.WartoscLP);
					decimal? procent = null;
					if (!daneUmowy.IsR3WymNabytyNull() && daneUmowy.R3WymNabyty != 0.0M) {
						procent = wartoscSkladnikaStazu * 100.0M / daneUmowy.R3WymNabyty;
					}
					foreach (DSRaportyWydruk.DaneRow w in dane.Dane) {
						w.R3KwotaStaz = wartoscSkladnikaStazu;
						if (procent != null) {
							w.R3PodstStaz = procent.Value;
						}
					}
				}

				// Component rows are produced only when R2SklKodNazwa is among the chosen columns.
				if (warunki.SyKolumn.Contains("R2SklKodNazwa")) {
					//Dopisuję niezerowe składniki z klasy 0000002, które nie są typu "U"
					foreach (DSRaportyObliczenieStazu.KpWyplatySkladnikiRow lp in dsAlgorytmy.KpWyplatySkladniki) {
						if (lp.KodSkPl != "X1N" && lp.KodSkPl != "X2G" && lp.KodSkPl != "X3P") {
							DSRaportyObliczenieStazu.XSlSkPlRow rowAlgZatrud = dsAlgorytmy.XSlSkPl.FindByKodSkl(lp.KodSkPl);
							if (rowAlgZatrud.TypSkPl != "U" && skladnikiKZ2.Contains(lp.KodSkPl)) {
								// Uses the balance value when the position has a currency symbol,
								// otherwise the list value; zero amounts add no row.
								decimal kwotaSekwestru = (!lp.IsSyWalutyNull() && !string.IsNullOrEmpty(lp.SyWaluty)) ? lp.WartoscBilansowa : lp.WartoscLP;
								if (kwotaSekwestru != 0) {
									DSRaportyWydruk.DaneRow liniaZerem = dsWynik.Dane.NewDaneRow();
									liniaZerem.RobNrEwid = daneUmowy.RobNrEwid;
									liniaZerem.RobTypUmowy = daneUmowy.RobTypUmowy;
									liniaZerem.RobNrUmowy = daneUmowy.RobNrUmowy;
									// The code is trimmed so WyliczSumyDoUmow can match it against
									// the trimmed class codes.
									liniaZerem.RobKodSkladnika = lp.KodSkPl.Trim();
									liniaZerem.R2SklKodNazwa = lp.KodSkPl.Trim() + " " + rowAlgZatrud.NazwaSkr.Trim();
									liniaZerem.R2SklKategoria = lp.OpisPzycji;
									liniaZerem.R2SklWartosc = kwotaSekwestru;
									dsWynik.Dane.AddDaneRow(liniaZerem);
								}
							}
						}
					}
				}
			}
			return dsWynik;
		}

		/// <summary>
		/// Groups scratch rows by person, or by person and contract when scalDoUmow is true. Each
		/// scratch row is written into the first target row of its group whose cells, at the
		/// scratch row's non-null columns, are null, empty strings or equal values. When no target
		/// row fits, a new row is copied from the group's first row. Example: one base row and two
		/// language rows: the first language fills the base row, and the second conflicts, so a
		/// copy is added.
		/// </summary>
		private void ScalWierszeZDanymi(DSRaportyWydruk dsDane, DSRaportyWydruk dsRoboczy, bool scalDoUmow) {
			// An empty scratch table changes nothing.
			if (dsRoboczy.Dane.Count == 0) {
				return;
			}
			// Key column positions are left out of the comparison and are copied separately after
			// a merge.
			int indeksKolumnyNrEwid = dsDane.Dane.Columns.IndexOf(dsDane.Dane.RobNrEwidColumn);
			int indeksKolumnyRobTypUmowy = dsDane.Dane.Columns.IndexOf(dsDane.Dane.RobTypUmowyColumn);
			int indeksKolumnyNrUmowy = dsDane.Dane.Columns.IndexOf(dsDane.Dane.RobNrUmowyColumn);
			IEnumerable<GrupaDanych> oZDaneRobocze;	//Tworzę grupy wieloelementowe
			if (scalDoUmow) {
				oZDaneRobocze = dsRoboczy.Dane.GroupBy(wiersz => new {NrEwid = wiersz.RobNrEwid, typUmowy = wiersz.RobTypUmowy, nrUmowy = wiersz.RobNrUmowy}).Select(grupa => new GrupaDanych {NrEwid = grupa.Key.NrEwid, TypUmowy = grupa.Key.typUmowy, NrUmowy = grupa.Key.nrUmowy, Dane = grupa});
			} else {
				oZDaneRobocze = dsRoboczy.Dane.GroupBy(wiersz => wiersz.RobNrEwid).Select(grupa => new GrupaDanych {NrEwid = grupa.Key, TypUmowy = null, NrUmowy = null, Dane = grupa});
			}
			int iloscKolumn = dsRoboczy.Dane.Columns.Count;
			foreach (GrupaDanych osobaIDane in oZDaneRobocze) {	//Grupy wierszy roboczych tej samej osoby (lub umowy)
				// A list snapshot of the group's target rows; rows added below are appended to it
				// so later scratch rows of the same group can merge into them.
				var wierszeDoPowiekszenia = dsDane.Dane.Where(d => (d.RobNrEwid == osobaIDane.NrEwid && (!scalDoUmow || (!d.IsRobTypUmowyNull() && d.RobTypUmowy == osobaIDane.TypUmowy && !d.IsRobNrUmowyNull() && d.RobNrUmowy == osobaIDane.NrUmowy)))).ToList();
				foreach (DSRaportyWydruk.DaneRow wierszRoboczyOsoby in osobaIDane.Dane) {
					List<int> indeksyNiepustychKolumn = new List<int>();
					for (int i=0 ; i<iloscKolumn ; ++i) {
						if (i != indeksKolumnyNrEwid && i != indeksKolumnyNrUmowy && i != indeksKolumnyRobTypUmowy && !wierszRoboczyOsoby.IsNull(i)) {
							indeksyNiepustychKolumn.Add(i);
						}
					}
					bool czyWierszZebranyScalony = false;
					// Sum rows skip matching and are always appended as new rows.
					if (wierszRoboczyOsoby.IsCustWierszSumyNull() || !wierszRoboczyOsoby.CustWierszSumy) {
						foreach (DSRaportyWydruk.DaneRow wierszZDanymiOsoby in wierszeDoPowiekszenia) {
							if (indeksyNiepustychKolumn.TrueForAll(i => (wierszZDanymiOsoby.IsNull(i) || wierszZDanymiOsoby[i]==null || (wierszZDanymiOsoby[i] is string && (string)wierszZDanymiOsoby[i] == string.Empty) || (wierszZDanymiOsoby[i].Equals(wierszRoboczyOsoby[i]))))) {
								indeksyNiepustychKolumn.ForEach(i => {
									wierszZDanymiOsoby[i] = wierszRoboczyOsoby[i];
								});
								// Contract keys carried by the scratch row are copied, so a
								// person-level row can acquire contract identity.
								if (!wierszRoboczyOsoby.IsNull(indeksKolumnyNrUmowy)) wierszZDanymiOsoby[indeksKolumnyNrUmowy] = wierszRoboczyOsoby[indeksKolumnyNrUmowy];
								if (!wierszRoboczyOsoby.IsNull(indeksKolumnyRobTypUmowy)) wierszZDanymiOsoby[indeksKolumnyRobTypUmowy] = wierszRoboczyOsoby[indeksKolumnyRobTypUmowy];
								czyWierszZebranyScalony = true;
								break;
							}
						}
					}
					if (!czyWierszZebranyScalony) {
						DSRaportyWydruk.DaneRow nowyWiersz = dsDane.Dane.NewDaneRow();
						// The group's first target row is the template for the copy; the code
						// relies on each person or contract already having a row in dsDane.
						DSRaportyWydruk.DaneRow pierwszyWiersz = wierszeDoPowiekszenia[0];
						Bazy.Narzedzia.KopiujWiersz(pierwszyWiersz, nowyWiersz);
						nowyWiersz.RobNrEwid = osobaIDane.NrEwid;
						if (scalDoUmow) {
							// Per contract, the contract-level columns of the template are copied
							// when not null.
							foreach (string kName in KolumnyBezposrednioPrzyUmowie) {
								int indeksKolumny = dsDane.Dane.Columns.IndexOf(kName);
								if (!pierwszyWiersz.IsNull(indeksKolumny)) {
									nowyWiersz[indeksKolumny] = pierwszyWiersz[indeksKolumny];
								}
							}
						}
						if (!pierwszyWiersz.IsR1NrEwidNull()) nowyWiersz.R1NrEwid = pierwszyWiersz.R1NrEwid;
						if (!pierwszyWiersz.IsR1Imie1Null()) nowyWiersz.R1Imie1 = pierwszyWiersz.R1Imie1;
						if (!pierwszyWiersz.IsR1Imie2Null()) nowyWiersz.R1Imie2 = pierwszyWiersz.R1Imie2;
						if (!pierwszyWiersz.IsR1NazwiskoNull()) nowyWiersz.R1Nazwisko = pierwszyWiersz.R1Nazwisko;
						if (!pierwszyWiersz.IsR1NazwaSkrNull()) nowyWiersz.R1NazwaSkr = pierwszyWiersz.R1NazwaSkr;
						dsDane.Dane.AddDaneRow(nowyWiersz);
						wierszeDoPowiekszenia.Add(nowyWiersz);
						// After the template copy, the scratch row's own non-null values and
						// contract keys overwrite it.
						indeksyNiepustychKolumn.ForEach(i => nowyWiersz[i] = wierszRoboczyOsoby[i]);
						if (!wierszRoboczyOsoby.IsNull(indeksKolumnyNrUmowy)) nowyWiersz[indeksKolumnyNrUmowy] = wierszRoboczyOsoby[indeksKolumnyNrUmowy];
						if (!wierszRoboczyOsoby.IsNull(indeksKolumnyRobTypUmowy)) nowyWiersz[indeksKolumnyRobTypUmowy] = wierszRoboczyOsoby[indeksKolumnyRobTypUmowy];
					}
				}
			}
		}
		/// <summary>
		/// Usuwa z tabeli ds wiersze osoby (poza pierwszym wierszem osoby w kolejności malejącej ilości wypełnionych kolumn),
		/// które w wybranych kolumnach, innych niż dane podstawowe osoby, nie zawierają żadnej wartości
		/// (wartości puste lub teksty złożone z samych białych znaków).
		/// </summary>
		private void OdrzucWierszeBezDanychWKolumnach(string[] wybraneKolumny, DSRaportyWydruk ds) {
			// Orders by person and then by CustSort descending, so each person's fullest row comes
			// first and sum rows (-1) last. The array snapshot lets rows be removed from ds.Dane
			// during the loop.
			DSRaportyWydruk.DaneRow[] wierszeRobocze = ds.Dane.OrderBy(d => d.RobNrEwid).ThenByDescending(d => d.CustSort).ToArray();
			string[] nazwyKolumnNiewybieranychWybieranychBezwarunkowo = new string[] {ds.Dane.R1NrEwidColumn.ColumnName, ds.Dane.R1Imie1Column.ColumnName, ds.Dane.R1Imie2Column.ColumnName, ds.Dane.R1NazwiskoColumn.ColumnName, ds.Dane.R1NazwaSkrColumn.ColumnName};
			Type typString =  typeof(string);
			// The five personal identity columns are removed from the chosen set, so a row holding
			// only a name does not count as having data.
			string[] kolumnyBezDanychPodst = wybraneKolumny.Except(nazwyKolumnNiewybieranychWybieranychBezwarunkowo).ToArray();
			Array.Sort(kolumnyBezDanychPodst);
			DataColumn[] ktoreKolumny = ds.Dane.Columns.Cast<DataColumn>().Where(dataCol => Array.BinarySearch(kolumnyBezDanychPodst, dataCol.ColumnName)>=0).ToArray();	//Wybrane kolumny bez kolumn z danymi podstawowymi osoby
			//Pierwszy wiersz każdej osoby zostaje, kolejne bez danych w wybranych kolumnach są usuwane
			int prevNrEwid = -1;
			foreach (DSRaportyWydruk.DaneRow wierszRoboczyOsoby in wierszeRobocze) {
				int aktualNrEwid = wierszRoboczyOsoby.RobNrEwid;
				// The first row of each person is always kept; only later rows are tested.
				if (prevNrEwid != -1 && prevNrEwid == aktualNrEwid) {
					bool brakDanych = true;
					foreach (DataColumn kolumna in ktoreKolumny) {
						if (kolumna.DataType == typString) {	//Pierwszy wariant: to tekst a pustych stringów nie interesuje mnie
							if (wierszRoboczyOsoby.IsNull(kolumna) || string.IsNullOrWhiteSpace((string)wierszRoboczyOsoby[kolumna])) {
								continue;
							} else {
								brakDanych = false;
								break;
							}
						} else {	// Drugi wariant: to nie tekst
							if (!wierszRoboczyOsoby.IsNull(kolumna)) {
								brakDanych = false;
								break;
							}
						}
					}
					// A later row is removed when every chosen non-identity column is null or, for
					// text, whitespace. Example: rows with CustSort 9, 4 and -1: the 9 row stays,
					// and the others stay only if they hold data.
					if (brakDanych) {
						ds.Dane.RemoveDaneRow(wierszRoboczyOsoby);
					}
				}
				prevNrEwid = aktualNrEwid;
			}
		}

		#endregion

	}

}
