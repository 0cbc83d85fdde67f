/*
 * Reads and writes absence data for employment contracts: absences, yearly absence limit tables,
 * per-employee limits, work calendars and scheduled hours. The SQL methods build parameterised
 * queries and hand them to the shared DostepBd as flat (value, DbType, size) triples, whose order
 * matches the @0, @1… placeholders. Table-filling calls name the typed DataTable passed in and its
 * owning DataSet. The domain region forwards to static members and instance methods of KPAbsenc,
 * KPLimityAbsPrac, XSlSkPl and KPSlTypSkPl. OtworzTransakcje and ZamknijTransakcje work as a pair
 * that opens and closes the connection and transaction on the same DostepBd.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infra.Bazy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.DostepDoDanych
{
    using Operacje = Infra.KP.Kadry.KPEKP.Model.DSAbsencje;
    /// <summary>
    /// Implements IDaneAbsencje over one DostepBd. Every SQL method in this class goes through that
    /// single object, so queries run inside whatever transaction the caller opened on it.
    /// </summary>
    public class DaneAbsencje : IDaneAbsencje
    {

        /// <summary>
        /// Shared database access object supplied by the caller. Only the constructor assigns it,
        /// and transaction state lives in this object rather than in the class.
        /// </summary>
        private DostepBd baza;

            
        /// <summary>
        /// Stores the given DostepBd without checking it. A null value only fails later, at the
        /// first method that uses baza.
        /// </summary>
        public DaneAbsencje(DostepBd baza)
        {
            this.baza = baza;
        }
        
        /// <summary>
        /// Opens the connection before the transaction, because a transaction needs an open
        /// connection. The bool from DostepBd.OtworzTransakcje is returned unchanged, so callers
        /// should check it before relying on transactional behaviour.
        /// </summary>
        public bool OtworzTransakcje()
        {
            baza.OtworzPolaczenie();
            return baza.OtworzTransakcje();
        }

        /// <summary>
        /// Counterpart of OtworzTransakcje. It ends the transaction with the zatwierdzic flag first
        /// and only then closes the connection, the reverse of the opening order. Calling it
        /// without a matching open leaves the outcome to DostepBd.
        /// </summary>
        public void ZamknijTransakcje(bool zatwierdzic)
        {
            baza.ZamknijTransakcje(zatwierdzic);
            baza.ZamknijPolaczenie();
        }

        /// <summary>
        /// Loads the per-employee limit rows for one employee, year, absence code and PodstDodat.
        /// Year is sent as Int16 with size 2, and the string sizes come from the argument lengths,
        /// so a null kodAbsencji or podstDodat throws NullReferenceException before the query runs.
        /// </summary>
        public void DajLimityAbsencjiPrac(Operacje.KPLimityAbsPracDataTable dt, int nrEwid, int rok, string kodAbsencji, string podstDodat)
        {
            string kwp = @"SELECT NrEwid, Rok, PodstDodat, KodSkl, Akcja3, LimitDni, LimitGodz, LimitNaZadanie
FROM	KPLimityAbsPrac
WHERE	NrEwid = @0
	AND	Rok = @1
	AND	KodSkl = @2
	AND	PodstDodat = @3";

            baza.PolDajDS_DA(kwp, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, rok, DbType.Int16, 2, kodAbsencji, DbType.AnsiString, kodAbsencji.Length, podstDodat, DbType.AnsiString, podstDodat.Length);
        }

        /// <summary>
        /// The subquery on XSlSkPl must yield at most one NrTablicyKP, or SQL Server raises an
        /// error. If the code is not found, the comparison is with NULL and no row is returned. For
        /// each Lp, only the version with the latest DataZmiany in or before rok qualifies, and
        /// TOP(1) with ORDER BY Lp keeps the lowest Lp. Example: Lp 1 changed in two years up to
        /// rok and Lp 2 changed once, so the latest Lp 1 version wins.
        /// </summary>
        public void DajKPLimityRok(Operacje.KPLimityRokDataTable dt, int rok, string kodAbsencji)
        {
            // Uwzględnienie szczególnego przypadku kiedy w tablicy limitów absencji na rok znajdują się dwa przedziały poczyając od 0.
            // Nie odnoszą się wprawdzie one do dzieci lat 15 i 16, które pracują na niepełnym etacie, ale ponieważ istnieją - uwzględniamy je w logice działania sql-a
            // czyli: uwzględniamy tylko ostanie (maksimum DataZmiany) i dodatkowo z racji kolejności: po Lp
            string selectStr = @"SELECT	TOP(1) Zew.NrTablicyKP, Zew.CzyPrzedzial, Zew.Kateg, Zew.MinRok, Zew.MaxRok
FROM	KPLimityRok Zew
WHERE	Zew.NrTablicyKP = 
			(SELECT NrTablicyKP 
			 FROM	XSlSkPl 
			 WHERE	KodSkl = @1)
	AND	Zew.DataZmiany = 
			(SELECT MAX(Wew.DataZmiany)
			 FROM	KPLimityRok Wew
			 WHERE	DATEPART(YEAR, Wew.DataZmiany) <= @0
				AND	Wew.NrTablicyKP = Zew.NrTablicyKP
                AND Wew.Lp = Zew.Lp)
ORDER BY Zew.Lp ASC";

            // rok is bound to @0 and kodAbsencji to @1, in the same order as the triples.
            baza.PolDajDS_DA(selectStr, dt.TableName, dt.DataSet, rok, DbType.Int16, 2, kodAbsencji, DbType.AnsiString, kodAbsencji.Length);

        }

        /// <summary>
        /// Same selection as the overload above, but the limit table number is given directly
        /// instead of being looked up from the absence code in XSlSkPl.
        /// </summary>
        public void DajKPLimityRok(Operacje.KPLimityRokDataTable dt, int rok, int nrTablicyKP)
        {
            // Uwzględnienie szczególnego przypadku kiedy w tablicy limitów absencji na rok znajdują się dwa przedziały poczyając od 0.
            // Nie odnoszą się wprawdzie one do dzieci lat 15 i 16, które pracują na niepełnym etacie, ale ponieważ istnieją - uwzględniamy je w logice działania sql-a
            // czyli: uwzględniamy tylko ostanie (maksimum DataZmiany) i dodatkowo z racji kolejności: po Lp
            string selectStr = @"SELECT	TOP(1) Zew.NrTablicyKP, Zew.CzyPrzedzial, Zew.Kateg, Zew.MinRok, Zew.MaxRok
FROM	KPLimityRok Zew
WHERE	Zew.NrTablicyKP = @1
	AND	Zew.DataZmiany = 
			(SELECT MAX(Wew.DataZmiany)
			 FROM	KPLimityRok Wew
			 WHERE	DATEPART(YEAR, Wew.DataZmiany) <= @0
				AND	Wew.NrTablicyKP = Zew.NrTablicyKP
                AND Wew.Lp = Zew.Lp)
ORDER BY Zew.Lp ASC";


            // Here @1 is an Int32 table number instead of a string code, while @0 is still the
            // year as Int16.
            baza.PolDajDS_DA(selectStr, dt.TableName, dt.DataSet, rok, DbType.Int16, 2, nrTablicyKP, DbType.Int32, 4);

        }

        /// <summary>
        /// Returns absences of one code that start in the given year. Only TypUmowy '1' rows are
        /// taken, cancelled rows are skipped, and documents whose symbol begins with WU count only
        /// when WniosekAkceptacja is 1. An absence that starts in one year and ends in the next
        /// belongs only to its starting year.
        /// </summary>
        public void DajKPAbsenc(Operacje.KPAbsencDataTable dt, int nrEwid, int rok, string kodAbsencji, string podstDodat)
        {
            string selectStr = @"SELECT	TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz, WyPrywatne, DniKalend, DniRobocze, GodzRobocze, WniosekAkceptacja, TrybUdzielenia
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	DATEPART(YEAR, DataOd) = @1
	AND	TypUmowy = '1'
	AND	PodstDodat = @2
	AND	Anulowanie = 0
	AND	(NOT (SyDokumentu LIKE 'WU%') OR (SyDokumentu LIKE 'WU%' AND WniosekAkceptacja = 1))
    AND KodAbsencji = @3";
            baza.PolDajDS_DA(selectStr, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, rok, DbType.Int32, 4, podstDodat, DbType.AnsiString, podstDodat.Length, kodAbsencji, DbType.AnsiString, kodAbsencji.Length);
        }

        /// <summary>
        /// Loads the scheduled nominal hours per day for one contract. BETWEEN includes both ends,
        /// so odDnia and doDnia are themselves included. The dates are passed as given, so a time
        /// part on doDnia can affect the comparison with DataDD.
        /// </summary>
        public void DajDaneZKPHarmCzP(Operacje.KPHarmCzPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, System.DateTime odDnia, System.DateTime doDnia)
        {
            string kwp = @"SELECT	DataDD, GodzNomin
FROM	KPHarmCzP
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2
	AND	DataDD BETWEEN @3 AND @4";
            
            baza.PolDajDS_DA(kwp, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiString, typUmowy.Length, nrUmowy, DbType.AnsiString, nrUmowy.Length, odDnia, DbType.DateTime, 4, doDnia, DbType.DateTime, 4);
        }

        /// <summary>
        /// Returns the KPKHP record in force on dataKal, meaning the one with the latest DataZmiany
        /// not after that date among change types U, A and K. It is LEFT-joined to that calendar's
        /// day, so a missing calendar day still yields a row with null KPKalenDaty columns. No
        /// record on or before the date yields no row.
        /// </summary>
        public void DajKalendarzZKPKHP(Operacje.KPKHPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, System.DateTime dataKal)
        {
            string kwp = @"SELECT	Kalen.DataDD KPKalenDatyDataDD, KHP.DataZmiany, KHP.Kalendarz, KHP.Etat, Kalen.GodzNom KPKalenDatyGodzNom, Kalen.RodzajDnia KPKalenDatyRodzajDnia
FROM	KPKHP KHP
LEFT OUTER JOIN KPKalenDaty Kalen
ON	KHP.Kalendarz = Kalen.NrKal
	AND	Kalen.DataDD = @3
WHERE	KHP.NrEwid = @0
	AND	KHP.TypUmowy = @1
	AND	KHP.NrUmowy = @2
	AND	KHP.DataZmiany = (SELECT MAX(DataZmiany)
						FROM	KPKHP Wew
						WHERE	Wew.NrEwid = KHP.NrEwid
							AND	Wew.TypUmowy = KHP.TypUmowy
							AND	Wew.NrUmowy = KHP.NrUmowy
							AND Wew.DataZmiany <= @3
							AND	Wew.TypZmiany IN ('U', 'A', 'K'))";
            
            // dataKal.Date drops the time part, so the same @3 compares cleanly with both
            // Kalen.DataDD and DataZmiany.
            baza.PolDajDS_DA(kwp, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiString, typUmowy.Length, nrUmowy, DbType.AnsiString, nrUmowy.Length, dataKal.Date, DbType.DateTime, 4);
        }

        /// <summary>
        /// Returns one row per calendar day in the range, each joined to the KPKHP record in force
        /// on that day. Because of the INNER JOIN, days before the contract's first U/A/K record
        /// are dropped. Days whose NrKal differs from the effective record's Kalendarz are dropped
        /// too.
        /// </summary>
        public void DajKalendarzZKPKHP(Operacje.KPKHPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, System.DateTime dataOd, System.DateTime dataDo)
        {
            string kwp = @"SELECT	Kalen.DataDD KPKalenDatyDataDD, KHP.DataZmiany, KHP.Kalendarz, KHP.Etat, Kalen.GodzNom KPKalenDatyGodzNom, Kalen.RodzajDnia KPKalenDatyRodzajDnia
FROM	KPKalenDaty Kalen
INNER JOIN KPKHP KHP
	ON	KHP.NrEwid = @0
	AND	KHP.TypUmowy = @1
	AND	KHP.NrUmowy = @2
	AND KHP.DataZmiany = (SELECT MAX(DataZmiany)
						FROM	KPKHP Wew
						WHERE	Wew.NrEwid = KHP.NrEwid
							AND	Wew.TypUmowy = KHP.TypUmowy
							AND	Wew.NrUmowy = KHP.NrUmowy
							AND Wew.DataZmiany <= Kalen.DataDD
							AND	Wew.TypZmiany IN ('U', 'A', 'K'))
	AND KHP.Kalendarz = Kalen.NrKal
WHERE	Kalen.DataDD BETWEEN @3 AND @4";
            

            // Both bounds are cut to midnight with .Date, so the whole of dataDo is included
            // through BETWEEN.
            baza.PolDajDS_DA(kwp, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiString, typUmowy.Length, nrUmowy, DbType.AnsiString, nrUmowy.Length, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4);
        }

        /// <summary>
        /// Differs from DajKalendarzZKPKHP only in the COALESCE fallback. For a day with no U/A/K
        /// record on or before it, the earliest later record is used instead. Example: first record
        /// dated the 10th and range from the 5th gives days 5–9 with that first record's calendar
        /// and Etat, where the other overload returns only the 10th onward.
        /// </summary>
        public void DajKalendarzZKPKHPDodajDniPoprzedzajaceUmowe(Operacje.KPKHPDataTable dt, int nrEwid, string typUmowy, string nrUmowy, System.DateTime dataOd, System.DateTime dataDo)
        {
            string kwp = @"SELECT	Kalen.DataDD KPKalenDatyDataDD, KHP.DataZmiany, KHP.Kalendarz, KHP.Etat, Kalen.GodzNom KPKalenDatyGodzNom, Kalen.RodzajDnia KPKalenDatyRodzajDnia
FROM	KPKalenDaty Kalen
INNER JOIN KPKHP KHP
	ON	KHP.NrEwid = @0
	AND	KHP.TypUmowy = @1
	AND	KHP.NrUmowy = @2
	AND KHP.DataZmiany = COALESCE((SELECT MAX(DataZmiany)
							FROM	KPKHP Wew
							WHERE	Wew.NrEwid = KHP.NrEwid
								AND	Wew.TypUmowy = KHP.TypUmowy
								AND	Wew.NrUmowy = KHP.NrUmowy
								AND Wew.DataZmiany <= Kalen.DataDD
								AND	Wew.TypZmiany IN ('U', 'A', 'K')),
								(SELECT MIN(DataZmiany)
							FROM	KPKHP Wew
							WHERE	Wew.NrEwid = KHP.NrEwid
								AND	Wew.TypUmowy = KHP.TypUmowy
								AND	Wew.NrUmowy = KHP.NrUmowy
								AND Wew.DataZmiany > Kalen.DataDD
								AND	Wew.TypZmiany IN ('U', 'A', 'K')))	
	AND KHP.Kalendarz = Kalen.NrKal
WHERE	Kalen.DataDD BETWEEN @3 AND @4";

            baza.PolDajDS_DA(kwp, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiString, typUmowy.Length, nrUmowy, DbType.AnsiString, nrUmowy.Length, dataOd.Date, DbType.DateTime, 4, dataDo.Date, DbType.DateTime, 4);
        }

        /// <summary>
        /// Loads contract dates and PodstDodat for one contract together with the absence code's
        /// type and ZaliczacSwieta flag. The XSlSkPl join condition tests only the code, so an
        /// unknown code still returns the contract row with null XSlSkPl columns, and no contract
        /// means no row.
        /// </summary>
        public void DajKPEKPAbsValid(Operacje.KPEKPAbsValidDataTable dt, UmowaIdentyfikator idUmowy, string kodAbsencji)
        {
            string kwp = @"SELECT	Kupic.DataUmowyOd KPKUPICDataUmowyOd, Kupic.DataUmowyDo KPKUPICDataUmowyDo, Kupic.DataZakoncz KPKUPICDataZakoncz, Kupic.PodstDodat KPKUPICPodstDodat, XSlSkPl.TypSkPl XSlSkPlTypSkPl, XSlSkPl.ZaliczacSwieta XSlSkPlZaliczacSwieta
FROM	KPKUPic Kupic
LEFT OUTER JOIN XSlSkPl
	ON	XSlSkPl.KodSkl = @3
WHERE	Kupic.NrEwid = @0
	AND	Kupic.TypUmowy = @1
	AND	Kupic.NrUmowy = @2";
            
            // DajKod() is called twice, once for the value and once for the size triple. The type
            // code and NrUmowy are bound as @1 and @2, matching the WHERE clause.
            baza.PolDajDS_DA(kwp, dt.TableName, dt.DataSet, idUmowy.NrEwid, DbType.Int32, 4, idUmowy.TypUmowy.DajKod(), DbType.AnsiString, idUmowy.TypUmowy.DajKod().Length, idUmowy.NrUmowy, DbType.AnsiString, idUmowy.NrUmowy.Length, kodAbsencji, DbType.AnsiString, kodAbsencji.Length);

        }

        #region metody oparte na Informer Dziedzinowa

        /// <summary>
        /// Passes typUmowy, nrEwid and nrAbsencji through in the same order to KPAbsenc.DajObiekt.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc DajAbsencje(char typUmowy, int nrEwid, int nrAbsencji)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajObiekt(typUmowy, nrEwid, nrAbsencji);
        }

        /// <summary>
        /// The static call takes nrEwid before typUmowy, the reverse of this method's parameters,
        /// so the order must be kept when editing.
        /// </summary>
        public int DajKolejnyNumerAbsencji(char typUmowy, int nrEwid)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajKolejnyNumerAbsencji(nrEwid, typUmowy);
        }

        /// <summary>
        /// Forwards the document symbol and year to KPAbsenc for the next document number.
        /// </summary>
        public string DajKolejnyNrDokumentu(string syDokum, int rok)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajKolejnyNrDokumentu(syDokum, rok);
        }

        /// <summary>
        /// Saving is done by the KPAbsenc object itself; baza is not used here.
        /// </summary>
        public void DopiszAbsencje(Infra.KP.Dziedzinowa.KPAbsenc absencja)
        {
            absencja.Dopisz();
        }

        public void ModyfikujAbsencje(Infra.KP.Dziedzinowa.KPAbsenc absencja)
        {
            absencja.Modyfikuj();
        }

        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeNaDzien(UmowaIdentyfikator umowaId, System.DateTime dataDD)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeNaDzien(umowaId, dataDD);
        }

        /// <summary>
        /// Absence codes are looked up in the pay-component dictionary XSlSkPl, so this returns
        /// that component's TypSkPl.
        /// </summary>
        public string DajTypAbsencji(string kodAbsencji)
        {
            return Infra.GarmeTor.XSlSkPl.DajTypSkPl(kodAbsencji);
        }

        public string DajNazweAbsencji(string kodAbsencji)
        {
            return Infra.GarmeTor.XSlSkPl.DajNazweSkr(kodAbsencji);
        }
        
        public bool CzyZaliczacSwietaDlaAbsencji(string kodAbsencji)
        {
            return Infra.GarmeTor.XSlSkPl.DajCzyZaliczacSwieta(kodAbsencji);
        }

        public bool CzyIstniejeAbsencjaNaDzien(UmowaIdentyfikator umowaId, System.DateTime dataDD)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.CzyIstniejeAbsencjaNaDzien(umowaId, dataDD);
        }

        /// <summary>
        /// Forwards to the three-argument DajAbsencjeNaDzien overload, which adds the absence code
        /// as a filter.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeNaDzienOKodzie(UmowaIdentyfikator umowaId, System.DateTime dataDD, string kodAbs)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeNaDzien(umowaId, dataDD, kodAbs);
        }

        public bool CzyIstniejeAbsencjaDziennaNaDzien(UmowaIdentyfikator umowaId, System.DateTime dataDD)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.CzyIstniejeAbsencjaDziennaNaDzien(umowaId, dataDD);
        }

        /// <summary>
        /// Builds exact time intervals for hourly absences covering dataDD. Each interval runs from
        /// DataOd's day plus GodzRozpocz to DataDo's day plus GodzZakoncz. For a multi-day hourly
        /// absence it therefore spans from the first day's start to the last day's end, not just
        /// dataDD. Example: DataOd and DataDo on the same day with hours 08:30 and 10:00 gives that
        /// day 08:30–10:00.
        /// </summary>
        public Infra.Typy.PrzedzialCzasu[] DajCzasAbsencjiGodzinowychWDniu(UmowaIdentyfikator umowaId, System.DateTime dataDD)
        {
            const string kwp = @"SELECT	DataOd, DataDo, GodzRozpocz, GodzZakoncz
FROM	KPAbsenc
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND @3 BETWEEN DataOd AND DataDo
    AND Godzinowa = 1";

            // PolDajDT_DA returns a DataTable directly instead of filling one. TypUmowy is sent as
            // the first character of its code with fixed length 1.
            System.Data.DataTable dt = baza.PolDajDT_DA(kwp, umowaId.NrEwid, DbType.Int32, 4, umowaId.TypUmowy.DajKod()[0], DbType.AnsiStringFixedLength, 1, umowaId.NrUmowy, 
                DbType.AnsiString, umowaId.NrUmowy.Length, dataDD, DbType.DateTime, 4);

            // The array length equals the row count, so no matching rows gives an empty array
            // rather than null.
            Infra.Typy.PrzedzialCzasu[] prz = new Infra.Typy.PrzedzialCzasu[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.Rows[i];
                System.DateTime dtOd = ((System.DateTime)dr[0]).Date;       // absencje zawsze mają datę "północną"
                System.DateTime dtDo = ((System.DateTime)dr[1]).Date;

                // dołączamy obcięte czasy
                GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS czOd = new GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS((System.DateTime)dr[2]);
                // A NULL GodzRozpocz or GodzZakoncz arrives as DBNull, and the DateTime cast
                // throws InvalidCastException.
                GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS czDo = new GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS((System.DateTime)dr[3]);
                
                // The explicit conversion of WymiarCzasuHMS to TimeSpan supplies the time-of-day
                // offset added to the midnight date.
                dtOd = dtOd.Add((System.TimeSpan)czOd);
                dtDo = dtDo.Add((System.TimeSpan)czDo);

                prz[i] = new Infra.Typy.PrzedzialCzasu(dtOd, dtDo);
            }

            return prz;
        }

        /// <summary>
        /// All DajAbsencjeWOkresie overloads forward unchanged to the KPAbsenc overload with the
        /// same argument list. pominAnulowane is handed on as is.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(umowaId, dataOd, dataDo, pominAnulowane);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, Infra.Typy.PrzedzialCzasu okres, bool pominAnulowane)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(umowaId, okres, pominAnulowane);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(kodAbs, umowaId, dataOd, dataDo, pominAnulowane);
        }

        /// <summary>
        /// typUmowy and podstDodat are single chars here, unlike the enum-based methods below that
        /// convert with DajKod()[0].
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(kodAbs, nrEwid, typUmowy, podstDodat, dataOd, dataDo, pominAnulowane);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresie(int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(nrEwid, typUmowy, podstDodat, dataOd, dataDo, pominAnulowane);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresie(Infra.Typy.PrzedzialCzasu okres, bool pominAnulowane)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(okres, pominAnulowane);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeWOkresieOTypie(UmowaIdentyfikator umowaId, Infra.Typy.PrzedzialCzasu okres, string typ)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresieOTypie(umowaId, okres, typ);
        }
        /// <summary>
        /// Forwards to KPAbsenc with the year-and-month value unchanged.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeDoWyliczeniaPodstawyZasilku(int nrEwid, char typUmowy, char podstDodat, Typy.RokMiesiac rokMiesiac)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeDoWyliczeniaPodstawyZasilku(nrEwid, typUmowy, podstDodat, rokMiesiac);
        }

        /// <summary>
        /// Unlike the other forwarders, this keeps the enums and passes them straight to KPAbsenc
        /// without converting them to chars.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc[] DajAbsencjeDlaKlucza(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum podstDodat, string kluczAbs, Typy.PrzedzialCzasu okres)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeDlaKlucza(nrEwid, typUmowy, podstDodat, kluczAbs, okres);
        }

        /// <summary>
        /// The enum is reduced to the first character of its code, then forwarded to the same
        /// DajObiekt used by DajAbsencje.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc DajWierszAbsencji(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajObiekt(typUmowy.DajKod()[0], nrEwid, nrAbsencji);
        }

        /// <summary>
        /// Each of these "previous or next absence" methods converts typUmowy and podstDodat with
        /// DajKod()[0]. Only the first character of each code reaches KPAbsenc.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc DajPoprzedniaAbsencjeBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji)
        {
             return Infra.KP.Dziedzinowa.KPAbsenc.DajPoprzedniaAbsencjeBezAnulowanych(typUmowy.DajKod()[0], nrEwid, podstDodat.DajKod()[0], kodAbsencji, dataOdAbsencji);
        }

        /// <summary>
        /// nrAbsencjiPomijany is passed as the last argument, to the BezBiezacej variant.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(typUmowy.DajKod()[0], nrEwid, podstDodat.DajKod()[0], kodAbsencji, dataOdAbsencji, nrAbsencjiPomijany);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string typAbsencji, DateTime dataOdAbsencji)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(typUmowy.DajKod()[0], nrEwid, podstDodat.DajKod()[0], typAbsencji, dataOdAbsencji);
        }

        public Infra.KP.Dziedzinowa.KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string typAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy.DajKod()[0], nrEwid, podstDodat.DajKod()[0], typAbsencji, dataOdAbsencji, nrAbsencjiPomijany);
        }

        /// <summary>
        /// Takes both a code and a type and the absence end date, converting the enums to first
        /// characters like the methods above.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPAbsenc DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, string typAbsencji, DateTime dataDoAbsencji)
        {
            return Infra.KP.Dziedzinowa.KPAbsenc.DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(typUmowy.DajKod()[0], nrEwid, podstDodat.DajKod()[0], kodAbsencji, typAbsencji ,dataDoAbsencji);
        }

        

        /// <summary>
        /// Deletion is done by the KPAbsenc object's own Usun.
        /// </summary>
        public void UsunWierszAbsencji(Infra.KP.Dziedzinowa.KPAbsenc absencja)
        {
            absencja.Usun();
        }
        #endregion

        /// <summary>
        /// Lists non-cancelled, non-private absences that overlap the period, joined to their
        /// contract and pay-component row. The old-style comma joins act as inner joins, so an
        /// absence without a matching contract or XSlSkPl entry is left out. LiczbaDniKal,
        /// NazwiskoImiona, Komorka, DniNaZadanie and KomorkaOpis are constants, not values read
        /// from the tables.
        /// </summary>
        public void DajDaneZestawienieAbsencjiWydruk(Kadry.KPEKP_ABSENC.Model.DSRobAbsencje.ROBAbsencjeDataTable dt, System.DateTime dataOd, System.DateTime dataDo)
        {
            string selectStr = @"select b.StatusZatrudn as [Status], 
a.NrEwid, 
a.KodAbsencji, 
c.NazwaSkr as [NazwaAbsencji],
c.TypSkPl,
a.DataOd, 
a.DataDo, 
0 as [LiczbaDniKal], 
a.DniRobocze as [LiczbaDniRob], 
a.GodzRobocze as [LiczbaGodzRob],
'' as [NazwiskoImiona],
a.TypUmowy,
a.NrUmowy,
a.PodstDodat,
'' as [Komorka],
0 as [DniNaZadanie],
a.Godzinowa,
a.GodzRozpocz,
a.GodzZakoncz,
'' as [KomorkaOpis],
a.TrybUdzielenia
from kpabsenc a, kpkupic b, XSlSkPl c where
a.NrEwid=b.NrEwid
and 
a.KodAbsencji=c.KodSkl
and
a.TypUmowy=b.TypUmowy
and
a.NrUmowy=b.NrUmowy
and
Anulowanie=0
and
WyPrywatne=0
and 
NOT (DataOd>@1 or DataDo<@0)";

            // The overlap test NOT (DataOd > @1 or DataDo < @0) keeps any absence touching the
            // inclusive range. Example: range 10–20 keeps an absence 18–25 and drops one 21–25.
            baza.PolDajDS_DA(selectStr, dt.TableName, dt.DataSet, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
        }

        public void DajDaneZestawienieAbsencjiWydruk(Kadry.KPEKP_ABSENC.Model.DSRobAbsencje.ROBAbsencjeDataTable dt, System.DateTime dataOd, System.DateTime dataDo, int nrEwid)
        {
            string selectStr = @"select b.StatusZatrudn as [Status], 
a.NrEwid, 
a.KodAbsencji, 
c.NazwaSkr as [NazwaAbsencji],
a.DataOd, 
a.DataDo, 
0 as [LiczbaDniKal], 
a.DniRobocze as [LiczbaDniRob], 
a.GodzRobocze as [LiczbaGodzRob],
'' as [NazwiskoImiona],
a.TypUmowy,
a.NrUmowy,
a.PodstDodat,
'' as [Komorka],
0 as [DniNaZadanie],
a.Godzinowa,
a.GodzRozpocz,
a.GodzZakoncz,
'' as [KomorkaOpis],
a.TrybUdzielenia
from kpabsenc a, kpkupic b, XSlSkPl c where
a.NrEwid=@0
and
a.NrEwid=b.NrEwid
and 
a.KodAbsencji=c.KodSkl
and
a.TypUmowy=b.TypUmowy
and
a.NrUmowy=b.NrUmowy
and
Anulowanie=0
and
WyPrywatne=0
and 
NOT (DataOd>@2 or DataDo<@1)";

            baza.PolDajDS_DA(selectStr, dt.TableName, dt.DataSet, nrEwid, DbType.Int32, 4, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
        }

        /// <summary>
        /// Checks whether any per-employee limit row exists for the employee, PodstDodat, code and
        /// year. The COUNT result is cast to int and tested for being greater than zero.
        /// </summary>
        public bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok)
        {
            string selStr = @"SELECT	COUNT(*)
FROM	KPLimityAbsPrac
WHERE	NrEwid = @0
	AND	PodstDodat = @1
	AND KodSkl = @2
	AND	Rok = @3";

            // PodstDodat is sent as a fixed-length AnsiString sized by its code, while the year is
            // Int16 as in DajLimityAbsencjiPrac.
            return (((int)baza.PolDajInt(selStr, nrEwid, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiStringFixedLength, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length, rok, DbType.Int16, 2)) > 0);
        }

        public bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok, DateTime dataZmiany)
        {
            string selStr = @"SELECT	COUNT(*)
FROM	KPLimityAbsPrac
WHERE	NrEwid = @0
	AND	PodstDodat = @1
	AND KodSkl = @2
	AND	Rok = @3
    AND DataUprawn = @4";

            return (((int)baza.PolDajInt(selStr, nrEwid, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiStringFixedLength, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length, rok, DbType.Int16, 2, dataZmiany, DbType.DateTime, 4)) > 0);
        }

        /// <summary>
        /// Passing null means no action is excluded, so all of the year's rows are summed.
        /// </summary>
        public KPLimitAbsencji DajSumeLimitowAbsencjiPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok)
        {
            return DajSumeLimitowAbsencjiPracBezAkcji(nrEwid, podstDodat, kodAbs, rok, null);
        }

        /// <summary>
        /// Sums day, hour and on-demand limits for one year. SUM over no rows gives NULL, and the
        /// matching field of the returned KPLimitAbsencji then keeps its default value. Hours go
        /// through dbo.KPhm2dec and dbo.KPdec2hm in SQL, and the result is read with
        /// WymiarCzasuHMS.FromInfraSqlHM.
        /// </summary>
        public KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok, string[] akcjeWylaczone)
        {
            string selStr = @"SELECT	SUM(LimitDni) SumaLimitDni, dbo.KPdec2hm( SUM(dbo.KPhm2dec(LimitGodz)) ) SumaLimitGodzin, SUM(LimitNaZadanie) SumaNaZadanie
FROM	KPLimityAbsPrac
WHERE	NrEwid = @0
	AND	PodstDodat = @1
	AND KodSkl = @2
	AND Rok = @3";

            // Flat triples for @0–@3. Extra action parameters must be appended after these so
            // their position matches their @ number.
            List<object> parametry = new List<object> { nrEwid, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiStringFixedLength, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length, rok, DbType.Int16, 2 };

            if (akcjeWylaczone != null && akcjeWylaczone.Length > 0)
            {
                // Numbering starts at 4 because @0–@3 are already used. The clause is appended
                // after the last AND condition, so it narrows the whole WHERE.
                selStr += @" AND Akcja3 NOT IN (" + DodajParametryAkcji(parametry, akcjeWylaczone, 4) + ")";
            }

            GarmeTor.XKP.StrukturyDanychKP.KPLimitAbsencji suma = new GarmeTor.XKP.StrukturyDanychKP.KPLimitAbsencji();

            // Only the first row is read. An aggregate without GROUP BY returns exactly one row,
            // so Read() is expected to succeed even when nothing matches.
            using (IDataReader dr = baza.PolDajDataReader(selStr, parametry.ToArray()))
            {
                if (dr.Read())
                {
                    if (!dr.IsDBNull(0))
                    {
                        suma.LimitDni = dr.GetDecimal(0);
                    }

                    if (!dr.IsDBNull(1))
                    {
                        suma.LimitGodzin = GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(dr.GetDecimal(1));
                    }

                    if (!dr.IsDBNull(2))
                    {
                        suma.LimitDniNZ = dr.GetDecimal(2);
                    }
                }
            }

            return suma;
        }

        /// <summary>
        /// Sums limits granted up to doDaty within doDaty's year. It takes rows with DataUprawn
        /// before doDaty plus rows on that exact date whose LpZapisu is below lpZapisu. Example:
        /// lpZapisu 3 counts same-day rows 1 and 2, and null counts every same-day row, because
        /// COALESCE turns it into 999999.
        /// </summary>
        public KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, DateTime doDaty, Nullable<int> lpZapisu, string[] akcjeWylaczone)
        {
            string selStr = @"SELECT	SUM(LimitDni) SumaLimitDni, dbo.KPdec2hm( SUM(dbo.KPhm2dec(LimitGodz)) ) SumaLimitGodzin, SUM(LimitNaZadanie) SumaNaZadanie
FROM	KPLimityAbsPrac
WHERE	NrEwid = @0
	AND	PodstDodat = @1
	AND KodSkl = @2
    AND Rok = DATEPART(YEAR, @3)
	AND ((DataUprawn = @3
            AND LpZapisu < COALESCE(@4, 999999))
        OR DataUprawn < @3)";

            // A null lpZapisu is bound as DBNull with size 1, so COALESCE in the SQL applies the
            // upper bound.
            List<object> parametry = new List<object> { nrEwid, DbType.Int32, 4, podstDodat.DajKod(), DbType.AnsiStringFixedLength, podstDodat.DajKod().Length, kodAbs, DbType.AnsiString, kodAbs.Length, doDaty, DbType.DateTime, 4, lpZapisu.HasValue ? lpZapisu.Value : (object)DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1 };

            if (akcjeWylaczone != null && akcjeWylaczone.Length > 0)
            {
                // Excluded actions start at @5 because @0–@4 are taken. The preceding OR is
                // parenthesised, so the appended AND applies to both branches.
                selStr += @" AND Akcja3 NOT IN (" + DodajParametryAkcji(parametry, akcjeWylaczone, 5) + ")";
            }

            GarmeTor.XKP.StrukturyDanychKP.KPLimitAbsencji suma = new GarmeTor.XKP.StrukturyDanychKP.KPLimitAbsencji();

            using (IDataReader dr = baza.PolDajDataReader(selStr, parametry.ToArray()))
            {
                if (dr.Read())
                {
                    if (!dr.IsDBNull(0))
                    {
                        suma.LimitDni = dr.GetDecimal(0);
                    }

                    if (!dr.IsDBNull(1))
                    {
                        suma.LimitGodzin = GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(dr.GetDecimal(1));
                    }

                    if (!dr.IsDBNull(2))
                    {
                        suma.LimitDniNZ = dr.GetDecimal(2);
                    }
                }
            }

            return suma;
        }

        private static string DodajParametryAkcji(List<object> parametry, string[] akcje, int pierwszyNr)
        {
            string[] nazwy = new string[akcje.Length];
            for (int i = 0; i < akcje.Length; i++)
            {
                string akcja = akcje[i] ?? string.Empty;
                nazwy[i] = "@" + (pierwszyNr + i);
                parametry.Add(akcja);
                parametry.Add(DbType.AnsiString);
                parametry.Add(akcja.Length);
            }
            return string.Join(", ", nazwy);
        }


        /// <summary>
        /// Finds absences whose DataOd or DataDo falls outside their recorded contract's span. An
        /// open-ended contract runs to DataZakoncz, then DataUmowyDo, then a far-future constant.
        /// Two further joins find the contract in force on DataOd and on DataDo, showing which
        /// number each end should have, or NULL if no contract covers it.
        /// </summary>
        public void DajAbsencjeONiepoprawnymNrUmowyWgDatyAbs(System.Nullable<System.DateTime> dataOd, System.Nullable<System.DateTime> dataDo, Infra.KP.Kadry.KPEKP.Model.DSAbsencjeZlyNrUmowyWgDaty ds)
        {
            try
            {
                string selStr = @"SELECT	Absenc.NrEwid, Absenc.TypUmowy, Absenc.NrAbsencji, Absenc.NrUmowy,  Absenc.KodAbsencji, Absenc.DataOd, Absenc.DataDo, SkPl.TypSkPl 'TypAbsencji', Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.DataZakoncz,  KupicPoczatekAbs.NrUmowy 'NrUmowyWinienBycPoczAbs', KupicKoniecAbs.NrUmowy 'NrUmowyWinienBycKoniecAbs' 
FROM	KPAbsenc Absenc
INNER JOIN	KPKUPiC Kupic
	ON	Absenc.NrEwid = Kupic.NrEwid
	AND	Absenc.TypUmowy = Kupic.TypUmowy
	AND	Absenc.NrUmowy = Kupic.NrUmowy
LEFT OUTER JOIN	XSlSkPl SkPl
	ON	Absenc.KodAbsencji = SkPl.KodSkl
LEFT OUTER JOIN	KPKUPiC KupicPoczatekAbs
	ON	Absenc.NrEwid = KupicPoczatekAbs.NrEwid
	AND	Absenc.TypUmowy = KupicPoczatekAbs.TypUmowy
	AND	KupicPoczatekAbs.DataUmowyOd = (SELECT	MAX(Wew.DataUmowyOd)
										FROM	KPKUPiC Wew
										WHERE	Wew.NrEwid = KupicPoczatekAbs.NrEwid
											AND	Wew.TypUmowy = KupicPoczatekAbs.TypUmowy
											AND	Wew.DataUmowyOd <= Absenc.DataOd
											AND Absenc.DataOd <= COALESCE(Wew.DataZakoncz, Wew.DataUmowyDo, CONVERT(datetime, '9999-01-01', 120)))
LEFT OUTER JOIN	KPKUPiC KupicKoniecAbs
	ON	Absenc.NrEwid = KupicKoniecAbs.NrEwid
	AND	Absenc.TypUmowy = KupicKoniecAbs.TypUmowy
	AND	KupicKoniecAbs.DataUmowyOd = (SELECT	MAX(Wew.DataUmowyOd)
										FROM	KPKUPiC Wew
										WHERE	Wew.NrEwid = KupicKoniecAbs.NrEwid
											AND	Wew.TypUmowy = KupicKoniecAbs.TypUmowy
											AND	Wew.DataUmowyOd <= Absenc.DataDo
											AND Absenc.DataDo <= COALESCE(Wew.DataZakoncz, Wew.DataUmowyDo, CONVERT(datetime, '9999-01-01', 120)))
WHERE	NOT
	(Absenc.DataOd BETWEEN Kupic.DataUmowyOd AND COALESCE(Kupic.DataZakoncz, Kupic.DataUmowyDo, CONVERT(datetime, '9999-01-01', 120))
		AND  Absenc.DataDo BETWEEN Kupic.DataUmowyOd AND COALESCE(Kupic.DataZakoncz, Kupic.DataUmowyDo, CONVERT(datetime, '9999-01-01', 120)))
    AND (@0 IS NULL OR Absenc.DataOd >= @0)
    AND (@1 IS NULL OR Absenc.DataOd <= @1)";

                // A null dataOd or dataDo is bound as DBNull, so the "@n IS NULL OR" filters drop
                // that bound. Rows go into ds.KPAbsenc of the given DataSet.
                baza.PolDajDS_DA(selStr, ds.KPAbsenc.TableName, ds, (dataOd.HasValue ? (object)dataOd.Value : DBNull.Value), DbType.DateTime, (dataOd.HasValue ? 4 : 1),
                    (dataDo.HasValue ? (object)dataDo.Value : DBNull.Value), DbType.DateTime, (dataDo.HasValue ? 4 : 1));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads pay-component codes of the given type from XSlSkPl.
        /// </summary>
        public string[] DajSkladnikiODanymTypie(GarmeTor.XKP.StrukturyDanychKP.TypSkladnikaPlacy typSkladnika)
        {
            return Infra.GarmeTor.XSlSkPl.DajSkladnikiPlacODanymTypie(typSkladnika);
        }

        public Infra.GarmeTor.KPSlTypSkPl DajTypSkladnikaWiersz(GarmeTor.XKP.StrukturyDanychKP.TypSkladnikaPlacy typSkladnika)
        {
            // Looks the row up by the first character of SymbolSlSkPl and the type's MaskaTypu.
            return Infra.GarmeTor.KPSlTypSkPl.DajObiekt(typSkladnika.SymbolSlSkPl[0], typSkladnika.MaskaTypu);
        }

        /// <summary>
        /// The limit methods below forward to static members and instance methods of
        /// KPLimityAbsPrac, keeping argument order.
        /// </summary>
        public Infra.KP.Dziedzinowa.KPLimityAbsPrac[] DajLimityAbsencjiRokDlaUmowySkaldnika(int nrEwid, int rok, TypUmowyOPraceEnum podstDodat, string kodAbs)
        {
            return Infra.KP.Dziedzinowa.KPLimityAbsPrac.DajLimityAbsencjiRokDlaUmowySkaldnika(nrEwid, rok, podstDodat, kodAbs);
        }

        public Infra.KP.Dziedzinowa.KPLimityAbsPrac[] DajLimityAbsencjiDlaUmowySkaldnika(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs)
        {
            return Infra.KP.Dziedzinowa.KPLimityAbsPrac.DajLimityAbsencjiDlaUmowySkaldnika(nrEwid, podstDodat, kodAbs);
        }

        public Infra.KP.Dziedzinowa.KPLimityAbsPrac[] DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(int nrEwid, DateTime dataUprawn, TypUmowyOPraceEnum podstDodat, string kodAbs, string akcja)
        {
            return Infra.KP.Dziedzinowa.KPLimityAbsPrac.DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(nrEwid, dataUprawn, podstDodat, kodAbs, akcja);
        }

        /// <summary>
        /// Returns the next LpZapisu for the key and date, the same counter that
        /// DajSumeLimitowAbsencjiPracBezAkcji compares against.
        /// </summary>
        public int DajLimityAbsPracNastepnyLpZapisu(int nrEwid, int rok, string podstDodat, string kodSkl, DateTime data)
        {
            return Infra.KP.Dziedzinowa.KPLimityAbsPrac.DajNastepnyLpZapisu(nrEwid, rok, podstDodat, kodSkl, data);
        }

        /// <summary>
        /// The KPLimityAbsPrac object saves itself; baza is not used here.
        /// </summary>
        public void DopiszKPLimityAbsPrac(Infra.KP.Dziedzinowa.KPLimityAbsPrac limit)
        {
            limit.Dopisz();
        }

        public void ModyfikujKPLimityAbsPrac(Infra.KP.Dziedzinowa.KPLimityAbsPrac limit)
        {
            limit.Modyfikuj();
        }
    }
}
