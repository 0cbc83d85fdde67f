/*
 * Selects the employees and contracts for a printed report into two temporary tables, narrows them
 * with SQL built from the answers held in a WarunkiWydruku, and reads detail data for the
 * remaining rows into report data sets. SetBaza must run first, because every method sends its SQL
 * through the shared baza field. Data flows in this order: TworzTabeleTymczasowe creates the
 * tables, WybierzUmowyDlaWarunkow fills #WybraneUmowy, and WybierzOsobyDlaWarunkow reads that
 * table to fill #WybraneOsoby. The Odfiltruj methods then delete rows that fail further questions,
 * and OdfiltrujUmowyNiewybranychOsob drops the contracts of persons who are no longer selected.
 * The DajDaneZGrupy methods, DajStanowiskaPracyWybranychUmow and DajWybraneUmowy only read,
 * joining the temporary tables to the permanent ones. A missing answer, and a blank text answer,
 * reaches the SQL as NULL, and an "@n IS NULL OR" guard then switches that condition off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infra.Bazy;
using System.Data;
using Infra.KP.Wspolne.Model;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.KP.Wspolne;
using Infra.NFK;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Bezpieczenstwo;

namespace Infra.KP.RaportyOZatrudnionych
{
    /// <summary>
    /// Every member is static, so the class keeps no per-report state in C#. The selection made
    /// during a run lives only in the two temporary tables, and the baza and upr fields are shared
    /// by all callers in the process.
    /// </summary>
    [InitDb][InitUpr]
    internal class BazaRaportyOZatrudnionych
    {
        #region SkladoweSS
        /// <summary>
        /// Must run before any other method here. Every query goes through baza, and while baza is
        /// null the first call on it throws a NullReferenceException.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Stores the permissions object in the shared static upr field, so the last value set
        /// applies to every caller.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Shared by every method. All SQL goes through this instance, including the statements
        /// that create and fill the temporary tables.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        
        #endregion

        #region Tworzenie wydruku
        /// <summary>
        /// Tworzy tabele tymczasowe, w ktorych znajda sie przefiltrowane osoby i umowy do wydruku
        /// </summary>
        public static void TworzTabeleTymczasowe()
        {
            // Creates the two working tables that the rest of the class reads and writes. Both are
            // local temporary tables, so they exist only in the database session that created
            // them, and the later methods rely on running in that same session. Calling this twice
            // in one session fails, because the table names already exist. COLLATE
            // DATABASE_DEFAULT gives the text columns the current database's collation instead of
            // tempdb's, so joins with KPKUPiC, KPKHP and XKOP compare without collation conflicts.
            // The composite primary key lets each contract appear only once.
            string sql = @"CREATE TABLE #WybraneOsoby
(
	NrEwid INT NOT NULL PRIMARY KEY
)

CREATE TABLE #WybraneUmowy
(
	TypUmowy CHAR(1) COLLATE DATABASE_DEFAULT NOT NULL,
	NrEwid INT NOT NULL,
	NrUmowy VARCHAR(10) COLLATE DATABASE_DEFAULT NOT NULL
)

ALTER TABLE #WybraneUmowy
ADD PRIMARY KEY (TypUmowy, NrEwId, NrUmowy)";

            baza.PolBezW(sql);
        }

        public static void WybierzUmowyDlaWarunkow(WarunkiWydruku warunki)
        {
            // KHP, KHP_UAP and XK are inner joins. A contract is therefore never inserted if it
            // has no qualifying change row on or before @11, or if its person has no XKOP row with
            // SySlow 'XKP'. The date test keeps contracts that overlap @1..@2: started on or
            // before @2, and either not terminated or terminated on or after @1. For @0, @3, @5,
            // @6, @7 and @8, 'W' or NULL disables the condition; for @4 and @9, an empty string or
            // NULL does. @3 = '1' keeps only TypUmowy '1', and any other value keeps every other
            // type. A contract with no KPKSlStPr row has a NULL RodzajStPr and fails a set @8.
            string sql = @"INSERT INTO #WybraneUmowy(TypUmowy, NrEwid, NrUmowy)
SELECT	KKC.TypUmowy, KKC.NrEwid, KKC.NrUmowy
FROM	KPKUPiC KKC
INNER JOIN KPKHP KHP
	ON	KHP.TypUmowy = KKC.TypUmowy
	AND	KHP.NrEwid = KKC.NrEwid
	AND	KHP.NrUmowy = KKC.NrUmowy
	AND KHP.DataZmiany =	(SELECT	CASE WHEN @10 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP.NrEwid
								AND	Wew.TypUmowy = KHP.TypUmowy
								AND	Wew.NrUmowy = KHP.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A')
								AND Wew.DataZmiany <= @11)
INNER JOIN KPKHP KHP_UAP
	ON	KHP_UAP.TypUmowy = KKC.TypUmowy
	AND	KHP_UAP.NrEwid = KKC.NrEwid
	AND	KHP_UAP.NrUmowy = KKC.NrUmowy
	AND KHP_UAP.DataZmiany =	(SELECT	CASE WHEN @10 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP_UAP.NrEwid
								AND	Wew.TypUmowy = KHP_UAP.TypUmowy
								AND	Wew.NrUmowy = KHP_UAP.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A', 'P')
								AND Wew.DataZmiany <= @11)
INNER JOIN XKOP XK
	ON	XK.NrEwid = KKC.NrEwid
	AND	XK.SySlow = 'XKP'
LEFT OUTER JOIN	KPSlStPr StPr
	ON StPr.Kod = KHP.StanowPr
WHERE	(@0 IS NULL
		OR @0 = 'W'
		OR XK.Status = @0)
	AND KKC.DataUmowyOd <= @2
	AND	(KKC.DataZakoncz IS NULL
		OR KKC.DataZakoncz >= @1)
	AND	(@3 IS NULL
		OR @3 = 'W'
		OR (@3 = '1' AND KKC.TypUmowy = '1')
		OR (@3 <> '1' AND KKC.TypUmowy <> '1'))
	AND (@4 IS NULL
		OR @4 = ''
		OR KHP_UAP.SysWynagr = @4)
	AND	(@5 IS NULL
		OR @5 = 'W'
		OR KKC.PodstDodat = @5)
	AND (@6 IS NULL
		OR @6 = 'W'
		OR (@6 = 'B' AND KKC.DataUmowyDo IS NULL)
		OR (@6 = 'T' AND KKC.DataUmowyDo IS NOT NULL))
	AND (@7 IS NULL
		OR @7 = 'W'
		OR (@7 = 'P' AND KHP.Etat = '001/001')
		OR (@7 = 'N' AND KHP.Etat <> '001/001'))
	AND (@8 IS NULL
		OR @8 = 'W'
		OR (@8 = StPr.RodzajStPr))
	AND (@9 IS NULL
		OR @9 = ''
		OR KHP.Komorka = @9)";
            // Values are passed as value, DbType and size triples, one triple per @ number from @0
            // to @11 in order. Optional values become DBNull so that the SQL guards switch their
            // conditions off. A text value's size is its length, or 1 when it is null.
            // StanZatrudnieniaNaPoczatekUmowy becomes 'P' or 'K' for @10, which decides between
            // MIN and MAX in the change-row choice.
            baza.PolBezW(sql, warunki.StatusOsob, DbType.AnsiStringFixedLength, 1, warunki.UmowyWazneOd, DbType.DateTime, 4, warunki.UmowyWazneDo, DbType.DateTime, 4, warunki.RodzajZatrudnienia == null ? (object)DBNull.Value : (object)warunki.RodzajZatrudnienia.Value, DbType.AnsiStringFixedLength, 1, warunki.SystemPlacy == null ? (object)DBNull.Value : warunki.SystemPlacy, DbType.AnsiString, warunki.SystemPlacy == null ? 1 : warunki.SystemPlacy.Length, warunki.GrupaUmow == null ? (object)DBNull.Value : (object)warunki.GrupaUmow.Value, DbType.AnsiStringFixedLength, 1, warunki.TerminUmowy == null ? (object)DBNull.Value : warunki.TerminUmowy.Value, DbType.AnsiStringFixedLength, 1, warunki.RodzajEtatu == null ? (object)DBNull.Value : warunki.RodzajEtatu.Value, DbType.AnsiStringFixedLength, 1, warunki.RodzajStanowiska == null ? (object)DBNull.Value : warunki.RodzajStanowiska.Value, DbType.AnsiStringFixedLength, 1, warunki.KomorkaOrganizacyjna == null ? (object)DBNull.Value : warunki.KomorkaOrganizacyjna, DbType.AnsiString, warunki.KomorkaOrganizacyjna == null ? 1 : warunki.KomorkaOrganizacyjna.Length, warunki.StanZatrudnieniaNaPoczatekUmowy ? 'P' : 'K', DbType.AnsiStringFixedLength, 1, warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4);
        }

        /// <summary>
        /// Z XKOP wybiera osoby, dla ktorych umowy znajduja sie w tabeli #WybraneUmowy
        /// </summary>
        /// <param name="warunki"></param>
        public static void WybierzOsobyDlaWarunkow(WarunkiWydruku warunki)
        {
            // Reads #WybraneUmowy, so it must run after WybierzUmowyDlaWarunkow has filled that
            // table. With @0 NULL, every XKP person passes the status test. With @0 = 'W', persons
            // of status 'O' pass only when @1 is 'T'. Any other @0 must equal the status. A person
            // also needs at least one selected contract, except when @2 is 'T' and the person's
            // status is 'O'; then no contract is required.
            string sql = @"INSERT INTO #WybraneOsoby(NrEwid)
SELECT	XK.NrEwid
FROM	XKOP XK
WHERE	XK.SySlow = 'XKP'
	AND	(@0 IS NULL
        OR (@0 = 'W' AND (@1 = 'T' OR XK.Status <> 'O'))
        OR @0 = XK.Status)
    AND ((@2 = 'T' AND XK.Status = 'O')
        OR  EXISTS(SELECT	*
						FROM	#WybraneUmowy Um
						WHERE	Um.NrEwid = XK.NrEwid))";
            // The two booleans are sent as 'T' or 'N'. UwzglednijOsobyObce becomes @1, the status
            // 'O' exception under 'W'. DodajOsobyObceBezUmowy becomes @2, the exemption from
            // needing a selected contract.
            baza.PolBezW(sql,
            warunki.StatusOsob, DbType.AnsiStringFixedLength, 1,
            warunki.UwzglednijOsobyObce ? 'T' : 'N', DbType.AnsiStringFixedLength, 1,
            warunki.DodajOsobyObceBezUmowy ? 'T' : 'N', DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Przeprowadza filtrowanie umow dla pytan charakterystycznych dla raportu R2:
        /// Umowy dla ktorych sie nie zgadzaja zostaja usuniete z tabeli #WybraneUmowy
        /// </summary>
        /// <param name="warunki"></param>
        public static void OdfiltrujUmowyDlaWarunkowR2(WarunkiWydruku warunki)
        { 
            // Stays empty unless R2_101 lists contract codes. In that case it becomes an extra
            // condition placed first inside the NOT ( ... ) block, so contracts whose KodUmowy is
            // not in the list are deleted.
            string kod = string.Empty;
            string sl_umowGrupa1 = warunki.DajWartoscPytania("R2_101");

            if (sl_umowGrupa1 != null)
            {
                // R2_101 holds one code per line. Blank lines are dropped, so an answer made only
                // of line breaks yields no codes and adds no condition.
                string[] kody = sl_umowGrupa1.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                if (kody != null && kody.Length > 0)
                {
                    // The codes are spliced into the SQL text rather than bound as parameters, and
                    // Tekst doubles any apostrophe. Example: the lines A and B'C become
                    // KKC.KodUmowy IN ('A','B''C') AND . The trailing AND joins this fragment to
                    // the first parameterised condition that follows it.
                    kod = " KKC.KodUmowy IN ('" + string.Join("','", kody.Select(kodUmowy => Tekst(kodUmowy))) + "') AND ";
                }
            }

            // Deletes every selected contract that fails any R2 condition, because the whole
            // condition set is wrapped in WHERE NOT ( ... ). Only rows reached through the inner
            // joins can be deleted. A contract with no KPKUPiC row, or with no KPKHP U/A change on
            // or before @3, therefore stays selected whatever the answers. KKC_POP finds a
            // contract of the same person and type that terminated exactly one day before this one
            // started. KKC_NAST finds one that starts exactly one day after this one terminated.
            // Either marks a continuation. Example: a predecessor terminated on day 9 and this
            // contract starting on day 10 give DATEDIFF 1.
            string sql = @"DELETE	W
FROM	#WybraneUmowy AS W
INNER JOIN KPKUPiC KKC
	ON	W.TypUmowy = KKC.TypUmowy
	AND	W.NrEwid = KKC.NrEwid
	AND	W.NrUmowy = KKC.NrUmowy
INNER JOIN KPKHP KHP
	ON	KHP.TypUmowy = KKC.TypUmowy
	AND	KHP.NrEwid = KKC.NrEwid
	AND	KHP.NrUmowy = KKC.NrUmowy
	AND KHP.DataZmiany =	(SELECT	CASE WHEN @2 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP.NrEwid
								AND	Wew.TypUmowy = KHP.TypUmowy
								AND	Wew.NrUmowy = KHP.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A')
								AND Wew.DataZmiany <= @3)
LEFT OUTER JOIN KPKUPiC KKC_POP
    ON  KKC_POP.TypUmowy = KKC.TypUmowy
	AND	KKC_POP.NrEwid = KKC.NrEwid
	AND	KKC_POP.NrUmowy = (	SELECT	TOP(1) Wew.NrUmowy
						    FROM	KPKUPiC Wew
						    WHERE	Wew.TypUmowy = KKC_POP.TypUmowy
							    AND	Wew.NrEwid = KKC_POP.NrEwid
							    AND	Wew.DataZakoncz IS NOT NULL
							    AND	DATEDIFF(DAY, Wew.DataZakoncz, KKC.DataUmowyOd) = 1)
LEFT OUTER JOIN KPKUPiC KKC_NAST
	ON	KKC.DataZakoncz IS NOT NULL
	AND KKC_NAST.TypUmowy = KKC.TypUmowy
	AND	KKC_NAST.NrEwid = KKC.NrEwid
	AND	KKC_NAST.NrUmowy = (SELECT	TOP(1) Wew.NrUmowy
						    FROM	KPKUPiC Wew
						    WHERE	Wew.TypUmowy = KKC_NAST.TypUmowy
							    AND	Wew.NrEwid = KKC_NAST.NrEwid
							    AND	DATEDIFF(DAY, KKC.DataZakoncz, Wew.DataUmowyOd) = 1)
LEFT OUTER JOIN KPKUPiCUZUS KKCZus
    ON  KKCZus.TypUmowy = KKC.TypUmowy
    AND KKCZus.NrEwid = KKC.NrEwid
    AND KKCZus.NrUmowy = KKC.NrUmowy
    AND KKCZus.OkresOd = (  SELECT  CASE WHEN @2 = 'P' THEN MIN(Wew.OkresOd) ELSE MAX(Wew.OkresOd) END
                            FROM    KPKUPiCUZUS Wew
                            WHERE   Wew.TypUmowy = KKCZus.TypUmowy
                                AND Wew.NrEwid = KKCZus.NrEwid
                                AND Wew.NrUmowy = KKCZus.NrUmowy
                                AND Wew.OkresOd <= @3
						        AND	Wew.StatusUb = '0'
						        AND (Wew.OkresDo IS NULL
							        OR	Wew.OkresDo >= @3))
LEFT OUTER JOIN KPUPStaz KKCStaz
    ON  KKCStaz.TypUmowy = KKC.TypUmowy
    AND KKCStaz.NrEwid = KKC.NrEwid
    AND KKCStaz.NrUmowy = KKC.NrUmowy
    AND KKCStaz.RodzStazu = @15
WHERE NOT 
	( " + kod + @"((@4 IS NULL AND @5 IS NULL) --umowy przeterminowane w okresie
		OR	(KKC.DataZakoncz IS NULL 
			AND	KKC.DataUmowyDo IS NOT NULL
			AND ((@4 IS NOT NULL AND @5 IS NULL AND KKC.DataUmowyDo >= @4)
				OR (@4 IS NULL AND @5 IS NOT NULL AND KKC.DataUmowyDo <= @5)
				OR (@4 IS NOT NULL AND @5 IS NOT NULL AND KKC.DataUmowyDo BETWEEN @4 AND @5))))
	AND	((@6 IS NULL AND @7 IS NULL) --umowa zawarta w okresie
        OR  KKC_POP.NrUmowy IS NULL --nie istnieje poprzednia umowa zakocznona jeden dzien przed ta (nie jest to kontynuacja)
        AND ((@6 IS NOT NULL AND @7 IS NULL AND KKC.DataUmowyOd >= @6) --i jest spełniony warunek zawarcia umowy
		    OR	(@6 IS NULL AND @7 IS NOT NULL AND KKC.DataUmowyOd <= @7)
		    OR	(@6 IS NOT NULL AND @7 IS NOT NULL AND KKC.DataUmowyOd BETWEEN @6 AND @7)))
	AND	((@8 IS NULL AND @9 IS NULL) --umowa zakończona w okresie
		OR	(KKC.DataZakoncz IS NOT NULL --umowa zakonczona
			AND KKC_NAST.NrUmowy IS NULL -- i nie ma kontynuacji
            AND ((@8 IS NOT NULL AND @9 IS NULL AND KKC.DataZakoncz >= @8)
				OR	(@8 IS NULL AND @9 IS NOT NULL AND KKC.DataZakoncz <= @9)
				OR	(@8 IS NOT NULL AND @9 IS NOT NULL AND KKC.DataZakoncz BETWEEN @8 AND @9))))
    AND	(@10 IS NULL
		OR	KHP.Kalendarz = @10)
	AND	(@11 IS NULL
		OR	KKCZus.KodNFZ = @11)
    AND (@12 IS NULL
        OR  KKCZus.KodUbZUS = @12)
    AND (@13 IS NULL
        OR  (@13 = '0' AND KKCZus.DataDokWyrej IS NULL)
        OR  (@13 = '1' AND KKCZus.DataDokWyrej IS NOT NULL))
    AND (@14 IS NULL --umowy wazne w dniu (wazne czyli nie zakonczone oraz nie zawieszone)
        OR (@14 BETWEEN KKC.DataUmowyOd AND COALESCE(KKC.DataZakoncz, CONVERT(datetime, '9999-01-01', 120))
            AND NOT EXISTS( SELECT  *
                            FROM    KPKHP Wew
                            WHERE   Wew.NrEwid = KKC.NrEwid
                                AND Wew.TypUmowy = KKC.TypUmowy
                                AND Wew.NrUmowy = KKC.NrUmowy
                                AND Wew.TypZmiany = 'C'
                                AND @14 BETWEEN COALESCE(Wew.DZawieszOd, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(Wew.DZawieszDo, CONVERT(datetime, '9999-01-01', 120)))))
    AND (@15 IS NULL -- rodzaj stazu
        OR KKCStaz.RodzStazu = @15)
    AND ((@16 IS NULL AND @17 IS NULL) -- lata pracy w przedziale
        OR  CONVERT(INT, LEFT(dbo.KPSTAZ_LMD(KKCStaz.DataCiagl, @3), 2)) BETWEEN COALESCE(@16, 0) AND COALESCE(@17, 999))
    AND ((@18 IS NULL AND @19 IS NULL)
        OR  EXISTS( SELECT  *
                    FROM    KPStazTWymiary Wew
                    WHERE   Wew.RodzStazu = KKCStaz.RodzStazu
                        AND Wew.NrTablicySt = KKCStaz.NrTablicySt
                        AND Wew.DataZmiany = (SELECT    MAX(WewWymiary.DataZmiany)
                                                FROM    KPStazTWymiary WewWymiary
                                                WHERE   WewWymiary.RodzStazu = Wew.RodzStazu
                                                    AND WewWymiary.NrTablicySt = Wew.NrTablicySt
                                                    AND WewWymiary.DataZmiany <= @3)
                        AND DATEADD(MONTH, 
                                CONVERT(INT, (Wew.StazMin - CONVERT(INT, Wew.StazMin)) * 100), 
                                DATEADD(YEAR, 
                                    CONVERT(INT, Wew.StazMin), KKCStaz.DataCiagl))
                            BETWEEN COALESCE(@18, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@19, CONVERT(datetime, '9999-01-01', 120))))
    AND ((@20 IS NULL AND @21 IS NULL)
        OR  (   SELECT  MIN(Wew.DataUmowyOd)
                FROM    KPKUPiC Wew
                WHERE   Wew.TypUmowy = '1' 
                    AND Wew.NrEwid = KKC.NrEwid) BETWEEN COALESCE (@20, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@21, CONVERT(datetime, '9999-01-01', 120)))
  )";

            // In the SQL, @4/@5 keep fixed-term contracts not yet terminated whose DataUmowyDo
            // falls in the range. @6/@7 keep contracts that started in the range and have no
            // KKC_POP predecessor; AND binds tighter than OR there, so the "no predecessor" test
            // applies only when a bound is set. @8/@9 keep terminated contracts with no KKC_NAST
            // successor whose termination falls in the range. A single bound in any of these pairs
            // acts as an open-ended limit.
            DateTime? data_nab_pr = warunki.DajWartoscPytania<DateTime>("R2_102");
            DateTime? umowy_przeterminowane_od = warunki.DajWartoscPytania<DateTime>("R2_103_Od");
            DateTime? umowy_przeterminowane_do = warunki.DajWartoscPytania<DateTime>("R2_103_Do");
            DateTime? umowy_zawarcie_od = warunki.DajWartoscPytania<DateTime>("R2_116_Od");
            DateTime? umowy_zawarcie_do = warunki.DajWartoscPytania<DateTime>("R2_116_Do");
            DateTime? umowy_zakonczenie_od = warunki.DajWartoscPytania<DateTime>("R2_115_Od");
            DateTime? umowy_zakonczenie_do = warunki.DajWartoscPytania<DateTime>("R2_115_Do");
            int? rodzaj_stazu = warunki.DajWartoscPytania<int>("R2_109");
            string kod_zawieszenia_umowy = warunki.DajWartoscPytania("R2_114");
            string nazwa_kalendarza = warunki.DajWartoscPytania("R2_117");
            string kod_fun = warunki.DajWartoscPytania("R2_118");
            string najg_okres_pr_od = warunki.DajWartoscPytania("R3_201");
            decimal? staz_od = warunki.DajWartoscPytania<decimal>("R3_202_Od");
            // Rozm<T> knows only int, short, bool and DateTime, so the decimal answers are cut to
            // whole numbers before binding. The cast truncates: 3.75 becomes 3. The SQL compares
            // these values with the whole years read from dbo.KPSTAZ_LMD, using 0 and 999 when one
            // side is missing.
            int? staz_od_roku = staz_od == null ? (int?)null : (int)staz_od;
            decimal? staz_do = warunki.DajWartoscPytania<decimal>("R3_202_Do");
            int? staz_do_roku = staz_do == null ? (int?)null : (int)staz_do;
            // Bound as @18/@19, these test the date the StazMin of the service table is reached.
            // The integer part of StazMin is added to DataCiagl as years and the two decimals as
            // months, so 5.06 adds 5 years and 6 months. The table version used is the latest one
            // dated on or before @3.
            DateTime? staz_zmiana_od = warunki.DajWartoscPytania<DateTime>("R3_203_Od");
            DateTime? staz_zmiana_do = warunki.DajWartoscPytania<DateTime>("R3_203_Do");
            // Bound as @20/@21, these test the person's earliest start date among TypUmowy '1'
            // contracts. A person with no such contract gets NULL from MIN, so the contract is
            // deleted when either bound is set.
            DateTime? najg_pr_od = warunki.DajWartoscPytania<DateTime>("R3_204_Od");
            DateTime? najg_pr_do = warunki.DajWartoscPytania<DateTime>("R3_204_Do");

            // Binding is positional, one value, DbType and size triple per @ number, so the
            // argument order must match @0 to @21 in the SQL. @14 keeps contracts in force on that
            // day: started by it, not terminated before it, and with no C change whose suspension
            // period covers it (missing suspension ends count as unbounded). @13 = '0' also
            // matches contracts that have no KKCZus row, because the outer join then leaves
            // DataDokWyrej NULL. @11 and @12 can never match without such a row.
            baza.PolBezW(sql, 
                warunki.UmowyWazneOd, DbType.DateTime, 4,
                warunki.UmowyWazneDo, DbType.DateTime, 4,
                warunki.StanZatrudnieniaNaPoczatekUmowy ? 'P' : 'K', DbType.AnsiStringFixedLength, 1,
                warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4,
                umowy_przeterminowane_od == null ? (object)DBNull.Value : umowy_przeterminowane_od.Value, DbType.DateTime, umowy_przeterminowane_od == null ? 1 : 4,
                umowy_przeterminowane_do == null ? (object)DBNull.Value : umowy_przeterminowane_do.Value, DbType.DateTime, umowy_przeterminowane_do == null ? 1 : 4,
                umowy_zawarcie_od == null ? (object)DBNull.Value : umowy_zawarcie_od.Value, DbType.DateTime, umowy_zawarcie_od == null ? 1 : 4,
                umowy_zawarcie_do == null ? (object)DBNull.Value : umowy_zawarcie_do.Value, DbType.DateTime, umowy_zawarcie_do == null ? 1 : 4,
                umowy_zakonczenie_od == null ? (object)DBNull.Value : umowy_zakonczenie_od.Value, DbType.DateTime, umowy_zakonczenie_od == null ? 1 : 4,
                umowy_zakonczenie_do == null ? (object)DBNull.Value : umowy_zakonczenie_do.Value, DbType.DateTime, umowy_zakonczenie_do == null ? 1 : 4,
                rodzaj_stazu == null ? (object)DBNull.Value : rodzaj_stazu.Value, DbType.Int32, rodzaj_stazu == null ? 1 : 4,
                kod_zawieszenia_umowy == null ? (object)DBNull.Value : kod_zawieszenia_umowy, DbType.AnsiString, kod_zawieszenia_umowy == null ? 1 : kod_zawieszenia_umowy.Length,
                Wart(nazwa_kalendarza), DbType.AnsiString, Rozm(nazwa_kalendarza),
                Wart(kod_fun), DbType.AnsiString, Rozm(kod_fun),
                Wart<DateTime>(data_nab_pr), DbType.DateTime, Rozm<DateTime>(data_nab_pr),
                Wart(najg_okres_pr_od), DbType.AnsiString, Rozm(najg_okres_pr_od),
                Wart<int>(staz_od_roku), DbType.Int32, Rozm<int>(staz_od_roku),
                Wart<int>(staz_do_roku), DbType.Int32, Rozm<int>(staz_do_roku),
                Wart<DateTime>(staz_zmiana_od), DbType.DateTime, Rozm<DateTime>(staz_zmiana_od),
                Wart<DateTime>(staz_zmiana_do), DbType.DateTime, Rozm<DateTime>(staz_zmiana_do),
                Wart<DateTime>(najg_pr_od), DbType.DateTime, Rozm<DateTime>(najg_pr_od),
                Wart<DateTime>(najg_pr_do), DbType.DateTime, Rozm<DateTime>(najg_pr_do));
        }

        /// <summary>
        /// Usuwa z #WybraneUmowy umowy dla ktorych osoba nie znajduje sie w #WybraneOsoby
        /// </summary>
        public static void OdfiltrujUmowyNiewybranychOsob()
        {
            // Keeps the two tables consistent after the person filters. Contracts whose NrEwid is
            // no longer in #WybraneOsoby are deleted, so this belongs after those filters and
            // before the methods that read contracts.
            string sql = @"DELETE    W
FROM    #WybraneUmowy W
WHERE   NOT EXISTS (    SELECT  *
                        FROM    #WybraneOsoby WO
                        WHERE   WO.NrEwid = W.NrEwid)";

            baza.PolBezW(sql);
        }

        public static void OdfiltrujOsobyDlaWarunkowR1R2(WarunkiWydruku warunki)
        {
            // Stays null when R2_119 has no answer, and becomes an empty list when every line is
            // malformed. In both cases the SQL gets no pay-component block.
            List<Tuple<string, string, string>> sklIKategorie = null;

            string sl_sklIKategorie = warunki.DajWartoscPytania("R2_119");

            if (sl_sklIKategorie != null)
            {
                // Each line must have the form code|from|to. Lines that do not split into exactly
                // three parts are skipped without notice. Example: A1|2|5 gives (A1, 2, 5), A1||5
                // gives (A1, empty, 5), and A1|2 is dropped.
                sklIKategorie = sl_sklIKategorie
                                    .Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                                    .Select(skl => new { skl = skl, sklIKategorieTab = skl.Split(new char[] { '|' }) })
                                    .Where(a => a.sklIKategorieTab.Length == 3)
                                    .Select(a => new Tuple<string, string, string>(a.sklIKategorieTab[0], a.sklIKategorieTab[1], a.sklIKategorieTab[2])).ToList();
            }

            // Only persons with both an XKOP XKP row and a KPKOP row are joined, so a person
            // lacking either row is never deleted here. Age uses DATEDIFF(YEAR, DataUrodz, @4),
            // which counts year boundaries crossed rather than full years: a December birth
            // measured in the following January gives 1. @9 matches school names that begin with
            // its text through LIKE, so any % or _ inside @9 acts as a wildcard. In the language
            // test, a set @11 with a NULL @10 matches no row, because SyJezyka = NULL is never
            // true.
            string sql = @"DELETE	W
FROM	#WybraneOsoby AS W
INNER JOIN XKOP XK
	ON	W.NrEwid = XK.NrEwid
	AND	XK.SySlow = 'XKP'
INNER JOIN KPKOP KK
	ON	W.NrEwid = KK.NrEwid
WHERE	NOT 
(
		(@0 IS NULL
		OR	XK.Imie1 = @0)
	AND	(@1 IS NULL
		OR @1 = 'W'
		OR XK.Plec = @1)
	AND ((@2 IS NULL AND @3 IS NULL)
		OR (@2 IS NOT NULL AND @3 IS NULL AND XK.DataUrodz >= @2)
		OR (@2 IS NULL AND @3 IS NOT NULL AND XK.DataUrodz <= @3)
		OR (@2 IS NOT NULL AND @3 IS NOT NULL AND XK.DataUrodz BETWEEN @2 AND @3))
	AND	((@5 IS NULL AND @6 IS NULL)
		OR (@5 IS NOT NULL AND @6 IS NULL AND DATEDIFF(YEAR, XK.DataUrodz, @4) >= @5)
		OR (@5 IS NULL AND @6 IS NOT NULL AND DATEDIFF(YEAR, XK.DataUrodz, @4) <= @6)
		OR (@5 IS NOT NULL AND @6 IS NOT NULL AND DATEDIFF(YEAR, XK.DataUrodz, @4) BETWEEN @5 AND @6))
	AND	(@7 IS NULL
		OR	EXISTS (	SELECT	*
					FROM	XKOPDokId Wew
					WHERE	Wew.NrEwid = W.NrEwid
						AND	Wew.SySlow = 'XKP'
						AND	Wew.TypDokum = @7))
	AND (@8 IS NULL
		OR	EXISTS (	SELECT	*
						FROM	KPKOPWykszt Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	Wew.KodWykszt = @8))
	AND (@9 IS NULL
		OR	EXISTS (	SELECT	*
						FROM	KPKOPWykszt Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	Wew.NazwaSzkoly LIKE (@9 + '%')))
	AND ((@10 IS NULL AND @11 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPJezyki Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	Wew.SyJezyka = @10
							AND	(@11 IS NULL OR Wew.StopZnajom = @11)))
	AND (@12 IS NULL
		OR	KK.KodZawoduWykon = @12)
	AND (@13 IS NULL
		OR	KK.KodZawoduWyucz = @13)
	AND ((@14 IS NULL AND @15 IS NULL AND @16 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPUprZawod Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	(@14 IS NULL OR Wew.KodUprZawod = @14)
							AND ((@15 IS NULL AND @16 IS NULL)
								OR	(@15 IS NOT NULL AND @16 IS NULL AND Wew.DataWaznosci IS NULL)
								OR	(@15 IS NOT NULL AND @16 IS NULL AND Wew.DataWaznosci IS NOT NULL AND @15 BETWEEN Wew.DataNabycia AND Wew.DataWaznosci)
								OR	(@15 IS NULL AND @16 IS NOT NULL AND Wew.DataWaznosci IS NULL AND Wew.DataNabycia <= @16)
								OR	(@15 IS NULL AND @16 IS NOT NULL AND Wew.DataWaznosci IS NOT NULL AND @16 BETWEEN Wew.DataNabycia AND Wew.DataWaznosci)
								OR	(@15 IS NOT NULL AND @16 IS NOT NULL AND Wew.DataWaznosci IS NULL AND Wew.DataNabycia BETWEEN @15 AND @16)
								OR	(@15 IS NOT NULL AND @16 IS NOT NULL AND Wew.DataWaznosci IS NOT NULL AND @15 <= Wew.DataWaznosci AND @16 >= Wew.DataNabycia))))
	AND ((@17 IS NULL AND @18 IS NULL AND @19 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPKursy Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	Wew.DataUkonczenia IS NOT NULL
							AND	(@17 IS NULL OR Wew.KodKursu = @17)
							AND ((@18 IS NULL AND @19 IS NULL)
								OR	(@18 IS NOT NULL AND @19 IS NULL AND Wew.DataWaznosci IS NULL)
								OR	(@18 IS NOT NULL AND @19 IS NULL AND Wew.DataWaznosci IS NOT NULL AND @18 BETWEEN Wew.DataUkonczenia AND Wew.DataWaznosci)
								OR	(@18 IS NULL AND @19 IS NOT NULL AND Wew.DataWaznosci IS NULL AND Wew.DataUkonczenia <= @19)
								OR	(@18 IS NULL AND @19 IS NOT NULL AND Wew.DataWaznosci IS NOT NULL AND @19 BETWEEN Wew.DataUkonczenia AND Wew.DataWaznosci)
								OR	(@18 IS NOT NULL AND @19 IS NOT NULL AND Wew.DataWaznosci IS NULL AND Wew.DataUkonczenia BETWEEN @18 AND @19)
								OR	(@18 IS NOT NULL AND @19 IS NOT NULL AND Wew.DataWaznosci IS NOT NULL AND @18 <= Wew.DataWaznosci AND @19 >= Wew.DataUkonczenia))))
	AND ((@20 IS NULL AND @21 IS NULL AND @22 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPInwal Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	(@20 IS NULL OR Wew.StopNiepelnospr = @20)
							AND ((@21 IS NULL AND @22 IS NULL)
								OR	(@21 IS NOT NULL AND @22 IS NULL AND Wew.DataWaznosci IS NULL)
								OR	(@21 IS NOT NULL AND @22 IS NULL AND Wew.DataWaznosci IS NOT NULL AND @21 BETWEEN Wew.DataPrzyznania AND Wew.DataWaznosci)
								OR	(@21 IS NULL AND @22 IS NOT NULL AND Wew.DataWaznosci IS NULL AND Wew.DataPrzyznania <= @22)
								OR	(@21 IS NULL AND @22 IS NOT NULL AND Wew.DataWaznosci IS NOT NULL AND @22 BETWEEN Wew.DataPrzyznania AND Wew.DataWaznosci)
								OR	(@21 IS NOT NULL AND @22 IS NOT NULL AND Wew.DataWaznosci IS NULL AND Wew.DataPrzyznania BETWEEN @21 AND @22)
								OR	(@21 IS NOT NULL AND @22 IS NOT NULL AND Wew.DataWaznosci IS NOT NULL AND @21 <= Wew.DataWaznosci AND @22 >= Wew.DataPrzyznania))))
	AND (@23 IS NULL
		OR	@23 = 'W'
		OR	((@23 = 'ER' OR @23 = 'RE') AND (KK.EmRen = 'E' OR KK.EmRen = 'R'))
        OR  @23 = KK.EmRen)
	AND ((@24 IS NULL AND @25 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPBadania B
						WHERE	B.NrEwid = W.NrEwid
							AND	(@24 IS NULL	
								OR	B.KodBadania = @24)
							AND	(@25 IS NULL
								OR	(B.DataBadania <= @25
									AND	B.DataNastBad IS NOT NULL
									AND	B.DataNastBad <= @25
									AND	(SELECT	COALESCE(MIN(DataBadania), CONVERT(datetime,'9999-01-01',120))
										 FROM	KPKOPBadania Wew
										 WHERE	Wew.NrEwid = B.NrEwid
											AND	Wew.KodBadania = B.KodNastBad
											AND	Wew.DataBadania > B.DataBadania) > @25))))
	AND ((@26 IS NULL AND @27 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPKursBHP B
						WHERE	B.NrEwid = W.NrEwid
							AND	(@26 IS NULL	
								OR	B.KodKursu = @26)
							AND	(@27 IS NULL
								OR	(B.DataKursu <= @27
									AND	B.DataNastKursu IS NOT NULL
									AND	B.DataNastKursu <= @27
									AND	(SELECT	COALESCE(MIN(DataKursu), CONVERT(datetime,'9999-01-01',120))
										 FROM	KPKOPKursBHP Wew
										 WHERE	Wew.NrEwid = B.NrEwid
											AND	Wew.KodKursu = B.KodNastKursu
											AND	Wew.DataKursu > B.DataKursu) > @27))))
	AND ((@28 IS NULL AND @29 IS NULL AND @30 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPNagrody Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	(@28 IS NULL OR Wew.KodNagrody = @28)
							AND Wew.DataNagrody BETWEEN COALESCE(@29, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@30, CONVERT(datetime, '9999-01-01', 120))))
	AND ((@31 IS NULL AND @32 IS NULL AND @33 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPKary Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	(@31 IS NULL OR Wew.KodKary = @31)
							AND Wew.DataKary BETWEEN COALESCE(@32, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@33, CONVERT(datetime, '9999-01-01', 120))))
    AND ((@34 IS NULL AND @35 IS NULL) --umowy zawieszone w okresie
		OR	EXISTS(	SELECT	*
					FROM	KPKHP Wew
					WHERE	Wew.NrEwid = W.NrEwid
						AND	Wew.TypZmiany = 'C'
						AND	((@34 IS NOT NULL AND @35 IS NULL AND @34 BETWEEN Wew.DZawieszOd AND Wew.DZawieszDo)
							OR	(@34 IS NULL AND @35 IS NOT NULL AND @35 BETWEEN Wew.DZawieszOd AND Wew.DZawieszDo)
							OR	(@34 IS NOT NULL AND @35 IS NOT NULL AND @34 <= Wew.DZawieszDo AND @35 >= Wew.DZawieszOd)
						)
					)
		)
    AND (@36 IS NULL
        OR  EXISTS( SELECT  *
                    FROM    XKOPRodzina Wew
                    WHERE   Wew.NrEwid = W.NrEwid
                        AND Wew.SySlow = 'XKP'
                        AND Wew.KodPokrew = @36))
    AND ((@37 IS NULL AND @38 IS NULL) --data zmiany plac w okresie
        OR  EXISTS( SELECT  *
                    FROM    KPKUPlace Wew
                    WHERE   Wew.NrEwid = W.NrEwid
                        AND Wew.DataZmiany BETWEEN COALESCE(@37, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@38, CONVERT(datetime, '9999-01-01', 120))))";

            // The three seven-branch blocks (@14-@16, @17-@19, @20-@22) share one rule set. With
            // only the lower bound, a record without DataWaznosci always matches, and a record
            // with it must contain that day between its start and DataWaznosci. With only the
            // upper bound, the record must have started by that day and, if it expires, still be
            // valid on it. With both bounds, an open record must start inside the range and a
            // dated record must overlap the range.
            string jez_ukonczony = warunki.DajWartoscPytania("R1_1");
            string jez_niedostatecznie = warunki.DajWartoscPytania("R1_2");
            DateTime? jez_znajom_od = warunki.DajWartoscPytania<DateTime>("R1_3_Od");
            DateTime? jez_znajom_do = warunki.DajWartoscPytania<DateTime>("R1_3_Do");
            int? zaw_przyneza_wyb_od = warunki.DajWartoscPytania<int>("R1_4_Od");
            int? zaw_przyneza_wyb_do = warunki.DajWartoscPytania<int>("R1_4_Do");
            string zaw_wykon = warunki.DajWartoscPytania("R1_5");
            string zaw_wyuczony = warunki.DajWartoscPytania("R1_6");
            string up_zaw = warunki.DajWartoscPytania("R1_7");
            string ukon_kurs = warunki.DajWartoscPytania("R1_8");
            string niedost_kurs = warunki.DajWartoscPytania("R1_9");
            string niepel_rodz = warunki.DajWartoscPytania("R1_10");
            string stop_niepel = warunki.DajWartoscPytania("R1_11");
            string nieu_niepel = warunki.DajWartoscPytania("R1_12");
            DateTime? wazn_inwal_od = warunki.DajWartoscPytania<DateTime>("R1_13_Od");
            DateTime? wazn_inwal_do = warunki.DajWartoscPytania<DateTime>("R1_13_Do");
            string rodzaj_niepel = warunki.DajWartoscPytania("R1_20");
            string em_ren = warunki.DajWartoscPytania("R1_14");
            DateTime? data_em_ren_od = warunki.DajWartoscPytania<DateTime>("R1_15_Od");
            DateTime? data_em_ren_do = warunki.DajWartoscPytania<DateTime>("R1_15_Do");
            string kod_badan = warunki.DajWartoscPytania("R1_16");
            DateTime? data_waz_bad_od = warunki.DajWartoscPytania<DateTime>("R1_17_Od");
            DateTime? data_waz_bad_do = warunki.DajWartoscPytania<DateTime>("R1_17_Do");
            string kod_bhp = warunki.DajWartoscPytania("R1_18");
            DateTime? data_kurs_bhp_od = warunki.DajWartoscPytania<DateTime>("R2_104_Od");
            DateTime? data_kurs_bhp_do = warunki.DajWartoscPytania<DateTime>("R2_104_Do");
            string kod_nagrody = warunki.DajWartoscPytania("R2_105");
            DateTime? data_nagr = warunki.DajWartoscPytania<DateTime>("R2_106");
            string kod_kary = warunki.DajWartoscPytania("R2_107");
            DateTime? data_kary = warunki.DajWartoscPytania<DateTime>("R2_108");
            string przyczyna_zwalnania = warunki.DajWartoscPytania("R2_110");
            DateTime? data_zw_od = warunki.DajWartoscPytania<DateTime>("R2_111_Od");
            DateTime? data_zw_do = warunki.DajWartoscPytania<DateTime>("R2_111_Do");
            string kod_wyrob = warunki.DajWartoscPytania("R2_112");
            DateTime? data_wyrob_od = warunki.DajWartoscPytania<DateTime>("R2_113_Od");
            DateTime? data_wyrob_do = warunki.DajWartoscPytania<DateTime>("R2_113_Do");
            DateTime? data_zm_plac_od = warunki.DajWartoscPytania<DateTime>("R2_120_Od");
            DateTime? data_zm_plac_do = warunki.DajWartoscPytania<DateTime>("R2_120_Do");
            string kod_war_szczeg = warunki.DajWartoscPytania("R2_123");
            DateTime? war_szczeg_od = warunki.DajWartoscPytania<DateTime>("R2_124_Od");
            DateTime? war_szczeg_do = warunki.DajWartoscPytania<DateTime>("R2_124_Do");

            // The pay-component block is added only when R2_119 yields at least one entry. It
            // keeps persons whose latest KPKUPlace change on or before @38 (or @39 when @38 is
            // NULL) includes a component matching any entry. The latest date is taken per person,
            // across all of that person's contracts.
            if (sklIKategorie != null && sklIKategorie.Count > 0)
            {
                // Ends with an open "AND (" so the loop can append the entry conditions. The two
                // closing parentheses added after the loop close that group and the EXISTS.
                string kasa = "  AND EXISTS( SELECT  *\r\n                FROM    KPKUPlace Wew\r\n                WHERE   Wew.NrEwid = W.NrEwid\r\n                    AND Wew.DataZmiany = (  SELECT  MAX(PlaceWew.DataZmiany)\r\n                                            FROM    KPKUPlace PlaceWew\r\n                                            WHERE   PlaceWew.NrEwid = Wew.NrEwid\r\n                                                AND PlaceWew.DataZmiany <= COALESCE(@38, @39))\r\n                    AND (";

                StringBuilder sklad_order_kat_cond = new StringBuilder();

                // Entries are joined with OR, so a component needs to match only one entry.
                foreach (var sklIKategorie1 in sklIKategorie)
                {
                    if (sklad_order_kat_cond.Length > 0)
                    {
                        sklad_order_kat_cond.Append(" OR ");
                    }

                    // The component code is spliced in as a literal, with apostrophes doubled by
                    // Tekst. The stored code is trimmed on both sides before the comparison.
                    sklad_order_kat_cond.Append("(RTRIM(LTRIM(Wew.KodSkladn)) = '").Append(Tekst(sklIKategorie1.Item1)).Append("'");

                    // Category bounds become numeric conditions. Example: the entry (A1, 2, 5)
                    // produces (RTRIM(LTRIM(Wew.KodSkladn)) = 'A1' AND ISNUMERIC(Wew.Kateg) = 1
                    // AND CONVERT(int, Wew.Kateg) BETWEEN 2 AND 5). With both bounds blank, only
                    // the code is tested.
                    if (!string.IsNullOrWhiteSpace(sklIKategorie1.Item2) && !string.IsNullOrWhiteSpace(sklIKategorie1.Item3))
                    {
                        // Liczba writes each bound as digits or as the word NULL. A NULL bound
                        // makes the comparison unknown, so that entry matches no row.
                        sklad_order_kat_cond.Append(" AND ISNUMERIC(Wew.Kateg) = 1 AND CONVERT(int, Wew.Kateg) BETWEEN ").Append(Liczba(sklIKategorie1.Item2)).Append(" AND ").Append(Liczba(sklIKategorie1.Item3));
                    }
                    else if (!string.IsNullOrWhiteSpace(sklIKategorie1.Item2) && string.IsNullOrWhiteSpace(sklIKategorie1.Item3))
                    {
                        // With only one bound filled, the category must be at least the lower
                        // bound, or, in the next branch, at most the upper bound.
                        sklad_order_kat_cond.Append(" AND ISNUMERIC(Wew.Kateg) = 1 AND CONVERT(int, Wew.Kateg) >= ").Append(Liczba(sklIKategorie1.Item2));
                    }
                    else if (string.IsNullOrWhiteSpace(sklIKategorie1.Item2) && !string.IsNullOrWhiteSpace(sklIKategorie1.Item3))
                    {
                        sklad_order_kat_cond.Append(" AND ISNUMERIC(Wew.Kateg) = 1 AND CONVERT(int, Wew.Kateg) <= ").Append(Liczba(sklIKategorie1.Item3));
                    }

                    sklad_order_kat_cond.Append(")");
                }

                kasa += sklad_order_kat_cond.ToString();
                kasa += "))";

                // Inserted before the @40 block, so that block's final parenthesis still closes
                // the NOT ( group.
                sql += kasa;
            }

            // Appended last because it ends with the parenthesis that closes WHERE NOT (. @40-@42
            // keep persons with a special-conditions record of code @40 whose period overlaps
            // @41..@42. An open DoDnia, and any missing bound, leave that side unbounded.
            sql += @"	AND ((@40 IS NULL AND @41 IS NULL AND @42 IS NULL)
		OR	EXISTS (	SELECT	*
						FROM	KPKOPWarunkiSzczegolne Wew
						WHERE	Wew.NrEwid = W.NrEwid
							AND	(@40 IS NULL OR Wew.KodWarSzczeg = @40)
							AND Wew.OdDnia <= COALESCE(@42, CONVERT(datetime, '9999-01-01', 120)) AND COALESCE(Wew.DoDnia, CONVERT(datetime, '9999-01-01', 120)) >= COALESCE(@41, CONVERT(datetime, '1753-01-01', 120))))
  )";

            // Binding is positional again: the triples fill @0 to @42 in order, with WiekNaDzien
            // at @4 and StanZatrudnieniaNaDzien at @39 as the fallback date of the pay-component
            // block. The exam block (@24/@25) and the BHP block (@26/@27) look for overdue items.
            // An item qualifies if it was done on or before the date, its next due date is also on
            // or before it, and no entry of the follow-up code was done after it by that date.
            baza.PolBezW(sql, 
                Wart(jez_ukonczony), DbType.AnsiString, Rozm(jez_ukonczony),
                Wart(jez_niedostatecznie), DbType.AnsiStringFixedLength, Rozm(jez_niedostatecznie),
                Wart<DateTime>(jez_znajom_od), DbType.DateTime, Rozm<DateTime>(jez_znajom_od),
                Wart<DateTime>(jez_znajom_do), DbType.DateTime, Rozm<DateTime>(jez_znajom_do),
                warunki.WiekNaDzien, DbType.DateTime, 4,
                Wart<int>(zaw_przyneza_wyb_od), DbType.Int32, Rozm<int>(zaw_przyneza_wyb_od),
                Wart<int>(zaw_przyneza_wyb_do), DbType.Int32, Rozm<int>(zaw_przyneza_wyb_do),
                Wart(zaw_wykon), DbType.AnsiString, Rozm(zaw_wykon),
                Wart(zaw_wyuczony), DbType.AnsiString, Rozm(zaw_wyuczony),
                Wart(up_zaw), DbType.AnsiString, Rozm(up_zaw),
                Wart(ukon_kurs), DbType.AnsiString, Rozm(ukon_kurs),
                Wart(niedost_kurs), DbType.AnsiString, Rozm(niedost_kurs),
                Wart(niepel_rodz), DbType.AnsiString, Rozm(niepel_rodz),
                Wart(stop_niepel), DbType.AnsiString, Rozm(stop_niepel),
                Wart(nieu_niepel), DbType.AnsiString, Rozm(nieu_niepel),
                Wart<DateTime>(wazn_inwal_od), DbType.DateTime, Rozm<DateTime>(wazn_inwal_od),
                Wart<DateTime>(wazn_inwal_do), DbType.DateTime, Rozm<DateTime>(wazn_inwal_do),
                Wart(em_ren), DbType.AnsiString, Rozm(em_ren),
                Wart<DateTime>(data_em_ren_od), DbType.DateTime, Rozm<DateTime>(data_em_ren_od),
                Wart<DateTime>(data_em_ren_do), DbType.DateTime, Rozm<DateTime>(data_em_ren_do),
                Wart(kod_badan), DbType.AnsiString, Rozm(kod_badan),
                Wart<DateTime>(data_waz_bad_od), DbType.DateTime, Rozm<DateTime>(data_waz_bad_od),
                Wart<DateTime>(data_waz_bad_do), DbType.DateTime, Rozm<DateTime>(data_waz_bad_do),
                Wart(kod_bhp), DbType.AnsiStringFixedLength, Rozm(kod_bhp),
                Wart(kod_nagrody), DbType.AnsiString, Rozm(kod_nagrody),
                Wart<DateTime>(data_nagr), DbType.DateTime, Rozm<DateTime>(data_nagr),
                Wart(kod_kary), DbType.AnsiString, Rozm(kod_kary),
                Wart<DateTime>(data_kary), DbType.DateTime, Rozm<DateTime>(data_kary),
                Wart(przyczyna_zwalnania), DbType.AnsiString, Rozm(przyczyna_zwalnania),
                Wart<DateTime>(data_zw_od), DbType.DateTime, Rozm<DateTime>(data_zw_od),
                Wart<DateTime>(data_zw_do), DbType.DateTime, Rozm<DateTime>(data_zw_do),
                Wart(kod_wyrob), DbType.AnsiString, Rozm(kod_wyrob),
                Wart<DateTime>(data_wyrob_od), DbType.DateTime, Rozm<DateTime>(data_wyrob_od),
                Wart<DateTime>(data_wyrob_do), DbType.DateTime, Rozm<DateTime>(data_wyrob_do),
                Wart<DateTime>(data_kurs_bhp_od), DbType.DateTime, Rozm<DateTime>(data_kurs_bhp_od),
                Wart<DateTime>(data_kurs_bhp_do), DbType.DateTime, Rozm<DateTime>(data_kurs_bhp_do),
                Wart(rodzaj_niepel), DbType.AnsiString, Rozm(rodzaj_niepel),
                Wart<DateTime>(data_zm_plac_od), DbType.DateTime, Rozm<DateTime>(data_zm_plac_od),
                Wart<DateTime>(data_zm_plac_do), DbType.DateTime, Rozm<DateTime>(data_zm_plac_do),
                warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4,
                Wart(kod_war_szczeg), DbType.AnsiString, Rozm(kod_war_szczeg),
                Wart<DateTime>(war_szczeg_od), DbType.DateTime, Rozm<DateTime>(war_szczeg_od),
                Wart<DateTime>(war_szczeg_do), DbType.DateTime, Rozm<DateTime>(war_szczeg_do));
        }

        /// <summary>
        /// Usuwa z #WybraneUmowy umowy, dla ktorych postanowienia nie posiadaja zdefiniowanych danych o stanowisku pracy w KPKHP
        /// </summary>
        public static void OdfiltruUmowyBezDanychOStanowiskuPracy(WarunkiWydruku warunki)
        {
            // Deletes selected contracts whose chosen KPKHP change row has Zaklad, Komorka and
            // StanowPr all equal to the empty string; one filled column keeps the contract. Unlike
            // the other queries, @0 is the date and @1 the 'P'/'K' switch, and the binding below
            // follows that order. Contracts without a qualifying change row are not joined, so
            // they stay.
            string sql = @"DELETE	W
FROM	#WybraneUmowy AS W
INNER JOIN KPKHP KHP
	ON	W.TypUmowy = KHP.TypUmowy
	AND	W.NrEwid = KHP.NrEwid
	AND	W.NrUmowy = KHP.NrUmowy
	AND	KHP.DataZmiany = (	(SELECT	CASE WHEN @1 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP.NrEwid
								AND	Wew.TypUmowy = KHP.TypUmowy
								AND	Wew.NrUmowy = KHP.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A')
								AND Wew.DataZmiany <= @0))
WHERE	KHP.Zaklad = ''
	AND	KHP.Komorka = ''
	AND	KHP.StanowPr = ''";

            baza.PolBezW(sql,
                warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4,
                warunki.StanZatrudnieniaNaPoczatekUmowy ? 'P' : 'K', DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Removes one contract from #WybraneUmowy by its full key. A key that is not present
        /// deletes nothing. nrUmowy must not be null, because its Length sets the parameter size.
        /// </summary>
        public static void UsunWyborUmowy(char typUmowy, int nrEwid, string nrUmowy)
        {
            string sql = @"DELETE
FROM	#WybraneUmowy
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrUmowy = @2";

            baza.PolBezW(sql,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                nrUmowy, DbType.AnsiString, nrUmowy.Length);
        }

        /// <summary>
        /// Returns the Zaklad, Komorka and StanowPr of every selected contract, read from the same
        /// change row the filters use: MIN or MAX DataZmiany among U/A changes on or before
        /// StanZatrudnieniaNaDzien. Contracts without such a row are left out. The array's order is
        /// whatever the database returns, since the query has no ORDER BY.
        /// </summary>
        public static StanowiskoPracyUmowy[] DajStanowiskaPracyWybranychUmow(WarunkiWydruku warunki)
        {
            string sql = @"SELECT	W.TypUmowy, W.NrEwid, W.NrUmowy, KHP.Zaklad, KHP.Komorka, KHP.StanowPr
FROM	#WybraneUmowy W
INNER JOIN KPKHP KHP
	ON	W.TypUmowy = KHP.TypUmowy
	AND	W.NrEwid = KHP.NrEwid
	AND	W.NrUmowy = KHP.NrUmowy
	AND	KHP.DataZmiany = (	(SELECT	CASE WHEN @1 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP.NrEwid
								AND	Wew.TypUmowy = KHP.TypUmowy
								AND	Wew.NrUmowy = KHP.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A')
								AND Wew.DataZmiany <= @0))";

            List<StanowiskoPracyUmowy> stanowiska_pracy = new List<StanowiskoPracyUmowy>();

            // The using block disposes the reader even if building an item throws.
            using (IDataReader reader = baza.PolDajDataReader(sql, 
                warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4,
                warunki.StanZatrudnieniaNaPoczatekUmowy ? 'P' : 'K', DbType.AnsiStringFixedLength, 1))
            {
                while (reader.Read())
                {
                    // TypUmowy is a CHAR(1) column, so the first character of the returned string
                    // becomes the char field. The fields are read by position, matching the SELECT
                    // column order.
                    stanowiska_pracy.Add(new StanowiskoPracyUmowy()
                        {
                            TypUmowy = reader.GetString(0)[0],
                            NrEwid = reader.GetInt32(1),
                            NrUmowy = reader.GetString(2),
                            Zaklad = reader.GetString(3),
                            Komorka = reader.GetString(4),
                            StanowiskoPracy = reader.GetString(5)
                        });
                }
            }

            return stanowiska_pracy.ToArray();
        }
        #endregion

        #region Pobieranie danych
        //************osoby/umowy**********************************
        /// <summary>
        /// Pobiera dane osobowe
        /// </summary>
        public static void DajDaneZGrupyDaneOsobowe(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Reads personal data for every selected person into the table named by
            // ds.Dane.TableName; each DajDaneZGrupy method here passes that same table name. Age
            // is counted in full years on @0: the DATEDIFF of years, minus one when the birthday
            // in that year comes after @0. Example: for someone turning 30 one day after @0,
            // DATEDIFF gives 30 and the shifted birthday lies after @0, so R1Wiek is 29. Lookups
            // are outer joins, so missing entries give NULL names. A person with several
            // KPKOPWykszt rows marked G appears once per such row.
            string sql = @"SELECT	XK.NrEwid RobNrEwid,
        XK.NrEwid R1NrEwid, 
		XK.Nazwisko R1Nazwisko, 
		XK.Imie1 R1Imie1, 
		XK.Imie2 R1Imie2, 
		XK.NazwaSkr R1NazwaSkr,
		XK.PESEL R1PESEL,
		XK.NIP R1NIP,
		XK.Plec R1Plec,
		XK.AdStKraj R1AdStKraj,
		AdStMiasto.NMiasta R1AdStNMiasta,
		AdStPoczta.NMiasta R1AdStNPoczta,
		XK.AdStKod R1AdStKod,
		XK.AdStUlica R1AdStUlica,
		XK.AdStNrDomu R1AdStNrDomu,
		XK.AdStNrMiesz R1AdStNrMiesz,
		XK.AdTKraj R1AdTKraj,
		AdTMiasto.NMiasta R1AdTNMiasta,
		AdTPoczta.NMiasta R1AdTNPoczta,
		XK.AdTKod R1AdTKod,
		XK.AdTUlica R1AdTUlica,
		XK.AdTNrDomu R1AdTNrDomu,
		XK.AdTNrMiesz R1AdTNrMiesz,
		XK.AdKKraj R1AdKKraj,
		AdKMiasto.NMiasta R1AdKNMiasta,
		AdKPoczta.NMiasta R1AdKNPoczta,
		XK.AdKKod R1AdKKod,
		XK.AdKUlica R1AdKUlica,
		XK.AdKNrDomu R1AdKNrDomu,
		XK.AdKNrMiesz R1AdKNrMiesz,
		XK.DataUrodz R1DataUrodz,
		DateDIFF(yy, XK.DataUrodz, @0) - CASE WHEN @0 >= DateAdd(yy, DateDIFF(yy, XK.DataUrodz, @0), XK.DataUrodz) THEN 0 ELSE 1 END AS R1Wiek,
		XSlUs.NazwaSkr R1NUS,
		XK.NrAkt R1NrAkt,
		XK.ZrodloInfor R1ZrodloInfor,
		XK.DataZaloz R1DataZaloz,
		XK.ZgodaNaPrzetw R1ZgodaNaPrzetw,
		KK.ImieOjca R1ImieOjca,
		KK.ImieMatki R1ImieMatki,
		KK.NazRodMatki R1NazRodMatki,
		KK.NazRodowe R1NazRodowe,
		KK.MiejsceUrodz R1MiejsceUrodz,
		KK.KodWykszt R1KodWykszt,
		NWykszt.Nazwa R1NWykszt,
		KK.TytulNauk R1TytulNauk,
		KK.EmRen R1EmRen,
		KK.DataEmRen R1DataEmRen,
		KK.StanCyw R1StanCyw,
		NNarodowosc.Nazwa R1Narodowosc,
		KK.ObywKraj R1ObywKraj,
		KK.KodZawoduWyucz R1KodZawWyucz,
		NZawWyucz.Nazwa R1NZawWyucz,
		KKNSzkoly.NazwaSzkoly R1NSzkoly,
		KK.KodZawoduWykon R1KodZawWyk,
		NZawWykon.Nazwa R1NZawWyk
FROM	XKop XK
INNER JOIN	#WybraneOsoby W
	ON	XK.NrEwid = W.NrEwid
LEFT OUTER JOIN XSlMiast AdStMiasto
	ON	XK.AdStNrMiasta = AdStMiasto.NrMiasta
LEFT OUTER JOIN XSlMiast AdStPoczta
	ON	XK.AdStNrPoczta = AdStPoczta.NrMiasta
LEFT OUTER JOIN XSlMiast AdTMiasto
	ON	XK.AdTNrMiasta = AdTMiasto.NrMiasta
LEFT OUTER JOIN XSlMiast AdTPoczta
	ON	XK.AdTNrPoczta = AdTPoczta.NrMiasta
LEFT OUTER JOIN XSlMiast AdKMiasto
	ON	XK.AdKNrMiasta = AdKMiasto.NrMiasta
LEFT OUTER JOIN XSlMiast AdKPoczta
	ON	XK.AdNrKPoczta = AdKPoczta.NrMiasta
LEFT OUTER JOIN XSlUs
	ON	XK.NrUS = XSlUs.NrUS
LEFT OUTER JOIN	KPKop KK
	ON	XK.NrEwid = KK.NrEwid
LEFT OUTER JOIN	KPSlRozne NWykszt
	ON	NWykszt.SymbSlow = '104'
	AND	NWykszt.Kod = KK.KodWykszt
LEFT OUTER JOIN	KPSlRozne NNarodowosc
	ON	NNarodowosc.SymbSlow = '102'
	AND	NNarodowosc.Kod = KK.Narodowosc
LEFT OUTER JOIN	KPSlRozne NZawWyucz
	ON	NZawWyucz.SymbSlow = '103'
	AND	NZawWyucz.Kod = KK.KodZawoduWyucz
LEFT OUTER JOIN	KPKOPWykszt KKNSzkoly
	ON	KKNSzkoly.NrEwid = KK.NrEwid
	AND	KKNSzkoly.GlowneRownol = 'G'
LEFT OUTER JOIN	KPSlRozne NZawWykon
	ON	NZawWykon.SymbSlow = '103'
	AND	NZawWykon.Kod = KK.KodZawoduWykon
WHERE	XK.SySlow = 'XKP'";

            // WiekNaDzien is the only parameter and is bound as @0, the day the age is computed
            // for.
            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds, warunki.WiekNaDzien, DbType.DateTime, 4);
        }

        public static void DajDaneZGrupyInwal(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists disability records of the selected persons. With @0 to @2 all NULL, every row
            // is returned. Otherwise the optional code equality and the same lower/upper validity
            // rules as the disability block of OdfiltrujOsobyDlaWarunkowR1R2 apply. The answers
            // come from the keys R1_16, R1_17_Od and R1_17_Do.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKInwal.StopNiepelnospr R1KodInwal,
		KKInwal.CzyPsychiczne R1CzyPsychiczne,
        KKInwal.DataPrzyznania R1InwalDtPrzyzn,
        KKInwal.DataWaznosci R1DtWaznInwal
FROM	KPKOPInwal KKInwal
INNER JOIN	#WybraneOsoby W
	ON	KKInwal.NrEwid = W.NrEwid
WHERE	(@0 IS NULL AND @1 IS NULL AND @2 IS NULL)
		OR	((@0 IS NULL OR KKInwal.StopNiepelnospr = @0)
			AND ((@1 IS NULL AND @2 IS NULL)
				OR	(@1 IS NOT NULL AND @2 IS NULL AND KKInwal.DataWaznosci IS NULL)
				OR	(@1 IS NOT NULL AND @2 IS NULL AND KKInwal.DataWaznosci IS NOT NULL AND @1 BETWEEN KKInwal.DataPrzyznania AND KKInwal.DataWaznosci)
				OR	(@1 IS NULL AND @2 IS NOT NULL AND KKInwal.DataWaznosci IS NULL AND KKInwal.DataPrzyznania <= @2)
				OR	(@1 IS NULL AND @2 IS NOT NULL AND KKInwal.DataWaznosci IS NOT NULL AND @2 BETWEEN KKInwal.DataPrzyznania AND KKInwal.DataWaznosci)
				OR	(@1 IS NOT NULL AND @2 IS NOT NULL AND KKInwal.DataWaznosci IS NULL AND KKInwal.DataPrzyznania BETWEEN @1 AND @2)
				OR	(@1 IS NOT NULL AND @2 IS NOT NULL AND KKInwal.DataWaznosci IS NOT NULL AND @1 <= KKInwal.DataWaznosci AND @2 >= KKInwal.DataPrzyznania)))";

            string rodzaj_niepel = warunki.DajWartoscPytania("R1_16");
            DateTime? data_od = warunki.DajWartoscPytania<DateTime>("R1_17_Od");
            DateTime? data_do = warunki.DajWartoscPytania<DateTime>("R1_17_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds, 
                Wart(rodzaj_niepel), DbType.AnsiString, Rozm(rodzaj_niepel),
                Wart<DateTime>(data_od), DbType.DateTime, Rozm<DateTime>(data_od),
                Wart<DateTime>(data_do), DbType.DateTime, Rozm<DateTime>(data_do));
        }

        public static void DajDaneZGrupyJezyki(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // With both parameters NULL, every language entry of a selected person is returned.
            // Otherwise SyJezyka must equal @0, and StopZnajom must equal @1 when @1 is set, so a
            // level given without a language returns no rows. The level name comes from an outer
            // join and is NULL when no dictionary row matches.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKJezyki.SyJezyka R1KodJezyka,
		NZnajomJez.Nazwa R1ZnajomJez
FROM	KPKOPJezyki KKJezyki
INNER JOIN	#WybraneOsoby W
	ON	KKJezyki.NrEwid = W.NrEwid
LEFT OUTER JOIN	KPSlRozne NZnajomJez
	ON	NZnajomJez.SymbSlow = '106'
	AND	NZnajomJez.Kod = KKJezyki.StopZnajom
WHERE	(@0 IS NULL AND @1 IS NULL)
	OR	(KKJezyki.SyJezyka = @0
		AND	(@1 IS NULL OR KKJezyki.StopZnajom = @1))";

            string jez_ukonczony = warunki.DajWartoscPytania("R1_8");
            string jez_niedostatecznie = warunki.DajWartoscPytania("R1_9");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(jez_ukonczony), DbType.AnsiString, Rozm(jez_ukonczony),
                Wart(jez_niedostatecznie), DbType.AnsiString, Rozm(jez_niedostatecznie));
        }

        public static void DajDaneZGrupyOkresyZawieszenia(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists the type C changes of every contract of the selected persons, with the code
            // and a text of the form "Od yyyy-mm-dd do yyyy-mm-dd". Style 20 formats a date as
            // yyyy-mm-dd hh:mi:ss, and VARCHAR(10) keeps only the date part. LTRIM removes the
            // leading space when only the end date is known. Rows overlapping @0..@1 are kept.
            // With a single bound, the row must contain that day, which never holds when either
            // period end is NULL.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KHP_C.KodZawiesz R2UmZawKod,
		LTRIM(CASE WHEN KHP_C.DZawieszOd IS NULL THEN '' ELSE 'Od ' + CONVERT(VARCHAR(10), KHP_C.DZawieszOd, 20) END + CASE WHEN KHP_C.DZawieszDo IS NULL THEN '' ELSE  ' do ' + CONVERT(VARCHAR(10), KHP_C.DZawieszDo, 20) END) R2UmZawOkres
FROM	KPKHP KHP_C
INNER JOIN	#WybraneOsoby W
	ON	KHP_C.NrEwid = W.NrEwid
WHERE	KHP_C.TypZmiany = 'C'
	AND	((@0 IS NULL AND @1 IS NULL) --umowy zawieszone w okresie
		OR	((@0 IS NOT NULL AND @1 IS NULL AND @0 BETWEEN KHP_C.DZawieszOd AND KHP_C.DZawieszDo)
			OR	(@0 IS NULL AND @1 IS NOT NULL AND @1 BETWEEN KHP_C.DZawieszOd AND KHP_C.DZawieszDo)
			OR	(@0 IS NOT NULL AND @1 IS NOT NULL AND @0 <= KHP_C.DZawieszDo AND @1 >= KHP_C.DZawieszOd)
			)
		)";

            DateTime? okres_od = warunki.DajWartoscPytania<DateTime>("R2_104_Od");
            DateTime? okres_do = warunki.DajWartoscPytania<DateTime>("R2_104_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart<DateTime>(okres_od), DbType.Date, 10,
                Wart<DateTime>(okres_do), DbType.Date, 10);
        }

        public static void DajDaneZGrupyWykszt(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists education entries of the selected persons, with the year taken from
            // DataUkonczenia. When @0 is set, only entries with that KodWykszt are returned. The
            // name lookup uses the same KPSlRozne dictionary as the main education in
            // DajDaneZGrupyDaneOsobowe.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKWykszt.KodWykszt R1KodWykszt,
		NWykszt.Nazwa R1NWykszt,
        DATEPART(YEAR, KKWykszt.DataUkonczenia) R1WyksztRokUk,
        KKWykszt.NazwaSzkoly R1WyksztSzkola,
        KKWykszt.GlowneRownol R1WyksztPodst
FROM	KPKOPWykszt KKWykszt
INNER JOIN	#WybraneOsoby W
	ON	KKWykszt.NrEwid = W.NrEwid
LEFT OUTER JOIN	KPSlRozne NWykszt
	ON	NWykszt.SymbSlow = '104'
	AND	NWykszt.Kod = KKWykszt.KodWykszt
WHERE	@0 IS NULL
	OR	KKWykszt.KodWykszt = @0";

            string zaw_wyuczony = warunki.DajWartoscPytania("R1_6");
            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(zaw_wyuczony), DbType.AnsiString, Rozm(zaw_wyuczony));
        }

        public static void DajDaneZGrupyUprZawod(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists professional qualifications of the selected persons. With @0 to @2 all NULL,
            // every row is returned. Otherwise the code equality and the validity rules follow the
            // same seven branches as the qualification block of OdfiltrujOsobyDlaWarunkowR1R2,
            // with DataNabycia as the start.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKUprZawod.KodUprZawod R1KodUprZaw,
		KKUprZawod.DataWaznosci R1DtWaznUpr,
        NUprZaw.Nazwa R1UprZawN,
		KKUprZawod.NrDokumentu R1UprZawDok,
        KKUprZawod.DataNabycia R1UprZawDt,
        KKUprZawod.NazwaPodmiotu R1UprZaw
FROM	KPKOPUprZawod KKUprZawod
INNER JOIN	#WybraneOsoby W
	ON	KKUprZawod.NrEwid = W.NrEwid
LEFT OUTER JOIN KPSlRozne   NUprZaw
    ON  NUprZaw.SymbSlow = '307'
    AND NUprZaw.Kod = KKUprZawod.KodUprZawod
WHERE	(@0 IS NULL AND @1 IS NULL AND @2 IS NULL)
	OR	((@0 IS NULL OR KKUprZawod.KodUprZawod = @0)
		AND ((@1 IS NULL AND @2 IS NULL)
			OR	(@1 IS NOT NULL AND @2 IS NULL AND KKUprZawod.DataWaznosci IS NULL)
			OR	(@1 IS NOT NULL AND @2 IS NULL AND KKUprZawod.DataWaznosci IS NOT NULL AND @1 BETWEEN KKUprZawod.DataNabycia AND KKUprZawod.DataWaznosci)
			OR	(@1 IS NULL AND @2 IS NOT NULL AND KKUprZawod.DataWaznosci IS NULL AND KKUprZawod.DataNabycia <= @2)
			OR	(@1 IS NULL AND @2 IS NOT NULL AND KKUprZawod.DataWaznosci IS NOT NULL AND @2 BETWEEN KKUprZawod.DataNabycia AND KKUprZawod.DataWaznosci)
			OR	(@1 IS NOT NULL AND @2 IS NOT NULL AND KKUprZawod.DataWaznosci IS NULL AND KKUprZawod.DataNabycia BETWEEN @1 AND @2)
			OR	(@1 IS NOT NULL AND @2 IS NOT NULL AND KKUprZawod.DataWaznosci IS NOT NULL AND @1 <= KKUprZawod.DataWaznosci AND @2 >= KKUprZawod.DataNabycia)))";

            string up_zaw = warunki.DajWartoscPytania("R1_12");
            DateTime? data_nab_od_upr_zaw = warunki.DajWartoscPytania<DateTime>("R1_13_Od");
            DateTime? data_nab_do_upr_zaw = warunki.DajWartoscPytania<DateTime>("R1_13_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(up_zaw), DbType.AnsiString, Rozm(up_zaw),
                Wart<DateTime>(data_nab_od_upr_zaw), DbType.DateTime, Rozm<DateTime>(data_nab_od_upr_zaw),
                Wart<DateTime>(data_nab_do_upr_zaw), DbType.DateTime, Rozm<DateTime>(data_nab_do_upr_zaw));
        }

        public static void DajDaneZGrupyKursy(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Only completed courses, with DataUkonczenia set, are listed, whatever the
            // parameters. R1KursSpecjal joins the specialisation code with its dictionary name
            // after a dash, or gives the code alone when no name is found. The date rules match
            // the course block of the person filter.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKKursy.KodKursu R1KodKursu,
		KKKursy.DataWaznosci R1DtWaznKursu,
        NKursu.Nazwa R1KursN,
        KKKursy.DataUkonczenia R1KursDtUk,
        KKKursy.NazwaPodmiotu R1KursPodmiot,
        KKKursy.KodSpecjalizacji + CASE WHEN NSpecjalizacji.Nazwa IS NULL THEN '' ELSE ' - ' + NSpecjalizacji.Nazwa END R1KursSpecjal
FROM	KPKOPKursy KKKursy
INNER JOIN	#WybraneOsoby W
	ON	KKKursy.NrEwid = W.NrEwid
LEFT OUTER JOIN KPSlRozne   NKursu
    ON  NKursu.SymbSlow = '308'
    AND NKursu.Kod = KKKursy.KodKursu
LEFT OUTER JOIN KPSlRozne   NSpecjalizacji
    ON  NSpecjalizacji.SymbSlow = '309'
    AND NSpecjalizacji.Kod = KKKursy.KodSpecjalizacji
WHERE	KKKursy.DataUkonczenia IS NOT NULL
	AND	((@0 IS NULL AND @1 IS NULL AND @2 IS NULL)
		OR	((@0 IS NULL OR KKKursy.KodKursu = @0)
			AND ((@1 IS NULL AND @2 IS NULL)
				OR	(@1 IS NOT NULL AND @2 IS NULL AND KKKursy.DataWaznosci IS NULL)
				OR	(@1 IS NOT NULL AND @2 IS NULL AND KKKursy.DataWaznosci IS NOT NULL AND @1 BETWEEN KKKursy.DataUkonczenia AND KKKursy.DataWaznosci)
				OR	(@1 IS NULL AND @2 IS NOT NULL AND KKKursy.DataWaznosci IS NULL AND KKKursy.DataUkonczenia <= @2)
				OR	(@1 IS NULL AND @2 IS NOT NULL AND KKKursy.DataWaznosci IS NOT NULL AND @2 BETWEEN KKKursy.DataUkonczenia AND KKKursy.DataWaznosci)
				OR	(@1 IS NOT NULL AND @2 IS NOT NULL AND KKKursy.DataWaznosci IS NULL AND KKKursy.DataUkonczenia BETWEEN @1 AND @2)
				OR	(@1 IS NOT NULL AND @2 IS NOT NULL AND KKKursy.DataWaznosci IS NOT NULL AND @1 <= KKKursy.DataWaznosci AND @2 >= KKKursy.DataUkonczenia))))";

            string ukon_kurs = warunki.DajWartoscPytania("R1_14");
            DateTime? data_nab_od_kurs = warunki.DajWartoscPytania<DateTime>("R1_15_Od");
            DateTime? data_nab_do_kurs = warunki.DajWartoscPytania<DateTime>("R1_15_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(ukon_kurs), DbType.AnsiString, Rozm(ukon_kurs),
                Wart<DateTime>(data_nab_od_kurs), DbType.DateTime, Rozm<DateTime>(data_nab_od_kurs),
                Wart<DateTime>(data_nab_do_kurs), DbType.DateTime, Rozm<DateTime>(data_nab_do_kurs));
        }

        public static void DajDaneZGrupyRodzina(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists every XKP family entry of the selected persons, with no filter. The full name
            // is trimmed on the right, so a missing second name leaves no trailing space. The ZUS
            // period text is built like the suspension text, and either part is omitted when its
            // date is NULL.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		XKRodzina.KodPokrew R1CZRStPokrew,
		RTRIM(XKRodzina.Nazwisko + ' ' + XKRodzina.Imie1 + ' ' + XKRodzina.Imie2) R1CZRNazwiskoImiona,
		XKRodzina.DataUrodz R1CZRDataUrodz,
		XKRodzina.PESEL R1CZRPESEL,
        LTRIM(CASE WHEN XKRodzina.DataOdZUS IS NULL THEN '' ELSE 'Od ' + CONVERT(VARCHAR(10), XKRodzina.DataOdZUS, 20) END + CASE WHEN XKRodzina.DataDoZUS IS NULL THEN '' ELSE  ' do ' + CONVERT(VARCHAR(10), XKRodzina.DataDoZUS, 20) END) R2CZRZUSOkres,
        XKRodzina.DataDokZglosz R2CZRDtZUSRej,
        XKRodzina.DataDokWyrej R2CZRDtZUSWyrej
FROM	XKOPRodzina XKRodzina
INNER JOIN	#WybraneOsoby W
	ON	XKRodzina.NrEwid = W.NrEwid
WHERE	XKRodzina.SySlow = 'XKP'";

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds);
        }

        public static void DajDaneZGrupyBank(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // R1DyspPrzel is 0 only when ZlStKwota plus ZlStProc equals 0. Any other sum,
            // including NULL when either value is missing, falls to ELSE and gives 1.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		CASE WHEN XKBank.ZlStKwota + XKBank.ZlStProc = 0 THEN 0 ELSE 1 END R1DyspPrzel,
		XKBank.Rachunek R1KontoB,
		XKBank.NazwaRach R1NKontaB,
		XKBank.NrBanku R1NrBanku
FROM	XKopBank XKBank
INNER JOIN	#WybraneOsoby W
	ON	XKBank.NrEwid = W.NrEwid
WHERE	XKBank.SySlow = 'XKP'";

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds);
        }

        public static void DajDaneZGrupyUmowy(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Reads one row per selected contract with its contract, position, ZUS and
            // length-of-service data. @0 ('P' or 'K') and @1 (the reference date) drive the same
            // change-row choice as the filters. @2 chooses the kind of service joined as Staz, and
            // @3/@4 give an optional range for the date a new service level is reached. The
            // termination dictionary row is the latest version dated on or before the termination
            // date. The ZUS row is the earliest or latest period covering @1 without an insurance
            // break. Staz1 to Staz20 each join one fixed service kind, 1 to 20, for R3Staz1 to
            // R3Staz20.
            string sql = @"SELECT	KKC.NrEwid RobNrEwid,
        KKC.TypUmowy RobTypUmowy,
        KKC.NrUmowy RobNrUmowy,
        KKC.KodUmowy R2KodUmowy,
		SlUm.Nazwa R2NUmowy,
		KKC.KodZakoncz R2KodZwoln,
		SlZUm.Nazwa R2NZwoln,
		KKC.StatusZatrudn R2StatusZatrudn,
		KKC.PodstDodat R2PodstDodat,
		KKC.DataUmowyOd R2DataUmowyOd,
		KKC.DataUmowyDo R2DataUmowyDo,
		KKC.DataZakoncz R2DataZwolnienia,
		(SELECT MIN(DataUmowyOd) FROM KPKUPiC WHERE TypUmowy = '1' AND NrEwid = KKC.NrEwid) R2Data1Zatr,
		KHP_UA.Zaklad R2Zaklad,
		KHP_UA.NzZaklad R2NZaklad,
		KHP_UA.Komorka R2Komorka,
		KHP_UA.NzKomorka R2NaKomorka,
		KHP_UA.Etat R2Etat,
		KHP_UA.StanowPr R2StanowPr,
		KHP_UA.NzStanowPr R2NStanowPr,
		KHP_UAP.SysWynagr R2SysWynagr,
		KHP_UAP.NzSysWynagr R2NSysWynagr,
		KHP_UA.Kalendarz R2NrKalen,
		KHP_UA.NzKalendarz R2NKalend,
        KKCZus.KodNFZ R2KodNFZ,
        KKCZus.KodUbZUS R2ZUSKodUb,
        'Od ' + CONVERT(VARCHAR(10), OkresOd, 20) + CASE WHEN OkresDo IS NULL THEN '' ELSE  ' do  ' + CONVERT(VARCHAR(10), OkresDo, 20) END R2ZUSOkres,
        KKCZus.DataDokZglosz R2DtZUSZua,
        KKCZus.DataDokWyrej R2DtZUSZwua,
        KHP_UA.MiejscePracy R2UmowaMMpray,
        KHP_UA.NzMiejsceWypl R2UmowaMWypl,
        Staz.DataCiagl R3DataCiag,


        --ponizsze oblicza ilosc lat na date ustalenia warunkow, lub na date nabycia nowego wymiaru stazu
        CONVERT(INT, LEFT(CASE WHEN Staz.RodzStazu = 1 OR (KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 AND @3 IS NULL) THEN
				Staz.LLMMDD
			 ELSE dbo.KPSTAZ_LMD(Staz.DataCiagl, CASE WHEN @3 IS NULL THEN dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1))
                    ELSE --dodaj do daty ciaglosci wymagany staz do nabycia nowego wymiaru
                        DATEADD(MONTH,  CONVERT(INT, (COALESCE(StazWymiaryWgPytan.StazMin,0) - CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin,0))) * 100), 
					        DATEADD(YEAR, CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin,0)), Staz.DataCiagl)) END) END, 2)) R3StazLata,

        COALESCE(CASE WHEN @3 IS NULL THEN StazWymiary.Wymiar ELSE StazWymiaryWgPytan.Wymiar END, 0) R3WymNabyty,

        CASE WHEN @3 IS NULL 
                    THEN    CASE WHEN Staz.DataUprWyplaty > DATEADD(MONTH,  CONVERT(INT, (COALESCE(StazWymiaryWgPytan.StazMin,0) - CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin, 0))) * 100), 
					                                        DATEADD(YEAR, CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin, 0)), Staz.DataCiagl)) THEN Staz.DataUprWyplaty
                            ELSE DATEADD(MONTH,  CONVERT(INT, (COALESCE(StazWymiaryWgPytan.StazMin,0) - CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin, 0))) * 100), 
					             DATEADD(YEAR, CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin, 0)), Staz.DataCiagl))
                            END
                    ELSE --dodaj do daty ciaglosci wymagany staz do nabycia nowego wymiaru
                        DATEADD(MONTH,  CONVERT(INT, (COALESCE(StazWymiaryWgPytan.StazMin,0) - CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin,0))) * 100), 
					        DATEADD(YEAR, CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin,0)), Staz.DataCiagl)) END R3DataUpraw,

        CASE WHEN Staz.RodzStazu = 1 OR (KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 AND @3 IS NULL) THEN
				Staz.LLMMDD
			 ELSE dbo.KPSTAZ_LMD(Staz.DataCiagl, CASE WHEN @3 IS NULL THEN dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1))
                    ELSE --dodaj do daty ciaglosci wymagany staz do nabycia nowego wymiaru
                        DATEADD(MONTH,  CONVERT(INT, (COALESCE(StazWymiaryWgPytan.StazMin,0) - CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin,0))) * 100), 
					        DATEADD(YEAR, CONVERT(INT, COALESCE(StazWymiaryWgPytan.StazMin,0)), Staz.DataCiagl)) END) END R3StazLMD,


		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz1.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz1.DataCiagl, dbo.KPMinDate(@1, DATEADD(DAY, -1, COALESCE(KKC.DataUmowyOd, @1))))
		END R3Staz1,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz2.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz2.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz2,

		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz3.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz3.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz3,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz4.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz4.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz4,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz5.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz5.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz5,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz6.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz6.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz6,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz7.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz7.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz7,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz8.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz8.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz8,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz9.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz9.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz9,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz10.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz10.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz10,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz11.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz11.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz11,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz12.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz12.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz12,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz13.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz13.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz13,
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz14.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz14.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz14,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz15.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz15.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz15,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz16.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz16.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz16,
		
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz17.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz17.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz17,
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz18.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz18.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz18,
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz19.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz19.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz19,
		CASE WHEN  KKC.KodZakoncz IS NOT NULL AND KKC.KodZakoncz <> '' AND KKC.DataZakoncz IS NOT NULL AND KKC.DataZakoncz <= @1 THEN
				Staz20.LLMMDD
			ELSE 
				dbo.KPSTAZ_LMD(Staz20.DataCiagl, dbo.KPMinDate(@1, COALESCE(KKC.DataUmowyDo, @1)))
		END R3Staz20
		
FROM	#WybraneUmowy AS W
INNER JOIN KPKUPiC KKC
	ON	W.TypUmowy = KKC.TypUmowy
	AND	W.NrEwid = KKC.NrEwid
	AND	W.NrUmowy = KKC.NrUmowy
INNER JOIN KPKHP KHP_UA
	ON	KHP_UA.TypUmowy = KKC.TypUmowy
	AND	KHP_UA.NrEwid = KKC.NrEwid
	AND	KHP_UA.NrUmowy = KKC.NrUmowy
	AND KHP_UA.DataZmiany =	(SELECT	CASE WHEN @0 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP_UA.NrEwid
								AND	Wew.TypUmowy = KHP_UA.TypUmowy
								AND	Wew.NrUmowy = KHP_UA.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A')
								AND Wew.DataZmiany <= @1)
INNER JOIN KPKHP KHP_UAP
	ON	KHP_UAP.TypUmowy = KKC.TypUmowy
	AND	KHP_UAP.NrEwid = KKC.NrEwid
	AND	KHP_UAP.NrUmowy = KKC.NrUmowy
	AND KHP_UAP.DataZmiany =	(SELECT	CASE WHEN @0 = 'P' THEN MIN(Wew.DataZmiany) ELSE MAX(Wew.DataZmiany) END
							 FROM	KPKHP Wew
							 WHERE	Wew.NrEwid = KHP_UAP.NrEwid
								AND	Wew.TypUmowy = KHP_UAP.TypUmowy
								AND	Wew.NrUmowy = KHP_UAP.NrUmowy
								AND	Wew.TypZmiany IN ('U', 'A', 'P')
								AND Wew.DataZmiany <= @1)
LEFT OUTER JOIN	KPSlUmowy SlUm
	ON	SlUm.TypUmowy = KKC.TypUmowy
	AND	SlUm.Kod = KKC.KodUmowy
LEFT OUTER JOIN	KPSlZUmowy SlZUm
	ON	SlZUm.TypUmowy = KKC.TypUmowy
	AND	SlZUm.Kod = KKC.KodZakoncz
	AND	DataZmUstawy = (SELECT	MAX(DataZmUstawy)
						FROM	KPSlZUmowy Wew
						WHERE	Wew.Kod = SlZUm.Kod
							AND	Wew.TypUmowy = SlZUm.TypUmowy
							AND Wew.DataZmUstawy <= KKC.DataZakoncz)
LEFT OUTER JOIN KPKUPiCUZUS KKCZus
    ON  KKCZus.TypUmowy = KKC.TypUmowy
    AND KKCZus.NrEwid = KKC.NrEwid
    AND KKCZus.NrUmowy = KKC.NrUmowy
    AND KKCZus.OkresOd = (  SELECT  CASE WHEN @0 = 'P' THEN MIN(Wew.OkresOd) ELSE MAX(Wew.OkresOd) END
                            FROM    KPKUPiCUZUS Wew
                            WHERE   Wew.TypUmowy = KKCZus.TypUmowy
                                AND Wew.NrEwid = KKCZus.NrEwid
                                AND Wew.NrUmowy = KKCZus.NrUmowy
                                AND Wew.OkresOd <= @1
						        AND	Wew.UbezpieczPrzerwa = '0'
						        AND (Wew.OkresDo IS NULL
							        OR	Wew.OkresDo >= @1))
LEFT OUTER JOIN KPUPStaz Staz
    ON  Staz.TypUmowy = KKC.TypUmowy
    AND Staz.NrEwid = KKC.NrEwid
    AND Staz.NrUmowy = KKC.NrUmowy
    AND Staz.RodzStazu = @2
LEFT OUTER JOIN KPStazTWymiary  StazWymiary
    ON  StazWymiary.RodzStazu = Staz.RodzStazu
    AND StazWymiary.NrTablicySt = Staz.NrTablicySt
	AND StazWymiary.DataZmiany = (	SELECT	MAX(Wew.DataZmiany)
						            FROM	KPStazTWymiary Wew
						            WHERE	Wew.RodzStazu = StazWymiary.RodzStazu
							            AND	Wew.NrTablicySt = StazWymiary.NrTablicySt
							            AND	Wew.DataZmiany <= @1)
	AND	StazWymiary.StazMin <= CONVERT(DECIMAL(10, 2), LEFT(dbo.KPSTAZ_LMD(Staz.DataCiagl, @1), 2)) + CONVERT(DECIMAL(10, 2), RIGHT(LEFT(dbo.KPSTAZ_LMD(Staz.DataCiagl, @1), 5), 2)) / 100
	AND StazWymiary.StazMax > CONVERT(DECIMAL(10, 2), LEFT(dbo.KPSTAZ_LMD(Staz.DataCiagl, @1), 2)) + CONVERT(DECIMAL(10, 2), RIGHT(LEFT(dbo.KPSTAZ_LMD(Staz.DataCiagl, @1), 5), 2)) / 100
--staz na dzien z pytan (data zmiany stazu od... do...)
LEFT OUTER JOIN	KPStazTWymiary StazWymiaryWgPytan
	ON	StazWymiaryWgPytan.RodzStazu = Staz.RodzStazu
    AND StazWymiaryWgPytan.NrTablicySt = Staz.NrTablicySt
    AND StazWymiaryWgPytan.DataZmiany = (SELECT    MAX(WewWymiary.DataZmiany) --ostatnia data zmiany przed data ustalenia warunkow
                            FROM    KPStazTWymiary WewWymiary
                            WHERE   WewWymiary.RodzStazu = StazWymiaryWgPytan.RodzStazu
                                AND WewWymiary.NrTablicySt = StazWymiaryWgPytan.NrTablicySt
                                AND WewWymiary.DataZmiany <= @1)
    AND	StazWymiaryWgPytan.StazMin =	--staz min jako najmniejszy staz min w tablicy, ktory miesci sie w przedziale dat zmiany stazu
            CASE WHEN @3 IS NOT NULL 
            THEN
				COALESCE(	(SELECT		MIN(WewWymiary.StazMin)
							FROM	KPStazTWymiary WewWymiary
							WHERE	WewWymiary.RodzStazu = StazWymiaryWgPytan.RodzStazu
								AND	WewWymiary.NrTablicySt = StazWymiaryWgPytan.NrTablicySt
								AND	WewWymiary.DataZmiany = StazWymiaryWgPytan.DataZmiany
								AND	DATEADD(MONTH, --konwersja stazu jako liczby np. 1,2 na liczbe miesiecy i lat i dodanie ich do daty ciaglosci
									CONVERT(INT, (WewWymiary.StazMin - CONVERT(INT, WewWymiary.StazMin)) * 100), 
									DATEADD(YEAR, 
										CONVERT(INT, WewWymiary.StazMin), Staz.DataCiagl))
								BETWEEN COALESCE(@3, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@4, CONVERT(datetime, '9999-01-01', 120)))
							, --jezeli warunki zostaly ustalone bardzo w przod i nie ma zmiany stazu dla tak odleglej liczby lat/miesiecy, wez ostatnia zmiane
								(SELECT	MAX(WewWymiary.StazMin)
								FROM	KPStazTWymiary WewWymiary
								WHERE	WewWymiary.RodzStazu = StazWymiaryWgPytan.RodzStazu
									AND	WewWymiary.NrTablicySt = StazWymiaryWgPytan.NrTablicySt
									AND	WewWymiary.DataZmiany = StazWymiaryWgPytan.DataZmiany
								HAVING	DATEADD(MONTH, --ta klauzula zapewnia, ze wybierze sie wiersz tylko jezeli jest on mniejszy niz chcemy wg. warunkow
									CONVERT(INT, (MAX(WewWymiary.StazMin) - CONVERT(INT, MAX(WewWymiary.StazMin))) * 100), 
									DATEADD(YEAR, 
										CONVERT(INT, MAX(WewWymiary.StazMin)), Staz.DataCiagl)) < @3))
            ELSE
                (SELECT	MAX(WewWymiary.StazMin)
				FROM	KPStazTWymiary WewWymiary
				WHERE	WewWymiary.RodzStazu = StazWymiaryWgPytan.RodzStazu
					AND	WewWymiary.NrTablicySt = StazWymiaryWgPytan.NrTablicySt
					AND	WewWymiary.DataZmiany = StazWymiaryWgPytan.DataZmiany
                    AND	DATEADD(MONTH,
		                    CONVERT(INT, (WewWymiary.StazMin - CONVERT(INT, WewWymiary.StazMin)) * 100), 
		                    DATEADD(YEAR, 
			                    CONVERT(INT, WewWymiary.StazMin), Staz.DataCiagl)) < @1)
            END
LEFT OUTER JOIN KPUPStaz Staz1
	ON	Staz1.TypUmowy = KKC.TypUmowy
	AND	Staz1.NrEwid = KKC.NrEwid
	AND	Staz1.NrUmowy = KKC.NrUmowy
	AND	Staz1.RodzStazu = 1
LEFT OUTER JOIN KPUPStaz Staz2
	ON	Staz2.TypUmowy = KKC.TypUmowy
	AND	Staz2.NrEwid = KKC.NrEwid
	AND	Staz2.NrUmowy = KKC.NrUmowy
	AND	Staz2.RodzStazu = 2
LEFT OUTER JOIN KPUPStaz Staz3
	ON	Staz3.TypUmowy = KKC.TypUmowy
	AND	Staz3.NrEwid = KKC.NrEwid
	AND	Staz3.NrUmowy = KKC.NrUmowy
	AND	Staz3.RodzStazu = 3
LEFT OUTER JOIN KPUPStaz Staz4
	ON	Staz4.TypUmowy = KKC.TypUmowy
	AND	Staz4.NrEwid = KKC.NrEwid
	AND	Staz4.NrUmowy = KKC.NrUmowy
	AND	Staz4.RodzStazu = 4
LEFT OUTER JOIN KPUPStaz Staz5
	ON	Staz5.TypUmowy = KKC.TypUmowy
	AND	Staz5.NrEwid = KKC.NrEwid
	AND	Staz5.NrUmowy = KKC.NrUmowy
	AND	Staz5.RodzStazu = 5
LEFT OUTER JOIN KPUPStaz Staz6
	ON	Staz6.TypUmowy = KKC.TypUmowy
	AND	Staz6.NrEwid = KKC.NrEwid
	AND	Staz6.NrUmowy = KKC.NrUmowy
	AND	Staz6.RodzStazu = 6
LEFT OUTER JOIN KPUPStaz Staz7
	ON	Staz7.TypUmowy = KKC.TypUmowy
	AND	Staz7.NrEwid = KKC.NrEwid
	AND	Staz7.NrUmowy = KKC.NrUmowy
	AND	Staz7.RodzStazu = 7
LEFT OUTER JOIN KPUPStaz Staz8
	ON	Staz8.TypUmowy = KKC.TypUmowy
	AND	Staz8.NrEwid = KKC.NrEwid
	AND	Staz8.NrUmowy = KKC.NrUmowy
	AND	Staz8.RodzStazu = 8
LEFT OUTER JOIN KPUPStaz Staz9
	ON	Staz9.TypUmowy = KKC.TypUmowy
	AND	Staz9.NrEwid = KKC.NrEwid
	AND	Staz9.NrUmowy = KKC.NrUmowy
	AND	Staz9.RodzStazu = 9
LEFT OUTER JOIN KPUPStaz Staz10
	ON	Staz10.TypUmowy = KKC.TypUmowy
	AND	Staz10.NrEwid = KKC.NrEwid
	AND	Staz10.NrUmowy = KKC.NrUmowy
	AND	Staz10.RodzStazu = 10
LEFT OUTER JOIN KPUPStaz Staz11
	ON	Staz11.TypUmowy = KKC.TypUmowy
	AND	Staz11.NrEwid = KKC.NrEwid
	AND	Staz11.NrUmowy = KKC.NrUmowy
	AND	Staz11.RodzStazu = 11
LEFT OUTER JOIN KPUPStaz Staz12
	ON	Staz12.TypUmowy = KKC.TypUmowy
	AND	Staz12.NrEwid = KKC.NrEwid
	AND	Staz12.NrUmowy = KKC.NrUmowy
	AND	Staz12.RodzStazu = 12
LEFT OUTER JOIN KPUPStaz Staz13
	ON	Staz13.TypUmowy = KKC.TypUmowy
	AND	Staz13.NrEwid = KKC.NrEwid
	AND	Staz13.NrUmowy = KKC.NrUmowy
	AND	Staz13.RodzStazu = 13
LEFT OUTER JOIN KPUPStaz Staz14
	ON	Staz14.TypUmowy = KKC.TypUmowy
	AND	Staz14.NrEwid = KKC.NrEwid
	AND	Staz14.NrUmowy = KKC.NrUmowy
	AND	Staz14.RodzStazu = 14
LEFT OUTER JOIN KPUPStaz Staz15
	ON	Staz15.TypUmowy = KKC.TypUmowy
	AND	Staz15.NrEwid = KKC.NrEwid
	AND	Staz15.NrUmowy = KKC.NrUmowy
	AND	Staz15.RodzStazu = 15
LEFT OUTER JOIN KPUPStaz Staz16
	ON	Staz16.TypUmowy = KKC.TypUmowy
	AND	Staz16.NrEwid = KKC.NrEwid
	AND	Staz16.NrUmowy = KKC.NrUmowy
	AND	Staz16.RodzStazu = 16
LEFT OUTER JOIN KPUPStaz Staz17
	ON	Staz17.TypUmowy = KKC.TypUmowy
	AND	Staz17.NrEwid = KKC.NrEwid
	AND	Staz17.NrUmowy = KKC.NrUmowy
	AND	Staz17.RodzStazu = 17
LEFT OUTER JOIN KPUPStaz Staz18
	ON	Staz18.TypUmowy = KKC.TypUmowy
	AND	Staz18.NrEwid = KKC.NrEwid
	AND	Staz18.NrUmowy = KKC.NrUmowy
	AND	Staz18.RodzStazu = 18
LEFT OUTER JOIN KPUPStaz Staz19
	ON	Staz19.TypUmowy = KKC.TypUmowy
	AND	Staz19.NrEwid = KKC.NrEwid
	AND	Staz19.NrUmowy = KKC.NrUmowy
	AND	Staz19.RodzStazu = 19
LEFT OUTER JOIN KPUPStaz Staz20
	ON	Staz20.TypUmowy = KKC.TypUmowy
	AND	Staz20.NrEwid = KKC.NrEwid
	AND	Staz20.NrUmowy = KKC.NrUmowy
	AND	Staz20.RodzStazu = 20";
            // StazWymiary holds the current service level. The service on @1 is read from the
            // dbo.KPSTAZ_LMD text: its first two characters give the years, and its fourth and
            // fifth characters give the months, divided by 100. It must satisfy StazMin <= value <
            // StazMax. Example: 07 and 03 give 7.03, which falls in a 5.00-10.00 bracket. When @3
            // is set, StazWymiaryWgPytan takes the smallest StazMin whose reach date lies in
            // @3..@4, falling back to the largest one reached before @3. When @3 is NULL, it takes
            // the largest one reached before @1.
            string najg_okres_pr_od = warunki.DajWartoscPytania("R3_201");
            DateTime? najg_pr_od = warunki.DajWartoscPytania<DateTime>("R3_203_Od");
            DateTime? najg_pr_do = warunki.DajWartoscPytania<DateTime>("R3_203_Do");

            // R3StazLata, R3StazLMD and R3DataUpraw depend on @3. With @3 NULL they describe the
            // state on @1: the stored LLMMDD for service kind 1 or for a contract terminated by
            // @1, otherwise a value computed up to dbo.KPMinDate of @1 and the contract end.
            // R3DataUpraw is then the later of DataUprWyplaty and the reach date of the chosen
            // level. With @3 set, they describe the moment that level is reached. R3Staz1 uses the
            // day before the contract start instead of its end.
            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                warunki.StanZatrudnieniaNaPoczatekUmowy ? 'P' : 'K', DbType.AnsiStringFixedLength, 1,
                warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4,
                Wart(najg_okres_pr_od), DbType.AnsiString, Rozm(najg_okres_pr_od),
                Wart<DateTime>(najg_pr_od), DbType.DateTime, Rozm<DateTime>(najg_pr_od),
                Wart<DateTime>(najg_pr_do), DbType.DateTime, Rozm<DateTime>(najg_pr_do));
        }

        //**************skladniki place


        public static void DajDaneZGrupySkladnikiPlac(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            List<Tuple<string, string, string>> sklIKategorie = null;

            string sl_sklIKategorie = warunki.DajWartoscPytania("R2_119");

            if (sl_sklIKategorie != null)
            {
                // Parsed exactly as in OdfiltrujOsobyDlaWarunkowR1R2. Here the entries restrict
                // which component rows are printed, not which persons stay selected.
                sklIKategorie = sl_sklIKategorie
                                    .Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)
                                    .Select(skl => new { skl = skl, sklIKategorieTab = skl.Split(new char[] { '|' }) })
                                    .Where(a => a.sklIKategorieTab.Length == 3)
                                    .Select(a => new Tuple<string, string, string>(a.sklIKategorieTab[0], a.sklIKategorieTab[1], a.sklIKategorieTab[2])).ToList();
            }

            // SET DATEFIRST 7 makes Sunday weekday 1 for this batch, which the continuity test
            // depends on. PlacePop is the previous value of the same component: its latest earlier
            // change on any contract of the continuity chain that ends at this contract. A
            // predecessor continues the chain when its end plus an allowance reaches the next
            // start. The allowance is the whole weeks in the gap, plus 1 by the weekday rule, plus
            // the XSwieta rows in the gap, plus 1. Example: an end on Saturday and a start on
            // Monday give 2/7 = 0, plus 1 (Monday 2 < Saturday 7), plus 0 holidays, plus 1, so 2;
            // Saturday + 2 reaches Monday.
            string sql = @"SET DATEFIRST 7;
SELECT	W.NrEwid RobNrEwid,
        Place.TypUmowy RobTypUmowy,
        Place.NrUmowy RobNrUmowy,
        LTRIM(RTRIM(Place.KodSkladn)) RobKodSkladnika,
        LTRIM(RTRIM(Place.KodSkladn)) + ' ' + PlaceNazwa.NazwaSkr R2SklKodNazwa,
        Place.DataZmiany R2SklDtZmiany,
        Place.Kateg R2SklKategoria,
        Place.ProcPodstawy / 100.0 R2SklMnoznik,
        Place.Wartosc R2SklWartosc,
        Place.KwotaBazowa R2SklWartoscBazowa,
        COALESCE(PlacePop.Kateg, '') R2SklKategoriaPop,
        COALESCE(PlacePop.Wartosc, 0) R2SklWartoscPop,
        Place.Wartosc - COALESCE(PlacePop.Wartosc, 0) R2SklWartoscRoznica
FROM    #WybraneUmowy AS W
INNER JOIN KPKUPlace Place
    ON  W.NrEwid = Place.NrEwid
    AND W.TypUmowy = Place.TypUmowy
    AND W.NrUmowy = Place.NrUmowy
LEFT OUTER JOIN KPKUPlace PlacePop
	ON	PlacePop.NrEwid = Place.NrEwid
	AND	PlacePop.TypUmowy = Place.TypUmowy
	AND	PlacePop.KodSkladn = Place.KodSkladn
	AND PlacePop.DataZmiany =	(SELECT	MAX(Wew.DataZmiany)
								FROM	KPKUPlace Wew
								WHERE	Wew.NrEwid = Place.NrEwid
									AND	Wew.TypUmowy = Place.TypUmowy
									AND Wew.DataZmiany < Place.DataZmiany
									--poprzednie skladniki plac wybieramy sposrod wszystkich poprzednich umow w ciaglosci
									AND	Wew.NrUmowy IN (SELECT	KCPop.NrUmowy
														FROM	KPKUPiC KC
														LEFT OUTER JOIN	KPKUPiC KCPop
															ON	KCPop.NrEwid = KC.NrEwid
															AND	KCPop.TypUmowy = KC.TypUmowy
															AND	KCPop.PodstDodat = KC.PodstDodat
															AND	KCPop.DataUmowyOd <= KC.DataUmowyOd
															AND	KCPop.DataUmowyOd >= (SELECT	TOP(1) KKC.DataUmowyOd
																						FROM	KPKUPiC KKC
																						LEFT OUTER JOIN	KPKUPiC KKCPop
																							ON	KKCPop.NrEwid = KKC.NrEwid
																							AND	KKCPop.TypUmowy = KKC.TypUmowy
																							AND	KKCPop.PodstDodat = KKC.PodstDodat
																							AND CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END < KKC.DataUmowyOd
																							AND	DATEADD(DAY, 
																									(SELECT	DATEDIFF(DAY, CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END, KKC.DataUmowyOd) / 7 + CASE WHEN DATEPART(WEEKDAY, CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END) = 1 OR DATEPART(WEEKDAY, KKC.DataUmowyOd) = 1 OR DATEPART(WEEKDAY, KKC.DataUmowyOd) < DATEPART(WEEKDAY, CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END) THEN 1 ELSE 0 END
																									+	(SELECT	COUNT(*)
																										FROM	XSwieta
																										WHERE	DataDD BETWEEN CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END AND KKC.DataUmowyOd)
																									+	1), 
																								CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END) >= KKC.DataUmowyOd
																						WHERE	KKC.NrEwid = KC.NrEwid
																							AND	KKC.TypUmowy = KC.TypUmowy
																							AND	KKC.PodstDodat = KC.PodstDodat
																							AND	KKC.DataUmowyOd <= KC.DataUmowyOd
																							AND KKCPop.NrUmowy IS NULL
																						ORDER BY KKC.DataUmowyOd DESC)
														WHERE	KC.NrEwid = Place.NrEwid
															AND	KC.TypUmowy = Place.TypUmowy
															AND	KC.NrUmowy = Place.NrUmowy))
INNER JOIN	XSlSkPl PlaceNazwa
	ON	PlaceNazwa.KodSkl = Place.KodSkladn    
WHERE	Place.DataZmiany =	(SELECT MAX(Wew.DataZmiany)
							FROM	KPKUPlace Wew
							WHERE	Wew.NrEwid = Place.NrEwid
                                AND Wew.TypUmowy = Place.TypUmowy
								AND Wew.NrUmowy = Place.NrUmowy
								AND Wew.DataZmiany <= COALESCE(@2, @0))
	AND ((@1 IS NULL AND @2 IS NULL)
		OR	(Place.DataZmiany BETWEEN COALESCE(@1, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@2, CONVERT(datetime, '9999-01-01', 120))))
    AND (Place.DataWazn IS NULL 
        OR Place.DataWazn >= @0)";

            // The same entry filter as the person filter, but on the Place alias and appended at
            // the very end of the WHERE, where no closing parenthesis follows. It limits the
            // listed components, not the persons.
            if (sklIKategorie != null && sklIKategorie.Count > 0)
            {
                string kasa = "  AND \r\n        ( ";

                StringBuilder sklad_order_kat_cond = new StringBuilder();

                foreach (var sklIKategorie1 in sklIKategorie)
                {
                    if (sklad_order_kat_cond.Length > 0)
                    {
                        sklad_order_kat_cond.Append(" OR ");
                    }

                    sklad_order_kat_cond.Append("(RTRIM(LTRIM(Place.KodSkladn)) = '").Append(Tekst(sklIKategorie1.Item1)).Append("'");

                    if (!string.IsNullOrWhiteSpace(sklIKategorie1.Item2) && !string.IsNullOrWhiteSpace(sklIKategorie1.Item3))
                    {
                        sklad_order_kat_cond.Append(" AND ISNUMERIC(Place.Kateg) = 1 AND CONVERT(int, Place.Kateg) BETWEEN ").Append(Liczba(sklIKategorie1.Item2)).Append(" AND ").Append(Liczba(sklIKategorie1.Item3));
                    }
                    else if (!string.IsNullOrWhiteSpace(sklIKategorie1.Item2) && string.IsNullOrWhiteSpace(sklIKategorie1.Item3))
                    {
                        sklad_order_kat_cond.Append(" AND ISNUMERIC(Place.Kateg) = 1 AND CONVERT(int, Place.Kateg) >= ").Append(Liczba(sklIKategorie1.Item2));
                    }
                    else if (string.IsNullOrWhiteSpace(sklIKategorie1.Item2) && !string.IsNullOrWhiteSpace(sklIKategorie1.Item3))
                    {
                        sklad_order_kat_cond.Append(" AND ISNUMERIC(Place.Kateg) = 1 AND CONVERT(int, Place.Kateg) <= ").Append(Liczba(sklIKategorie1.Item3));
                    }

                    sklad_order_kat_cond.Append(")");
                }

                kasa += sklad_order_kat_cond.ToString();
                kasa += ")";

                sql += kasa;
            }

            DateTime? data_od = warunki.DajWartoscPytania<DateTime>("R2_120_Od");
            DateTime? data_do = warunki.DajWartoscPytania<DateTime>("R2_120_Do");

            // @0 is the reference date and @1/@2 the R2_120 range. Rows come only from the
            // contract's most recent change date on or before @2, or on or before @0 when @2 is
            // NULL. That subquery ignores KodSkladn, so components last changed earlier are not
            // listed. R2SklMnoznik divides ProcPodstawy by 100.0, so 150 becomes 1.5. Components
            // missing from XSlSkPl are dropped by the inner join, and rows whose DataWazn is
            // before @0 are left out.
            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                warunki.StanZatrudnieniaNaDzien, DbType.DateTime, 4,
                Wart<DateTime>(data_od), DbType.DateTime, Rozm<DateTime>(data_od),
                Wart<DateTime>(data_do), DbType.DateTime, Rozm<DateTime>(data_do));
        }

        public static void DajDaneZGrupyBHP(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists BHP course entries. With a date in @1, only overdue entries are kept: taken on
            // or before it, next course due on or before it, and no entry of the follow-up code
            // taken after this one by then. COALESCE turns a missing follow-up into the far-future
            // date, so it counts as not taken.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKBHP.KodKursu R2KodBHP,
		KKBHP.DataNastKursu R2DtWaznBHP,
        NBHP.Nazwa R2BHPN,
        KKBHP.DataKursu R2BHPDt,
        KKBHP.KodNastKursu R2BHPKodNast,
        NBHPNast.Nazwa R2BHPNNast,
        KKBHP.NazwaPodmiotu R2BHPPodmiot
FROM	KPKOPKursBHP KKBHP
INNER JOIN	#WybraneOsoby W
	ON	KKBHP.NrEwid = W.NrEwid
LEFT OUTER JOIN KPSlRozne   NBHP
    ON  NBHP.SymbSlow = '20E'
    AND NBHP.Kod = KKBHP.KodKursu
LEFT OUTER JOIN KPSlRozne   NBHPNast
    ON  NBHPNast.SymbSlow = '20E'
    AND NBHPNast.Kod = KKBHP.KodNastKursu
WHERE	(@0 IS NULL AND @1 IS NULL)
	OR	((@0 IS NULL	
			OR	KKBHP.KodKursu = @0)
		AND	(@1 IS NULL
			OR	(KKBHP.DataKursu <= @1
				AND	KKBHP.DataNastKursu IS NOT NULL
				AND	KKBHP.DataNastKursu <= @1
				AND	(SELECT	COALESCE(MIN(DataKursu), CONVERT(datetime,'9999-01-01',120))
					 FROM	KPKOPKursBHP Wew
					 WHERE	Wew.NrEwid = KKBHP.NrEwid
						AND	Wew.KodKursu = KKBHP.KodNastKursu
						AND	Wew.DataKursu > KKBHP.DataKursu) > @1)))";

            string kod_bhp = warunki.DajWartoscPytania("R2_107");
            DateTime? data_kurs_bhp = warunki.DajWartoscPytania<DateTime>("R2_108");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(kod_bhp), DbType.AnsiString, Rozm(kod_bhp),
                Wart<DateTime>(data_kurs_bhp), DbType.DateTime, Rozm<DateTime>(data_kurs_bhp));
        }

        public static void DajDaneZGrupyWarunkiSzczegolne(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists special-condition records. When any of @0 to @2 is set, the code must equal @0
            // if given, and the period must overlap @1..@2, an open DoDnia counting as unbounded.
            // Style 23 prints dates as yyyy-mm-dd.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KPWS.KodWarSzczeg R2WSZKod,
		KPWS.KodZUS R2WSZKodZus,
		CONVERT(VARCHAR(20), KPWS.OdDnia, 23) + CASE WHEN DoDnia IS NULL THEN '' ELSE ' - ' +  CONVERT(VARCHAR(20), KPWS.DoDnia, 23) END R2WSZOkres,
		KPWS.DniPracy R2WSZDni,
		KPWS.Opis R2WSZOpis,
		KPWS.KodStPr R2WSZStanow
FROM	KPKOPWarunkiSzczegolne KPWS
INNER JOIN	#WybraneOsoby W
	ON	KPWS.NrEwid = W.NrEwid
WHERE (@0 IS NULL AND @1 IS NULL AND @2 IS NULL)
	OR	((@0 IS NULL OR KPWS.KodWarSzczeg = @0)
		AND KPWS.OdDnia <= COALESCE(@2, CONVERT(datetime, '9999-01-01', 120)) AND COALESCE(KPWS.DoDnia, CONVERT(datetime, '9999-01-01', 120)) >= COALESCE(@1, CONVERT(datetime, '1753-01-01', 120)))";

            string kod_fun = warunki.DajWartoscPytania("R2_123");
            DateTime? okres_od = warunki.DajWartoscPytania<DateTime>("R2_124_Od");
            DateTime? okres_do = warunki.DajWartoscPytania<DateTime>("R2_124_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(kod_fun), DbType.AnsiString, Rozm(kod_fun),
                Wart<DateTime>(okres_od), DbType.DateTime, Rozm<DateTime>(okres_od),
                Wart<DateTime>(okres_do), DbType.DateTime, Rozm<DateTime>(okres_do));
        }

        public static void DajDaneZGrupyBadania(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Applies the same overdue test as DajDaneZGrupyBHP to KPKOPBadania, using KodNastBad
            // as the follow-up code and DataNastBad as the due date.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKBadania.KodBadania R2KodBadania,
		KKBadania.DataNastBad R2DtWaznBad,
        NBadania.Nazwa R2BadN,
        KKBadania.DataBadania R2BadDt,
        KKBadania.KodNastBad R2BadKodNast,
        NBadaniaNast.Nazwa R2BadNNast
FROM	KPKOPBadania KKBadania
INNER JOIN	#WybraneOsoby W
	ON	KKBadania.NrEwid = W.NrEwid
LEFT OUTER JOIN KPSlRozne   NBadania
    ON  NBadania.SymbSlow = '20C'
    AND NBadania.Kod = KKBadania.KodBadania
LEFT OUTER JOIN KPSlRozne   NBadaniaNast
    ON  NBadaniaNast.SymbSlow = '20C'
    AND NBadaniaNast.Kod = KKBadania.KodNastBad
WHERE	(@0 IS NULL AND @1 IS NULL)
	OR	((@0 IS NULL	
			OR	KKBadania.KodBadania = @0)
		AND	(@1 IS NULL
			OR	(KKBadania.DataBadania <= @1
				AND	KKBadania.DataNastBad IS NOT NULL
				AND	KKBadania.DataNastBad <= @1
				AND	(SELECT	COALESCE(MIN(DataBadania), CONVERT(datetime,'9999-01-01',120))
					 FROM	KPKOPBadania Wew
					 WHERE	Wew.NrEwid = KKBadania.NrEwid
						AND	Wew.KodBadania = KKBadania.KodNastBad
						AND	Wew.DataBadania > KKBadania.DataBadania) > @1)))";

            string kod_badan = warunki.DajWartoscPytania("R2_105");
            DateTime? data_waz_bad = warunki.DajWartoscPytania<DateTime>("R2_106");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(kod_badan), DbType.AnsiString, Rozm(kod_badan),
                Wart<DateTime>(data_waz_bad), DbType.DateTime, Rozm<DateTime>(data_waz_bad));
        }

        public static void DajDaneZGrupyNagrody(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists awards, optionally filtered by code @0 and a date range. A missing bound
            // leaves that side open, so @1 alone means on or after @1.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKNagrody.KodNagrody R2KodNagrody,
		KKNagrody.DataNagrody R2DtNagrody
FROM	KPKOPNagrody KKNagrody
INNER JOIN	#WybraneOsoby W
	ON	KKNagrody.NrEwid = W.NrEwid
WHERE	(@0 IS NULL AND @1 IS NULL AND @2 IS NULL)
	OR	((@0 IS NULL OR KKNagrody.KodNagrody = @0)
		AND ((@1 IS NULL AND @2 IS NULL)
			OR	KKNagrody.DataNagrody BETWEEN COALESCE(@1, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@2, CONVERT(datetime, '9999-01-01', 120))))";

            string kod_nagrody = warunki.DajWartoscPytania("R2_110");
            DateTime? data_nagr_od = warunki.DajWartoscPytania<DateTime>("R2_111_Od");
            DateTime? data_nagr_do = warunki.DajWartoscPytania<DateTime>("R2_111_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(kod_nagrody), DbType.AnsiString, Rozm(kod_nagrody),
                Wart<DateTime>(data_nagr_od), DbType.DateTime, Rozm<DateTime>(data_nagr_od),
                Wart<DateTime>(data_nagr_do), DbType.DateTime, Rozm<DateTime>(data_nagr_do));
        }

        public static void DajDaneZGrupyKary(WarunkiWydruku warunki, DSRaportyWydruk ds)
        {
            // Lists penalties with the same rule as awards: optional code @0, and a date range in
            // which a missing bound leaves that side open.
            string sql = @"SELECT	W.NrEwid RobNrEwid,
		KKKary.KodKary R2KodKary,
		KKKary.DataKary R2DtKary
FROM	KPKOPKary KKKary
INNER JOIN	#WybraneOsoby W
	ON	KKKary.NrEwid = W.NrEwid
WHERE	(@0 IS NULL AND @1 IS NULL AND @2 IS NULL)
	OR	((@0 IS NULL OR KKKary.KodKary = @0)
		AND ((@1 IS NULL AND @2 IS NULL)
			OR	KKKary.DataKary BETWEEN COALESCE(@1, CONVERT(datetime, '1753-01-01', 120)) AND COALESCE(@2, CONVERT(datetime, '9999-01-01', 120))))";

            string kod_kary = warunki.DajWartoscPytania("R2_112");
            DateTime? data_kara_od = warunki.DajWartoscPytania<DateTime>("R2_113_Od");
            DateTime? data_kara_do = warunki.DajWartoscPytania<DateTime>("R2_113_Do");

            baza.PolDajDS_DA(sql, ds.Dane.TableName, ds,
                Wart(kod_kary), DbType.AnsiString, Rozm(kod_kary),
                Wart<DateTime>(data_kara_od), DbType.DateTime, Rozm<DateTime>(data_kara_od),
                Wart<DateTime>(data_kara_do), DbType.DateTime, Rozm<DateTime>(data_kara_do));
        }

        public static UmowaIdentyfikator[] DajWybraneUmowy()
        {
            // Returns the keys of all contracts still in #WybraneUmowy, in the order the database
            // returns them. Columns are read by position, so the SELECT order NrEwid, TypUmowy,
            // NrUmowy must match the GetInt32 and GetString calls below.
            string sql = @"SELECT    NrEwid, TypUmowy, NrUmowy
FROM    #WybraneUmowy";

            List<UmowaIdentyfikator> umowy = new List<UmowaIdentyfikator>();

            using (IDataReader reader = baza.PolDajDataReader(sql))
            {
                while (reader.Read())
                {
                    // GetString(1)[0] takes the single character of the CHAR(1) TypUmowy column.
                    umowy.Add(new UmowaIdentyfikator(reader.GetInt32(0), reader.GetString(1)[0], reader.GetString(2)));
                }
            }

            return umowy.ToArray();
        }

        public static void DajSkladnikiDoWyboru(DSRaportyWyborSkladnikow ds)
        {
            // Does not touch the temporary tables. It lists pay components with TypSkPl 'U' and
            // SySlowSkPl 'S' into ds.WybraneSkladniki. CzyKategorie is read from KPLimityNaglowki
            // when NrTablicyKP is above 0, and is 0 otherwise. The scalar subquery yields NULL
            // when no header matches and raises a SQL Server error if several do.
            string sql = @"SELECT	SkPl.KodSkl KodSkladnika, SkPl.NazwaSkr NazwaSkladnika, SkPl.TypSkPl, SkPl.SySlowSkPl, 
	CASE WHEN SkPl.NrTablicyKP > 0 THEN	(SELECT	Limity.CzyKategorie
										 FROM	KPLimityNaglowki Limity
										 WHERE	Limity.NrTablicyKP = SkPl.NrTablicyKP) 
		ELSE 0 END CzyKategorie
FROM	XSlSkPl SkPl
WHERE	SkPl.TypSkPl = 'U'
	AND	SkPl.SySlowSkPl = 'S'";

            baza.PolDajDS_DA(sql, ds.WybraneSkladniki.TableName, ds);
        }

        #region pomocnicze

        /// <summary>
        /// Turns an optional text answer into a parameter value. Null, empty or whitespace-only
        /// text becomes DBNull, so a blank answer disables its condition instead of matching empty
        /// columns.
        /// </summary>
        private static object Wart(string str)
        {
            if (!String.IsNullOrWhiteSpace(str))
            {
                return str;
            }

            return DBNull.Value;
        }

        /// <summary>
        /// Unwraps a nullable value, or returns DBNull when it has no value, so the SQL guard sees
        /// NULL.
        /// </summary>
        private static object Wart<T>(T? obj) where T : struct
        {
            if (obj == null)
            {
                return DBNull.Value;
            }

            return obj.Value;
        }

        /// <summary>
        /// Parameter size for a text answer: its length, or 1 when Wart turns it into DBNull.
        /// Example: AB gives 2, and three spaces give 1.
        /// </summary>
        private static int Rozm(string str)
        {
            if (!String.IsNullOrWhiteSpace(str))
            {
                return str.Length;
            }

            return 1;
        }

        /// <summary>
        /// Parameter size for a nullable value. A null returns 1 before the type check. Otherwise
        /// int and DateTime give 4, short gives 2 and bool gives 1, and any other type, decimal
        /// included, throws ArgumentException.
        /// </summary>
        private static int Rozm<T>(T? obj) where T : struct
        {
            if (obj == null)
            {
                return 1;
            }

            Type typ = typeof(T);

            if (typ == typeof(int) || typ == typeof(DateTime))
            {
                return 4;
            }

            if (typ == typeof(short)) return 2;

            if (typ == typeof(bool))
            {
                return 1;
            }

            throw new ArgumentException("nieznany typ: " + typ.ToString());
        }

        /// <summary>
        /// Doubles apostrophes in text spliced into SQL literals: O'B becomes O''B. A null argument
        /// throws.
        /// </summary>
        private static string Tekst(string str)
        {
            return str.Replace("'", "''");
        }

        /// <summary>
        /// Writes a category bound as SQL text. Trimmed text that parses as an int is written in
        /// invariant culture; anything else becomes NULL. Example: " 12 " gives 12, while 1.5 and x
        /// give NULL. The argument must not be null, because Trim is called on it.
        /// </summary>
        private static string Liczba(string str)
        {
            int liczba;
            return int.TryParse(str.Trim(), out liczba) ? liczba.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
        }

	
    #endregion
        #endregion
    }
}
