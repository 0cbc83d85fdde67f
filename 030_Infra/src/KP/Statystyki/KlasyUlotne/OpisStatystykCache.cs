using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Slowniki;
using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	using XOkresy = Infra.GarmeTor.XOkresy;

	/// <summary>
	/// Opisy kluczy sumowania statystyk zatrudnienia: dla każdego z kryteriów nazwa kodu z jego słownika
	/// (segment modelu struktury, typ umowy, przedział wieku, kody umów i zwolnień, zakład, komórka, stanowisko,
	/// system wynagradzania, miejsce wypłaty, absencja zawieszająca, słowniki różne, data pomiaru). Opis klucza
	/// jest szukany raz i zapamiętywany; gdy statystyka obejmuje daty wielu okresów obrachunkowych
	/// (ObslugaWieluOkresO), słowniki okresowe są czytane dla okresu daty wiersza, inaczej dla okresu firmy.
	/// Kod, którego w słowniku nie ma, jest opisany samym kodem.
	/// </summary>
	public class OpisStatystykCache
	{
		private readonly CntrlKPStatystyki cntrl;
		private readonly Uprawnienia upr;
		private readonly Dictionary<string, string> opisy = new Dictionary<string, string>();

		/// <summary>Czy dane pochodzą z dat różnych okresów obrachunkowych (statystyki punktowe).</summary>
		public bool ObslugaWieluOkresO { get; set; }

		public OpisStatystykCache(CntrlKPStatystyki cntrl, Uprawnienia upr)
		{
			this.cntrl = cntrl;
			this.upr = upr;
		}

		/// <summary>Opis klucza kryterium wyznaczonego z wiersza danych do sumowania.</summary>
		public string DajOpis(string kryterium, string klucz, DSPrzedzialWieku dsPrzedzialy, int nrDef, IDaneDoSumowania row)
		{
			int okresO = ObslugaWieluOkresO ? XOkresy.DajOkresDlaDaty(row.DataStanu, true).okresO : CntrlXOkresy.okresFirmy.okresO;
			string kluczOpisu = kryterium + "|" + klucz + "|" + nrDef + "|" + okresO;
			string opis;
			if (!opisy.TryGetValue(kluczOpisu, out opis))
			{
				opis = WyznaczOpis(kryterium, klucz, dsPrzedzialy, okresO, row);
				if (String.IsNullOrEmpty(opis))
					opis = klucz;
				opisy.Add(kluczOpisu, opis);
			}
			return opis;
		}

		private string WyznaczOpis(string kryterium, string klucz, DSPrzedzialWieku dsPrzedzialy, int okresO, IDaneDoSumowania row)
		{
			if (String.IsNullOrEmpty(klucz) && kryterium != CntrlKPStatystyki.Kryterium1Kod)
				return "";
			switch (kryterium)
			{
				case CntrlKPStatystyki.KryteriumPusteKod:
					return "";
				case CntrlKPStatystyki.Kryterium1Kod:
					return OpisSegmentu(row as DataRow, okresO);
				case CntrlKPStatystyki.Kryterium2Kod:
					return TypUmowy.OpisSymbolu(klucz[0]);
				case CntrlKPStatystyki.Kryterium3Kod:
					DSPrzedzialWieku.PrzedzialyWiekuRow przedzial = cntrl.WyznaczPrzedzial(row.Wiek, dsPrzedzialy);
					return przedzial == null ? CntrlKPStatystyki.PrzedzialWiekuInny : String.Format("od {0} do {1} lat", przedzial.Od, przedzial.Do);
				case CntrlKPStatystyki.Kryterium4Kod:
					return String.IsNullOrEmpty(row.TypUmowy) ? null : KPSlUmowy.DajObiekt(row.TypUmowy[0], klucz)?.nazwa;
				case CntrlKPStatystyki.Kryterium5Kod:
					return String.IsNullOrEmpty(row.TypUmowy) ? null : KPSlZUmowy.DajObiekt(row.TypUmowy[0], klucz, row.DataStanu)?.nazwa;
				case CntrlKPStatystyki.Kryterium6Kod:
					return XZaklady.DajObiekt(okresO, klucz)?.naZak;
				case CntrlKPStatystyki.Kryterium7Kod:
					return KPSlKOrg.DajObiekt(XKPConst.SymbolSlKOrg, klucz)?.nazwa;
				case CntrlKPStatystyki.Kryterium8Kod:
					return KPSlStPr.DajObiekt(XKPConst.SymbolSlStPr, klucz)?.nazwa;
				case CntrlKPStatystyki.Kryterium9Kod:
					return klucz == "R" ? "Robotnicze" : klucz == "N" ? "Nierobotnicze" : klucz;
				case CntrlKPStatystyki.Kryterium10Kod:
					return KPSlSysPl.DajObiekt(XKPConst.SymbolSlSysPl, klucz)?.nazwaSkr;
				case CntrlKPStatystyki.Kryterium11Kod:
					return KPSlMWyp.DajObiekt(klucz)?.nazwaSkr;
				case CntrlKPStatystyki.Kryterium12Kod:
					return XSlSkPl.DajObiekt(klucz)?.nazwaSkr;
				case CntrlKPStatystyki.Kryterium13Kod:
					return Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(XKPConst.KPSlRozneSymbSlowStopNiepelnospr, klucz)?.nazwa;
				case CntrlKPStatystyki.Kryterium14Kod:
					return Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(XKPConst.KPSlRozneSymbSlowKodWykszt, klucz)?.nazwa;
				case CntrlKPStatystyki.Kryterium16Kod:
					return Infra.KP.Dziedzinowa.KPSlRozne.DajObiekt(XKPConst.KPSlRozneSymbSlowKodZawodu, klucz)?.nazwa;
				case CntrlKPStatystyki.Kryterium19Kod:
					return row.DataStanu.ToShortDateString();
				default:
					// kody GUS i status umowy nie mają słownika: opisem jest kod
					return klucz;
			}
		}

		/// <summary>
		/// Segment modelu struktury organizacyjnej: kod elementu i jego nazwa ze słownika segmentu
		/// ("kod - nazwa"; kod przed pierwszą spacją, jak czytają go wydruk i arkusz).
		/// </summary>
		private string OpisSegmentu(DataRow dr, int okresO)
		{
			if (dr == null || !dr.Table.Columns.Contains("KodElem") || dr.IsNull("KodElem"))
				return null;
			string sySlowElem = dr.IsNull("SySlowElem") ? "" : dr["SySlowElem"].ToString().Trim();
			string kodElem = dr["KodElem"].ToString().Trim();
			string nazwa;
			switch (sySlowElem)
			{
				case "XSZ": nazwa = XZaklady.DajObiekt(okresO, kodElem)?.naZak; break;
				case "XSW": nazwa = KPSlSysPl.DajObiekt("XSW", kodElem)?.nazwaSkr; break;
				case "XSK": nazwa = KPSlKOrg.DajObiekt("XSK", kodElem)?.nazwaSkr; break;
				case "XSS": nazwa = KPSlStPr.DajObiekt("XSS", kodElem)?.nazwaSkr; break;
				case "XST": nazwa = XStanKosz.DajObiekt(okresO, kodElem)?.DajNazweSkr(); break;
				default: nazwa = XSlowSO.DajObiekt(sySlowElem, okresO, kodElem)?.nazwaSkr; break;
			}
			return String.IsNullOrEmpty(nazwa) ? kodElem : kodElem + " - " + nazwa.Trim();
		}
	}
}
