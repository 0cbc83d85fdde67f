/*
 * Computes, for one month, each employee's PPK contribution base from payroll lists and lets the
 * user print those below or at or above a minimum, plus two payroll helpers. KPLPEtap32_PPK finds
 * the payroll lists paid in the month, collects employees with the S0PPK1 component, and sums
 * SK_MK over register P with SK_LP over register C lists. Any missing setup returns an empty list
 * before a dialog is shown. SK3_MK sums component amounts up to a deduction order, and
 * KPDajLimitKategorii_Mc reads one category's limits for a date.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Linq.CustomExtensions;
using Infra.FK.Slowniki;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Transakcje;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;
using Infralib.Parametry;

namespace Infra.KP.ListaPlac
{
	public partial class CntrlListaPlac
	{
		/// <summary>
		/// Ewidencja ubezpieczonego w ZUS (DRA) - Etap 3.2 - minimalna składka na PPK..
		/// </summary>
		/// <param name="nrEwid">Numer ewidencyjny</param>
		/// <param name="rok">Rok</param>
		/// <param name="mies">Miesiąc</param>
		/// <returns>Podstawa składek na PPK oraz nr ewidencyjny pracownika</returns>
		public List<KPLPEtap32Result> KPLPEtap32_PPK(int nrEwid, int rok, int mies)
		{
			List<KPLPEtap32Result> retLista = new List<KPLPEtap32Result>();

			DateTime d1 = new DateTime(rok, mies, 1);
			// The last day of the month, e.g. February 2024 gives d1 1 Feb and d2 29 Feb, bounding
			// the payment dates searched below.
			DateTime d2 = d1.AddMonths(1).AddDays(-1);

			RokMiesiac rm	= new RokMiesiac(rok, mies);

			KPLimityMc limitMc = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(17, d1);
			if (limitMc == null)
				return retLista;					// Brak definicji tablicy "Przeciętne wynagrodzenie" - zwracamy pustą listę

			// The threshold is 1.2 times the table's monthly minimum, e.g. minMc 3000 gives minPPK
			// 3600.
			decimal minPPK = 1.2m * limitMc.minMc;

			// The text of this global parameter is passed to SK_MK and SK_LP; without it no base
			// can be computed, so the list stays empty.
			string opisGFK			= GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFKZUSCW")?.tekstParam;
			if (opisGFK == null || opisGFK == "")
				return retLista;

			KPSlTytUZUSDef[] pskl	= KPSlTytUZUSDef.DajObiekty_KodUbZusZaczynaSieOd_TypSkladki("2241", "OE");		// Podstawa składki na ubezpieczenia emerytalne i rentowe w umowie o pracę
			if (pskl == null || pskl.Length == 0)
				return retLista;

			string kod		= pskl[0].kluczPodstawy;

			System.Data.DataTable dc = KPWyplatyRejestr.DajListyPlacDlaRejestruDatWyplatyBezListy0('P', d1, d2);
			if (dc == null)
				return retLista;

			var wyplRej		= from r in dc.AsEnumerable()
							  select KPWyplatyRejestr.DataRow2KPWyplatyRejestr(r);
			KPWyplatyRejestr[] wyplRejArr = wyplRej?.ToArray();

			if (wyplRejArr == null || wyplRejArr.Length == 0)
				return retLista;

			List<KPWyplatySkladniki> wyplatySkladniki = new List<KPWyplatySkladniki>();
			wyplRejArr.ForEach(wr =>
			{
				// Each P list is read for its own settlement year and month, so a list settled for
				// an earlier month but paid in this one is still found.
				KPWyplatySkladniki[] temp = KPWyplatySkladniki.DajObiektyDlaSkladnika(CntrlXOkresy.okresFirmy.okresO, 'P', new RokMiesiac(wr.rokObrach.Value, wr.mcObrach.Value), wr.nrListy.Value, "S0PPK1");
				if (temp != null && temp.Length != 0)
					wyplatySkladniki.AddRange(temp); //bez znaczenia czy moje czy nie.. liczy chyba wszystkie rekordy rejestrów
			});
			if (wyplatySkladniki.Count == 0)
				return retLista;

			// The query is built over the current list object, so later reassigning
			// wyplatySkladniki to a new list does not change the employees iterated here.
			var wypl = from ws in wyplatySkladniki orderby ws.nrEwid select ws.nrEwid;
			var matches = wypl.Distinct();

			foreach (int nrEwid2 in matches)
			{
				// An nrEwid of 0 selects every employee found; otherwise only that one employee is
				// returned.
				if (nrEwid == 0 || nrEwid == nrEwid2)
				{
					decimal podstawaPPK = SK_MK(nrEwid2, 'P', rm, opisGFK, 'B');

					KPLPEtap32Result r = new KPLPEtap32Result
					{
						NrEwid = nrEwid2,
						PodstawaPPK = podstawaPPK,
					};
					retLista.Add(r);

					// The C register lists paid in the month are fetched again for each employee,
					// and a missing result only skips the C part, keeping the P base already
					// added.
					dc = KPWyplatyRejestr.DajListyPlacDlaRejestruDatWyplatyBezListy0('C', d1, d2);
					if (dc == null)
						continue;

					var wyplRej2	= from row in dc.AsEnumerable()
									  select KPWyplatyRejestr.DataRow2KPWyplatyRejestr(row);
					KPWyplatyRejestr[] wyplRej2Arr = wyplRej2?.ToArray();

					if (wyplRej2Arr == null || wyplRej2Arr.Length == 0)
						continue;

					wyplatySkladniki = new List<KPWyplatySkladniki>();
					wyplRej2Arr.ForEach(wr =>
					{
						// Unlike the P step, this reads the C components for the requested month
						// and filters by this employee's number.
						KPWyplatySkladniki[]temp = KPWyplatySkladniki.DajObiektyDlaSkladnika(CntrlXOkresy.okresFirmy.okresO, 'C', rm, wr.nrListy.Value, nrEwid2, "S0PPK1");
						if (temp != null && temp.Length != 0)
							wyplatySkladniki.AddRange(temp); //bez znaczenia czy moje czy nie.. liczy chyba wszystkie rekordy rejestrów
					});
					wyplatySkladniki = (from ws in wyplatySkladniki orderby ws.nrEwid, ws.rokObrach, ws.mcObrach, ws.nrListy select ws).ToList();

					decimal podstawaPPK2 = 0;
					var podst = from ws in wyplatySkladniki select new { ws.nrEwid, ws.rokObrach, ws.mcObrach, ws.nrListy };
					// Each distinct employee, settlement month and list key is summed once, so
					// duplicate component rows for the same list do not double its base.
					foreach (var pod in podst.Distinct())		// wyliczamy podstawę za każdym razem, aby móc użyć funkcji SK_LP(..)
					{
						podstawaPPK2 += SK_LP(pod.nrEwid.Value, 'C', new RokMiesiac(pod.rokObrach.Value, pod.mcObrach.Value), pod.nrListy.Value, opisGFK, 'B', "");
					}
					r.PodstawaPPK += podstawaPPK2;
				}
			}

			if (retLista.Count > 0)
			{
				using (KPLPEtap32WydrukWybor eWydWybor = new KPLPEtap32WydrukWybor())
				{
					if (eWydWybor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						DSKPLPEtap32Wydruk dsDane = new DSKPLPEtap32Wydruk();
						if (eWydWybor.DaneWprowadzoneTak || eWydWybor.DaneWprowadzoneNie)
						{
							// Iterating backwards lets RemoveAt drop the current entry without
							// shifting entries still to be visited.
							for (int i = retLista.Count - 1; i >= 0; i--)
							{
								if (!eWydWybor.DaneWprowadzoneNie && retLista[i].PodstawaPPK < minPPK)
								{
									retLista.RemoveAt(i);
									// After removal index i no longer holds this entry, so the
									// second test must be skipped.
									continue;
								}
								else if (eWydWybor.DaneWprowadzoneNie && retLista[i].PodstawaPPK < minPPK)
									dsDane.DTNie.AddDTNieRow(retLista[i].NrEwid, ((XKOPBase)XKOP.DajObiekt("XKP", retLista[i].NrEwid)).nazwaSkr, retLista[i].PodstawaPPK, retLista[i].PodstawaPPK / minPPK);
								// Entries below the minimum never reach this test as true, so only
								// those at or above it are removed or reported here.
								if (!eWydWybor.DaneWprowadzoneTak && retLista[i].PodstawaPPK >= minPPK)
									retLista.RemoveAt(i);
								else if (eWydWybor.DaneWprowadzoneTak && retLista[i].PodstawaPPK >= minPPK)
									dsDane.DTTak.AddDTTakRow(retLista[i].NrEwid, ((XKOPBase)XKOP.DajObiekt("XKP", retLista[i].NrEwid)).nazwaSkr, retLista[i].PodstawaPPK, retLista[i].PodstawaPPK / minPPK);
							}
							// When the dialog is cancelled or neither option is chosen, the list
							// is returned unfiltered and no report is shown.
							if (retLista.Count != 0)
							{
								using (KPLPEtap32Wydruk eWyd = new KPLPEtap32Wydruk())
								{
									string ina = $"Minimalna podstawa składek na PPK w miesiącu {mies}/{rok} wynosi {minPPK.ToString("f2")}";
									eWyd.PokazRaport(dsDane, eWydWybor.DaneWprowadzoneTak, eWydWybor.DaneWprowadzoneNie, ina);
								}
							}
						}
					}
				}
			}

			return retLista;
		}

		/// <summary>
		/// 		SK3_MK
		/// Funkcja zwraca sumę składników pensyjnych do potrąceń zusowskich
		/// (wyliczanie składnika zusowskiego 3 wyliczanego po wyliczeniu składników pensyjnych)
		/// </summary>
		public decimal SK3_MK(char pRejestrLP, int pOkres, int pRok, int pMiesiac, int pNrEwid, int pKolejnoscPotracania,
							  char pJakaWaluta)
		{
			decimal retSK_MK = 0;
			DataSet dsOpisySkladnikow = KPOpisKlZal.DajWszystkoKodKlucza(new DataSet(), "0000003");
			foreach (var wrSKL in dsOpisySkladnikow.Tables[0].Rows)
			{
				// Descriptions under key 0000003 name the components; one without a definition is
				// skipped.
				var sk = XSlSkPl.DajObiekt(KPOpisKlZal.DataRow2KPOpisKlZal((DataRow)wrSKL).kodSkl);	//definicje składników pensyjnych
				// Only components whose deduction order is at most the given order count, e.g.
				// orders 1, 2 and 5 with a limit of 2 sum the first two.
				if (sk != null && sk.kolejnoscPotrac <= pKolejnoscPotracania)
					retSK_MK += SS_MK(pNrEwid, pRejestrLP, new RokMiesiac(pRok, pMiesiac), sk.kodSkl, pJakaWaluta);
			}
			return retSK_MK;
		}

		/// <summary>
		/// Funkcja zwraca obowiazujący dla danej daty limit kategorii (nr tablicy musi być wyszukany wczześniej).
		/// .   Dla limitu pSkladnikowego jako nr tabeli podajemy liczbę składnika !!!
		/// </summary>
		/// <param name="pNrTablicyKP">o ile tabela. o ile składnikowy numer składnika</param>
		/// <param name="pKategoria">Kategoria</param>
		/// <param name="pData">Data</param>
		/// <param name="retMin">Minimalna wartość</param>
		/// <param name="retMax">Maksymalna wartość</param>
		public void KPDajLimitKategorii_Mc(int pNrTablicyKP, string pKategoria, DateTime pData, out decimal retMin,
										   out decimal retMax, out bool retCzyPrzedzial)
		{
			// These defaults are what the caller receives when no row matches the category.
			retMin = 0;
			retMax = 0;
			retCzyPrzedzial = false;

			//ostatnia wersja limitu				13.08.09
			DataSet dsLimity = new DataSet();
			KPLimityMc.DajWszystkoDlaTabeliIDaty(pNrTablicyKP, pData, dsLimity);

			int iMaxCount = dsLimity.Tables[0].Rows.Count;
			for (int i = 0; i < iMaxCount; i++)
			{
				KPLimityMc tlimityMCVer = KPLimityMc.DataRow2KPLimityMc(dsLimity.Tables[0].Rows[i]);
				// The first row whose category matches wins; any later rows for the same category
				// are ignored.
				if (pKategoria == tlimityMCVer.kateg)
				{
					retCzyPrzedzial = tlimityMCVer.czyPrzedzial;
					retMin = tlimityMCVer.minMc;
					retMax = tlimityMCVer.maxMc;
					return;
				}
			}
		}
	}
}
