/*
 * Business logic for employment contracts. It suspends contracts and undoes suspensions by editing
 * work-history rows, splits workload into periods, and finds the first contract in a continuous
 * run. Most remaining methods resolve IDaneZatrudnienie from IoC on each call and pass the
 * arguments through. Dates are truncated to midnight before history lookups because history rows
 * are looked up by day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPZATR.DostepDoDanych;
using Infra.Bezpieczenstwo;
using Infra.Testy;
using Infra.Typy;
using Infra.ICntrl.KP.Kadry;
using Infra.KP.Wspolne.Model;

namespace Infra.KP.Kadry.KPZATR.Logika
{
	public class CntrlZatrudnienie : ICntrlZatrudnienie
	{
		/// <summary>
		/// Used only to stamp the login on newly inserted history rows.
		/// </summary>
		Uprawnienia upr;

		public CntrlZatrudnienie(Uprawnienia upr)
		{
			this.upr = upr;
		}

		public void KPZawieszenieUmowy(UmowaIdentyfikator umowaId, DateTime odDnia, DateTime doDnia, string kodAbsencji)
		{
			// The data-access object is resolved here instead of being stored as a field, the same
			// pattern every forwarding method below follows.
			IDaneZatrudnienie daneZatrudnienie = IoC.DajObiekt<IDaneZatrudnienie>();

			odDnia = odDnia.Date;
			doDnia = doDnia.Date;

			KPKHP khp = daneZatrudnienie.DajWierszHistoriaPracy(umowaId, odDnia);

			if(khp != null)
			{
				// When a suspension with the same absence code already starts on this day, only
				// its end date is moved to doDnia and the start stays as it was.
				if(khp.typZmiany == KPEnumRozszerzenia.DajKod(TypZmianyHistoriaPracyEnum.Zawieszenie)[0] && khp.kodZawiesz == kodAbsencji)
				{
					khp.dZawieszDo = doDnia;
					daneZatrudnienie.ZmienHistoriePracy(khp);
				}
				else if(khp.typZmiany == KPEnumRozszerzenia.DajKod(TypZmianyHistoriaPracyEnum.Zatrudnienie)[0])
				{
					// An employment row on that day is turned into a suspension in place, and its
					// other fields are kept.
					khp.typZmiany = KPEnumRozszerzenia.DajKod(TypZmianyHistoriaPracyEnum.Zawieszenie)[0];
					khp.kodZawiesz = kodAbsencji;
					khp.dZawieszOd = odDnia;
					khp.dZawieszDo = doDnia;
					daneZatrudnienie.ZmienHistoriePracy(khp);
				}
				else
					throw new ArgumentException("Na podany dzien jest już zarejestrowana zmiana w historii pracy inna niż zawieszenie o kodzie: " + kodAbsencji);
			}
			else
			{
				// No row exists for the day, so a new suspension row is built with odDnia as both
				// the change date and the suspension start. The remaining text fields are empty,
				// three date fields are XKPConst.DataMinimalna, and the row carries upr.Login and
				// the current time.
				khp = new KPKHP(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrUmowy, odDnia, KPEnumRozszerzenia.DajKod(TypZmianyHistoriaPracyEnum.Zawieszenie)[0]
					, "", XKPConst.DataMinimalna, XKPConst.DataMinimalna, XKPConst.DataMinimalna, "", "", "", "", 0, kodAbsencji, odDnia, doDnia, "", "", "", "", "", "", "", "", "", "", upr.Login, DateTime.Now);
				daneZatrudnienie.DopiszHistoriePracy(khp);
			}
		}

		public void KPCofnijZawieszenieUmowy(UmowaIdentyfikator umowaId, DateTime dataZawieszenia)
		{
			IDaneZatrudnienie daneZatrudnienie = IoC.DajObiekt<IDaneZatrudnienie>();

			dataZawieszenia = dataZawieszenia.Date;

			// Only a row dated exactly on dataZawieszenia is found, so a suspension that merely
			// covers that day cannot be undone from here.
			KPKHP khp = daneZatrudnienie.DajWierszHistoriaPracy(umowaId, dataZawieszenia);
			if(khp == null)
				throw new ArgumentException("Nie odnaleziono wpisu w historii pracy dla umowy " + umowaId + " i dnia " + dataZawieszenia.ToShortDateString());

			if(khp.typZmiany != KPEnumRozszerzenia.DajKod(TypZmianyHistoriaPracyEnum.Zawieszenie)[0])
				throw new ArgumentException("Nie odnaleziono wpisu o zawieszeniu umowy w historii pracy dla umowy " + umowaId + " i dnia " + dataZawieszenia.ToShortDateString());
			
			// The whole history row is deleted through its own Usun, so it is removed rather than
			// reverted to an employment row.
			khp.Usun();
		}

		public KPKUPiC DajUmowe(UmowaIdentyfikator umowaId)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajUmowe(umowaId);
		}

		public KrotkieDaneUmowy DajUmoweKrotkieDane(UmowaIdentyfikator umowaId)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajUmoweKrotkieDane(umowaId);
		}

		public UmowaIdentyfikator DajUmoweWaznaNaDzien(UmowaIdentyfikator umowaZrodlowa, DateTime dzien)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajUmoweWaznaNaDzien(umowaZrodlowa, dzien);
		}

		public UmowaIdentyfikator DajPoprzedniaUmowe(UmowaIdentyfikator umowaWzorcowa)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajPoprzedniaUmowe(umowaWzorcowa);
		}

		public UmowaIdentyfikator DajNastepnaUmowe(UmowaIdentyfikator umowaWzorcowa)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajNastepnaUmowe(umowaWzorcowa);
		}

		/// <summary>
		/// The contract is split into periods of constant workload within okres. Each change lasts
		/// from its DataZmiany until the day before the next change, or stays open when there is
		/// none. Example: changes on 1 Jan and 1 Mar with okres 1 Feb–31 Mar give the periods 1
		/// Feb–end of Feb and 1 Mar–31 Mar.
		/// </summary>
		public WymiarEtatuOkres[] DajWymiaryEtatuWOkresie(int nrEwid, char typUmowy, char podstDodat, PrzedzialCzasu okres)
		{
			var ret = new List<WymiarEtatuOkres>();

			//najpierw sprawdz, czy w ogole pojawily sie zmiany w warunkach zatrudnienia
			var zmZatr = KPKHP.DajZmianyWarunkowZatrudnienia(nrEwid, typUmowy, podstDodat, okres.DataDo);
			// A null or empty list yields an empty array, never null.
			if(zmZatr != null && zmZatr.Length != 0)
			{
				foreach(var z in zmZatr)
				{
					//jesli pojawily sie, sprawdz, czy znajdzia sie w okresie
					PrzedzialCzasu pc = null;
					if(z.DataZmianyNast != null)
						pc = new PrzedzialCzasu(z.DataZmiany, z.DataZmianyNast.Value.AddDays(-1));
					else
						pc = new PrzedzialCzasu(z.DataZmiany, null);

					if(pc.PrzecinaSieZ(okres))
					{
						//jesli w okresie, to dodawaj do rezultatu
						var wem = new WymiarEtatuOkres();
						wem.WymiarEtatu = new WymiarEtatu(z.Etat);
						// The change interval is clipped to okres, so returned periods never
						// extend beyond the requested range.
						wem.Okres = pc.CzescWspolna(okres);
						ret.Add(wem);
					}
				}
			}

			//zwroc znalezione pozycje
			return ret.ToArray();
		}

		public UmowaIdentyfikator DajPierwszaUmoweWCiaglosci(UmowaIdentyfikator umowaWzorcowa)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajPierwszaUmoweWCiaglosci(umowaWzorcowa);
		}

		public UmowaIdentyfikator DajUmoweWaznaNaDzien(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, DateTime dzien)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajUmoweWaznaNaDzien(nrEwid, typUmowy, podstDodat, dzien);
		}

		public UmowaIdentyfikator DajOstatniaUmoweWRoku(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, int rok)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajOstatniaUmoweWRoku(nrEwid, typUmowy, podstDodat, rok);
		}

		public KrotkieDaneUmowy DajPropozycjeUmowy(WarunkiPropozycjiUmowy warunki)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajPropozycjeUmowy(warunki);
		}

		public KrotkieDaneUmowy[] DajDomyslneUmowy(TypUmowyEnum? typUmowyFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, PrzedzialCzasu przedzialCzasuFiltr)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajDomyslneUmowy(typUmowyFiltr, typUmowyOPraceFiltr, przedzialCzasuFiltr);
		}

		public UmowaIdentyfikator[] DajUmowyOplacajaceSkladkiEmerytalne(PrzedzialCzasu okresWaznosciUmow)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajUmowyOplacajaceSkladkiEmerytalne(okresWaznosciUmow);
		}

		public KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(int nrEwid, PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajWykazUmowKrotkieDane(nrEwid, przedzialCzasuFiltr, typUmowyOPraceFiltr, typUmowyFiltr);
		}

		public KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().DajWykazUmowKrotkieDane(przedzialCzasuFiltr, typUmowyOPraceFiltr, typUmowyFiltr);
		}

		public bool CzyOsobaMaUmowe(int nrEwid)
		{
			return IoC.DajObiekt<IDaneZatrudnienie>().CzyOsobaMaUmowe(nrEwid);
		}

		/// <summary>
		/// Zwraca dane pierwszej umowy w ciągłości, licząc od ostatniej umowy
		/// rozpoczętej nie później niż w podanym dniu
		/// </summary>
		public KrotkieDaneUmowy DajPierwszaUmoweWCiaglosci(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, DateTime dataStart)
		{
			// The listed contracts are narrowed again to the exact type code, the latest
			// DataUmowyOd is taken, and the chain is then followed back to its first contract.
			KrotkieDaneUmowy ret = null;

			// znajdź ostatnia umowe
			KrotkieDaneUmowy ostUmowa = DajWykazUmowKrotkieDane(nrEwid, new PrzedzialCzasu(null, dataStart), grupaUmow, typUmowy)
				.Where(u => u.TypUmowy == KPEnumRozszerzenia.DajKod(typUmowy)[0]).OrderByDescending(u => u.DataUmowyOd).FirstOrDefault();
			// When no contract matches, null is returned without a continuity lookup.
			if(ostUmowa != null)
			{
				// znajdź pierwszą umowę w ciągłości
				UmowaIdentyfikator wID = DajPierwszaUmoweWCiaglosci(ostUmowa.DajIdentyfikator());
				// The identifier from the continuity lookup is read again as short contract data
				// for the return value.
				ret = DajUmoweKrotkieDane(wID);
			}

			return ret;
		}

		public Dictionary<int, int> DajLiczbeDniPracyWOkresie(DateTime dataOd, DateTime dataDo, char typUmowy)
		{
			// Hands off to KPKUPiC with a single-character contract type.
			return KPKUPiC.DajLiczbeDniPracyWOkresie(dataOd, dataDo, typUmowy);
		}

		public Dictionary<int, int> DajLiczbeDniPracyWOkresie(DateTime dataOd, DateTime dataDo)
		{
			// The overload without a type argument passes only the date range.
			return KPKUPiC.DajLiczbeDniPracyWOkresie(dataOd, dataDo);
		}
	}
}
