/*
 * Reads payroll component rows from KPWyplatySkladniki, either as objects built by
 * DataRow2KPWyplatySkladniki or as the sum of one component for one employee over a list, a month
 * or a year. Every sum picks a value column per row: WartoscLP when the component's RodzajMiaryEw
 * in XSlSkPl is not 'W', otherwise WartoscBilansowa when walutaSumowania is 'B' and
 * WartoscWalutyLP for any other character. The month and year sums join KPWyplatyRejestr on the
 * five list key columns and count only lists whose Etap compares as at least '20'. Every query
 * goes through the shared static baza, with value, DbType and size groups given in placeholder
 * order, and every sum returns 0 when nothing matches.
 */
#region Using directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Skladniki;
using Infra.Standardy;
using Infra.Validators;
using Infra.Typy;

#endregion

namespace Infra.KP.Dziedzinowa
{
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {
        #region Metody

        /// <summary>
        /// Zwraca obiekty dla danego pracownika, danego skladnika w wybranej liście i RR mm
        /// </summary>
        /// <param name="okresO">okres płatniczy</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="nrListy">numer listy</param>
        /// <param name="kodSkl">kod składnika listGowego płac</param>
        /// <returns>tabela obiektów</returns>
        public static KPWyplatySkladniki[] DajObiektyDlaSkladnika(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodSkl)
        {
            // Stays null unless at least one row matches, so callers get null rather than an empty
            // array.
            KPWyplatySkladniki[] obiekty = null;
            // Matches on the full list key (OkresO, RejestrLP, RokObrach, McObrach, NrListy) plus
            // the component code, without filtering by employee, so rows of every employee on that
            // list come back.
            string zapytanie = @"SELECT *
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	KodSkPl = @5";

            // Each group of three arguments is value, DbType and size, in the order of the @0, @1…
            // placeholders. kodSkl must not be null, since its Length gives the parameter size.
            DataTable tabela = baza.PolDajDT_DA(zapytanie,
                okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                kodSkl, DbType.AnsiString, kodSkl.Length
                );
            if (tabela.Rows.Count > 0)
            {
                // Every row is turned into an object by DataRow2KPWyplatySkladniki, in the order
                // the query returns them.
                obiekty = (from DataRow rw_ in tabela.AsEnumerable() select DataRow2KPWyplatySkladniki(rw_)).ToArray(); ;
            }
            return obiekty;
        }

        /// <summary>
        /// Metoda służy utworzeniu obiektów z DS typu KPWyplatySkladniki dla w,w okresu.
        /// Zastosowanie: wyliczenie wypłaty dla pracowników w wyplatazasilku ktorych moze byc kilka w obrębie jednego zasikku.
        /// </summary>
        public static KPWyplatySkladniki DajObiektDlaZasilku(int nrEwid, char typUmowy, int nrAbsencji, string pKodSkPl, DateTime pOkresZasilkuOd, DateTime pOkresZasilkuDo)
        {

            // Identifies one benefit payment by employee, contract type, absence number, component
            // code and the exact start and end dates of the benefit period.
            string zapytanie = @"SELECT	*
                        FROM	KPWyplatySkladniki
                        WHERE	NrEwid = @0
	                        AND	TypUmowy = @1
	                        AND	NrAbsencji = @2
                            and KodSkPl= @3
                            and OkresAbsOd=@4
                            and OkresAbsDo=@5"
            ;
            // pKodSkPl must not be null, because its Length gives the parameter size.
            DataTable tabela = baza.PolDajDT_DA(zapytanie,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrAbsencji, DbType.Int32, 4,
                pKodSkPl, DbType.AnsiString, pKodSkPl.Length,
                pOkresZasilkuOd, DbType.DateTime,10,
                pOkresZasilkuDo, DbType.DateTime,10
                );

            // No matching row gives null, which callers must handle.
            if (tabela == null || tabela.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is converted, even if several match the same key.
            return DataRow2KPWyplatySkladniki((DataRow)tabela.Rows[0]);
        }

        /// <summary>
        /// Zwraca decimal, będący podsumowaniem danego składnika listy płac z danej listy płac
        /// </summary>
        /// <param name="nrEwid">numer pracownika</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="nrListy">numer listy</param>
        /// <param name="kodSkl">kod składnika listGowego płac</param>
        /// <param name="walutaSumowania">filtr na walutę</param>
        /// <returns></returns>
        public static Decimal SumujSkladnikZJednejListy_SS_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, String kodSkl, char walutaSumowania)
        {
            // Returned unchanged when the query yields no row or a NULL sum.
            Decimal wartosc = 0;
            // Example: a row whose component has RodzajMiaryEw 'W', with walutaSumowania 'B', adds
            // WartoscBilansowa; the same row with 'P' adds WartoscWalutyLP; a row whose component
            // is not 'W' adds WartoscLP whatever the currency character is.
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @6 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
WHERE	RejestrLP = @0
	AND	RokObrach = @1
	AND	McObrach = @2
	AND	NrListy = @3
	AND	NrEwid = @4
	AND	KodSkPl = @5";

            // walutaSumowania is passed last because it fills @6, the placeholder used inside the
            // CASE.
            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                walutaSumowania, DbType.AnsiStringFixedLength, 1
                ))
            {
                if (rekord.Read())
                {
                    // SUM over no rows gives NULL, so this check is what makes an empty list come
                    // back as 0.
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }
        public static decimal SumujSkladnikZJednejListy_SS_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, String kodSkl,
            char walutaSumowania, char podstDodat)
        {
            Decimal wartosc = 0;
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @7 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
WHERE	RejestrLP = @0
	AND	RokObrach = @1
	AND	McObrach = @2
	AND	NrListy = @3
	AND	NrEwid = @4
	AND	KodSkPl = @5
    AND PodstDodat=@6";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                podstDodat, DbType.AnsiStringFixedLength,1,
                walutaSumowania, DbType.AnsiStringFixedLength, 1
                ))
            {
                if (rekord.Read())
                    if (!rekord.IsDBNull(0))
                        wartosc = rekord.GetDecimal(0);
            }

            return wartosc;
        }
        public static decimal SumujSkladnikZJednejListy_SS_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, String kodSkl,
            char walutaSumowania,char podstDodat,string nrUmowyWyplaty)
        {
            Decimal wartosc = 0;
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @8 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
WHERE	RejestrLP = @0
	AND	RokObrach = @1
	AND	McObrach = @2
	AND	NrListy = @3
	AND	NrEwid = @4
	AND	KodSkPl = @5
    AND PodstDodat=@6
    AND NrUmowyWyplaty=@7";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                podstDodat, DbType.AnsiStringFixedLength, 1,
                nrUmowyWyplaty, DbType.AnsiString, nrUmowyWyplaty.Length,
                walutaSumowania.ToString(),DbType.String,walutaSumowania.ToString().Length
                ))
            {
                if (rekord.Read())
                    if (!rekord.IsDBNull(0))
                        wartosc = rekord.GetDecimal(0);
            }

            return wartosc;
        }

        /// <summary>
        /// Zwraca decimal, będący podsumowaniem danego składnika listy płac z danego miesiąca kalendarzowego
        /// </summary>
        /// <param name="nrEwid">numer pracownika</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="kodSkl">kod składnika listGowego płac</param>
        /// <param name="walutaSumowania">filtr na walutę</param>
        /// <param name="nrListyDoPominiecia">lista, którą należy pominąć przy sumowaniu (np. ta dla której robi się raport PPL)</param>
        /// <returns></returns>
        public static Decimal SumujSkladnikZMcaKal_SS_MK(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, String kodSkl, char walutaSumowania,
            Int32? nrListyDoPominiecia)
        {
            // Calendar-month sum with no description filter: null for opisPozycji drops the
            // OpisPzycji condition from the query.
            return SumujSkladnikZMcaKal_SSO_MK(nrEwid, rejestr, rokMiesiac, kodSkl, walutaSumowania, null, nrListyDoPominiecia);
        }

        /// <summary>
        /// Zwraca decimal, będący podsumowaniem danego składnika listy płac z danego miesiąca kalendarzowego
        /// </summary>
        /// <param name="nrEwid">numer pracownika</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="kodSkl">kod składnika listGowego płac</param>
        /// <param name="walutaSumowania">filtr na walutę</param>
        /// <param name="opisPozycji">opis pozycji</param>
        /// <param name="nrListyDoPominiecia">lista, którą należy pominąć przy sumowaniu (np. ta dla której robi się raport PPL)</param>
        /// <returns></returns>
        public static Decimal SumujSkladnikZMcaKal_SSO_MK(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, String kodSkl, char walutaSumowania,
            string opisPozycji, Int32? nrListyDoPominiecia)
        {
            Decimal wartosc = 0;
            // The month is taken from the register's DataWyplaty, not from the list's settlement
            // month. The description and excluded-list conditions are added only when their
            // arguments are given; when nrListyDoPominiecia is 5, rows from list 5 are left out.
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @3
	AND DATEPART(MONTH, Rej.DataWyplaty) = @4
	AND Rej.Etap >= '20'
    " + (opisPozycji != null ? "AND Wyp.OpisPzycji = @6" : "") + @"
    " + (nrListyDoPominiecia.HasValue ? "AND Wyp.NrListy <> @7" : "");

            // All eight parameter groups are always passed, even when a condition is left out of
            // the text. A missing value is sent as DBNull with size 1, so the placeholders keep
            // their numbers @6 and @7.
            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1,
                opisPozycji ?? (object)DBNull.Value, DbType.AnsiString, opisPozycji == null ? 1 : opisPozycji.Length,
                nrListyDoPominiecia.HasValue ? (object)nrListyDoPominiecia.Value : DBNull.Value, DbType.Int32,
                    nrListyDoPominiecia.HasValue ? 4 : 1
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Zwraca decimal, będący podsumowaniem danego składnika listy płac z danego miesiąca obrachunkowego, z wyłączeniem jednej konkretnej listy
        /// </summary>
        /// <param name="nrEwid">numer pracownika</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="kodSkl">kod składnika listGowego płac</param>
        /// <param name="walutaSumowania">filtr na walutę</param>
        /// <param name="pListaDoPominiecia">lista, którą należy pominąć przy sumowaniu (np. ta dla której robi się raport PPL)</param>
        /// <returns></returns>
        public static Decimal SumujSkladnikZMcaObrach_SS_MO(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, String kodSkl, 
            char walutaSumowania, Int32 pListaDoPominiecia)
        {
            Decimal wartosc = 0;
            // Filters on the list's settlement year and month (RokObrach, McObrach) and always
            // leaves out the list pListaDoPominiecia. Unlike the calendar-month variant, this list
            // number is required and not optional.
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' 
              THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	Wyp.RokObrach = @3
	AND Wyp.McObrach = @4
    and wyp.NrListy <> @6 
	AND Rej.Etap >= '20'";

            // The list to leave out fills @6, after the currency character at @5.
            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1,
                pListaDoPominiecia, DbType.Int16, 16
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }
        public static decimal SumujSkladnikZMcaObrach_SS_MO(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, String kodSkl, 
            char walutaSumowania, Int32 pListaDoPominiecia, char podstDodat)
        {
            Decimal wartosc = 0;
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' 
              THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	Wyp.RokObrach = @3
	AND Wyp.McObrach = @4
    and wyp.NrListy <> @6 
    AND Wyp.PodstDodat = @7
	AND Rej.Etap >= '20'";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1,
                pListaDoPominiecia, DbType.Int16, 16,
                podstDodat, DbType.AnsiStringFixedLength, 1
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Zwraca decimal, będący podsumowaniem danego składnika listy płac z danego miesiąca naliczonego, z wyłączeniem jednej konkretnej listy
        /// </summary>
        /// <param name="nrEwid">numer pracownika</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="kodSkl">kod składnika listGowego płac</param>
        /// <param name="walutaSumowania">filtr na walutę</param>
        /// <param name="nrListyDoPominiecia">lista, którą należy pominąć przy sumowaniu (np. ta dla której robi się raport PPL)</param>
        /// <returns></returns>
        public static Decimal SumujSkladnikZMcaNal_SS_MN(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, String kodSkl, char walutaSumowania,
            Int32? nrListyDoPominiecia)
        {
            Decimal wartosc = 0;
            // Filters on the due year and month columns (RokNalezny, McNalezny) instead of the
            // settlement or payment month. The excluded-list condition is appended only when
            // nrListyDoPominiecia has a value.
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	Wyp.RokNalezny = @3
	AND Wyp.McNalezny = @4
	AND Rej.Etap >= '20'
    " + (nrListyDoPominiecia.HasValue ? "AND Wyp.NrListy <> @6" : "");

            // The excluded list is always sent as @6, as DBNull with size 1 when absent, so the
            // placeholder count does not depend on the filter.
            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1,
                nrListyDoPominiecia.HasValue ? (object)nrListyDoPominiecia.Value : DBNull.Value, DbType.Int32,
                    nrListyDoPominiecia.HasValue ? 4 : 1
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }
        public static Decimal SumujSkladnikZMcaNal_SS_MN1(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, String kodSkl, char walutaSumowania,
            char pPodstDodat)
        {
            Decimal wartosc = 0;
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	Wyp.RokNalezny = @3
	AND Wyp.McNalezny = @4
    AND Wyp.PodstDodat = @6
	AND Rej.Etap >= '20'";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1,
                pPodstDodat,DbType.StringFixedLength,1

                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Sums a whole calendar year, chosen by the year of the register's DataWyplaty, across all
        /// lists that passed the Etap threshold.
        /// </summary>
        public static decimal SumujSkladnikZRokuKal_SS_RK(Int32 nrEwid, char rejestr, int rok, String kodSkl, char walutaSumowania)
        {
            decimal wartosc = 0;
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @4 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @3
	AND Rej.Etap >= '20'";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rok, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Sums a whole settlement year by the list's RokObrach, whatever the payment date.
        /// </summary>
        public static decimal SumujSkladnikZRokuObrach_SS_RO(Int32 nrEwid, char rejestr, int rok, String kodSkl, char walutaSumowania)
        {
            decimal wartosc = 0;
            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @4 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	Wyp.RokObrach = @3
	AND Rej.Etap >= '20'";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rok, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Sums a whole due year by the row's RokNalezny. A row can count toward a due year that
        /// differs from its settlement or payment year.
        /// </summary>
        public static decimal SumujSkladnikZRokuNal_SS_RN(Int32 nrEwid, char rejestr, int rok, String kodSkl, char walutaSumowania)
        {
            decimal wartosc = 0;

            string zapytanie = @"SELECT	SUM( CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @4 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END )
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl = @2
	AND	Wyp.RokNalezny = @3
	AND Rej.Etap >= '20'";

            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                rok, DbType.Int16, 2,
                walutaSumowania, DbType.AnsiStringFixedLength, 1
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Zwraca sumę wartości składników należących do danego klucza z danej listy, przy czym składniki będące potrąceniami są odejmowane
        /// </summary>
        /// <param name="nrEwid">numer pracownika</param>
        /// <param name="rejestr">konkretny rejestr</param>
        /// <param name="rokMiesiac">rok i miesiąc</param>
        /// <param name="nrListy">numer listy</param>
        /// <param name="kodKlucza">dany klucz (ZUS, US...)</param>
        /// <param name="walutaSumowania">filtr na walutę</param>
        /// <param name="nrumowywyplaty">numer kolejny umowy, ktora ma byc wyplacona</param>
        /// <returns>wartość</returns>
        public static decimal SumujSkladnikNalDoKluczaListy_SK_LP(Int32 nrEwid, char rejestr, RokMiesiac rokMiesiac, Int32 nrListy,
            String kodKlucza, char walutaSumowania, string nrumowywyplaty="")
        {
            // Stays 0 when no component of the key has rows on this list.
            decimal wartosc = 0;
            // The inner query takes the same per-row value as the other sums and counts how many
            // KPOpisKlZal entries tie the row's component to key '0000003'. The outer SUM adds
            // rows with count 0 and subtracts the rest. Example: a 100 row outside that key and a
            // 30 row inside it give 100 - 30 = 70. Only components listed under kodKlucza in
            // KPOpisKlZal are included, and the contract-number condition is added only when
            // nrumowywyplaty is not empty.
            string zapytanie = string.Format(@"SELECT	SUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)
FROM    (
            SELECT	CASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @6 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc,
                    (SELECT	COUNT(*)
					FROM	KPOpisKlZal KlZalWew
					WHERE	KlZalWew.KodKlucza = '0000003'
						AND	KlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie
            FROM	KPWyplatySkladniki Wyp
            INNER JOIN	XSlSkPl SkPl
	            ON	Wyp.KodSkPl = SkPl.KodSkl
            WHERE	Wyp.RejestrLP = @0
	            AND	Wyp.RokObrach = @1
	            AND	Wyp.McObrach = @2
	            AND	Wyp.NrListy = @3
	            AND	Wyp.NrEwid = @4
	            AND	Wyp.KodSkPl IN (SELECT	KodSkl
						            FROM	KPOpisKlZal
						            WHERE	KPOpisKlZal.KodKlucza = @5)
                {0}
        ) Wartosci",nrumowywyplaty == "" ? "" : "and Wyp.nrumowywyplaty = @7 ");

            
            // nrumowywyplaty is always passed as @7, even when the condition is left out. It must
            // not be null, since its Length gives the parameter size.
            using (IDataReader rekord = baza.PolDajDataReader(zapytanie,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                kodKlucza, DbType.AnsiString, kodKlucza.Length,
                walutaSumowania, DbType.AnsiStringFixedLength, 1,
                nrumowywyplaty, DbType.AnsiString, nrumowywyplaty.Length
                ))
            {
                if (rekord.Read())
                {
                    if (!rekord.IsDBNull(0))
                    {
                        // A result of 0 can mean no rows, or positive and subtracted values that
                        // cancel out.
                        wartosc = rekord.GetDecimal(0);
                    }
                }
            }

            return wartosc;
        }
        #endregion Metody
    }
}
