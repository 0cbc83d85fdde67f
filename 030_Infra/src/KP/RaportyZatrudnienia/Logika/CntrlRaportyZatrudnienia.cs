/*
 * Builds the monthly employment-movement report: a permission-checked entry point opens the
 * conditions form, passing it this controller, the permissions and the company period. The
 * controller supplies default conditions and allowed choices, turns the month's contract rows into
 * typed movement records (codes A to F), and computes headcounts as of the day before the month
 * from the daily statistics. PokazRaportMiesieczny then hands both results to the report object.
 * Every query goes through the shared bazaDanych, and upr is passed on to the form, the report and
 * the statistics controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.RaportyZatrudnienia.DostepDoDanych;
using Infra.KP.RaportyZatrudnienia.Model;
using Infra.KP.RaportyZatrudnienia.Widok;
using Infra.KP.Statystyki;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;

namespace Infra.KP.RaportyZatrudnienia.Logika
{
	using XOkresy = Infra.GarmeTor.XOkresy;
	[InfraExecutable("Infra", "Raporoty zatrudnienia FENLANIX")]
	[DbVersion(1, 55)]
	public class CntrlRaportyZatrudnienia
	{
		/// <summary>
		/// Permissions used for the entry check and handed on to the form, the report and
		/// CntrlKPStatystyki.
		/// </summary>
		Uprawnienia upr;
		/// <summary>
		/// Source of every query in this class; the second constructor accepts any
		/// IRaportyZatrudnieniaDane implementation in place of the default one.
		/// </summary>
		IRaportyZatrudnieniaDane bazaDanych;

		public CntrlRaportyZatrudnienia(Uprawnienia upr)
		{
			this.upr = upr;
			// The default data access is built from the database access that upr provides.
			this.bazaDanych = new RaportyZatrudnieniaDane(upr.DajDostepBd());
		}

		public CntrlRaportyZatrudnienia(Uprawnienia upr, IRaportyZatrudnieniaDane bazaDanych)
		{
			this.upr = upr;
			this.bazaDanych = bazaDanych;
		}

		/// <summary>
		/// Returns a new controller on every call; nothing is cached between calls.
		/// </summary>
		public static CntrlRaportyZatrudnienia DajUchwyt(Uprawnienia upr)
		{
			return new CntrlRaportyZatrudnienia(upr);
		}

		#region Raport miesięczny

		[InfraExecutable("FENLANIX", "Raporty zatrudnienia w miesiącu - FENLANIX")]
		[InfraPerm("HR", "PULPITM", "STATYS")]
		public void PokazRuchZatrudnieniaWMiesiacu()
		{
			// Same permission triple as the InfraPerm attribute; on refusal a message is shown and
			// the form is never opened.
			if (!upr.CzyUprawniony("HR", "PULPITM", "STATYS"))
			{
				OknaDialogowe.BrakUprawnieniaDoFunkcji();
				return;
			}
			FrmKPRaportMiesiecznyWarunki frm = new FrmKPRaportMiesiecznyWarunki(this, upr, CntrlXOkresy.okresFirmy);
			frm.ShowDialog();
		}

		public void DajDanePoczatkowe(out RaportMiesiecznyWarunki warunki,
			out TypUmowyEnum[] dopuszczalneRodzajeZatr,
			out StatusUmowyEnum[] dopuszczalneStatusy)
		{
			// The default month is the current month if its first day lies inside the company
			// period, otherwise the first month of that period. Example: the period runs from
			// March to December of a year that is already past, so the current month fails the
			// check and March of that year is used. A period starting mid-month excludes the 1st
			// of its own starting month, but the fallback yields that same month anyway.
			XOkresy okres = CntrlXOkresy.okresFirmy;
			DateTime teraz = DateTime.Now;
			DateTime oczekiwanaDataMiesiaca = new DateTime(teraz.Year, teraz.Month, 1);
			if (!(okres.dataOd <= oczekiwanaDataMiesiaca && oczekiwanaDataMiesiaca <= okres.dataDo))
			{
				// Jak nie to domyślny miesiąc bierzemy od pierwszego miesiąca okresu firmy
				oczekiwanaDataMiesiaca = new DateTime(okres.dataOd.Year, okres.dataOd.Month, 1);
			}
			warunki = new RaportMiesiecznyWarunki();
			warunki.Miesiac = oczekiwanaDataMiesiaca.Month;
			warunki.Rok = oczekiwanaDataMiesiaca.Year;
			warunki.RodzajZatrudnienia = TypUmowyEnum.UmowaOPrace;
			warunki.StatusOsob = StatusUmowyEnum.Aktywny;
			warunki.WariantRaportu = WariantRaportuEnum.Pelny;
			warunki.ZakresZamian = ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych;
			// Only these two contract types are offered, and the statuses come from the default
			// type, so the two lists agree from the start.
			dopuszczalneRodzajeZatr = new TypUmowyEnum[] { TypUmowyEnum.UmowaOPrace, TypUmowyEnum.UmowaCywilnoprawna };
			dopuszczalneStatusy = DajDopuszczalneStatusy(warunki.RodzajZatrudnienia);
		}

		/// <summary>
		/// Maps a contract type to the statuses that may be chosen with it; any other type throws
		/// ArgumentException, so null is never returned.
		/// </summary>
		public StatusUmowyEnum[] DajDopuszczalneStatusy(TypUmowyEnum typUmowy)
		{
			StatusUmowyEnum[] res = null;
			if (typUmowy == TypUmowyEnum.UmowaOPrace)
			{
				res = new StatusUmowyEnum[] { StatusUmowyEnum.Aktywny, StatusUmowyEnum.Obowiazuje, StatusUmowyEnum.Zawieszona, StatusUmowyEnum.StanSpoczynku, StatusUmowyEnum.NaDelegacji };
			}
			else if (typUmowy == TypUmowyEnum.UmowaCywilnoprawna)
			{
				res = new StatusUmowyEnum[] { StatusUmowyEnum.Cywilnoprawna };
			}
			else
			{
				throw new ArgumentException("Niewłaściwy typ umowy: " + typUmowy.ToString() + ". Dopuszczalne wartości to: UmowaOPrace oraz UmowaCywilnoprawna.");
			}
			return res;
		}

		/// <summary>
		/// A new report object is created for each call.
		/// </summary>
		internal void PokazRaportMiesieczny(RuchZatrudnienia[] ruch, RaportMiesiecznyWarunki warunki, Dictionary<StatusUmowyEnum, int> stanZatrudnienia, IWin32Window oknoRodzica)
		{
			// Generowanie i wyświetlenie raportu
			RptRaportMiesieczny rpt = new RptRaportMiesieczny(upr, this);
			rpt.PokazRaport(ruch, warunki, stanZatrudnienia, oknoRodzica);
		}

		/// <summary>
		/// True only when year, month and contract type all match; StatusOsob, WariantRaportu and
		/// ZakresZamian take no part in the comparison.
		/// </summary>
		public bool CzyWarunkiZgodne(int poprzedniRok, int poprzedniMiesiac, TypUmowyEnum poprzedniRodzajZatrudnienia, RaportMiesiecznyWarunki warunki)
		{
			return (poprzedniRok == warunki.Rok &&
				poprzedniMiesiac == warunki.Miesiac &&
				poprzedniRodzajZatrudnienia == warunki.RodzajZatrudnienia);
		}

		/// <summary>
		/// Each row is tested against the branches in order and the first match wins, except the
		/// "C" branch, which can add both a C and a B movement for one row. A row that matches no
		/// branch adds nothing.
		/// </summary>
		public RuchZatrudnienia[] GenerujDaneWydruku(RaportMiesiecznyWarunki warunki)
		{
			// Pobranie zmian
			List<RuchZatrudnienia> res = new List<RuchZatrudnienia>();
			DateTime poczatekMiesiaca = new DateTime(warunki.Rok, warunki.Miesiac, 1);
			// Example: for month 2 of a non-leap year the range is 1 to 28 February, both ends
			// inclusive.
			DateTime koniecMiesiaca = poczatekMiesiaca.AddMonths(1).AddDays(-1);
			foreach (DSRuchZatrMies.KPKUPiCRow row in bazaDanych.DajDSRuchZatrMies(warunki.Rok, warunki.Miesiac, warunki.RodzajZatrudnienia, XKPConst.SymbolXNagObEw).KPKUPiC)
			{
				// 1. Umowa może zacząć się jutro, ale jeszcze o tym nie wiemy (i nie powinniśmy wiedzieć), bo data faktyczna nie została wpisana.
				// 2. Umowy cywilnoprawne zakończenie mają określone datą faktycznej wypłaty. Trzeba to brać pod uwagę
				if (poczatekMiesiaca <= row.DataUmowyOd && row.DataUmowyOd <= koniecMiesiaca
					&& !row.IstniejePoprzedniaZakonczona
					&& row.KHPTypZmiany == "U"
					&& poczatekMiesiaca <= row.KHPDataZmiany && row.KHPDataZmiany <= koniecMiesiaca)
				{
					// 3. Nie ma po niej kolejnej z tym samym numerem, KHPDataZmiany oznacza datę wejścia w życie (datę zdarzenia)
					RuchZatrudnienia ruch = StworzRuchZatrudnieniaTypuA(row);
					res.Add(ruch);
				}
				else if (!row.IsDataZakonczNull() && poczatekMiesiaca <= row.DataZakoncz.AddDays(1) && row.DataZakoncz.AddDays(1) <= koniecMiesiaca
					&& !row.IstniejeNastepnaPrzedluzona
					&& row.KHPTypZmiany == "Z")
				{
					RuchZatrudnienia ruch = StworzRuchZatrudnieniaTypuD(row);
					res.Add(ruch);
				}
				else if (row.KHPTypZmiany == "C")
				{
					// typy B i C z licznością, ale bez dokumentu KPUPiC
					if (poczatekMiesiaca <= row.KHPDataZmiany && row.KHPDataZmiany <= koniecMiesiaca)
					{
						RuchZatrudnienia ruch = StworzRuchZatrudnieniaTypuC(row);
						res.Add(ruch);
					}

					// The end of a suspension is reported on the day after KHPDZawieszDo, by the
					// same day-after rule as contract ends.
					if (!row.IsKHPDZawieszDoNull() && poczatekMiesiaca <= row.KHPDZawieszDo.AddDays(1) && row.KHPDZawieszDo.AddDays(1) <= koniecMiesiaca)
					{
						RuchZatrudnienia ruch = StworzRuchZatrudnieniaTypuB(row);
						res.Add(ruch);
					}
				}
				else if (poczatekMiesiaca <= row.DataUmowyOd && row.DataUmowyOd <= koniecMiesiaca
					&& row.IstniejePoprzedniaZakonczona
					&& row.KHPTypZmiany == "U"
					&& warunki.ZakresZamian == ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych)
				{
					// 3. Nie ma po niej kolejnej z tym samym numerem, KHPDataZmiany oznacza datę wejścia w życie (datę zdarzenia)
					RuchZatrudnienia ruch = StworzRuchZatrudnieniaTypuE(row);
					res.Add(ruch);
				}
				else if (!row.IsDataZakonczNull() && poczatekMiesiaca <= row.DataZakoncz.AddDays(1) && row.DataZakoncz.AddDays(1) <= koniecMiesiaca
					&& row.IstniejeNastepnaPrzedluzona
					&& row.KHPTypZmiany == "Z"
					&& warunki.ZakresZamian == ZakresZmianEnum.TylkoZmianyOsobWEwidencjiZatrudnionych)
				{
					// Umowa zakończona, po której istnieje następna przedłużona
					RuchZatrudnienia ruch = StworzRuchZatrudnieniaTypuF(row);
					res.Add(ruch);
				}
			}
			// Movements keep the order of the rows returned by the query.
			return res.ToArray();
		}

		/// <summary>
		/// The headcount date is the last day of the previous month. For month 1 it is 31 December
		/// of the previous year.
		/// </summary>
		public DateTime DajDateNaliczeniaStanuZatrudnienia(RaportMiesiecznyWarunki warunki)
		{
			DateTime poczatekMiesiaca = new DateTime(warunki.Rok, warunki.Miesiac, 1);
			DateTime res = poczatekMiesiaca.AddDays(-1);
			return res;
		}

		/// <summary>
		/// True only when year, month and StatusOsob match; the contract type is not compared here.
		/// </summary>
		public bool CzyWarunkiStatystykZgodne(int poprzedniRok, int poprzedniMiesiac, StatusUmowyEnum poprzedniStatusOsob, RaportMiesiecznyWarunki warunki)
		{
			return (poprzedniRok == warunki.Rok &&
				poprzedniMiesiac == warunki.Miesiac &&
				poprzedniStatusOsob == warunki.StatusOsob);
		}

		/// <summary>
		/// The Aktywny key always holds the total count from the overload without a status code.
		/// The other keys depend on StatusOsob: all five for Aktywny, only the chosen one
		/// otherwise, and none for a status not listed in the switch.
		/// </summary>
		public Dictionary<StatusUmowyEnum, int> DajStanNaDzienZeStatystyk(RaportMiesiecznyWarunki warunki)
		{
			DateTime dataNaliczenia = DajDateNaliczeniaStanuZatrudnienia(warunki);

			Dictionary<StatusUmowyEnum, int> res = new Dictionary<StatusUmowyEnum, int>();

			CntrlKPStatystyki cntrlStatystyki = new CntrlKPStatystyki(upr);
			// Sprawdzam, czy istnieją naliczenia, jeśli nie to tworzę
			if (!cntrlStatystyki.CzyIstniejeNaliczenie(XKPConst.SymbolXNagObEw, dataNaliczenia))
			{
				cntrlStatystyki.NoweNaliczenieDzienne(XKPConst.SymbolXNagObEw, dataNaliczenia);
			}
			// Sprawdzam czy istniejące jest aktualne, jeśli nie to je przeliczam
			else if (!cntrlStatystyki.CzyNaliczenieJestAktualne(XKPConst.SymbolXNagObEw, dataNaliczenia))
			{
				cntrlStatystyki.PrzeliczNaliczenieDzienne(XKPConst.SymbolXNagObEw, dataNaliczenia);
			}


			res.Add(StatusUmowyEnum.Aktywny, cntrlStatystyki.DajLiczbeOsobDanegoDnia(dataNaliczenia, false));

			switch (warunki.StatusOsob)
			{
				case StatusUmowyEnum.Aktywny:
					// Dla wszystkich
					res.Add(StatusUmowyEnum.Cywilnoprawna, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.Cywilnoprawna, dataNaliczenia, cntrlStatystyki));
					res.Add(StatusUmowyEnum.Obowiazuje, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.Obowiazuje, dataNaliczenia, cntrlStatystyki));
					res.Add(StatusUmowyEnum.NaDelegacji, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.NaDelegacji, dataNaliczenia, cntrlStatystyki));
					res.Add(StatusUmowyEnum.StanSpoczynku, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.StanSpoczynku, dataNaliczenia, cntrlStatystyki));
					res.Add(StatusUmowyEnum.Zawieszona, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.Zawieszona, dataNaliczenia, cntrlStatystyki));
					break;
				case StatusUmowyEnum.Obowiazuje:
					// Tylko status "Obowiązuje"
					res.Add(StatusUmowyEnum.Obowiazuje, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.Obowiazuje, dataNaliczenia, cntrlStatystyki));
					break;
				case StatusUmowyEnum.Zawieszona:
					// Tylko status "Zawieszona"
					res.Add(StatusUmowyEnum.Zawieszona, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.Zawieszona, dataNaliczenia, cntrlStatystyki));
					break;
				case StatusUmowyEnum.NaDelegacji:
					// Tylko status "NaDelegacji"
					res.Add(StatusUmowyEnum.NaDelegacji, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.NaDelegacji, dataNaliczenia, cntrlStatystyki));
					break;
				case StatusUmowyEnum.StanSpoczynku:
					// Tylko status "StanSpoczynku"
					res.Add(StatusUmowyEnum.StanSpoczynku, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.StanSpoczynku, dataNaliczenia, cntrlStatystyki));
					break;
				case StatusUmowyEnum.Cywilnoprawna:
					// Tylko status "Cywilnoprawna"
					res.Add(StatusUmowyEnum.Cywilnoprawna, WyliczStanOsobZeStatystyk
						(StatusUmowyEnum.Cywilnoprawna, dataNaliczenia, cntrlStatystyki));
					break;
			}

			return res;
		}

		/// <summary>
		/// Per-status count for the date; the status is turned into the statistics code by
		/// RaportMiesiecznyWarunki.DajKod.
		/// </summary>
		private int WyliczStanOsobZeStatystyk(StatusUmowyEnum statusUmowy, DateTime dataNaliczenia, CntrlKPStatystyki cntrlStatystyki)
		{
			return cntrlStatystyki.DajLiczbeOsobDanegoDnia(dataNaliczenia, RaportMiesiecznyWarunki.DajKod(statusUmowy), false);
		}

		/// <summary>
		/// Zawieranie umowy
		/// </summary>
		private RuchZatrudnienia StworzRuchZatrudnieniaTypuA(DSRuchZatrMies.KPKUPiCRow row)
		{
			RuchZatrudnienia res = new RuchZatrudnienia();
			DSRuchZatrMiesDaneKodAE kod = bazaDanych.DajDaneKodUmowyAlubE(row.TypUmowy, row.NrEwid, row.NrUmowy);
			// Exactly one row is required. Zero or several rows throw, which also aborts the whole
			// GenerujDaneWydruku call.
			if (kod.DaneKodAE.Count != 1)
			{
				throw new ApplicationException("Nie można odszukać danych dodatkowych dla umowy");
			}
			DSRuchZatrMiesDaneKodAE.DaneKodAERow rowKod = kod.DaneKodAE[0];
			// KodZmiany and DataZmiany must be set before WypelnijWspolnePola, because its first
			// letter picks Licznik and the workplace query, and the date feeds that query.
			res.KodZmiany = "A" + rowKod.KupicKodUmowy;
			res.DataZmiany = row.DataUmowyOd;
			// The descriptions come after the shared fields because the personal description uses
			// the DataWaznosci set there.
			WypelnijWspolnePola(res, row);
			// The personal text is "code name" followed by " do " and the validity date when one
			// is known; the collective text never includes the date.
			res.OpisZmianyImienny = string.Format("{0} {1}{2}", rowKod.KupicKodUmowy, rowKod.KpSlUmNazwa, (res.DataWaznosci != null ? " do " + res.DataWaznosci.Value.ToShortDateString() : string.Empty)).Trim();
			res.OpisZmianyZbiorczy = string.Format("{0} {1}", rowKod.KupicKodUmowy, rowKod.KpSlUmNazwa).Trim();
			return res;
		}

		/// <summary>
		/// Umowa zawarta, zakończona w raporcie
		/// </summary>
		private RuchZatrudnienia StworzRuchZatrudnieniaTypuD(DSRuchZatrMies.KPKUPiCRow row)
		{
			RuchZatrudnienia res = new RuchZatrudnienia();
			DSRuchZatrMiesDaneKodDF kod = bazaDanych.DajDaneKodUmowyDlubF(row.TypUmowy, row.NrEwid, row.NrUmowy);
			if (kod.DaneKodDF.Count != 1)
			{
				throw new ApplicationException("Nie można odszukać danych dodatkowych dla umowy");
			}
			DSRuchZatrMiesDaneKodDF.DaneKodDFRow rowKod = kod.DaneKodDF[0];
			res.KodZmiany = "D" + rowKod.KupicKodZakoncz;
			res.OpisZmianyImienny = string.Format("{0} {1}", rowKod.KupicKodZakoncz, (rowKod.IsKpSlZUmowyNazwaNull() ? "" : rowKod.KpSlZUmowyNazwa)).Trim();
			res.OpisZmianyZbiorczy = res.OpisZmianyImienny;
			// The day after DataZakoncz, matching the filter that selected this row.
			res.DataZmiany = row.DataZakoncz.AddDays(1);
			WypelnijWspolnePola(res, row);
			return res;
		}

		/// <summary>
		/// Zmiana normy (zawarcie porozumienia), 
		/// </summary>
		private RuchZatrudnienia StworzRuchZatrudnieniaTypuC(DSRuchZatrMies.KPKUPiCRow row)
		{
			RuchZatrudnienia res = new RuchZatrudnienia();
			// B and C both look up their data by KHPDataZmiany, even though B is dated by the end
			// of the suspension.
			DSRuchZatrMiesDaneKodBC kod = bazaDanych.DajDaneKodUmowyBlubC(row.TypUmowy, row.NrEwid, row.NrUmowy, row.KHPDataZmiany);
			if (kod.DaneKodBC.Count != 1)
			{
				throw new ApplicationException("Nie można odszukać danych dodatkowych dla umowy");
			}
			DSRuchZatrMiesDaneKodBC.DaneKodBCRow rowKod = kod.DaneKodBC[0];
			// For C and B the letter is followed by the suspension code, while the description
			// comes from the XSlSkPl columns, with empty text for nulls.
			res.KodZmiany = "C" + rowKod.KPKHPKodZawiesz;
			res.OpisZmianyImienny = string.Format("{0} {1}", (rowKod.IsXSlSkPlKodSklNull() ? "" : rowKod.XSlSkPlKodSkl), (rowKod.IsXSlSkPlNazwaSkrNull() ? "" : rowKod.XSlSkPlNazwaSkr)).Trim();
			res.OpisZmianyZbiorczy = res.OpisZmianyImienny;
			res.DataZmiany = row.KHPDataZmiany;
			WypelnijWspolnePola(res, row);
			return res;
		}

		/// <summary>
		/// Rozwiązanie porozumienia,
		/// </summary>
		private RuchZatrudnienia StworzRuchZatrudnieniaTypuB(DSRuchZatrMies.KPKUPiCRow row)
		{
			RuchZatrudnienia res = new RuchZatrudnienia();
			DSRuchZatrMiesDaneKodBC kod = bazaDanych.DajDaneKodUmowyBlubC(row.TypUmowy, row.NrEwid, row.NrUmowy, row.KHPDataZmiany);
			if (kod.DaneKodBC.Count != 1)
			{
				throw new ApplicationException("Nie można odszukać danych dodatkowych dla umowy");
			}
			DSRuchZatrMiesDaneKodBC.DaneKodBCRow rowKod = kod.DaneKodBC[0];
			res.KodZmiany = "B" + rowKod.KPKHPKodZawiesz;
			res.OpisZmianyImienny = string.Format("{0} {1}", (rowKod.IsXSlSkPlKodSklNull() ? "" : rowKod.XSlSkPlKodSkl), (rowKod.IsXSlSkPlNazwaSkrNull() ? "" : rowKod.XSlSkPlNazwaSkr)).Trim();
			res.OpisZmianyZbiorczy = res.OpisZmianyImienny;
			// The day after the suspension end, matching the filter in GenerujDaneWydruku.
			res.DataZmiany = row.KHPDZawieszDo.AddDays(1);
			WypelnijWspolnePola(res, row);
			return res;
		}

		/// <summary>
		/// Zawarcie umowy cywilnoprawnej
		/// </summary>
		private RuchZatrudnienia StworzRuchZatrudnieniaTypuE(DSRuchZatrMies.KPKUPiCRow row)
		{
			RuchZatrudnienia res = new RuchZatrudnienia();
			DSRuchZatrMiesDaneKodAE kod = bazaDanych.DajDaneKodUmowyAlubE(row.TypUmowy, row.NrEwid, row.NrUmowy);
			if (kod.DaneKodAE.Count != 1)
			{
				throw new ApplicationException("Nie można odszukać danych dodatkowych dla umowy");
			}
			DSRuchZatrMiesDaneKodAE.DaneKodAERow rowKod = kod.DaneKodAE[0];
			// zmiana kodowania z A na E
			res.KodZmiany = "E" + rowKod.KupicKodUmowy;
			res.DataZmiany = row.DataUmowyOd;
			WypelnijWspolnePola(res, row);
			// Same description rules as type A: the personal text may include the validity date,
			// the collective text never does.
			res.OpisZmianyImienny = string.Format("{0} {1}{2}", rowKod.KupicKodUmowy, rowKod.KpSlUmNazwa, (res.DataWaznosci != null ? " do " + res.DataWaznosci.Value.ToShortDateString() : string.Empty)).Trim();
			res.OpisZmianyZbiorczy = string.Format("{0} {1}", rowKod.KupicKodUmowy, rowKod.KpSlUmNazwa).Trim();
			return res;
		}

		/// <summary>
		/// Zakońćzenie wykonywania umowy cywilnoprawnej
		/// </summary>
		private RuchZatrudnienia StworzRuchZatrudnieniaTypuF(DSRuchZatrMies.KPKUPiCRow row)
		{
			RuchZatrudnienia res = new RuchZatrudnienia();
			DSRuchZatrMiesDaneKodDF kod = bazaDanych.DajDaneKodUmowyDlubF(row.TypUmowy, row.NrEwid, row.NrUmowy);
			if (kod.DaneKodDF.Count != 1)
			{
				throw new ApplicationException("Nie można odszukać danych dodatkowych dla umowy");
			}
			DSRuchZatrMiesDaneKodDF.DaneKodDFRow rowKod = kod.DaneKodDF[0];
			// Same code and description source as D, only with the letter F.
			res.KodZmiany = "F" + rowKod.KupicKodZakoncz;
			res.OpisZmianyImienny = string.Format("{0} {1}", rowKod.KupicKodZakoncz, (rowKod.IsKpSlZUmowyNazwaNull() ? "" : rowKod.KpSlZUmowyNazwa)).Trim();
			res.OpisZmianyZbiorczy = res.OpisZmianyImienny;
			res.DataZmiany = row.DataZakoncz.AddDays(1);
			WypelnijWspolnePola(res, row);
			return res;
		}

		/// <summary>
		/// Fills the fields shared by all movement types. It requires KodZmiany and DataZmiany to
		/// be set already, and throws ArgumentException if the first letter is not one of A to F.
		/// </summary>
		private void WypelnijWspolnePola(RuchZatrudnienia ruch, DSRuchZatrMies.KPKUPiCRow row)
		{
			ruch.NrEwid = row.NrEwid;
			ruch.TypUmowy = row.TypUmowy;
			ruch.NrUmowy = row.NrUmowy;
			// TrimEnd drops the trailing space left when the second first name is empty, so
			// surname X, first name Y and an empty second name give "X Y".
			ruch.NazwiskoImiona = string.Format("{0} {1} {2}", row.XKOPNazwisko, row.XKOPImie1, row.XKOPImie2).TrimEnd();
			// Any value other than 'M' gives Kobieta.
			ruch.Plec = row.XKOPPlec == 'M' ? PlecEnum.Mezczyzna : PlecEnum.Kobieta;
			ruch.Status = row.StatusZatrudnienia;
			char zdarzenie = ruch.KodZmiany[0];
			switch (zdarzenie)
			{
				case 'A':
				case 'B':
				case 'E':
					// Starts (A, E) and returns from suspension (B) add one person; suspensions
					// (C) and ends (D, F) subtract one.
					ruch.Licznik = 1;
					break;
				case 'C':
				case 'D':
				case 'F':
					ruch.Licznik = -1;
					break;
				default:
					throw new ArgumentException("Nieznany kod zmiany: " + zdarzenie);
			}
			DSRuchZatrMiesKomorkaEtat komorkaEtat = null;
			switch (zdarzenie)
			{
				case 'A':
				case 'E':
					// Starts look up the workplace and job size with the start query; every other
					// type uses the query for changes and ends, both for the DataZmiany already
					// set.
					komorkaEtat = bazaDanych.DajKomorkeEtatDlaAlubE(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
					break;
				case 'B':
				case 'C':
				case 'D':
				case 'F':
					komorkaEtat = bazaDanych.DajKomorkeEtatDlaBCDlubF(ruch.TypUmowy, ruch.NrEwid, ruch.NrUmowy, ruch.DataZmiany);
					break;
				default:
					throw new ArgumentException("Nieznany kod zmiany: " + zdarzenie);
			}
			// Only the first row is used, with no count check as in the code lookups; an empty
			// result ends with an exception from the indexer.
			DSRuchZatrMiesKomorkaEtat.KomorkaEtatRow rowKomEte = komorkaEtat.KomorkaEtat[0];
			ruch.Komorka = rowKomEte.KPKHPKomorka;
			ruch.Etat = new WymiarEtatu().FromString00L00M(rowKomEte.KPKHPEtat).DecimalEtat;
			// DataZakoncz wins over DataUmowyDo; when both are null DataWaznosci stays unset, and
			// descriptions built afterwards leave out the " do " part.
			if (!row.IsDataZakonczNull())
			{
				ruch.DataWaznosci = row.DataZakoncz;
			}
			else if (!row.IsDataUmowyDoNull())
			{
				ruch.DataWaznosci = row.DataUmowyDo;
			}
		}

		#endregion
	}
}
