/*
 * Static read-only queries over KPWyplatySkladniki. They return scalar sums of component values or
 * absence hours for one employee and register, rows copied into a caller's DataTable, or a single
 * correction value. Each method builds SQL text with numbered placeholders. It hands that text to
 * the shared baza object, together with value/DbType/size triples in placeholder order, either as
 * a data reader or as a fill of a named table in a DataSet. The sum methods differ mainly in which
 * period columns they filter on, and in whether they join KPWyplatyRejestr to require an Etap of
 * at least '20'. No method keeps state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.Dziedzinowa
{
	public partial class KPWyplatySkladniki : IKlasaDziedzinowa
	{
		#region Programisty

		/// <summary>
		/// Sums WartoscBilansowa of one employee's components on a single list, identified by
		/// register, settlement year and month, and list number. There is no join to
		/// KPWyplatyRejestr here, so unlike the period sums below, no Etap condition applies.
		/// </summary>
		public static decimal SumujSkladnikZJednejListyKodPrzych_SP_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodPrzych)
		{
			// When @5 carries a code, only components with that KodPrzych count, and the left join
			// lets them through even without a KPSlRodzPrzy entry. When @5 is NULL, the TypPodatku
			// = 'Z' test needs a matching KPSlRodzPrzy row, so in that branch the left join
			// behaves like an inner one.
			const string zapytanie = @"SELECT	SUM (Wyp.WartoscBilansowa)
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
LEFT OUTER JOIN	KPSlRodzPrzy SlRodzPrzych
	ON	SkPl.KodPrzych = SlRodzPrzych.KodPrzych
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.RokObrach = @1
	AND	Wyp.McObrach = @2
	AND	Wyp.NrListy = @3
	AND	Wyp.NrEwid = @4
	AND	(	(@5 IS NOT NULL
			AND SkPl.KodPrzych = @5)
		OR	(@5 IS NULL 
			AND SkPl.KodPrzych IS NOT NULL 
			AND SlRodzPrzych.TypPodatku = 'Z'))";

			// Stays 0 when no row matches, because SUM over an empty set yields NULL rather than
			// zero.
			decimal sumaPkt = 0;
			// A null kodPrzych is sent as DBNull with size 1, which switches the query to the
			// TypPodatku branch; otherwise the size is the code length, e.g. "ABC" gives 3.
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, nrEwid, DbType.Int32, 4, kodPrzych ?? (object) DBNull.Value, DbType.AnsiString, kodPrzych == null ? 1 : kodPrzych.Length))
			{
				// An aggregate without GROUP BY returns exactly one row, so a single Read is
				// enough.
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Same sum as the list variant, but across every list whose register entry has a payment
		/// date (DataWyplaty) in the given calendar year and month. Etap must be at least '20', and
		/// it is compared as a string.
		/// </summary>
		public static decimal SumujSkladnikKodPrzychZMcaKal_SP_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza)
		{
			const string zapytanie = @"SELECT	SUM (Wyp.WartoscBilansowa)
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
LEFT OUTER JOIN	KPSlRodzPrzy SlRodzPrzych
	ON	SkPl.KodPrzych = SlRodzPrzych.KodPrzych
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	(	(@2 IS NOT NULL
			AND SkPl.KodPrzych = @2)
		OR	(@2 IS NULL 
			AND SkPl.KodPrzych IS NOT NULL 
			AND SlRodzPrzych.TypPodatku = 'Z'))
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @3
	AND DATEPART(MONTH, Rej.DataWyplaty) = @4
	AND Rej.Etap >= '20'";

			decimal sumaPkt = 0;
			// The triples go in the order register, employee, code, year, month, matching @0 to
			// @4. This differs from the list variant, so any change to the query text needs the
			// same reordering here.
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza ?? (object) DBNull.Value, DbType.AnsiString, kodKlucza == null ? 1 : kodKlucza.Length, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Like the calendar-month variant, but the month is the settlement period stored on the
		/// component (RokObrach, McObrach) rather than the payment date; the register join still
		/// requires an Etap of at least '20'.
		/// </summary>
		public static decimal SumujSkladnikKodPrzychZMcaObrach_SP_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza)
		{
			const string zapytanie = @"SELECT	SUM (Wyp.WartoscBilansowa)
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
LEFT OUTER JOIN	KPSlRodzPrzy SlRodzPrzych
	ON	SkPl.KodPrzych = SlRodzPrzych.KodPrzych
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	(	(@2 IS NOT NULL
			AND SkPl.KodPrzych = @2)
		OR	(@2 IS NULL 
			AND SkPl.KodPrzych IS NOT NULL 
			AND SlRodzPrzych.TypPodatku = 'Z'))
	AND	Wyp.RokObrach = @3
	AND Wyp.McObrach = @4
	AND Rej.Etap >= '20'";

			decimal sumaPkt = 0;
			// A null kodKlucza selects components by TypPodatku 'Z', as in the list variant.
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza ?? (object) DBNull.Value, DbType.AnsiString, kodKlucza == null ? 1 : kodKlucza.Length, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Year-wide counterpart of the calendar-month sum: any payment date in year rok qualifies,
		/// and rok is sent as Int16.
		/// </summary>
		public static decimal SumujSkladnikKodPrzychZRokuKal_SP_RK(int nrEwid, char rejestr, int rok, string kodKlucza)
		{
			const string zapytanie = @"SELECT	SUM (Wyp.WartoscBilansowa)
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
LEFT OUTER JOIN	KPSlRodzPrzy SlRodzPrzych
	ON	SkPl.KodPrzych = SlRodzPrzych.KodPrzych
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	(	(@2 IS NOT NULL
			AND SkPl.KodPrzych = @2)
		OR	(@2 IS NULL 
			AND SkPl.KodPrzych IS NOT NULL 
			AND SlRodzPrzych.TypPodatku = 'Z'))
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @3
	AND Rej.Etap >= '20'";

			decimal sumaPkt = 0;
            using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza ?? (object) DBNull.Value, DbType.AnsiString, kodKlucza == null ? 1 : kodKlucza.Length, rok, DbType.Int16, 2))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Year-wide counterpart of the settlement-month sum, filtering only on RokObrach.
		/// </summary>
		public static decimal SumujSkladnikKodPrzychZRokuObrach_SP_RO(int nrEwid, char rejestr, int rok, string kodKlucza)
		{
			const string zapytanie = @"SELECT	SUM (Wyp.WartoscBilansowa)
FROM	KPWyplatySkladniki Wyp
INNER JOIN	XSlSkPl SkPl
	ON	Wyp.KodSkPl = SkPl.KodSkl
LEFT OUTER JOIN	KPSlRodzPrzy SlRodzPrzych
	ON	SkPl.KodPrzych = SlRodzPrzych.KodPrzych
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	(	(@2 IS NOT NULL
			AND SkPl.KodPrzych = @2)
		OR	(@2 IS NULL 
			AND SkPl.KodPrzych IS NOT NULL 
			AND SlRodzPrzych.TypPodatku = 'Z'))
	AND	Wyp.RokObrach = @3
	AND Rej.Etap >= '20'";

			decimal sumaPkt = 0;
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza ?? (object) DBNull.Value, DbType.AnsiString, kodKlucza == null ? 1 : kodKlucza.Length, rok, DbType.Int16, 2))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Sums GodzRobAbsencji for the components assigned to key kodKlucza in KPOpisKlZal on one
		/// list. kodKlucza must not be null, since its Length sizes the parameter, and there is no
		/// NULL branch like the one in the value sums.
		/// </summary>
		public static decimal SumujGodzinyAbsNalDoKluczaListy_SKA_LP(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodKlucza)
		{
			const string zapytanie = @"SELECT	SUM(Wyp.GodzRobAbsencji)
FROM	KPWyplatySkladniki Wyp
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.RokObrach = @1
	AND	Wyp.McObrach = @2
	AND	Wyp.NrListy = @3
	AND	Wyp.NrEwid = @4
	AND	Wyp.KodSkPl IN (SELECT	KodSkl
						FROM	KPOpisKlZal
						WHERE	KPOpisKlZal.KodKlucza = @5)";

			decimal sumaPkt = 0;
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, nrEwid, DbType.Int32, 4, kodKlucza, DbType.AnsiString, kodKlucza.Length))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Sums absence hours for key kodKlucza over all lists of one settlement month whose
		/// register Etap is at least '20'. List nrListyDoPominiecia can optionally be left out.
		/// </summary>
		public static decimal SumujGodzinyAbsNalDoKluczaZMcaObrach_SKA_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, int? nrListyDoPominiecia)
		{
			// The text is built at run time so that the NrListy <> @5 condition is appended only
			// when a list to skip is given.
			string zapytanie = @"SELECT  SUM(Wyp.GodzRobAbsencji)
FROM	KPWyplatySkladniki Wyp
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl IN (SELECT	KodSkl
						FROM	KPOpisKlZal
						WHERE	KPOpisKlZal.KodKlucza = @2)
	AND	Wyp.RokObrach = @3
	AND Wyp.McObrach = @4
	AND Rej.Etap >= '20'
    " + (nrListyDoPominiecia.HasValue ? "AND Wyp.NrListy <> @5" : string.Empty);

			decimal sumaPkt = 0;
			// @5 is always passed. With a value, e.g. 3, it goes as Int32 size 4 and the appended
			// clause drops list 3. Without one it is DBNull size 1, and the query text never
			// refers to it.
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza, DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListyDoPominiecia.HasValue ? nrListyDoPominiecia.Value : (object) DBNull.Value, DbType.Int32, nrListyDoPominiecia.HasValue ? 4 : 1))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Same as the settlement-month hours sum, except that the month comes from the register's
		/// payment date.
		/// </summary>
		public static decimal SumujGodzinyAbsNalDoKluczaZMcaKal_SKA_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, int? nrListyDoPominiecia)
		{
			string zapytanie = @"SELECT	SUM(Wyp.GodzRobAbsencji)
FROM	KPWyplatySkladniki Wyp
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl IN (SELECT	KodSkl
						FROM	KPOpisKlZal
						WHERE	KPOpisKlZal.KodKlucza = @2)
	AND	DATEPART(YEAR, Rej.DataWyplaty) = @3
	AND DATEPART(MONTH, Rej.DataWyplaty) = @4
	AND Rej.Etap >= '20'
    " + (nrListyDoPominiecia.HasValue ? " AND Wyp.NrListy <> @5" : string.Empty);

			decimal sumaPkt = 0;
			using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza, DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListyDoPominiecia.HasValue ? nrListyDoPominiecia.Value : (object)DBNull.Value, DbType.Int32, nrListyDoPominiecia.HasValue ? 4 : 1))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Same hours sum, keyed on the component's due period (RokNalezny, McNalezny) instead of
		/// its settlement or payment month.
		/// </summary>
		public static decimal SumujGodzinyAbsNalDoKluczaZMcaNal_SKA_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, int? nrListyDoPominiecia)
		{
			string zapytanie = @"SELECT	SUM(Wyp.GodzRobAbsencji)
FROM	KPWyplatySkladniki Wyp
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl IN (SELECT	KodSkl
						FROM	KPOpisKlZal
						WHERE	KPOpisKlZal.KodKlucza = @2)	
	AND	Wyp.RokNalezny = @3
	AND Wyp.McNalezny = @4
	AND Rej.Etap >= '20'
    " + (nrListyDoPominiecia.HasValue ? "AND Wyp.NrListy <> @5" : string.Empty);

			decimal sumaPkt = 0;
            using (var dr = baza.PolDajDataReader(zapytanie, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza, DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListyDoPominiecia.HasValue ? nrListyDoPominiecia.Value : (object)DBNull.Value, DbType.Int32, nrListyDoPominiecia.HasValue ? 4 : 1))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) sumaPkt = dr.GetDecimal(0);
				}
			}

			return sumaPkt;
		}

		/// <summary>
		/// Returns WartoscLP of component kodSkl on one list where OpisPzycji is exactly 'Korekta
		/// system'. Only the first row read is used, and the query has no ORDER BY, so when several
		/// rows match the query text does not decide which one. No row or a NULL value gives 0.
		/// </summary>
		public static decimal DajWartoscSkladnikaKorekty(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, int nrEwid, string kodSkl)
		{
			const string zapytanie = @"SELECT	WartoscLP
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	KodSkPl = @6
	AND OpisPzycji = 'Korekta system'";

			decimal wartosc = 0;
			using (var dr = baza.PolDajDataReader(zapytanie, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, nrEwid, DbType.Int32, 4, kodSkl, DbType.AnsiString, kodSkl.Length))
			{
				if (dr.Read())
				{
					if (!dr.IsDBNull(0)) wartosc = dr.GetDecimal(0);
				}
			}

			return wartosc;
		}

		/// <summary>
		/// Loads settlement year, month, value and component code for each row of key kodKlucza
		/// that is due in the given quarter (RokNalezny, KwartalNalezny) and has the given
		/// PodstDodat flag. Only lists with an Etap of at least '20' are included.
		/// </summary>
		public static void DajWierszeKwartalDoAlg8(char rejestr, int nrEwid, string kodKlucza, RokKwartal kwartal, char podstDodat, DataTable dt)
		{
			const string zapytanie = @"SELECT	Wyp.RokObrach, Wyp.McObrach, Wyp.WartoscBilansowa, Wyp.KodSkPl
FROM	KPWyplatySkladniki Wyp
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl IN (SELECT	KodSkl
						FROM	KPOpisKlZal
						WHERE	KPOpisKlZal.KodKlucza = @2)	
	AND	Wyp.RokNalezny = @3
    AND Wyp.KwartalNalezny = @4
    AND	Wyp.PodstDodat = @5
	AND Rej.Etap >= '20'";

			// The rows go to the table named like dt inside dt's DataSet, so dt is reached through
			// its DataSet by name. The quarter's year and number are both sent as Int16.
			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza, DbType.AnsiString, kodKlucza.Length, kwartal.Rok, DbType.Int16, 2, kwartal.Kwartal, DbType.Int16, 2, podstDodat, DbType.AnsiStringFixedLength, 1);
		}

		/// <summary>
		/// Year-wide version of the quarter loader: same columns and conditions, with only
		/// RokNalezny and the PodstDodat flag limiting the due period.
		/// </summary>
		public static void DajWierszeRokNalDoAlg8(char rejestr, int nrEwid, string kodKlucza, int rokNal, char podstdodat, DataTable dt)
		{
			const string zapytanie = @"SELECT	Wyp.RokObrach, Wyp.McObrach, Wyp.WartoscBilansowa, Wyp.KodSkPl
FROM	KPWyplatySkladniki Wyp
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND	Wyp.RokObrach = Rej.RokObrach
	AND	Wyp.McObrach = Rej.McObrach
	AND wyp.NrListy = Rej.NrListy	
WHERE	Wyp.RejestrLP = @0
	AND	Wyp.NrEwid = @1
	AND	Wyp.KodSkPl IN (SELECT	KodSkl
						FROM	KPOpisKlZal
						WHERE	KPOpisKlZal.KodKlucza = @2)	
	AND	Wyp.RokNalezny = @3
    AND	Wyp.podstdodat = @4
	AND Rej.Etap >= '20'";

			baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, rejestr, DbType.AnsiStringFixedLength, 1, nrEwid, DbType.Int32, 4, kodKlucza, DbType.AnsiString, kodKlucza.Length, rokNal, DbType.Int16, 2, podstdodat, DbType.AnsiStringFixedLength, 1);
		}

		/// <summary>
		/// Pobiera wszystkie skladniki dla danych parametrow
		/// </summary>
		public static void DajSkladnikiDoWprowadzaniaDanychDoLP(int okresO, char rejestr, int nrEwid, RokMiesiac rokMiesiac, int nrListy, string nrUmowy, char typUmowy, char waluta, DataTable dt)
		{
			// Each component is tested against three fixed keys through the KlZalBrutto,
			// KlZalPotracenia and KlZalDodatki joins; the matching Sql* column gets the value and
			// the others stay NULL. @8 picks which value: 'W' gives WartoscWalutyLP, anything else
			// gives WartoscBilansowa. SqlInne is filled only when no key matches; it uses that
			// same choice for rows with a SyWaluty and WartoscLP otherwise. WalutaRejestr is ''
			// when there is no SyWaluty, otherwise the register currency for 'W' and the active
			// XFirmaCechy currency for other values.
			const string komendaWyplaty = @"SELECT	Wyp.OkresO, Wyp.RejestrLP, Wyp.RokObrach, Wyp.McObrach, Wyp.NrListy, Wyp.IdPozycjiLP, 
        Wyp.NrEwid, Wyp.NrUmowyWyplaty, Wyp.TypUmowy,
		Wyp.KodSkPl,
        SkPl.NazwaSkr,
        SkPl.SySlowSkPl,
        Wyp.OkresAbsOd,
        Wyp.OkresAbsDo,
		CASE WHEN KlZalBrutto.KodKlucza IS NULL THEN NULL ELSE (CASE WHEN @8 = 'W' THEN Wyp.WartoscWalutyLP ELSE Wyp.WartoscBilansowa END) END SqlBrutto,
		CASE WHEN KlZalPotracenia.KodKlucza IS NULL THEN NULL ELSE (CASE WHEN @8 = 'W' THEN Wyp.WartoscWalutyLP ELSE Wyp.WartoscBilansowa END) END SqlPotracenia,
		CASE WHEN KlZalDodatki.KodKlucza IS NULL THEN NULL ELSE (CASE WHEN @8 = 'W' THEN Wyp.WartoscWalutyLP ELSE Wyp.WartoscBilansowa END) END SqlDodatki,
		CASE WHEN KlZalBrutto.KodKlucza IS NULL AND KlZalPotracenia.KodKlucza IS NULL AND KlZalDodatki.KodKlucza IS NULL THEN (CASE WHEN Wyp.SyWaluty IS NOT NULL AND Wyp.SyWaluty <> '' THEN (CASE WHEN @8 = 'W' THEN Wyp.WartoscWalutyLP ELSE Wyp.WartoscBilansowa END) ELSE Wyp.WartoscLP END) ELSE NULL END SqlInne,
        CASE WHEN KlZalBrutto.KodKlucza IS NULL THEN NULL ELSE Wyp.WartoscWalutyLP END SqlBruttoWyplaty,
		CASE WHEN KlZalPotracenia.KodKlucza IS NULL THEN NULL ELSE Wyp.WartoscWalutyLP END SqlPotraceniaWyplaty,
		CASE WHEN KlZalDodatki.KodKlucza IS NULL THEN NULL ELSE Wyp.WartoscWalutyLP END SqlDodatkiWyplaty,
		CASE WHEN Wyp.SyWaluty IS NOT NULL AND Wyp.SyWaluty <> '' THEN (CASE WHEN @8 = 'W' THEN Rej.SyWaluty ELSE XFirma.SyWaluty END) ELSE '' END AS WalutaRejestr,
		COALESCE(LTRIM(RTRIM(XIndeks.KontoKosztow)), '') + '/' + COALESCE(XIndeks.SyZak, '') + '/' + COALESCE(XIndeks.SyStan, '') + '/' +COALESCE(XIndeks.SyZlec, '') AS IndeksKRozw,
		Wyp.WartoscLP,
		Wyp.SyWaluty,
		Wyp.KursDoWalutyLP,
		Wyp.WartoscBilansowa,
		Wyp.KursDoWalutyBilansowej,
		Wyp.KolejnoscObliczania,
		Wyp.SymbDokPlac,
		Wyp.NrDokumZrodlo,
		Wyp.PochodzenieEtap,
        Wyp.OpisPzycji,
        Wyp.Oper,
        Wyp.DataCzas
FROM	KPWyplatySkladniki Wyp
INNER JOIN  XSlSkPl SkPl
    ON  SkPl.KodSkl = Wyp.KodSkPl
LEFT OUTER JOIN	KPOpisKlZal KlZalBrutto
	ON	KlZalBrutto.KodKlucza = '0000002'
	AND	KlZalBrutto.KodSkl = Wyp.KodSkPl
LEFT OUTER JOIN	KPOpisKlZal KlZalPotracenia
	ON	KlZalPotracenia.KodKlucza = '0000003'
	AND	KlZalPotracenia.KodSkl = Wyp.KodSkPl
LEFT OUTER JOIN	KPOpisKlZal KlZalDodatki
	ON	KlZalDodatki.KodKlucza = '0000004'
	AND	KlZalDodatki.KodSkl = Wyp.KodSkPl
INNER JOIN KPWyplatyRejestr Rej
	ON	Wyp.OkresO = Rej.OkresO
	AND	Wyp.RejestrLP = Rej.RejestrLP
	AND Wyp.RokObrach = Rej.RokObrach
	AND Wyp.McObrach = Rej.McObrach
	AND Wyp.NrListy = Rej.NrListy
LEFT OUTER JOIN XIndeksKosztow XIndeks
	ON	Wyp.IndeksK = XIndeks.IndeksK
LEFT OUTER JOIN XFirmaCechy XFirma
	ON	XFirma.OkresO = Wyp.OkresO
	AND	XFirma.SySlow = 'XFC'
    AND XFirma.SyPodm = (SELECT TOP(1) SyPodm
                        FROM    XFirmaCechy XFirmaWew
                        WHERE   XFirma.OkresO = XFirmaWew.OkresO
							AND	XFirma.SySlow = XFirmaWew.SySlow
							AND XFirmaWew.Aktywny = 1)
	AND	XFirma.Aktywny = 1
WHERE	Wyp.OkresO = @0
	AND	Wyp.RejestrLP = @1
	AND	Wyp.RokObrach = @2
	AND	Wyp.McObrach = @3
	AND	Wyp.NrListy = @4
	AND	Wyp.NrEwid = @5
	AND Wyp.NrUmowyWyplaty = @6
	AND	Wyp.TypUmowy = @7
ORDER BY	Wyp.KodSkPl, Wyp.NrUmowy, Wyp.IndeksK";

			// IndeksKRozw joins four cost-index parts with '/', trimming the first part and
			// turning NULLs into ''. For example, KontoKosztow ' 401 ', SyZak NULL, SyStan 'A',
			// SyZlec NULL gives '401//A/'. The XFirma join is limited to the SyPodm returned by
			// TOP(1) over the period's active 'XFC' rows. waluta goes last as @8 even though the
			// SELECT list uses it, and nrUmowy must not be null because its Length sizes @6.
			baza.PolDajDS_DA(komendaWyplaty, dt.TableName, dt.DataSet, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, nrEwid, DbType.Int32, 4, nrUmowy, DbType.AnsiString, nrUmowy.Length, typUmowy, DbType.AnsiStringFixedLength, 1, waluta, DbType.AnsiStringFixedLength, 1);
		}

		#endregion

	}
}
