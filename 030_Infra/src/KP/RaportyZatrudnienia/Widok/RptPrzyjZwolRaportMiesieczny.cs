/*
 * Builds and shows the monthly hire and dismissal printouts. Four public entry points pass a title
 * and data to either the name-list path or the statistics path. Each path sorts a copy of the data
 * and calls Pokaz with that report's column names and widths. Pokaz opens the shared print form,
 * lays out the header from the conditions and the detail row from the columns, then binds the
 * sorted array.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;

namespace Infra.KP.RaportyZatrudnienia.Widok
{
	using Wydruki = global::Wydruki;

	/// <summary>
	/// Raporty miesięczne przyjęć i zwolnień (CntrlRaportyZatrudnieniaPrzyjZwol): imienny (ruchy osób wg daty zmiany) lub
	/// statystyczny (wiersze zmian z liczbą przyjętych/zwolnionych mężczyzn i kobiet, pełno- i niepełnozatrudnionych, wg
	/// kryterium warunków). Nagłówek z miesiącem, rodzajem zatrudnienia, statusem, komórką i kryterium. Układ raportu
	/// składany w kodzie (pierwszy commit nie ma tej klasy ani jej definicji raportu).
	/// </summary>
	internal class RptPrzyjZwolRaportMiesieczny
	{
		private const string SymbolWydruku = "KP-ST-ZATRPZ";
		private readonly Uprawnienia upr;
		private readonly CntrlRaportyZatrudnieniaPrzyjZwol cntrl;
		private readonly C1Report rptRaportWyboru = new C1Report();
		private readonly C1Report rptNaglowek = new C1Report();
		private readonly C1Report rptDane = new C1Report();

		public RptPrzyjZwolRaportMiesieczny(Uprawnienia upr, CntrlRaportyZatrudnieniaPrzyjZwol cntrl)
		{
			this.upr = upr;
			this.cntrl = cntrl;
		}

		public void PokazRaportImiennyPrzyj(RuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
		{
			PokazImienny("Przyjęcia", ruch, warunki, oknoRodzica);
		}

		public void PokazRaportImiennyZwol(RuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
		{
			PokazImienny("Zwolnienia", ruch, warunki, oknoRodzica);
		}

		public void PokazRaportStatystykaPrzyj(StatRuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
		{
			PokazStatystyke("Przyjęcia", ruch, warunki, oknoRodzica);
		}

		public void PokazRaportStatystykaZwol(StatRuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
		{
			PokazStatystyke("Zwolnienia", ruch, warunki, oknoRodzica);
		}

		private void PokazImienny(string tytul, RuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
		{
			// Sorts a clone so the caller's array keeps its order: by Komorka with ordinal
			// comparison, then by DataZmiany, then by NrEwid.
			RuchZatrudnienia[] dane = (RuchZatrudnienia[])ruch.Clone();
			Array.Sort(dane, (r1, r2) =>
			{
				int ret = string.Compare(r1.Komorka, r2.Komorka, StringComparison.Ordinal);
				if (ret == 0) ret = r1.DataZmiany.CompareTo(r2.DataZmiany);
				return ret != 0 ? ret : r1.NrEwid.CompareTo(r2.NrEwid);
			});
			Pokaz(tytul, dane, warunki, oknoRodzica,
				new[] { "DataZmiany", "NrEwid", "NazwiskoImiona", "KodZmiany", "OpisZmianyImienny", "Komorka", "PlecSlownie", "EtatSlownie" },
				new double[] { 1100, 800, 2600, 700, 2600, 1000, 900, 800 });
		}

		private void PokazStatystyke(string tytul, StatRuchZatrudnienia[] ruch, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica)
		{
			StatRuchZatrudnienia[] dane = (StatRuchZatrudnienia[])ruch.Clone();
			// Sorts by Komorka, then NrKryterium, then KodZmiany, all compared ordinally as text,
			// so a criterion "10" comes before "9".
			Array.Sort(dane, (r1, r2) =>
			{
				int ret = string.Compare(r1.Komorka, r2.Komorka, StringComparison.Ordinal);
				if (ret == 0) ret = string.Compare(r1.NrKryterium, r2.NrKryterium, StringComparison.Ordinal);
				return ret != 0 ? ret : string.Compare(r1.KodZmiany, r2.KodZmiany, StringComparison.Ordinal);
			});
			Pokaz(tytul, dane, warunki, oknoRodzica,
				new[] { "Komorka", "RodzajNrKryteriumOpis", "KodZmiany", "OpisZmiany", "PZM", "PZK", "NPZM", "NPZK" },
				new double[] { 1000, 2200, 700, 2800, 700, 700, 700, 700 });
		}

		/// <summary>
		/// pola and szer are read by the same index, so they must have equal length. When the print
		/// form reports Anuluj, nothing is laid out and nothing is shown.
		/// </summary>
		private void Pokaz(string tytul, Array dane, PrzyjZwolRaportMiesiecznyWarunki warunki, IWin32Window oknoRodzica, string[] pola, double[] szer)
		{
			BindingSource zrodlo = new BindingSource();
			Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, XKPConst.SymbolModulu, SymbolWydruku,
				rptRaportWyboru, null, rptNaglowek, null, rptDane, null, zrodlo, null, new string[0]);
			if (frm.Anuluj) { return; }

			FieldCollection naglowek = rptNaglowek.Sections[SectionTypeEnum.Header].Fields;
			naglowek.Add("txtMiesiacRok", string.Format("{0} w miesiącu {1:00}/{2}", tytul, warunki.Miesiac, warunki.Rok), 0, 0, 9000, 300);
			naglowek.Add("txtRodzajZatrudnienia", PrzyjZwolRaportMiesiecznyWarunki.DajOpisSlowny(warunki.RodzajZatrudnienia), 0, 300, 9000, 300);
			naglowek.Add("txtStatusOsob", PrzyjZwolRaportMiesiecznyWarunki.DajOpisSlowny(warunki.StatusOsob), 0, 600, 9000, 300);
			// A null or empty unit prints as all units.
			naglowek.Add("txtKomorka", string.IsNullOrEmpty(warunki.KomorkaOrganizacyjna) ? "Wszystkie komórki" : warunki.KomorkaOrganizacyjna, 0, 900, 9000, 300);
			naglowek.Add("txtKryterium", PrzyjZwolRaportMiesiecznyWarunki.DajOpisSlowny(warunki.KryteriumStatystyczne), 0, 1200, 9000, 300);
			rptNaglowek.Sections[SectionTypeEnum.Header].Height = 1500;
			rptNaglowek.Sections[SectionTypeEnum.Header].Visible = true;

			Section detale = rptDane.Sections[SectionTypeEnum.Detail];
			detale.Height = 300;
			double left = 0;
			// Columns sit side by side, each starting where the previous one ended. In the name
			// list, NrEwid starts at 1100 and NazwiskoImiona at 1900, and the row ends at 10500.
			// Calculated makes each field's text an expression naming the bound property.
			for (int i = 0; i < pola.Length; i++)
			{
				Field f = detale.Fields.Add("fld" + pola[i], pola[i], left, 0, szer[i], 300);
				f.Calculated = true;
				if (pola[i] == "DataZmiany") f.Format = "d";
				left += szer[i];
			}
			// The data is bound only after the layout is complete, just before the form is shown.
			zrodlo.DataSource = dane;
			rptDane.DataSource.Recordset = zrodlo;
			frm.PokazSlownik();
		}
	}
}
