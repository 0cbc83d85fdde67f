/*
 * Builds and shows the monthly employment report. PokazRaport opens the shared print form and
 * stops if it was cancelled. Otherwise it lays out the header with the conditions and one line per
 * employment state, then picks the description column by variant. Finally it binds a copy of the
 * movements sorted by change date, then NrEwid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.RaportyZatrudnienia.Logika;
using Infra.KP.RaportyZatrudnienia.Model;

namespace Infra.KP.RaportyZatrudnienia.Widok
{
	using Wydruki = global::Wydruki;

	/// <summary>
	/// Raport miesięczny zatrudnienia (CntrlRaportyZatrudnienia.PokazRaportMiesieczny): nagłówek z miesiącem, rodzajem
	/// zatrudnienia, statusem i wariantem, stany zatrudnienia z końca poprzedniego miesiąca (ze statystyk), potem ruchy
	/// miesiąca wg daty zmiany (wariant zbiorczy: opis zbiorczy zmiany, inne: imienny). Układ raportu składany w kodzie
	/// (pierwszy commit nie ma tej klasy ani jej definicji raportu).
	/// </summary>
	internal class RptRaportMiesieczny
	{
		private const string SymbolWydruku = "KP-ST-ZATRM";
		private readonly Uprawnienia upr;
		private readonly CntrlRaportyZatrudnienia cntrl;
		private readonly C1Report rptRaportWyboru = new C1Report();
		private readonly C1Report rptNaglowek = new C1Report();
		private readonly C1Report rptRuch = new C1Report();

		public RptRaportMiesieczny(Uprawnienia upr, CntrlRaportyZatrudnienia cntrl)
		{
			this.upr = upr;
			this.cntrl = cntrl;
		}

		public void PokazRaport(RuchZatrudnienia[] ruch, RaportMiesiecznyWarunki warunki, Dictionary<StatusUmowyEnum, int> stanZatrudnienia, IWin32Window oknoRodzica)
		{
			BindingSource zrodlo = new BindingSource();
			Wydruki.Prezentacja.FrmWydruk frm = new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, XKPConst.SymbolModulu, SymbolWydruku,
				rptRaportWyboru, null, rptNaglowek, null, rptRuch, null, zrodlo, null, new string[0]);
			if (frm.Anuluj) { return; }

			UkladNaglowka(warunki, stanZatrudnienia);
			// Only WariantRaportuEnum.Zbiorczy selects the collective description; every other
			// variant gets the name-list one.
			bool zbiorczy = warunki.WariantRaportu == WariantRaportuEnum.Zbiorczy;
			UkladRuchu(zbiorczy ? "OpisZmianyZbiorczy" : "OpisZmianyImienny");
			// Cloned so that sorting leaves the caller's array untouched.
			RuchZatrudnienia[] dane = (RuchZatrudnienia[])ruch.Clone();
			Array.Sort(dane, (r1, r2) =>
			{
				int ret = r1.DataZmiany.CompareTo(r2.DataZmiany);
				return ret != 0 ? ret : r1.NrEwid.CompareTo(r2.NrEwid);
			});
			zrodlo.DataSource = dane;
			rptRuch.DataSource.Recordset = zrodlo;
			frm.PokazSlownik();
		}

		private void UkladNaglowka(RaportMiesiecznyWarunki warunki, Dictionary<StatusUmowyEnum, int> stanZatrudnienia)
		{
			FieldCollection pola = rptNaglowek.Sections[SectionTypeEnum.Header].Fields;
			pola.Add("txtMiesiacRok", string.Format("Raport zatrudnienia za miesiąc {0:00}/{1}", warunki.Miesiac, warunki.Rok), 0, 0, 9000, 300);
			pola.Add("txtRodzajZatrudnienia", RaportMiesiecznyWarunki.DajOpisSlowny(warunki.RodzajZatrudnienia), 0, 300, 9000, 300);
			pola.Add("txtStatusOsob", RaportMiesiecznyWarunki.DajOpisSlowny(warunki.StatusOsob), 0, 600, 9000, 300);
			pola.Add("txtZakresZmian", RaportMiesiecznyWarunki.DajOpisSlowny(warunki.ZakresZamian), 0, 900, 9000, 300);
			// Fixed lines fill positions 0 to 900, and state lines start at 1200, one per
			// dictionary entry. The final top becomes the section height, so two entries give
			// 1800.
			int top = 1200;
			foreach (KeyValuePair<StatusUmowyEnum, int> stan in stanZatrudnienia)
			{
				// An empty description falls back to the enum name. Each field name adds the key,
				// which the dictionary keeps unique. The date in each line comes from the
				// controller for these conditions.
				string opis = RaportMiesiecznyWarunki.DajOpisSlowny(stan.Key);
				pola.Add("txtStan" + stan.Key, string.Format("Stan na {0:d} {1}: {2}", cntrl.DajDateNaliczeniaStanuZatrudnienia(warunki),
					opis.Length > 0 ? opis : stan.Key.ToString(), stan.Value), 0, top, 9000, 300);
				top += 300;
			}
			rptNaglowek.Sections[SectionTypeEnum.Header].Height = top;
			rptNaglowek.Sections[SectionTypeEnum.Header].Visible = true;
		}

		private void UkladRuchu(string poleOpisu)
		{
			// Seven columns laid end to end, 9800 wide in total, with poleOpisu filling the fifth.
			// Only DataZmiany gets the short date format.
			Section detale = rptRuch.Sections[SectionTypeEnum.Detail];
			detale.Height = 300;
			string[] pola = { "DataZmiany", "NrEwid", "NazwiskoImiona", "KodZmiany", poleOpisu, "Komorka", "EtatSlownie" };
			double[] szer = { 1100, 800, 2600, 700, 2800, 1000, 800 };
			double left = 0;
			for (int i = 0; i < pola.Length; i++)
			{
				Field f = detale.Fields.Add("fld" + pola[i], pola[i], left, 0, szer[i], 300);
				f.Calculated = true;
				if (pola[i] == "DataZmiany") f.Format = "d";
				left += szer[i];
			}
		}
	}
}
