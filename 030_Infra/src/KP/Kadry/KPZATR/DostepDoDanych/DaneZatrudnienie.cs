/*
 * Reads and writes employment contracts and their work-history rows. Transaction control and three
 * SQL queries go through the injected DostepBd. The other methods hand off to static or instance
 * members of KPKUPiC and KPKHP. Enum arguments become code strings through
 * KPEnumRozszerzenia.DajKod, and the first character of that code is used where a single char is
 * expected. Callers open a transaction with OtworzTransakcje and finish with ZamknijTransakcje.
 * The SQL lookups return null unless exactly one row matches.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP;
using Infra.Typy;

namespace Infra.KP.Kadry.KPZATR.DostepDoDanych
{
	public class DaneZatrudnienie : IDaneZatrudnienie
	{
		/// <summary>
		/// Only the transaction methods and the three SQL lookups use this connection helper; the
		/// KPKHP and KPKUPiC calls do not take it as an argument.
		/// </summary>
		DostepBd baza;

		public DaneZatrudnienie(DostepBd baza)
		{
			this.baza = baza;
		}

		public bool OtworzTransakcje()
		{
			// The connection is opened first so the transaction has a live connection to start on;
			// the helper's result is returned unchanged.
			baza.OtworzPolaczenie();
			return baza.OtworzTransakcje();
		}

		public void ZamknijTransakcje(bool zatwierdzic)
		{
			// The transaction is ended with the caller's zatwierdzic flag before the connection
			// closes, because closing first would leave the transaction without its connection.
			baza.ZamknijTransakcje(zatwierdzic);
			baza.ZamknijPolaczenie();
		}

		public KPKHP DajWierszHistoriaPracy(UmowaIdentyfikator umowaId, DateTime dataZmiany)
		{
			// The history row is keyed by NrEwid, the first character of the contract type code,
			// NrUmowy and the change date. KPKHP.DajObiekt takes NrEwid before the type, while
			// KPKUPiC.DajObiekt below takes the type first.
			return KPKHP.DajObiekt(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrUmowy, dataZmiany);
		}

		public void ZmienHistoriePracy(KPKHP khp)
		{
			// The row is updated at the key given by its own dataZmiany, so changing that field
			// before the call changes which row is targeted.
			khp.Modyfikuj(khp.dataZmiany);
		}

		public void DopiszHistoriePracy(KPKHP khp)
		{
			khp.Dopisz();
		}

		public void UsunWierszHistoriiPracy(KPKHP khp)
		{
			khp.Usun();
		}

		public KPKUPiC DajUmowe(UmowaIdentyfikator umowaId)
		{
			var ret = KPKUPiC.DajObiekt(KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrEwid, umowaId.NrUmowy);

			return ret;
		}

		public KrotkieDaneUmowy DajUmoweKrotkieDane(UmowaIdentyfikator umowaId)
		{
			return KPKUPiC.DajKrotkieDaneUmowy(umowaId);
		}

		public UmowaIdentyfikator DajUmoweWaznaNaDzien(UmowaIdentyfikator umowaZrodlowa, DateTime dzien)
		{
			// The self-join starts from the source contract (Stara) and finds a contract (Nowa)
			// with the same person, type and PodstDodat whose range contains @3. A null
			// DataZakoncz is treated as open-ended through 9999-01-01, and DataUmowyDo is not
			// consulted.
			string sql = @"SELECT	Nowa.NrEwid, Nowa.TypUmowy, Nowa.NrUmowy
FROM	KPKUPiC Stara
INNER JOIN	KPKUPiC Nowa
	ON	Nowa.NrEwid = Stara.NrEwid
	AND	Nowa.TypUmowy = Stara.TypUmowy
	AND	Nowa.PodstDodat = Stara.PodstDodat
	AND @3 BETWEEN Nowa.DataUmowyOd AND COALESCE(Nowa.DataZakoncz, CONVERT(datetime, '9999-01-01', 120))
WHERE	Stara.NrEwid = @0
	AND	Stara.TypUmowy = @1
	AND	Stara.NrUmowy = @2";
			// Parameters are passed as value, DbType and size triples in @0..@3 order;
			// fixed-length ANSI parameters take the code's length as their size.
			var dt = baza.PolDajDT_DA(sql, umowaZrodlowa.NrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaZrodlowa.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaZrodlowa.TypUmowy).Length, umowaZrodlowa.NrUmowy, DbType.AnsiString, umowaZrodlowa.NrUmowy.Length, dzien, DbType.DateTime, 4);
			UmowaIdentyfikator rez = null;

			// Zero or several matches give null; for example, two contracts that both cover the
			// day yield two rows and null.
			if(dt.Rows.Count == 1)
			{
				var row = dt.Rows[0];
				rez = new UmowaIdentyfikator();
				rez.NrEwid = (int)row[0];
				rez.TypUmowy = KPEnumParser.DajTypUmowy(row[1].ToString());
				rez.NrUmowy = row[2].ToString();
			}

			return rez;
		}

		public UmowaIdentyfikator DajPoprzedniaUmowe(UmowaIdentyfikator umowaWzorcowa)
		{
			return KPKUPiC.DajPoprzedniaUmowe(umowaWzorcowa);
		}

		public UmowaIdentyfikator DajNastepnaUmowe(UmowaIdentyfikator umowaWzorcowa)
		{
			return KPKUPiC.DajNastepnaUmowe(umowaWzorcowa);
		}

		public UmowaIdentyfikator DajPierwszaUmoweWCiaglosci(UmowaIdentyfikator umowaWzorcowa)
		{
			return KPKUPiC.DajPierwszaUmoweWCiaglosci(umowaWzorcowa);
		}

		public UmowaIdentyfikator DajUmoweWaznaNaDzien(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, DateTime dzien)
		{
			// Among contracts starting on or before @3, this picks the latest start, with the end
			// taken from DataZakoncz, then DataUmowyDo, then 9999-01-01. If two contracts share
			// that start date, two rows come back and the method returns null.
			string sql = @"SELECT	Kupic.NrEwid, Kupic.TypUmowy, Kupic.NrUmowy
FROM	KPKUPiC Kupic
WHERE	Kupic.NrEwid = @0
	AND	Kupic.TypUmowy = @1
	AND	Kupic.PodstDodat = @2
	AND Kupic.DataUmowyOd =	(SELECT	MAX(DataUmowyOd)
							FROM	KPKUPiC kupicWew
							WHERE	kupicWew.NrEwid = Kupic.NrEwid
								AND	KupicWew.TypUmowy = Kupic.TypUmowy
								AND	KupicWew.PodstDodat = Kupic.PodstDodat
								AND	KupicWew.DataUmowyOd <= @3
	                            AND	@3 <= COALESCE(KupicWew.DataZakoncz, KupicWew.DataUmowyDo, CONVERT(datetime, '9999-01-01', 120)))";

			var dt = baza.PolDajDT_DA(sql, nrEwid, DbType.Int32, 4, KPEnumRozszerzenia.DajKod(typUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowy).Length, KPEnumRozszerzenia.DajKod(podstDodat), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(podstDodat).Length, dzien, DbType.DateTime, 4);
			UmowaIdentyfikator rez = null;

			if(dt.Rows.Count == 1)
			{
				var row = dt.Rows[0];
				rez = new UmowaIdentyfikator();
				rez.NrEwid = (int)row[0];
				rez.TypUmowy = KPEnumParser.DajTypUmowy(row[1].ToString());
				rez.NrUmowy = row[2].ToString();
			}

			return rez;
		}

		public UmowaIdentyfikator DajOstatniaUmoweWRoku(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, int rok)
		{
			// Among contracts that started in year @3 or earlier and either have no DataZakoncz or
			// one on or before @4, this picks the latest start. For rok 2020, a contract ending
			// 2021-06-30 is skipped, and one with no DataZakoncz qualifies.
			string sql = @"SELECT	Kupic.NrEwid, Kupic.TypUmowy, Kupic.NrUmowy
FROM	KPKUPiC Kupic
WHERE	Kupic.NrEwid = @0
	AND	Kupic.TypUmowy = @1
	AND	Kupic.PodstDodat = @2
	AND Kupic.DataUmowyOd =	(SELECT	MAX(DataUmowyOd)
							FROM	KPKUPiC kupicWew
							WHERE	kupicWew.NrEwid = Kupic.NrEwid
								AND	KupicWew.TypUmowy = Kupic.TypUmowy
								AND	KupicWew.PodstDodat = Kupic.PodstDodat
								AND	DATEPART(YEAR, KupicWew.DataUmowyOd) <= @3
								AND	(KupicWew.DataZakoncz IS NULL
									OR	KupicWew.DataZakoncz <= @4))";

			// @4 is 31 December of rok at midnight, so the DataZakoncz comparison includes that
			// whole date only for values without a time part.
			var dt = baza.PolDajDT_DA(sql,
				nrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(typUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowy).Length,
				KPEnumRozszerzenia.DajKod(podstDodat), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(podstDodat).Length,
				rok, DbType.Int32, 4,
				new DateTime(rok, 12, 31), DbType.DateTime, 4);

			UmowaIdentyfikator rez = null;

			if(dt.Rows.Count == 1)
			{
				var row = dt.Rows[0];
				rez = new UmowaIdentyfikator();
				rez.NrEwid = (int)row[0];
				rez.TypUmowy = KPEnumParser.DajTypUmowy(row[1].ToString());
				rez.NrUmowy = row[2].ToString();
			}

			return rez;
		}

		public KrotkieDaneUmowy DajPropozycjeUmowy(WarunkiPropozycjiUmowy warunki)
		{
			return KPKUPiC.DajDomyslnaUmowe(warunki.NrEwid, warunki.TypUmowy, warunki.TypUmowyOPrace, warunki.PrzedzialCzasu);
		}

		public KrotkieDaneUmowy[] DajDomyslneUmowy(TypUmowyEnum? typUmowyFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, PrzedzialCzasu przedzialCzasuFiltr)
		{
			return KPKUPiC.DajDomyslneUmowy(typUmowyFiltr, typUmowyOPraceFiltr, przedzialCzasuFiltr);
		}

		public KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(int nrEwid, PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr)
		{
			return KPKUPiC.DajWykazUmowKrotkieDane(nrEwid, przedzialCzasuFiltr, typUmowyOPraceFiltr, typUmowyFiltr);
		}

		public KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr)
		{
			return KPKUPiC.DajWykazUmowKrotkieDane(przedzialCzasuFiltr, typUmowyOPraceFiltr, typUmowyFiltr);
		}

		public bool CzyOsobaMaUmowe(int nrEwid)
		{
			return KPKUPiC.CzyJestUmowa(nrEwid);
		}

		public UmowaIdentyfikator[] DajUmowyOplacajaceSkladkiEmerytalne(PrzedzialCzasu okresWaznosciUmow)
		{
			return KPKUPiC.DajUmowyOplacajaceSkladkiEmerytalne(okresWaznosciUmow);
		}
	}
}
