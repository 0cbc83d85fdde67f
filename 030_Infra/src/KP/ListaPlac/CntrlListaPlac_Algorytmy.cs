using System;
using System.Diagnostics;
using System.Data;
using System.Globalization;

using Infra.Typy;

using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ListaPlac
{
	public partial class CntrlListaPlac
	{

		public decimal KPAlgorytm4_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
		{
			decimal wynik = Decimal.Zero;

			KPAlgorytmy kpal = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

			if (kpal.sklPodstawyJestMnoznikiem.Value)
				wynik = pWartPocz;
			else
				wynik = Decimal.One;

			string wartSS_Ob = kpal.wart_Par1;
			string wartSK_Ob = kpal.wart_Par2;
			string wartMn = kpal.wart_Par3;
			string wartSS_Mc = kpal.wart_Par4;
			string wartSK_Mc = kpal.wart_Par5;
			string wartDz = kpal.wart_Par6;
			string wartSK_Rok = kpal.wart_Par7;

			decimal Mn = ((string)wartMn).Length == 0 ? Decimal.One : Decimal.Parse(wartMn, CultureInfo.InvariantCulture);
			decimal Dz = ((string)wartDz).Length == 0 ? Decimal.One : Decimal.Parse(wartDz, CultureInfo.InvariantCulture);

			decimal SS_Ob = Decimal.Zero;
			decimal SK_Ob = Decimal.Zero;
			decimal SS_Mc = Decimal.Zero;
			decimal SK_Mc = Decimal.Zero;
			decimal SK_Rok = Decimal.Zero;

			if (kpal.sposobSumowania.Value == 'B')
			{
				if (((string)wartSS_Ob).Length > 0)
					SS_Ob = SS_OB(wartSS_Ob, 'B', pRobSkladniki);
				else
					SS_Ob = Decimal.One;
				if (((string)wartSK_Ob).Length > 0)
					SK_Ob = SK_OB(wartSK_Ob, 'B', pRobSkladniki);
				else
					SK_Ob = Decimal.One;
				if (((string)wartSS_Mc).Length > 0)
					SS_Mc = SS_OB(wartSS_Mc, 'B', pRobSkladniki);
				else
					SS_Mc = Decimal.One;
				if (((string)wartSK_Mc).Length > 0)
					SK_Mc = SK_OB(wartSK_Mc, 'B', pRobSkladniki);
				else
					SK_Mc = Decimal.One;
				if (((string)wartSK_Rok).Length > 0)
					SK_Rok = SK_OB(wartSK_Rok, 'B', pRobSkladniki);
				else
					SK_Rok = Decimal.Zero;
			}
			else
				if (kpal.sposobSumowania.Value == 'O' && kpal.iloscMcyWstecz == 0) // okres bieżący + ten sam okres poprzedni roku
				{
					if (((string)wartSS_Ob).Length > 0)
					{
						SS_Ob = SS_OB(wartSS_Ob, 'B', pRobSkladniki);
						SS_Ob += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
							new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), wartSS_Ob, 'B', pKPWS.nrListy.Value);
					}
					else
						SS_Ob = Decimal.One;
					if (((string)wartSK_Ob).Length > 0)
					{
						SK_Ob = Decimal.Zero;
						SK_Ob = SK_OB(wartSK_Ob, 'B', pRobSkladniki);
						SK_Ob += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
							new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), wartSK_Ob, 'B', pKPWS.nrListy.Value);
					}
					else
						SK_Ob = Decimal.One;
					if (((string)wartSS_Mc).Length > 0)
					{
						SS_Mc = SS_OB(wartSS_Mc, 'B', pRobSkladniki);
						SS_Mc += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
							new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), wartSS_Mc, 'B', pKPWS.nrListy.Value);
					}
					else
						SS_Mc = Decimal.One;
					if (((string)wartSK_Mc).Length > 0)
					{
						SK_Mc = SK_OB(wartSK_Mc, 'B', pRobSkladniki);
						SK_Mc += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
							new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), wartSK_Mc, 'B', pKPWS.nrListy.Value);
					}
					else
						SK_Mc = Decimal.One;
					if (((string)wartSK_Rok).Length > 0)
					{
						SK_Rok = SK_OB(wartSK_Rok, 'B', pRobSkladniki);
						SK_Rok += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
							new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), wartSK_Rok, 'B', pKPWS.nrListy.Value);
					}
					else
						SK_Rok = Decimal.Zero;
				}
				else
					if (kpal.sposobSumowania.Value == 'O' && kpal.iloscMcyWstecz.Value > 0) // okres bieżący + wstecz x okresów
					{
						for (int i = 0; i < kpal.iloscMcyWstecz.Value; i++)
						{
							int mc = pKPWS.mcObrach.Value - 1 - i - kpal.mcStartowyPrzesun.Value;

							if (((string)wartSS_Ob).Length > 0)
								SS_Ob += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(mc > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, mc > 0 ? mc : mc + 12), wartSS_Ob, 'B', 0);
							else
								SS_Ob = Decimal.One;
							if (((string)wartSK_Ob).Length > 0)
								SK_Ob += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(mc > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, mc > 0 ? mc : mc + 12), wartSK_Ob, 'B', 0);
							else
								SK_Ob = Decimal.One;
							if (((string)wartSS_Mc).Length > 0)
								SS_Mc += SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(mc > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, mc > 0 ? mc : mc + 12), wartSS_Mc, 'B', 0);
							else
								SS_Mc = Decimal.One;
							if (((string)wartSK_Mc).Length > 0)
								SK_Mc += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(mc > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, mc > 0 ? mc : mc + 12), wartSK_Mc, 'B', 0);
							else
								SK_Mc = Decimal.One;
							if (((string)wartSK_Rok).Length > 0)
								SK_Rok += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(mc > 0 ? pKPWS.rokObrach.Value : pKPWS.rokObrach.Value - 1, mc > 0 ? mc : mc + 12), wartSK_Rok, 'B', 0);
							else
								SK_Rok = Decimal.Zero;

						}
					}
					else
						if (kpal.sposobSumowania.Value == 'W' && kpal.iloscMcyWstecz == 0) // ten sam okres wypłaconych list rozliczeniowych cyklicznych do wyliczanej w kolejno następujących latach
						{
							if (((string)wartSS_Ob).Length > 0)
							{
								SS_Ob = SK_OB(wartSS_Ob, 'B', pRobSkladniki);
								SS_Ob += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), wartSS_Ob, 'B', pKPWS.nrListy.Value);
							}
							else
								SS_Ob = Decimal.One;
							if (((string)wartSK_Ob).Length > 0)
							{
								SK_Ob = SK_OB(wartSK_Ob, 'B', pRobSkladniki);
								SK_Ob += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), wartSK_Ob, 'B', pKPWS.nrListy.Value);
							}
							else
								SK_Ob = Decimal.One;
							if (((string)wartSS_Mc).Length > 0)
							{
								SS_Mc = SS_OB(wartSS_Mc, 'B', pRobSkladniki);
								SS_Mc += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), wartSS_Mc, 'B', pKPWS.nrListy.Value);
							}
							else
								SS_Mc = Decimal.One;
							if (((string)wartSK_Mc).Length > 0)
							{
								SK_Mc = SK_OB(wartSK_Mc, 'B', pRobSkladniki);
								SK_Mc += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), wartSK_Mc, 'B', pKPWS.nrListy.Value);
							}
							else
								SK_Mc = Decimal.One;
							if (((string)wartSK_Rok).Length > 0)
							{
								SK_Rok = SK_OB(wartSK_Rok, 'B', pRobSkladniki);
								SK_Rok += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
									new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), wartSK_Rok, 'B', pKPWS.nrListy.Value);
							}
							else
								SK_Rok = Decimal.Zero;
						}
						else
							if (kpal.sposobSumowania.Value == 'W' && kpal.iloscMcyWstecz > 0) // ten sam okres wypłaconych list rozliczeniowych cyklicznych
							{
								for (int i = 0; i < kpal.iloscMcyWstecz.Value; i++)
								{
									int mc = pKPWS.mcObrach.Value - 1 - i - kpal.mcStartowyPrzesun.Value;

									if (((string)wartSS_Ob).Length > 0)
										SS_Ob += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(mc > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, mc > 0 ? mc : mc + 12), wartSS_Ob, 'B');
									else
										SS_Ob = Decimal.One;
									if (((string)wartSK_Ob).Length > 0)
										SK_Ob += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(mc > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, mc > 0 ? mc : mc + 12), wartSK_Ob, 'B');
									else
										SK_Ob = Decimal.One;
									if (((string)wartSS_Mc).Length > 0)
										SS_Mc += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(mc > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, mc > 0 ? mc : mc + 12), wartSS_Mc, 'B');
									else
										SS_Mc = Decimal.One;
									if (((string)wartSK_Mc).Length > 0)
										SK_Mc += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(mc > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, mc > 0 ? mc : mc + 12), wartSK_Mc, 'B');
									else
										SK_Mc = Decimal.One;
									if (((string)wartSK_Rok).Length > 0)
										SK_Rok += SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(mc > 0 ? pDataWyplaty.Year : pDataWyplaty.Year - 1, mc > 0 ? mc : mc + 12), wartSK_Rok, 'B');
									else
										SK_Rok = Decimal.Zero;
								}
							}
							else
								if (kpal.sposobSumowania.Value == 'N' && kpal.iloscMcyWstecz == 0) // ten sam okres wypłaconych list rozliczeniowych miesięcznych co odpowiedni list rozliczeniowy cykliczny
								{
									if (((string)wartSS_Ob).Length > 0)
									{
										SS_Ob = SS_OB(wartSS_Ob, 'B', pRobSkladniki);
										SS_Ob += SS_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), wartSS_Ob, 'B', pKPWS.nrListy.Value);
									}
									else
										SS_Ob = Decimal.One;
									if (((string)wartSK_Ob).Length > 0)
									{
										SK_Ob = SK_OB(wartSK_Ob, 'B', pRobSkladniki);
										SK_Ob += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), wartSK_Ob, 'B', pKPWS.nrListy.Value);
									}
									else
										SK_Ob = Decimal.One;
									if (((string)wartSS_Mc).Length > 0)
									{
										SS_Mc = SS_OB(wartSS_Mc, 'B', pRobSkladniki);
										SS_Mc += SS_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), wartSS_Mc, 'B', pKPWS.nrListy.Value);
									}
									else
										SS_Mc = Decimal.One;
									if (((string)wartSK_Mc).Length > 0)
									{
										SK_Mc = SK_OB(wartSK_Mc, 'B', pRobSkladniki);
										SK_Mc += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), wartSK_Mc, 'B', pKPWS.nrListy.Value);
									}
									else
										SK_Mc = Decimal.One;
									if (((string)wartSK_Rok).Length > 0)
									{
										SK_Rok = SK_OB(wartSK_Rok, 'B', pRobSkladniki);
										SK_Rok += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
											new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), wartSK_Rok, 'B', pKPWS.nrListy.Value);
									}
									else
										SK_Rok = Decimal.Zero;
								}
								else
									if (kpal.sposobSumowania.Value == 'N' && kpal.iloscMcyWstecz > 0) // ten sam okres wstecz x okresów wypłaconych list rozliczeniowych miesięcznych
									{
										for (int i = 0; i < kpal.iloscMcyWstecz.Value; i++)
										{
											int mc = pKPWS.mcObrach.Value - 1 - i - kpal.mcStartowyPrzesun.Value;

											if (((string)wartSS_Ob).Length > 0)
												SS_Ob += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
													new RokMiesiac(mc > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, mc > 0 ? mc : mc + 12), wartSS_Ob, 'B');
											else
												SS_Ob = Decimal.One;
											if (((string)wartSK_Ob).Length > 0)
												SK_Ob += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
													new RokMiesiac(mc > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, mc > 0 ? mc : mc + 12), wartSK_Ob, 'B');
											else
												SK_Ob = Decimal.One;
											if (((string)wartSS_Mc).Length > 0)
												SS_Mc += SS_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
													new RokMiesiac(mc > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, mc > 0 ? mc : mc + 12), wartSS_Mc, 'B');
											else
												SS_Mc = Decimal.One;
											if (((string)wartSK_Mc).Length > 0)
												SK_Mc += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
													new RokMiesiac(mc > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, mc > 0 ? mc : mc + 12), wartSK_Mc, 'B');
											else
												SK_Mc = Decimal.One;
											if (((string)wartSK_Rok).Length > 0)
												SK_Rok += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
													new RokMiesiac(mc > 0 ? pKPWS.rokNalezny.Value : pKPWS.rokNalezny.Value - 1, mc > 0 ? mc : mc + 12), wartSK_Rok, 'B');
											else
												SK_Rok = Decimal.Zero;
										}
									}

			if (SS_Mc != Decimal.Zero && SK_Mc != Decimal.Zero && Dz != Decimal.Zero)
			{
				wynik *= ((SS_Ob * SK_Ob * Mn) / (SS_Mc * SK_Mc * Dz));
			}
			else
				wynik = 0;

			wynik = wynik * pWartWaga;

			wynik = KPAlg_ZaokrWyniku(kpal.kodSkladn, wynik);

			if (kpal.kontrolujWynik.Value && wynik != Decimal.Zero)
			{
				KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
					new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty,
					kpal.kodSkladn, kpal.okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);

				KPAlg_KontrolujWynik_S(kpal.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
					new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik, pRobSkladniki);
			}

			return wynik;
		}

		public decimal KPAlgorytm5_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga)
		{
			decimal wynik = Decimal.Zero;

			KPAlgorytmy kpal = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

			int idLimNagl = 0;
			int rok = pDataWyplaty.Year;
			int mc = pDataWyplaty.Month;

			try
			{
				idLimNagl = int.Parse(kpal.wart_Par1);
			}
			catch
			{
			}
#if DEBUG
			Stopwatch stoper5 = new Stopwatch();
			stoper5.Start();
#endif
			if (idLimNagl > 0)
			{
				KPLimityNaglowki lnagl = KPLimityNaglowki.DajObiekt(idLimNagl);

				if (!lnagl.kalendarzowo.Value)
				{
					rok = pKPWS.rokObrach.Value;
					mc = pKPWS.mcObrach.Value;
				}

#if DEBUG
				Stopwatch stoper5a2 = new Stopwatch();
				stoper5a2.Start();
#endif
				DataSet qr = new DataSet();

				if (kpal.wart_Par2.Substring(0, 1) == "R")
					KPLimityRok.DajWszystkoDlaTabeliIDaty(idLimNagl, new DateTime(rok, 12, 31), qr);
				else
					if (kpal.wart_Par2.Substring(0, 1) == "M")
						KPLimityMc.DajWszystkoDlaTabeliIDaty(idLimNagl, new DateTime(rok, mc, 1).AddMonths(1).AddDays(-1), qr);

#if DEBUG
				stoper5a2.Stop();
				Debug.Print("KPAlgorytm5 0: " + stoper5a2.ElapsedMilliseconds.ToString());

				Stopwatch stoper5a3 = new Stopwatch();
				stoper5a3.Start();
#endif

				decimal Min = Decimal.Zero;
				decimal Max = Decimal.Zero;

				bool czyPierwszy = true;

				if (qr.Tables.Count > 0)
				{
					foreach (DataRow dr in qr.Tables[0].Rows)
					{
						if (kpal.wart_Par2.Substring(0, 1) == "R")
						{
							Max = (decimal)dr["MaxRok"];
							Min = (decimal)dr["MinRok"];
						}
						else
						{
							Max = (decimal)dr["MaxMc"];
							Min = (decimal)dr["MinMc"];
						}

						if (czyPierwszy)
						{
							if (pWartPocz < Min)
								return Decimal.Zero;
							wynik = pWartPocz;
							czyPierwszy = false;
						}

						if (!lnagl.czyProgresja.Value)
						// Algorytmy wyliczane od kwoty bazowej
						{
							if (wynik > Max)
								wynik = Max;

							if (wynik < Min)
								wynik = Min;
						}
						else
						// Algorytmy wyliczane od całości podstawy
						{
							if (Min <= pWartPocz && pWartPocz <= Max)
							{
								wynik = (decimal)(dr["Stopa"]) * pWartPocz / 100;

								break;
							}
							else
							{
								wynik = (decimal)(dr["Stopa"]) * Max / 100;
							}
						}
					}
				}

#if DEBUG
				stoper5a3.Stop();
				Debug.Print("KPAlgorytm5 a: " + stoper5a3.ElapsedMilliseconds.ToString() + " ... " + (qr.Tables.Count > 0 ? qr.Tables[0].Rows.Count.ToString() : "0"));
#endif

				wynik = wynik * pWartWaga;

				wynik = KPAlg_ZaokrWyniku(kpal.kodSkladn, wynik);
			}
#if DEBUG
			stoper5.Stop();
			Debug.Print("KPAlgorytm5 :" + stoper5.ElapsedMilliseconds.ToString());
#endif

			return wynik;
		}

		public decimal KPAlgorytm6_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga)
		{
			decimal wynik = Decimal.Zero;

			KPAlgorytmy kpal = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

			int idLimNagl = 0;
			int rok = pDataWyplaty.Year;
			int mc = pDataWyplaty.Month;

			try
			{
				idLimNagl = int.Parse(kpal.wart_Par1);
			}
			catch
			{
			}

			KPLimityNaglowki lnagl = KPLimityNaglowki.DajObiekt(idLimNagl);

			if (!lnagl.czyProgresja.Value)
			{
				return Decimal.Zero;
			}

			if (!lnagl.kalendarzowo.Value)
			{
				rok = pKPWS.rokObrach.Value;
				mc = pKPWS.mcObrach.Value;
			}

			if (idLimNagl > 0)
			{
#if DEBUG
				Stopwatch stoper5a2 = new Stopwatch();
				stoper5a2.Start();
#endif

				DataSet qr = new DataSet();

				if (kpal.wart_Par2.Substring(0, 1) == "R")
					KPLimityRok.DajWszystkoDlaTabeliIDaty(idLimNagl, new DateTime(rok, 12, 31), qr);
				else
					if (kpal.wart_Par2.Substring(0, 1) == "M")
						KPLimityMc.DajWszystkoDlaTabeliIDaty(idLimNagl, new DateTime(rok, mc, 1).AddMonths(1).AddDays(-1), qr);

#if DEBUG
				stoper5a2.Stop();
				Debug.Print("KPAlgorytm6: " + stoper5a2.ElapsedMilliseconds.ToString());
#endif

				decimal pozostPodstawa = pWartPocz;
				decimal Max = Decimal.Zero;
				decimal Min = Decimal.Zero;

				if (qr.Tables.Count > 0)
				{
					foreach (DataRow dr in qr.Tables[0].Rows)
					{
						if (kpal.wart_Par2.Substring(0, 1) == "R")
						{
							Max = (decimal)dr["MaxRok"];
							Min = (decimal)dr["MinRok"];
						}
						else
						{
							Max = (decimal)dr["MaxMc"];
							Min = (decimal)dr["MinMc"];
						}

						bool wyliczaj = false;

						decimal wyliczParametr = Max;

						if (pozostPodstawa <= Max)
						{
							wyliczParametr = pozostPodstawa;
							wyliczaj = true;
						}
						else
						{
							wyliczParametr = Max;
							pozostPodstawa -= Max;
						}

						wynik = wynik + (((decimal)(dr["Stopa"])) * wyliczParametr / 100);

						if (wyliczaj)
							break;
					}
				}
			}

			wynik = wynik * pWartWaga;

			wynik = KPAlg_ZaokrWyniku(kpal.kodSkladn, wynik);

			return wynik;
		}

	}
}
