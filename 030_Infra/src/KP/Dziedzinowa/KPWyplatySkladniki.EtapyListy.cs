/*
 * Reads and changes payroll-list item rows in the KPWyplatySkladniki table. It appends the current
 * instance as a new row with an automatically numbered position, updates and checks rows in bulk,
 * reads the highest stage code, and deletes or relabels rows by stage range. Every call goes
 * through the shared baza object and passes each SQL parameter as a value, DbType and size triple,
 * so the n-th triple binds to @n. Most methods pick out one list by OkresO, RejestrLP, RokObrach,
 * McObrach and NrListy. DopiszAutoLP is the only instance method; the other methods are static and
 * touch only the arguments they are given.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;
using System;
using System.Collections.Generic;
using System.Data;

namespace Infra.KP.Dziedzinowa
{
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {
        /// <summary>
        /// Inserts this object's field values as a new row on its own list and returns the
        /// IdPozycjiLP it was stored under. The first position tried is the highest existing
        /// position on the same five-column list key plus one; COALESCE makes an empty list start
        /// at 1. For example, if the list holds positions 1 to 7, the first try is 8; if two tries
        /// fail, the row lands at 10 and 10 is returned. Oper is filled from upr.Login and DataCzas
        /// from the server clock, so upr.Login must be non-null.
        /// </summary>
        public int DopiszAutoLP()
        {
            // Dodanie skladnika do listy placowej
            int wynik = baza.PolDajInt(
                @"select	COALESCE( MAX(IdPozycjiLP), 0) + 1 
                from	KPWyplatySkladniki 
                where	OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
                (object)this.okresO ?? DBNull.Value, DbType.Int16, this.okresO == null ? 1 : 2,
                (object)this.rejestrLP ?? DBNull.Value, DbType.StringFixedLength, this.rejestrLP == null ? 1 : 1,
                (object)this.rokObrach ?? DBNull.Value, DbType.Int16, this.rokObrach == null ? 1 : 2,
                (object)this.mcObrach ?? DBNull.Value, DbType.Int16, this.mcObrach == null ? 1 : 2,
                (object)this.nrListy ?? DBNull.Value, DbType.Int16, this.nrListy == null ? 1 : 2);

            // wykonano ends the loop after the first insert that does not throw; wykrJuzWykonczan
            // counts attempts, with a cap of 50.
            bool wykonano = false;
            int wykrJuzWykonczan = 0;
            while (!wykonano && wykrJuzWykonczan < 50)
            {
                try
                {
                    // The counter goes up before the insert, so inside the catch it already
                    // includes the attempt that just failed.
                    wykrJuzWykonczan++;
                    // Dodanie sladnika do struktury
                    baza.PolBezW(
@"insert into KPWyplatySkladniki(  
            OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, 
            TypUmowy, NrUmowy, PodstDodat, KodSkPl, OpisPzycji, WartoscLP, NrAbsencji,
            NrZasilku, OkresAbsOd, OkresAbsDo, RokNalezny, McNalezny, KwartalNalezny,
            SyWaluty, KursDoWalutyBilansowej, WartoscBilansowa, KursDoWalutyLP, WartoscWalutyLP,
            SymbDokPlac, NrDokumZrodlo, PochodzenieEtap, KolejnoscObliczania, KolejnoscPotracania, 
            IloscDniPracy, DniRobAbsencji, GodzRobAbsencji, IndeksK,
            Oper, DataCzas)
SELECT      @0, @1, @2, @3, @4, @5, @6, @7,
            @8, @9, @10, @11, @12, @13, @14,
            @15, @16, @17, @18, @19, @20, 
            @21, @22, @23, @24, @25,
            @26, @27, @28, @29, @30,
            @31, @32, @33, @34, 
            @35, Getdate()",
                (object)this.okresO ?? DBNull.Value, DbType.Int16, this.okresO == null ? 1 : 2,
                (object)this.rejestrLP ?? DBNull.Value, DbType.StringFixedLength, this.rejestrLP == null ? 1 : 1,
                (object)this.rokObrach ?? DBNull.Value, DbType.Int16, this.rokObrach == null ? 1 : 2,
                (object)this.mcObrach ?? DBNull.Value, DbType.Int16, this.mcObrach == null ? 1 : 2,
                (object)this.nrListy ?? DBNull.Value, DbType.Int16, this.nrListy == null ? 1 : 2,
                wynik, DbType.Int32, 4,
                (object)this.nrEwid ?? DBNull.Value, DbType.Int32, this.nrEwid == null ? 1 : 4,
                (object)this.nrUmowyWyplaty ?? DBNull.Value, DbType.AnsiString, this.nrUmowyWyplaty == null ? 1 : this.nrUmowyWyplaty.Length,
                (object)this.typUmowy ?? DBNull.Value, DbType.StringFixedLength, this.typUmowy == null ? 1 : 1,
                (object)this.nrUmowy ?? DBNull.Value, DbType.AnsiString, this.nrUmowy == null ? 1 : this.nrUmowy.Length,
                (object)this.podstDodat ?? DBNull.Value, DbType.StringFixedLength, this.podstDodat == null ? 1 : 1,
                (object)this.kodSkPl ?? DBNull.Value, DbType.AnsiString, this.kodSkPl == null ? 1 : this.kodSkPl.Length,
                (object)this.opisPzycji ?? DBNull.Value, DbType.AnsiString, this.opisPzycji == null ? 1 : this.opisPzycji.Length,
                new Paczka((object)this.wartoscLP ?? DBNull.Value, 16, 4), DbType.Decimal, 5,
                (object)this.nrAbsencji ?? DBNull.Value, DbType.Int32, this.nrAbsencji == null ? 1 : 4,
                (object)this.nrZasilku ?? DBNull.Value, DbType.Int32, this.nrZasilku == null ? 1 : 4,
                (object)this.okresAbsOd ?? DBNull.Value, DbType.DateTime, this.okresAbsOd == null ? 1 : 4,
                (object)this.okresAbsDo ?? DBNull.Value, DbType.DateTime, this.okresAbsDo == null ? 1 : 4,
                (object)this.rokNalezny ?? DBNull.Value, DbType.Int16, this.rokNalezny == null ? 1 : 2,
                (object)this.mcNalezny ?? DBNull.Value, DbType.Int16, this.mcNalezny == null ? 1 : 2,
                (object)this.kwartalNalezny ?? DBNull.Value, DbType.Int16, this.kwartalNalezny == null ? 1 : 2,
                (object)this.syWaluty ?? DBNull.Value, DbType.AnsiString, this.syWaluty == null ? 1 : this.syWaluty.Length,
                new Paczka((object)this.kursDoWalutyBilansowej ?? DBNull.Value, 10, 5), DbType.Decimal, 5,
                new Paczka((object)this.wartoscBilansowa ?? DBNull.Value, 16, 2), DbType.Decimal, 5,
                new Paczka((object)this.kursDoWalutyLP ?? DBNull.Value, 10, 5), DbType.Decimal, 5,
                new Paczka((object)this.wartoscWalutyLP ?? DBNull.Value, 16, 2), DbType.Decimal, 5,
                (object)this.symbDokPlac ?? DBNull.Value, DbType.AnsiString, this.symbDokPlac == null ? 1 : this.symbDokPlac.Length,
                (object)this.nrDokumZrodlo ?? DBNull.Value, DbType.AnsiString, this.nrDokumZrodlo == null ? 1 : this.nrDokumZrodlo.Length,
                (object)this.pochodzenieEtap ?? DBNull.Value, DbType.AnsiString, this.pochodzenieEtap == null ? 1 : this.pochodzenieEtap.Length,
                (object)this.kolejnoscObliczania ?? DBNull.Value, DbType.Int16, this.kolejnoscObliczania == null ? 1 : 2,
                (object)this.kolejnoscPotracania ?? DBNull.Value, DbType.Int16, this.kolejnoscPotracania == null ? 1 : 2,
                (object)this.iloscDniPracy ?? DBNull.Value, DbType.Int16, this.iloscDniPracy == null ? 1 : 2,
                new Paczka((object)this.dniRobAbsencji ?? DBNull.Value, 7, 4), DbType.Decimal, 5,
                new Paczka((object)this.godzRobAbsencji ?? DBNull.Value, 8, 4), DbType.Decimal, 5,
                (object)this.indeksK ?? DBNull.Value, DbType.Int32, this.indeksK == null ? 1 : 4,
                upr.Login, DbType.AnsiString, upr.Login.Length);
                    // This is reached only when PolBezW returns without throwing, so wynik now
                    // matches the stored row.
                    wykonano = true;
                }
                catch (Exception)
                {
                    // On the fiftieth failed attempt the bare throw re-raises the original
                    // exception, with its stack trace, to the caller, and no row has been written
                    // by this call.
                    if (wykrJuzWykonczan >= 50)
                        throw;
                    // Every exception before the last attempt, whatever its cause, moves on to the next position number.
                    // This covers the case where another writer took the same number between the
                    // MAX read and the insert.
                    wynik++;
                }
            }

            // After a successful insert this is the position number actually used, which can be
            // higher than the first MAX+1 guess.
            return wynik;
        }

        public static void ZmienPodstDodat(int nrEwid, char typUmowy, string nrUmowy, char podstDodat)
        {
            string sql =
@"UPDATE	KPWyplatySkladniki
SET		PodstDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";
            baza.PolBezW(sql, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, podstDodat, DbType.AnsiStringFixedLength, 1);
        }

        public static void ZmienRokMcKwartalNaleznyDlaSkladnika(int okresO, char rejestr, RokMiesiac rokMiesiac, 
            int nrListy, string kodSkPl, int nowyRokNal, int nowyMcNal, int nowyKwartalNal)
        {
            string sql =
@"UPDATE KPWyplatySkladniki
SET	RokNalezny = @6,
	McNalezny = @7,
	KwartalNalezny = @8
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND RokObrach = @2
	AND McObrach = @3
	AND NrListy = @4
	AND KodSkPl = @5";
            baza.PolBezW(sql, 
                okresO, DbType.Int16, 2, 
                rejestr, DbType.AnsiStringFixedLength, 1, 
                rokMiesiac.Rok, DbType.Int16, 2, 
                rokMiesiac.Miesiac, DbType.Int16, 2, 
                nrListy, DbType.Int16, 2, 
                kodSkPl, DbType.AnsiString, kodSkPl.Length,
                nowyRokNal, DbType.Int16, 2, 
                nowyMcNal, DbType.Int16, 2,
                nowyKwartalNal, DbType.Int16, 2);
        }

        /// <summary>
        /// Sprawdzenie czy istnieja wyplaty dla podanej umowy
        /// </summary>
        /// <param name="nrEwid"></param>
        /// <param name="nrUmowy"></param>
        /// <param name="typUmowy"></param>
        /// <returns></returns>
        public static bool SprawdzCzySaWyplaty(int nrEwid, string nrUmowy, char typUmowy)
        {
            // Only rows with NrListy greater than zero count, so rows for this contract with
            // NrListy of zero or below give false. The result is true as soon as at least one such
            // row exists.
            return baza.PolDajInt(
@"select	count (*)
from	KPWyplatySkladniki 
where	NrEwid=@0 and NrUmowy=@1 and TypUmowy=@2 and NrListy>0",
                nrEwid, DbType.Int32, 4, nrUmowy, DbType.String, nrUmowy.Length, typUmowy.ToString(), DbType.String, 1) > 0;
        }

        /// <summary>
        /// Sprawdza czy istnieja jakiekolwiek wyplaty danej osoby
        /// </summary>
        /// <param name="nrEwid"></param>
        /// <returns></returns>
        public static bool CzyIstniejeOsoba(int nrEwid)
        {
            // Unlike SprawdzCzySaWyplaty, this applies no NrListy condition, so any row for the
            // employee, on any list or contract, gives true.
            return baza.PolDajInt(
@"select	count (*)
from	KPWyplatySkladniki 
where	NrEwid=@0",
                nrEwid, DbType.Int32, 4) > 0;
        }

        public static string DajMaksymalnyEtapDlaRejestruOsoby(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, int nrEwid, string nrUmowy)
        {
            string sql =
@"SELECT	MAX(PochodzenieEtap)
FROM	KPWyplatySkladniki Skl
WHERE	Skl.OkresO = @0
    AND	Skl.RejestrLP = @1
	AND	Skl.RokObrach = @2
	AND	Skl.McObrach = @3
	AND	Skl.NrListy = @4
	AND Skl.NrEwid = @5
	" + (nrUmowy != null ? "AND NrUmowyWyplaty = @6" : "");
            // Stays null unless the single result row holds a non-NULL value.
            string wynik = null;
            // The aggregate query returns at most one row, so only one Read is needed; the using
            // block disposes the reader before the method returns.
            using (IDataReader rdr = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4, nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length))
                if (rdr.Read())
                    if (!rdr.IsDBNull(0))
                        wynik = rdr.GetString(0);
            return wynik;
        }

        public static string DajMaksymalnyEtapDlaRejestru(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, string nrUmowy = null)
        {
            string sql =
@"SELECT	MAX(PochodzenieEtap)
FROM	KPWyplatySkladniki Skl
WHERE	Skl.OkresO = @0
    AND	Skl.RejestrLP = @1
	AND	Skl.RokObrach = @2
	AND	Skl.McObrach = @3
	AND	Skl.NrListy = @4
	" + (nrUmowy != null ? "AND NrUmowyWyplaty = @5" : "");
            // Stays null when the list has no rows or every matching PochodzenieEtap is NULL.
            string wynik = null;
            using (IDataReader rdr = baza.PolDajDataReader(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length))
                if (rdr.Read())
                    if (!rdr.IsDBNull(0))
                        wynik = rdr.GetString(0);
            return wynik;
        }

        public static void WycofajEtapListyPlac3x(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, int nrEwid, string nrUmowy)
        {
            string sql =
@"UPDATE	KPWyplatySkladniki
SET		PochodzenieEtap = '20'
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	(@6 IS NULL 
		OR NrUmowyWyplaty = @6)
	AND	('40' > PochodzenieEtap AND PochodzenieEtap > '30')";
            baza.PolBezW(sql, okresO, DbType.Int16, 2, 
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2, 
                rokMiesiac.Miesiac, DbType.Int16, 2, 
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4, 
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
        }

        /// <summary>
        /// Deletes the employee's rows whose PochodzenieEtap is from '20' inclusive up to but not
        /// including '30' as text. That range covers both genuine '2x' codes and rows just
        /// relabelled to '20' by WycofajEtapListyPlac3x. A null nrUmowy widens the delete to every
        /// contract of the employee on the list, as in the 3x method.
        /// </summary>
        public static void WycofajEtapListyPlac2x(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, int nrEwid, string nrUmowy)
        {
            string sql =
@"DELETE FROM   KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	(@6 IS NULL 
		OR NrUmowyWyplaty = @6)
	AND	('30' > PochodzenieEtap AND PochodzenieEtap >= '20')";
            baza.PolBezW(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
        }

        public static void WycofajEtapListyPlac1x(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, int nrEwid, string nrUmowy)
        {
            string sql =
@"DELETE FROM   KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	NrUmowyWyplaty = @6
	AND	('20' > PochodzenieEtap AND PochodzenieEtap > '10')";
            baza.PolBezW(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
        }

        /// <summary>
        /// Deletes only rows tagged exactly '10' for one employee and contract on the list. The
        /// contract is matched by plain equality, as in the 1x method.
        /// </summary>
        public static void WycofajEtapListyPlac10(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, int nrEwid, string nrUmowy)
        {
            string sql =
@"DELETE FROM   KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	NrUmowyWyplaty = @6
	AND	PochodzenieEtap = '10'";
            baza.PolBezW(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
        }

        /// <summary>
        /// Deletes only rows tagged exactly '01' or '02'. It uses the same list, employee and
        /// contract filter as the 1x and 10 methods.
        /// </summary>
        public static void WycofajEtapListyPlac0x(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, int nrEwid, string nrUmowy)
        {
            string sql =
@"DELETE FROM   KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	NrUmowyWyplaty = @6
	AND	(PochodzenieEtap = '01'
        OR PochodzenieEtap = '02')";
            baza.PolBezW(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
        }

        /// <summary>
        /// Deletes every row on the list for all employees, contracts and stages. No stage or
        /// employee filter is applied.
        /// </summary>
        public static void UsunWszystkieSkladnikiListyPlac(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy)
        {
            string sql =
@"DELETE FROM   KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4";
            baza.PolBezW(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2);
        }

        /// <summary>
        /// Deletes every row with the given component code on the list, across all employees and
        /// stages. kodSkladnika must be non-null because its Length is read.
        /// </summary>
        public static void UsunSkladnikZListyPlac(int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, string kodSkladnika)
        {
            string sql =
@"DELETE FROM   KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
    AND KodSkPl = @5";
            baza.PolBezW(sql, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                kodSkladnika, DbType.AnsiString, kodSkladnika.Length);
        }
        /// <summary>
        /// Deletes one employee's rows on a list that have the given PodstDodat and exact
        /// PochodzenieEtap and whose KodSkPl is in skladnikiDoUsuniecia. pochodzenieEtap must be
        /// non-null because its Length is read.
        /// </summary>
        public static void UsunListeSkladnikowZEtapu(int  nrEwid, int okresO, char rejestr, RokMiesiac rokMiesiac,
            int nrListy, char  podstDodat, string  pochodzenieEtap, string[] skladnikiDoUsuniecia)
        {
            // A null or empty array does nothing. This also keeps the SQL from ever containing an
            // empty "IN ()" list.
            if (skladnikiDoUsuniecia != null && skladnikiDoUsuniecia.Length != 0)
            {
                // These eight triples bind to @0 to @7 in the order the WHERE clause uses them;
                // the code triples appended below must come after them.
                List<object> parametry = new List<object>
                {
                    nrEwid, DbType.Int32, 4, okresO, DbType.Int16, 2,
                    rejestr, DbType.AnsiStringFixedLength, 1,
                    rokMiesiac.Rok, DbType.Int16, 2,
                    rokMiesiac.Miesiac, DbType.Int16, 2,
                    nrListy, DbType.Int16, 2,
                    podstDodat, DbType.AnsiStringFixedLength, 1,
                    pochodzenieEtap, DbType.AnsiString, pochodzenieEtap.Length
                };
                // Holds one placeholder name per code, so each code is bound as its own parameter
                // instead of being pasted into the SQL text.
                string[] nazwyParametrow = new string[skladnikiDoUsuniecia.Length];
                for (int i = 0; i < skladnikiDoUsuniecia.Length; i++)
                {
                    // A null entry is turned into an empty string so that Length can be read; it
                    // then matches only an empty KodSkPl.
                    string kod = skladnikiDoUsuniecia[i] ?? string.Empty;
                    // Numbering starts at 8 because @0 to @7 are already taken by the fixed
                    // filter.
                    nazwyParametrow[i] = "@" + (8 + i);
                    parametry.Add(kod);
                    parametry.Add(DbType.AnsiString);
                    // Math.Max keeps the declared size at 1 or more, even for the empty string
                    // that replaces a null entry.
                    parametry.Add(Math.Max(kod.Length, 1));
                }
                // With three codes this gives "(@8,@9,@10)", and the code triples added in the
                // loop line up with those numbers.
                string skladnikiSql = "(" + string.Join(",", nazwyParametrow) + ")";
                string sql =
    @"DELETE FROM   KPWyplatySkladniki
WHERE	NrEwid=@0
    AND OkresO = @1
	AND	RejestrLP = @2
	AND	RokObrach = @3
	AND	McObrach = @4
	AND	NrListy = @5
    AND PodstDodat = @6
    AND PochodzenieEtap = @7
    AND KodSkPl IN " + skladnikiSql;
                // ToArray flattens the list into the same value, type, size sequence that the
                // other calls pass inline.
                baza.PolBezW(sql, parametry.ToArray());
            }
        }

        /// <summary>
        /// Returns every column of the employee's rows in one billing month that match the contract
        /// type and component code, as a DataTable. NrListy is not in the filter, so rows from all
        /// lists of that month are included. kodSkladnika must be non-null because its Length is
        /// read.
        /// </summary>
        public static DataTable DajWierszeNrEwidKodSkladnika(int okresO, char rejestrLP, int rokObrach, int mcObrach, int nrEwid, char typUmowy,
            string kodSkladnika, int nrAbsencji)
        {
            return baza.PolDajDT_DA(
                @"select * from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrEwid=@4 AND TypUmowy=@5 and KodSkPl=@6",
                okresO, DbType.Int16, 16, rejestrLP, DbType.StringFixedLength, 1, rokObrach, DbType.Int16, 16, mcObrach, DbType.Int16, 16, nrEwid, DbType.Int32, 32, typUmowy, DbType.StringFixedLength, 1, kodSkladnika, DbType.AnsiString, kodSkladnika.Length);
        }
    }
}
