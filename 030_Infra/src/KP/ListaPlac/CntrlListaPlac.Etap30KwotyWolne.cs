/*
 * Works out, for one employee and payout month, how much pay must stay free of deductions, and
 * cuts back deductions that go over it. A minimum monthly amount is scaled by the employment
 * fraction and reduced by contribution, tax and health amounts taken from rate tables. The month's
 * actual totals of the same kinds give an overall ceiling. For each deduction order from one to
 * six, rows from every payroll list of the register paid that month are gathered and compared with
 * a running ceiling, a share of the remaining amount and a protected amount. Any excess is written
 * as negative components on the current list, with a report line. Orders run in sequence because
 * each order's ceiling is what the earlier orders left.
 */
namespace Infra.KP.ListaPlac
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Infra.GarmeTor;
	using Infra.GarmeTor.XKP.Dziedzinowa;
	using Infra.KP.Slowniki;
	using Infra.Typy;
	using Infra.KP.Dziedzinowa;
	using Infra.GarmeTor.XKPSlowniki;
	using Infra.GarmeTor.XKP.StrukturyDanychKP;

	public partial class CntrlListaPlac
	{



		/// <summary>
		/// Returns true when no correction was needed and false once any component was cut. Cuts
		/// are saved as soon as they are made, so a false result means rows on the list given by
		/// pOkres, pRejestr, pRokO, pMiesiacO and pNrListy were already inserted or changed.
		/// </summary>
		public bool KPLPEtap30_KwotyWolneOdPotr(char pRejestr, int pOkres, int pRokO, int pMiesiacO, int pNrListy, int pNrEwid
			, char pTypUmowy, char pPodstawowaDodatkowa, DateTime pDataWyplaty, string pNrUmowy)

		{
			const int REJESTRLPOBLICZENIOWY = 1;
			int rok = pDataWyplaty.Year;
			int miesiac = pDataWyplaty.Month;
			// Last day of the payout month, used as the effective date for every limit lookup; a
			// payout on the 15th of a 30-day month gives the 30th.
			DateTime dataDo = new DateTime(rok, miesiac, 1).AddMonths(1).AddDays(-1);
			int nrTablMaxKP = 17;
			int idTabelaMiesMin = 19;
			decimal minKwottaMin = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(nrTablMaxKP, dataDo).minMc;

			KPKHP objKhp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowy, dataDo);
			WymiarEtatu etat = new WymiarEtatu();
			etat = etat.FromString00L00M(objKhp.etat);
			// Math.Round without digits rounds to a whole amount using banker's rounding; for
			// example, 4000 with a DecimalEtat of 0.5 gives 2000.
			minKwottaMin = Math.Round(minKwottaMin * etat.DecimalEtat);
			KPSlTytUZUSDef[] objSlTytUzus = KPSlTytUZUSDef.DajObiekty("011000");
			decimal przysKwotaLimit = 0;
			string przysSklUbezp = "";
			decimal rentaKwotaLimit = 0;
			string rentaSklUbezp = "";
			decimal choroKwotaLimit = 0;
			string choroSklUbezp = "";
			decimal fpKwotaLimit = 0;
			decimal fgspKwota = 0;
			decimal zusButtonKwota = 0;
			decimal fp25KwotaLimit = 0;
			decimal zdrowotnaKwotaLimit = 0;
			decimal[] koszt1A1000Kwoty = new decimal[7];

			decimal proporcjaKosztowDoPrzychodow = 0;
			decimal ppkNaleznoscRazemMC = 0;
			decimal kup_B = 0;
			decimal kupPPK = 0;
			decimal kosztMc = 0;

			//Szukanie podstawy w postaci kluczKosztow, 
			string kluczPodstawy = "";
			// Each entry supplies a percentage rate for its contribution type, and a later entry
			// of the same type overwrites an earlier one. Only an OC entry sets kluczPodstawy, so
			// it stays empty if there is none.
			foreach (var obj in objSlTytUzus)
			{
				if (obj.typSkladki == "OE")
				{
					przysKwotaLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklUbezp).nrTablicyKP, dataDo).maxMc;
					decimal platnikLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklPlatnik).nrTablicyKP, dataDo).maxMc;
					przysSklUbezp = obj.kodSklUbezp;
					// When the insured and payer rate codes are the same, the rate is scaled by
					// the weight expression of algorithm 14 for that component, if one exists.
					if (obj.kodProcSklUbezp == obj.kodProcSklPlatnik)
					{
						KPAlgorytmy alg = KPAlgorytmy.DajAlgorytmDlaNrAlgKodSklKodSklPodstawy(14, obj.kodSklUbezp, obj.kodProcSklUbezp);
						if (alg != null)
						{
							decimal wspolczynnik = KPObliczWyrazenie(alg.wagaWyrazenie);
							przysKwotaLimit *= wspolczynnik;
						}
					}
				}
				if (obj.typSkladki == "OR")
				{
					rentaKwotaLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklUbezp).nrTablicyKP, dataDo).maxMc;
					decimal platnikLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklPlatnik).nrTablicyKP, dataDo).maxMc;
					rentaSklUbezp = obj.kodSklUbezp;
					if (obj.kodProcSklUbezp == obj.kodProcSklPlatnik)
					{
						KPAlgorytmy alg = KPAlgorytmy.DajAlgorytmDlaNrAlgKodSklKodSklPodstawy(14, obj.kodSklUbezp, obj.kodProcSklUbezp);
						if (alg != null)
						{
							decimal wspolczynnik = KPObliczWyrazenie(alg.wagaWyrazenie);
							rentaKwotaLimit *= wspolczynnik;
						}
					}
				}
				if (obj.typSkladki == "OC")
				{
					choroKwotaLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklUbezp).nrTablicyKP, dataDo).maxMc;
					choroSklUbezp = obj.kodSklUbezp;
					kluczPodstawy = obj.kluczPodstawy;
				}
				if (obj.typSkladki == "OZ")
				{
					fpKwotaLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklUbezp).nrTablicyKP, dataDo).maxMc;
				}
				if (obj.typSkladki == "O3")
				{
					fp25KwotaLimit = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(XSlSkPl.DajObiekt(obj.kodProcSklUbezp).nrTablicyKP, dataDo).maxMc;
				}
			}
			KPStaleSkladniki fgspSkladnik = null;
			string[] fgspSkl = XSlSkPl.DajSkladnikiDlaTypNrTablicy(2, "S");
			// Takes the first listed component the employee holds on dataDo; setting i past the
			// end stops the loop, and fgspKwota stays 0 when none is found.
			for (int i = 0; i < fgspSkl.Length; i++)
			{
				fgspSkladnik = KPStaleSkladniki.DajSkladnikDlaNrEwidTypUmowyNrUmowyData(pNrEwid, pTypUmowy, pNrUmowy, fgspSkl[i], dataDo);
				if (fgspSkladnik != null)
				{
					fgspKwota = KPLimityMc.DajObiekt(2, fgspSkladnik.kategor, dataDo).maxMc;
					i = fgspSkl.Length + 1;
				}
			}
			KPParGlob.DajWartosc(0, "GFSULGA");
			// Any failure of this lookup leaves the amount at 0 instead of stopping the stage.
			try
			{
				zusButtonKwota = KPLimityMc.DajObiektNajstarszyDoDatyMinLp(3, dataDo).maxMc;
			}
			catch
			{
				zusButtonKwota = 0;
			}

			// Rates are percentages, and each share is rounded to cents before adding: a minimum
			// of 2000 with rates 9.76, 1.5 and 2.45 gives 195.20 + 30.00 + 49.00 = 274.20. An
			// fpKwotaLimit of 2.45 then gives 1725.80 * 2.45 / 100 = 42.28.
			decimal suma1_3MC = Math.Round((minKwottaMin * przysKwotaLimit / 100), 2) + Math.Round((minKwottaMin * rentaKwotaLimit / 100), 2) + Math.Round((minKwottaMin * choroKwotaLimit / 100), 2);
			decimal fzKwotaLimit = Math.Round((minKwottaMin - suma1_3MC) * fpKwotaLimit / 100, 2);
			decimal fzAFSSKwotaLimit = Math.Round((minKwottaMin - suma1_3MC) * fp25KwotaLimit / 100, 2);

			decimal stopa = ((KPLimityBase)KPLimityRok.DajObiektNajstarszyDoDaty(REJESTRLPOBLICZENIOWY, new DateTime(rok, 1, 1), 1)).stopa;
			// The base left after contributions and fgspKwota is rounded to whole units before the
			// yearly rate is applied; the two reliefs are then subtracted and the result is
			// clamped at zero.
			decimal zaliczkaPodLimitKwota = Math.Max((stopa * Math.Round((minKwottaMin - suma1_3MC - fgspKwota), 0) / 100 - zusButtonKwota - fzAFSSKwotaLimit), 0);

			zdrowotnaKwotaLimit = minKwottaMin - suma1_3MC - fzKwotaLimit - zaliczkaPodLimitKwota;
			// Index 0 stays unused so that index i matches deduction order i; if table 19 has no
			// row for an order, its protected amount is 0.
			for (int i = 1; i <= 6; i++)
			{
				KPLimityMc obj = KPLimityMc.DajObiekt(idTabelaMiesMin, i.ToString(), dataDo);
				if (obj == null)
				{ koszt1A1000Kwoty[i] = 0; }
				else
				{
					koszt1A1000Kwoty[i] = zdrowotnaKwotaLimit * obj.maxMc / 100;
				}
			}

			decimal ppk1_B = SK_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), "0000002", 'B') + SK_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), "0000004", 'B') - SK3_MK(pRejestr, pOkres, rok, miesiac, pNrEwid, 0, 'B');
			try
			{
				// Ratio of the three contribution totals to the month's base total, in percent; a
				// zero base throws DivideByZeroException, which is caught and gives 0.
				proporcjaKosztowDoPrzychodow = Math.Round(((SS_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), choroSklUbezp, 'B') + SS_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), rentaSklUbezp, 'B') + SS_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), przysSklUbezp, 'B')) * 100 / SK_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), kluczPodstawy, 'B')), 2);
			}
			catch
			{
				proporcjaKosztowDoPrzychodow = 0;
			}

			decimal suma1_3_KK = 0;
			decimal suma1_3_BK = 0;
			List<string> skladnikiKosztUzyskaniaPrzychodow = new List<string>(KPOpisKlZal.DajKodySkladnikowDlaKlZal(KPParGlob.DajWartosc(0, "GFKBEZLIMPOT")));
			// Components of the class are split by whether they also belong to the kluczPodstawy
			// class: those that do go to suma1_3_KK, the rest to suma1_3_BK.
			foreach (string kodSkl in skladnikiKosztUzyskaniaPrzychodow)
			{
				decimal kwotaSkladnika = SS_MK(pNrEwid, pRejestr, new RokMiesiac(rok, miesiac), kodSkl, 'B');
				if (KPOpisKlZal.CzyIstnieje(kluczPodstawy, kodSkl))
				{ suma1_3_KK += kwotaSkladnika; }
				else { suma1_3_BK += kwotaSkladnika; }
			}

			kupPPK = Math.Round(((proporcjaKosztowDoPrzychodow * suma1_3_KK) / 100), 2);
			ppkNaleznoscRazemMC = Math.Round(((fpKwotaLimit * (suma1_3_KK - kupPPK)) / 100), 2);
			kosztMc = Math.Round(((fp25KwotaLimit * (suma1_3_KK - kupPPK)) / 100), 2);

			kup_B = stopa * (suma1_3_KK + suma1_3_BK - kupPPK) / 100 - kosztMc;
			// The month's total after costs, contribution and tax amounts; it is the ceiling for
			// order 1 and, reduced step by step, for the later orders.
			decimal del = suma1_3_KK + suma1_3_BK - kupPPK - ppkNaleznoscRazemMC - kup_B;

			bool ret_kwotaWolna1200 = true;
			decimal[] maxSuma = new decimal[8];
			decimal[] wartMaxMC_NZ = new decimal[8];
			decimal[] wartMaxSumyPotrac = new decimal[8];
			decimal wsp = 0;
			decimal korAk30 = 0;

			DataTable lpListy = new DataTable();
			lpListy = KPWyplatyRejestr.DajListyPlacDlaRejestruDatWyplatyBezListy0(pRejestr, new DateTime(rok, miesiac, 1), new DateTime(rok, miesiac, 1).AddMonths(1).AddDays(-1));
			for (int i = 1; i < 7; i++)
			{
				DataTable lpOdczytSkladnikow = new DataTable();
				foreach (DataRow item in lpListy.Rows)
				{
					var test = KPWyplatyRejestr.DataRow2KPWyplatyRejestr(item);

					// Rows for order i from each list are merged into one table. An empty first
					// result is replaced by the next one, and later rows are copied in before the
					// last row; their position does not matter, because sums ignore order and cuts
					// use a sorted DataView.
					DataTable lpOdczytujBoKolejnoscJestDobra = KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyKolejnoscPotrac(test.okresO.Value, pRejestr, test.rokObrach.Value, test.mcObrach.Value, pNrEwid, test.nrListy.Value, i);
					if ((lpOdczytSkladnikow.Rows.Count == 0))
					{ lpOdczytSkladnikow = lpOdczytujBoKolejnoscJestDobra; }
					else
					{
						foreach (var item2 in lpOdczytujBoKolejnoscJestDobra.Rows)
						{
							var newRow = lpOdczytSkladnikow.NewRow();
							newRow.ItemArray = ((DataRow)item2).ItemArray;
							lpOdczytSkladnikow.Rows.InsertAt(newRow, lpOdczytSkladnikow.Rows.Count - 1);
						}
					}
				}
				// Each later order's ceiling is what the previous order left: with del 1000 and
				// 400 of order-1 deductions after correction, order 2 gets 600.
				if (i == 1)
				{ maxSuma[i] = del; }
				else
				{ maxSuma[i] = maxSuma[i - 1] - Math.Min(wartMaxSumyPotrac[i - 1], maxSuma[i - 1]); }
				if (lpOdczytSkladnikow.Rows.Count != 0)
				{
					// Share of the remaining monthly amount that may be taken: 0.6 for order 1 and
					// 0.5 for order 2. Order 3 uses 0.6 if order 1 still had deductions after
					// correction, else 0.5 if order 2 had, and 1 otherwise.
					if (i == 1)
					{ wsp = 0.6m; }
					else if (i == 2)
					{ wsp = 0.5m; }
					else if (i == 3 && wartMaxSumyPotrac[1] > 0)
					{ wsp = 0.6m; }
					else if (i == 3 && wartMaxSumyPotrac[2] > 0)
					{ wsp = 0.5m; }
					else { wsp = 1; }

					//pętla która służy do obliczenia sumy wszystkich potrąceń.
					foreach (DataRow item in lpOdczytSkladnikow.Rows)
					{
						KPWyplatySkladniki objSkladnik = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(item);
						if (XSlSkPl.DajObiekt(objSkladnik.kodSkPl).kolejnoscPotrac == i)
						{ wartMaxSumyPotrac[i] += objSkladnik.wartoscBilansowa.Value; }
					}
					// At this point korAk30 holds how far this order's deductions exceed its
					// ceiling.
					if (maxSuma[i] < wartMaxSumyPotrac[i])
					{ korAk30 = (wartMaxSumyPotrac[i] - maxSuma[i]); }
					else
					{ korAk30 = 0; }

					// ppk1_B less the ceilings of orders 1 to i; a1 is the allowed share of it.
					// The correction becomes the part of the smaller of (all deductions so far,
					// the excess) that a1 does not cover.
					wartMaxMC_NZ[i] = ppk1_B;
					for (int j = 1; j <= i; j++)
					{ wartMaxMC_NZ[i] = wartMaxMC_NZ[i] - maxSuma[j]; }

					decimal a1 = (wartMaxMC_NZ[i] * wsp);
					decimal suma = 0;
					for (int j = 1; j <= i; j++)
					{ suma += wartMaxSumyPotrac[j]; }
					decimal wartMaxMC_NZ_Min = Math.Min(suma, korAk30);

					if (a1 >= wartMaxMC_NZ_Min)
					{ korAk30 = 0; }
					else
					{ korAk30 = wartMaxMC_NZ_Min - a1; }

					// Raises the correction until ppk1_B minus deductions plus correction reaches
					// the protected amount: with 3000, 2500, 0 and a protected 1200, 500 < 1200,
					// so the correction becomes 1200 - 3000 + 2500 = 700.
					if (ppk1_B - suma + korAk30 < koszt1A1000Kwoty[i])
					{ korAk30 += koszt1A1000Kwoty[i] - ppk1_B + suma - korAk30; }

					decimal korekta = 0; //wartość korekty
					DataView objViewLp = new DataView(lpOdczytSkladnikow);
					objViewLp.Sort = "KodSkPl,NrListy";
					// Cuts start from the end of the view sorted by component code and list
					// number, and each row gives at most its own value: to cut 700 from rows of
					// 500 and 300 in view order, 300 is taken first, then 400.
					for (int j = objViewLp.Count - 1; (j >= 0) && (korekta < korAk30); j--)
					{
						KPWyplatySkladniki obj = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(objViewLp[j].Row);
						if (korekta < korAk30)
						{
							decimal proanować = Math.Min(obj.wartoscBilansowa.Value, korAk30 - korekta);

							// The cut is booked on the current list: an existing row for the
							// component is lowered further, otherwise a new row is created with
							// the negative amount.
							KPWyplatySkladniki nownyObj = KPWyplatySkladniki.DajObiektDlaSkladnika(pOkres, pRejestr, new RokMiesiac(pRokO, pMiesiacO), pNrListy, pNrEwid, obj.kodSkPl, "");
							if (nownyObj == null)
							{
								nownyObj = new KPWyplatySkladniki();
								nownyObj.dataCzas = DateTime.Today;
								nownyObj.dniRobAbsencji = 0;
								nownyObj.godzRobAbsencji = 0;
								nownyObj.idPozycjiLP = 0;
								nownyObj.iloscDniPracy = 0;
								nownyObj.indeksK = SzukajXIndeksK(pRokO, pMiesiacO, pNrEwid, pTypUmowy, pNrUmowy);
								nownyObj.kodSkPl = obj.kodSkPl;
								nownyObj.kolejnoscObliczania = 0;
								nownyObj.kolejnoscPotracania = i;
								string syWaluty = XSlSkPl.DajObiekt(obj.kodSkPl).syWaluty;
								// A rate of 1 is used for PLN; any other currency uses the list's
								// stored rate for it.
								if (syWaluty == "PLN")
								{ nownyObj.kursDoWalutyBilansowej = REJESTRLPOBLICZENIOWY; }
								else
								{
									nownyObj.kursDoWalutyBilansowej = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkres, pRejestr, new RokMiesiac(pRokO, pMiesiacO), pNrListy, syWaluty);
								}
								syWaluty = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRokO, pMiesiacO, pNrListy).syWaluty;
								if (syWaluty == "PLN")
								{ nownyObj.kursDoWalutyLP = REJESTRLPOBLICZENIOWY; }
								else
								{
									nownyObj.kursDoWalutyLP = KPWyplatyKursyWalut.DajKursDoWalutyBilansowej(pOkres, pRejestr, new RokMiesiac(pRokO, pMiesiacO), pNrListy, syWaluty);
								}
								nownyObj.kwartalNalezny = 0;
								nownyObj.mcNalezny = pMiesiacO;
								nownyObj.mcObrach = pMiesiacO;
								nownyObj.nrAbsencji = null;
								nownyObj.nrDokumZrodlo = "";
								nownyObj.nrEwid = pNrEwid;
								nownyObj.nrListy = pNrListy;
								nownyObj.nrUmowy = pNrUmowy;
								nownyObj.nrUmowyWyplaty = pNrUmowy;
								nownyObj.nrZasilku = null;
								nownyObj.okresAbsDo = null;
								nownyObj.okresAbsOd = null;
								nownyObj.okresO = pOkres;
								nownyObj.opisPzycji = "";
								nownyObj.pochodzenieEtap = "20";
								nownyObj.podstDodat = pPodstawowaDodatkowa;
								nownyObj.rejestrLP = pRejestr;
								nownyObj.rokNalezny = pRokO;
								nownyObj.rokObrach = pRokO;
								nownyObj.symbDokPlac = "";
								nownyObj.syWaluty = XSlSkPl.DajObiekt(obj.kodSkPl).syWaluty;
								nownyObj.typUmowy = pTypUmowy;
								korekta += proanować;
								nownyObj.wartoscBilansowa = -proanować;
								// Both list values are the amount divided by the stored rates, so
								// a cut of 100 at a rate of 4 is recorded as -25.
								nownyObj.wartoscWalutyLP = nownyObj.wartoscBilansowa / nownyObj.kursDoWalutyLP;
								nownyObj.wartoscLP = nownyObj.wartoscBilansowa / nownyObj.kursDoWalutyBilansowej;
								nownyObj.DopiszAutoLP();
							}
							else
							{
								korekta += proanować;
								nownyObj.wartoscBilansowa -= proanować;
								nownyObj.wartoscWalutyLP = nownyObj.wartoscBilansowa / nownyObj.kursDoWalutyLP;
								nownyObj.wartoscLP = nownyObj.wartoscBilansowa / nownyObj.kursDoWalutyBilansowej;
								nownyObj.Modyfikuj();
							}
							// Each cut is logged for stage 30 with the order, component code and
							// amount, and makes the result false.
							KPLPRaport_Zapisz(pRejestr, pRokO, pMiesiacO, pNrListy, 30, "Przekroczony limit potrąceń w kolejności=" + i.ToString() + ", Korekta " + obj.kodSkPl + " o kwotę ", pNrEwid, proanować);
							ret_kwotaWolna1200 = false;
						}
					}
					// Lowering this order's total by its cuts means the next order's ceiling and
					// its wsp choice use the corrected amount.
					wartMaxSumyPotrac[i] -= korekta;
				}
			}

			return ret_kwotaWolna1200;
			
		}
}
}
