/*
 * Handles vacation plans and generates planned work-time entries for an employment contract. Most
 * methods get IDaneHarmonogramy from the IoC container and pass the call straight to it.
 * KPEKP_CZEWID_Generuj deletes the planned entries in a date range inside a transaction. It then
 * walks each day, resolves the work calendar and its norm period for that day and the day before,
 * and passes each qualifying day to KPEKP_CZEWID_Generuj_WewGen. KPEKP_CZEWID_Aktualizuj reruns
 * that generation month by month, only for months that already have a generated time card.
 */
using System;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using static Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy;

using Infra.Standardy;
using P = Infra.GarmeTor.Wspolne.Pomocnicze;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.GarmeTor.Wspolne;
using Infra.Bezpieczenstwo;
using Infra.KP.Slowniki.KPTPowEKPLp.Logika;
using Infra.GarmeTor.XKPSlowniki;
using KPEnumRozsz = Infra.GarmeTor.XKP.StrukturyDanychKP.KPEnumRozszerzenia;
using XSSiS = Infra.GarmeTor.XSlSkPl;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPEKP.Logika
{
	public partial class CntrlHarmonogramy : ICntrlHarmonogramy
	{
		#region ICntrlHarmonogramy Members

		public void DajPlanyUrlopow(KPPlanUrlopuDataTable dt, DateTime okresOd, DateTime okresDo)
		{
			IDaneHarmonogramy db = IoC.DajObiekt<IDaneHarmonogramy>();
			// The table is emptied first so rows from an earlier call are not mixed with the new
			// range.
			dt.Clear();
			db.DajPlanyUrlopow(dt, okresOd, okresDo);

		}

		public KPPlanUrlopu DajPlanUrlopu(int nrEwid, string podstDodat, DateTime odDnia)
		{
			return IoC.DajObiekt<IDaneHarmonogramy>().DajPlanUrlopu(nrEwid, podstDodat, odDnia);
		}

		public SymbolOpis[] DajKodyUrlopuDoPlanu()
		{
			return IoC.DajObiekt<IDaneHarmonogramy>().DajKodyUrlopuDoPlanu();
		}

		public void DopiszPlanUrlopu(KPPlanUrlopu kPPlanUrlopu)
		{
			IoC.DajObiekt<IDaneHarmonogramy>().DopiszPlanUrlopu(kPPlanUrlopu);
		}
		public void UsunPlanUrlopu(int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, DateTime odDnia)
		{
			IoC.DajObiekt<IDaneHarmonogramy>().UsunPlanUrlopu(nrEwid, typUmowyOPrace, odDnia);
		}

		public bool CzyPlanOkresuPoprawny(int nrEwid, DateTime dataOd, DateTime dataDo, out PrzedzialCzasu kolizja)
		{

			IDaneHarmonogramy db = IoC.DajObiekt<IDaneHarmonogramy>();
			kolizja = db.DajKolidujacyPlanUrlopu(nrEwid, dataOd, dataDo);
			// The plan counts as valid only when the data layer returns no colliding plan; any
			// collision found is passed back through kolizja.
			return kolizja == null;
		}


		public void KPEKP_CZEWID_Generuj(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo,
											 string kodGodzin, IRaportPostepu reporter)
		{
			IDaneHarmonogramy dh = IoC.DajObiekt<IDaneHarmonogramy>();
			// The progress total is the inclusive day count, e.g. 1 to 31 March gives 31 steps.
			P.RaportPoczatekPracy(reporter, ((dataDo - dataOd).Days + 1));

			if (kodGodzin == null)
			{
				// A null kodGodzin falls back to KodGodz0 of the normal working-hours type.
				kodGodzin = IoC.DajObiekt<ICntrlKPTPowEKPLp>().DajKPTPowEKPLp(RodzajGodzinPracyEnum.noRmalne).KodGodz0;
			}

			ICntrlAbsencje cntr = IoC.DajObiekt<ICntrlAbsencje>();


			var skladnikiDelegacje = XSSiS.DajSkladnikiOTypieLubSySlow("D", "D");

			// tran records whether this call opened the transaction. Only then does the finally
			// block close it, committing only if the loop reached statusTran = true.
			bool tran = dh.OtworzTransakcje();
			bool statusTran = false;
			try
			{
				// Existing planned entries in the range are removed before regeneration, so a
				// rerun does not duplicate them.
				dh.UsunWpisyCzauPracyDlaUmowyITypieZapisu(umowaId, TypZapisuEnum.Planowany, dataOd, dataDo);
				KPKalenNorOkres knOkres = null, wczorKnOkres = null;
				object knKalendarz = null;
				for (DateTime d = dataOd; d <= dataDo; d = d.AddDays(1))
				{
					DniGodzRobocze dgr;

					// Only days for which KPKalCzasRob returns true, filling dgr, get entries.
					if (cntr.KPKalCzasRob(d, d, umowaId, out dgr))
					{
						var cenNor = cntr.KPJakiKalPrac(umowaId.NrEwid, umowaId.TypUmowy.DajKod(),
													   umowaId.NrUmowy, d);
						// The norm period is cached across days. It is reloaded only when the
						// calendar changes or the day falls outside the cached period, and a
						// missing night-start boundary aborts the run.
						if (knOkres == null || !object.Equals(knKalendarz, cenNor.Kalendarz)
							|| !new PrzedzialCzasu(knOkres.okresNOd, knOkres.okresNDo).Zawiera(d))
						{
							knOkres = dh.DajKPKalenNorOkresNaDzien(cenNor.Kalendarz, d);
							knKalendarz = cenNor.Kalendarz;
							if (knOkres.grozNoc == XKPConst.DataZerowa)
							{
								throw new InvalidOperationException(
									"Dla dnia: " + d.ToShortDateString() + " brak zdefiniowanej godziny rozpoczęcia pory nocnej.");
							}
						}

						DateTime wczoraj = d.AddDays(-1);
						wczorKnOkres = knOkres;
						// Yesterday's period defaults to today's. When yesterday lies outside it,
						// yesterday's own calendar is looked up, and today's period is kept if no
						// calendar is returned.
						if (!new PrzedzialCzasu(wczorKnOkres.okresNOd, wczorKnOkres.okresNDo).Zawiera(wczoraj))
						{
							var cenNorWczor = cntr.KPJakiKalPrac(
								umowaId.NrEwid, umowaId.TypUmowy.DajKod(),
								umowaId.NrUmowy, wczoraj);
							if (cenNorWczor != null)
							{
								wczorKnOkres = dh.DajKPKalenNorOkresNaDzien(cenNorWczor.Kalendarz, wczoraj);
							}
							if (wczorKnOkres != null && wczorKnOkres.grozNoc == XKPConst.DataZerowa)
							{
								throw new InvalidOperationException(
									"Dla dnia: " + wczoraj.ToShortDateString() + " brak zdefiniowanej godziny rozpoczęcia pory nocnej.");
							}
						}

						KPEKP_CZEWID_Generuj_WewGen(umowaId, reporter, dh, cntr, skladnikiDelegacje, d, dgr,
														knOkres, wczorKnOkres, cenNor.Kalendarz, kodGodzin);
					}
				}
				statusTran = true;
			}
			catch (AnulujException)
			{
				// Cancellation is flagged on the reporter. If this call owns the transaction, the
				// exception is swallowed and the transaction is closed uncommitted; otherwise it
				// propagates.
				reporter.AnulowaniePrzetworzone = true;
				if (!tran)
				{
					throw;
				}
			}
			finally
			{
				if (tran)
				{
					dh.ZamknijTransakcje(statusTran);
				}
			}
			P.RaportKoniecPracy(reporter);

		}

		public void KPEKP_CZEWID_Aktualizuj(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, 
			string kodGodzin, IRaportPostepu reporter)
		{
			IDaneHarmonogramy dh = IoC.DajObiekt<IDaneHarmonogramy>();
			var przedzial = new PrzedzialCzasu(dataOd, dataDo);
			var dataMSt = new RokMiesiac(dataOd);
			var dataMKon = new RokMiesiac(dataDo);
			using (ITransakcjaBD trn = IoC.DajObiekt<ITransakcjaBD>())
			{
				// Months run from dataOd's month to dataDo's month, each clipped to the range,
				// e.g. 15 Jan–10 Feb gives 15–31 Jan and 1–10 Feb.
				for (var _dDm = dataMSt; _dDm <= dataMKon; _dDm = _dDm.DodajMiesiace(1))
				{
					if (dh.CzyKartaCzasuPracyWygenerowanaWMiesiacu(umowaId, _dDm))
					{
						var _przMiesCA = przedzial.CzescWspolna(_dDm.JakoPrzedzialCzasu());
						KPEKP_CZEWID_Generuj(umowaId, _przMiesCA.DataOd.Value, _przMiesCA.DataDo.Value,
												 kodGodzin, reporter);
					}
				}
				// This is reached only after every month has been processed without an exception.
				trn.ZatwierdzPrzyDispose();
			}
		}


		public KPKanelNorOkresIdentyfikator[] DajNormyKalendarzaBezGRoz1ZmGRozNoc(DateTime dataOd, DateTime dataDo)
		{
			return IoC.DajObiekt<IDaneHarmonogramy>().DajNormyKalendarzaBezGRoz1ZmGRozNoc(dataOd, dataDo);
		}

		#endregion

	}
}
