/*
 * Reads and writes work schedules, calendar days, time-worked records, monthly time balances,
 * leave plans and time-off pickups for employment contracts, all through one DostepBd instance.
 * Most methods build a SQL string with positional placeholders @0, @1 and so on, then pass
 * DostepBd a flat list of (value, DbType, size) triples whose order fixes which placeholder each
 * value fills. The remaining methods hand the work to the entity classes' own static lookups or
 * their Dopisz, Modyfikuj and Usun methods. Almost every query keys a contract by employee number,
 * contract-type code and contract number, with enum values turned into database codes by
 * KPEnumRozszerzenia.DajKod. OtworzTransakcje and ZamknijTransakcje bracket a unit of work, and
 * UsunEwidencjeCzasuPracy uses that bracket itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infra.Bazy;
using Infra.KP.Kadry.KPEKP.Model.DSHarmonogramyTableAdapters;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Data;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Kadry.KPEKP.Model;

namespace Infra.KP.Kadry.KPEKP.DostepDoDanych
{
    /// <summary>
    /// Implements IDaneHarmonogramy. Its only state is the injected database wrapper, so one
    /// instance shares a connection and transaction across all its calls.
    /// </summary>
    public class DaneHarmonogramy : IDaneHarmonogramy
    {
        /// <summary>
        /// Every raw SQL call in the class goes through this wrapper. The delegating methods that
        /// call entity classes do not touch it in the shown code.
        /// </summary>
        private DostepBd baza;

        public DaneHarmonogramy(DostepBd baza)
        {
            this.baza = baza;
        }

        /// <summary>
        /// Opens the connection first and the transaction second, then returns whatever the wrapper
        /// reports for the transaction. UsunEwidencjeCzasuPracy reads this flag to decide whether
        /// it must close the transaction itself.
        /// </summary>
        public bool OtworzTransakcje()
        {
            baza.OtworzPolaczenie();
            return baza.OtworzTransakcje();
        }

        /// <summary>
        /// Undoes OtworzTransakcje in reverse order: it ends the transaction with the caller's
        /// flag, then closes the connection. Calling it without a matching open leaves the outcome
        /// to the wrapper.
        /// </summary>
        public void ZamknijTransakcje(bool zatwierdzic)
        {
            baza.ZamknijTransakcje(zatwierdzic);
            baza.ZamknijPolaczenie();
        }

        /// <summary>
        /// Returns a calendar day of one calendar together with the norm period that contains that
        /// day and any absence of the given contract covering it. Both joins are LEFT joins, so the
        /// day row comes back even when no norm period or absence matches, with those columns null.
        /// Cancelled absences (Anulowanie other than 0) are left out. If two absences of the
        /// contract both cover the date, the day appears once per absence. typUmowy and nrUmowy
        /// must not be null, because their Length is read to size the parameters.
        /// </summary>
        public void DajKPKalenDaty(Model.DSHarmonogramy.KPKalenDatyDataTable dt, int nrKal, DateTime dataDD, string typUmowy, string nrUmowy, int nrEwid)
        {
            string polecenie;
            polecenie = "SELECT	Kal.OkresR, Kal.RodzajDnia, Kal.GodzNom, " + 
                "KalNor.GRoz1Zm KPKalenNorOkresGRoz1Zm, KalNor.IlGodzPrzerw KPKalenNorOkresIlGodzPrzerw, " + 
                "Absenc.NrAbsencji KPAbsencNrAbsencji, Absenc.Godzinowa KPAbsencGodzinowa, " + 
                "Absenc.GodzZakoncz KPAbsencGodzZakoncz, Absenc.GodzRozpocz KPAbsencGodzRozpocz\r\n" + 
                "FROM	KPKalenDaty Kal\r\n" + 
                "LEFT OUTER JOIN KPKalenNorOkres KalNor\r\n" + 
                "	ON	KalNor.NrKal = Kal.NrKal\r\n" + 
                "	AND	Kal.DataDD BETWEEN KalNor.OkresNOd AND KalNor.OkresNDo\r\n" + 
                "LEFT OUTER JOIN KPAbsenc Absenc\r\n" + 
                "	ON	Absenc.TypUmowy = @2\r\n" +
				"	AND	Absenc.NrUmowy = @3\r\n" +
				"	AND	Absenc.NrEwid = @4\r\n" +
				"	AND Absenc.Anulowanie = 0\r\n" +
				"	AND	Kal.DataDD BETWEEN Absenc.DataOd AND Absenc.DataDo\r\n" +
                "WHERE	Kal.NrKal = @0\r\n	AND	Kal.DataDD = @1";

            // The triples fill @0 calendar, @1 day, @2 contract type, @3 contract number and @4
            // employee number in that order, so reordering them silently changes the query.
            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                nrKal, DbType.Int16, 2,
                dataDD, DbType.DateTime, 4,
				typUmowy, DbType.AnsiString, typUmowy.Length,
				nrUmowy, DbType.AnsiString, nrUmowy.Length,
				nrEwid, DbType.Int32, 4);
        }

        /// <summary>
        /// Inserts through the entity's own Dopisz. This class adds no checks of its own.
        /// </summary>
        public void DopiszHarmonogram(KPHarmCzP harmonogram)
        {
            harmonogram.Dopisz();
        }

        /// <summary>
        /// Lists contracts of type '1' that belong to the given group of contracts (PodstDodat),
        /// work in one of the given cells and optionally one calendar, and are active during the
        /// month. Each row also carries the person's names, the calendar's short name and the
        /// closed flag of the contract's earliest schedule day in the month. That flag is null when
        /// no schedule exists yet. The KHP row used is either the last U/A change before the month
        /// or any U/A change dated inside the month, so a contract changed during the month can
        /// appear more than once. Results are ordered by employee, then cell.
        /// </summary>
        public void DajDaneRenreDorOtworzZamknijMC(Model.DSHarmonogramy.RenreDorOtwZamkMCDataTable dt, int? nrKal,
			int rok, int miesiac, string[] komorki, TypUmowyOPraceEnum typUmowy)
		{
			// {0} is replaced by string.Format with the cell parameter list. Any literal brace
			// added to this SQL would have to be doubled or Format will throw. In the subquery, @2
			// is the first day of the month and @1 the last, so the range reads BETWEEN @2 AND @1.
			string polecenie = 
            "SELECT	KHP.NrEwid, KHP.Komorka, KHP.Kalendarz, KHP.NzKomorka, KHP.TypUmowy, KHP.NrUmowy, " +
            "XKOP.Nazwisko XKOPNazwisko, XKOP.Imie1 XKOPImie1, XKOP.Imie2 XKOPImie2, KPSlKalen.NazwaSkr KPSlKalenNazwaSkr, " +
            "Harm.Zamkniety KPHarmCzPZamkniety\r\n" +
			"FROM	KPKHP KHP\r\n" +
			"LEFT OUTER JOIN XKOP\r\n" +
			"	ON	XKOP.SySlow = 'XKP'\r\n" +
			"	AND	XKOP.NrEwid = KHP.NrEwid\r\n" +
            "LEFT OUTER JOIN KPSlKalen\r\n" +
			"	ON	KPSlKalen.NrKal = KHP.Kalendarz\r\n" +
			"LEFT OUTER JOIN KPHarmCzP Harm\r\n" +
			"	ON	Harm.TypUmowy = KHP.TypUmowy\r\n" +
			"	AND	Harm.NrEwid = KHP.NrEwid\r\n" +
			"	AND	Harm.NrUmowy = KHP.NrUmowy\r\n" +
			"	AND Harm.DataDD = (SELECT	MIN(WewHarm.DataDD)\r\n" +
									"FROM	KPHarmCzP WewHarm\r\n" +
									"WHERE	WewHarm.TypUmowy = Harm.TypUmowy\r\n" +
									"	AND	WewHarm.NrEwid = Harm.NrEwid\r\n" +
									"	AND	WewHarm.NrUmowy = Harm.NrUmowy\r\n" +
                                    "AND WewHarm.DataDD BETWEEN @2 AND @1)\r\n" +
			"LEFT OUTER JOIN KPKUPiC KUPiC\r\n" +
			"	ON	KUPiC.NrEwid = KHP.NrEwid\r\n" +
			"	AND	KUPiC.TypUmowy = KHP.TypUmowy\r\n" +
			"	AND	KUPiC.NrUmowy = KHP.NrUmowy\r\n" +
            "WHERE	KHP.TypUmowy = '1'\r\n" +
            "	AND	KHP.TypZmiany IN ('U', 'A')\r\n" +
			"	AND KUPiC.PodstDodat = @3\r\n" +
            "	AND	(@0 IS NULL \r\n" +
            "        OR KHP.Kalendarz = @0)\r\n" +
			"	AND KHP.Komorka IN ({0})\r\n" +
			"	AND KHP.DataZmiany <= @1 --ten warunek wydaje mi sie byc zbedny!\r\n" +
			"	AND (KHP.DataZmiany = (SELECT	MAX(Wew.DataZmiany)\r\n" +
									  "FROM	KPKHP Wew\r\n" +
									  "WHERE	Wew.NrEwid = KHP.NrEwid\r\n" +
									  "	AND	Wew.TypUmowy = KHP.TypUmowy\r\n" +
									  "	AND	Wew.NrUmowy = KHP.NrUmowy\r\n" +
                                      "AND Wew.TypZmiany IN ('U', 'A')\r\n" +
									  "	AND	Wew.DataZmiany < @2)\r\n" +
			"		OR	(DATEPART(YEAR, KHP.DataZmiany) = DATEPART(YEAR, @2)\r\n" +
			"				AND DATEPART(MONTH, KHP.DataZmiany) = DATEPART(MONTH, @2)))\r\n" +
			"	AND KUPiC.DataUmowyOd <= @1\r\n" +
			"	AND	\r\n" +
			"	(\r\n" +
			"		(KUPiC.DataZakoncz IS NULL AND (KUPiC.DataUmowyDo IS NULL OR KUPiC.DataUmowyDo >= @2))\r\n" +
			"		OR (KUPiC.DataZakoncz IS NOT NULL AND KUPiC.DataZakoncz >= @2)\r\n" +
			"	)\r\n" +
            "ORDER BY KHP.NrEwid, KHP.Komorka";

			// Month bounds come from rok and miesiac. For a 30-day month, dataDo is day 30,
			// because the code takes the first of the next month and subtracts one day. A miesiac
			// outside 1 to 12 makes the DateTime constructor throw.
			DateTime dataOd = new DateTime(rok, miesiac, 1);
			DateTime dataDo = dataOd.AddMonths(1).AddDays(-1);

			// Holds the triples for @0 to @3. @0 is the optional calendar: a null nrKal becomes
			// DBNull with size 1, so "@0 IS NULL" accepts every calendar. @1 is the month end and
			// @2 the month start, in that order. @3 is the contract-group code.
			List<object> parametry = new List<object>() {
				(nrKal.HasValue ? (object)nrKal.Value : DBNull.Value), DbType.Int16, (nrKal.HasValue ? 2 : 1),
				dataDo, DbType.DateTime, 4,
				dataOd, DbType.DateTime, 4,
				KPEnumRozszerzenia.DajKod(typUmowy), DbType.AnsiString, KPEnumRozszerzenia.DajKod(typUmowy).Length
			};

			// Each cell gets its own placeholder, named from the number of triples already in the
			// list. With the four fixed triples (12 entries), the first cell becomes @4, the
			// second @5, and so on. The name must be computed before AddRange, or every cell would
			// be shifted by one.
			List<string> nazwyKomorek = new List<string>();
			foreach (string kom in komorki)
			{
				nazwyKomorek.Add("@" + (parametry.Count / 3));
				parametry.AddRange(new object[] { kom, DbType.AnsiString, kom.Length });
			}

			// With no cells the IN list becomes (''), which keeps the SQL valid. It then matches
			// only a cell stored as an empty string.
			polecenie = string.Format(polecenie,
				nazwyKomorek.Count > 0 ? string.Join(", ", nazwyKomorek.ToArray()) : "''");

			// The same flat list supplies both the fixed parameters and the generated cell
			// parameters. This works because the placeholder numbers were derived from its own
			// count.
			baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet, parametry.ToArray());
		}

        /// <summary>
        /// Reopens every schedule day of the contract in the given year and month by setting
        /// Zamkniety to 0. The month is matched with DATEPART on DataDD, so no end date has to be
        /// computed. A month with no schedule rows updates nothing, and the call does not report
        /// it.
        /// </summary>
        public void OtworzHarmonogram(string typUmowy, int nrEwid, string nrUmowy, int rok, int miesiac)
        {
            string aktualizacja = "UPDATE	KPHarmCzP\r\n" +
                	"SET		Zamkniety = 0\r\n" +
                	"WHERE	TypUmowy = @0\r\n" +
                	"	AND	NrEwid = @1\r\n" +
                	"	AND	NrUmowy = @2\r\n" +
                	"	AND	DATEPART(YEAR, DataDD) = @3\r\n" +
                	"	AND	DATEPART(MONTH, DataDD) = @4";

            baza.PolBezW(aktualizacja, 
                typUmowy,     DbType.AnsiString, typUmowy.Length,
                nrEwid,        DbType.Int32, 4,
                nrUmowy,       DbType.AnsiString, nrUmowy.Length, 
                rok,           DbType.Int32, 4,
                miesiac,       DbType.Int32, 4);
        }

        /// <summary>
        /// Closes every schedule day of the contract in the month. It is the exact mirror of
        /// OtworzHarmonogram, with the same parameters, filter and placeholder order; only the
        /// value written to Zamkniety differs.
        /// </summary>
        public void ZamknijHarmonogram(string typUmowy, int nrEwid, string nrUmowy, int rok, int miesiac)
        {
            string aktualizacja = "UPDATE	KPHarmCzP\r\n" +
                	"SET		Zamkniety = 1\r\n" +
                	"WHERE	TypUmowy = @0\r\n" +
                	"	AND	NrEwid = @1\r\n" +
                	"	AND	NrUmowy = @2\r\n" +
                	"	AND	DATEPART(YEAR, DataDD) = @3\r\n" +
                	"	AND	DATEPART(MONTH, DataDD) = @4";

            baza.PolBezW(aktualizacja, 
                typUmowy,     DbType.AnsiString, typUmowy.Length,
                nrEwid,        DbType.Int32, 4,
                nrUmowy,       DbType.AnsiString, nrUmowy.Length, 
                rok,           DbType.Int32, 4,
                miesiac,       DbType.Int32, 4);
        }

        /// <summary>
        /// Loads one contract's schedule days for a year and month into the caller's typed table.
        /// Each row also carries the linked absence's mode and code, found by matching type,
        /// employee and NrAbsencji. Days without an absence keep null in those two columns because
        /// the join is LEFT. The year and month are sent as Int16, and the contract type as its
        /// fixed-length code.
        /// </summary>
        public void DajHarmonogramyUmowyZData(Model.DSHarmonogramy.KPHarmCzPDataTable dt,
            UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            string polecenie = "SELECT	Harm.TypUmowy, Harm.NrEwid, Harm.NrUmowy, Harm.DataDD, Harm.NrKal, Harm.GodzNomin, Harm.RodzajDnia, " + 
                "Harm.PlanRozpPracy, Harm.PlanNrZmiany, Harm.NrAbsencji, Harm.GodzAbs, Harm.PlanGodzPrzerwy, Harm.Zamkniety, Harm.Oper, Harm.DataCzas, " +
                 "KPAbsenc.TrybUdzielenia KPAbsencTrybUdzielenia, KPAbsenc.KodAbsencji KPAbsencKodAbsencji\r\n" +
				"FROM	KPHarmCzP Harm\r\n" +
				"LEFT OUTER JOIN KPAbsenc\r\n" +
				"	ON	Harm.TypUmowy = KPAbsenc.TypUmowy\r\n" +
				"	AND	Harm.NrEwid = KPAbsenc.NrEwid\r\n" +
				"	AND	Harm.NrAbsencji = KPAbsenc.NrAbsencji\r\n" +
				"WHERE	Harm.NrEwid = @0\r\n	AND	Harm.TypUmowy = @1\r\n	AND	Harm.NrUmowy = @2\r\n" +
                " AND DATEPART(YEAR, DataDD) = @3\r\n	AND	DATEPART(MONTH, DataDD) = @4"; 

            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, 
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2);
        }

        /// <summary>
        /// Counts the working days of the month for one contract and totals their nominal norm
        /// hours. For each calendar day the query picks the contract's KHP row in force on that
        /// day, which is its latest U, A or K change on or before the day. If none exists yet, it
        /// picks the earliest such change after the day, so days before the first change still use
        /// the first assigned calendar. Only days whose calendar matches that row and whose norm is
        /// above zero are counted. The hours are converted to decimal, summed and converted back.
        /// </summary>
        public bool DajDaneNormyDlaUmowy(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac,
            out int dniRobNorma, out decimal godzRobNorma)
        {
            string polecenie = "SELECT	Count(*) ile, dbo.Kpdec2hm( SUM(dbo.KPhm2dec(Kalen.GodzNomNorma)) )\r\n" +
                "FROM	KPKalenDaty Kalen\r\n" +
                "INNER JOIN KPKHP KHP\r\n" +
                "	ON	KHP.NrEwid = @0\r\n" +
                "	AND	KHP.TypUmowy = @1\r\n" +
                "	AND	KHP.NrUmowy = @2\r\n" +
                "	AND KHP.DataZmiany = COALESCE((SELECT MAX(DataZmiany)\r\n" +
							"FROM	KPKHP Wew\r\n" +
							"WHERE	Wew.NrEwid = KHP.NrEwid\r\n" +
							"	AND	Wew.TypUmowy = KHP.TypUmowy\r\n" +
							"	AND	Wew.NrUmowy = KHP.NrUmowy\r\n" +
							"	AND Wew.DataZmiany <= Kalen.DataDD\r\n" +
							"	AND	Wew.TypZmiany IN ('U', 'A', 'K')),\r\n" +
                            "(SELECT MIN(DataZmiany)\r\n" +
							"FROM	KPKHP Wew\r\n" +
							"WHERE	Wew.NrEwid = KHP.NrEwid\r\n" +
							"	AND	Wew.TypUmowy = KHP.TypUmowy\r\n" +
							"	AND	Wew.NrUmowy = KHP.NrUmowy\r\n" +
							"	AND Wew.DataZmiany > Kalen.DataDD\r\n" +
							"	AND	Wew.TypZmiany IN ('U', 'A', 'K')))	\r\n" +
                "	AND KHP.Kalendarz = Kalen.NrKal\r\n" +
                "WHERE	Kalen.DataDD BETWEEN @3 AND @4\r\n" +
                "	AND	Kalen.GodzNomNorma IS NOT NULL\r\n" +
                "	AND	Kalen.GodzNomNorma > 0";

            // Tells the caller whether a row was read. An aggregate without GROUP BY returns one
            // row even when nothing matches, so an empty month normally yields true with zero
            // days.
            bool day = false;
            dniRobNorma = 0;
            godzRobNorma = 0;

            // The reader is disposed by the using block before the result is returned, whether or
            // not a row was read.
            using (IDataReader reader = baza.PolDajDataReader(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.PoczatekMiesiaca, DbType.DateTime, 2,
                rokMiesiac.KoniecMiesiaca, DbType.DateTime, 2))
            {
                if (reader.Read())
                {
                    dniRobNorma = reader.GetInt32(0);
                    // SUM over no matching days is NULL. The hours then stay at the 0 set above,
                    // while the day count is 0.
                    if (!reader.IsDBNull(1))
                    {
                        godzRobNorma = reader.GetDecimal(1);
                    }
                    day = true;
                }
            }

            return day;
        }

        /// <summary>
        /// The entity lookup takes only the first character of typUmowy, so an empty string throws
        /// before the lookup. Here the type comes first in the argument list.
        /// </summary>
        public KPHarmCzP DajWierszHarmonogramu(int nrEwid, string typUmowy, string nrUmowy,
            DateTime dataDD)
        {
            return KPHarmCzP.DajObiekt(typUmowy[0], nrEwid, nrUmowy, dataDD);
        }
		/// <summary>
		/// Returns the schedule rows from dataOd to dataDo. Unlike DajObiekt, KPHarmCzP.DajWiersze
		/// takes the employee number before the type character, so the argument order differs
		/// between the two calls.
		/// </summary>
		public KPHarmCzP[] DajWierszeHarmonogramu(int nrEwid, string typUmowy, string nrUmowy,
			DateTime dataOd, DateTime dataDo)
		{
			return KPHarmCzP.DajWiersze(nrEwid, typUmowy[0], nrUmowy, dataOd, dataDo);
		}

        public void ZmienWierszHarmonogramu(KPHarmCzP wiersz)
        {
            wiersz.Modyfikuj();
        }

        public bool CzyIstniejeHarmonogramDlaKal(UmowaIdentyfikator umowaId,
            RokMiesiac rokMiesiac, int? nrKal)
        {
            string zapytanie = "SELECT	COUNT(*)\r\n" +
                "FROM	KPHarmCzP\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n" +
                "	AND	DATEPART(YEAR, DataDD) = @3\r\n AND DATEPART(MONTH, DataDD) = @4\r\n" +
                "	AND	(@5 IS NULL OR NrKal = @5)";

            int ile = baza.PolDajInt(zapytanie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.Rok, DbType.Int32, 4,
                rokMiesiac.Miesiac, DbType.Int32, 4,
                (nrKal.HasValue ? (object)nrKal.Value : DBNull.Value), DbType.Int32, (nrKal.HasValue ? 4 : 1));

            return ile > 0;
        }

        public bool CzyPracownikPracujeZKalendarzem(UmowaIdentyfikator umowaId,
            RokMiesiac rokMiesiac, int nrKal)
        {
            string zapytanie = "SELECT	COUNT(*)\r\n" + 
                "FROM	KPKHP KHP\r\n" +                
                "WHERE	KHP.NrEwid = @0\r\n" + 
                "	AND	KHP.TypUmowy = @1\r\n" +
				"	AND	KHP.NrUmowy = @2\r\n" +
				"	AND	KHP.Kalendarz = @4\r\n" +
				"	AND KHP.DataZmiany = (SELECT	MAX(DataZmiany)\r\n" +
                "FROM	KPKHP Wew\r\n" + 
                "WHERE	Wew.NrEwid = KHP.NrEwid\r\n" + 
                "	AND	Wew.TypUmowy = KHP.TypUmowy\r\n" +
				"	AND	Wew.NrUmowy = KHP.NrUmowy\r\n" +
				"	AND	Wew.TypZmiany IN ('U', 'A')\r\n" +
                "	AND	Wew.DataZmiany <= @3)";

            int ile = baza.PolDajInt(zapytanie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.KoniecMiesiaca, DbType.DateTime, 4,
                nrKal, DbType.Int32, 4);

			return ile > 0;
        }

		/// <summary>
		/// Loads one employee's leave plans for a contract group, optionally narrowed to a year. A
		/// plan is kept when the year lies between the years of its start and end, so a plan that
		/// crosses a year boundary appears for both years. Without a year, every plan of that
		/// employee and group is returned.
		/// </summary>
		public void DajPlanyUrlopow(Model.DSHarmonogramy.KPPlanUrlopuDataTable dt,
			int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, int? rok)
		{
			List<object> parametry = new List<object>() {
				nrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(typUmowyOPrace), DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(typUmowyOPrace).Length
			};
			string polecenie = "SELECT	NrEwid, PodstDodat, OkresOd, OkresDo, TypUmowy, NrUmowy, KodAbsencji, NrAbsencji\r\n" +
				"FROM	KPPlanUrlopu\r\n" +
				"WHERE	NrEwid = @0\r\n	AND PodstDodat = @1";
			if (rok.HasValue)
			{
                // The fragment starts with a tab and no newline. After concatenation it follows
                // "@1" on the same line, which is still valid SQL. Its placeholder must be @2
                // because two triples precede it in the list.
                polecenie += "	AND	@2 BETWEEN DATEPART(YEAR, OkresOd) AND DATEPART(YEAR, OkresDo)";
				parametry.AddRange(new object[] { rok.Value, DbType.Int32, 4 });
			}

			baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet, parametry.ToArray());
		}

        /// <summary>
        /// Loads every employee's leave plans whose start or end date falls inside the range, ends
        /// included. A plan that starts before the range and ends after it matches neither test, so
        /// it is not returned here. DajKolidujacyPlanUrlopu covers that case.
        /// </summary>
        public void DajPlanyUrlopow(Model.DSHarmonogramy.KPPlanUrlopuDataTable dt,
            DateTime okresOd, DateTime okresDo)
        {
            string polecenie = "SELECT	NrEwid, PodstDodat, OkresOd, OkresDo, TypUmowy, NrUmowy, KodAbsencji, NrAbsencji\r\n" +
                "FROM	KPPlanUrlopu\r\n" + 
                "WHERE		(OkresOd BETWEEN @0 AND @1\r\n" +
                "		OR	OkresDo BETWEEN @0 AND @1)";

            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                okresOd, DbType.DateTime, 4,
                okresDo, DbType.DateTime, 4);
        }

		/// <summary>
		/// Only the first character of podstDodat reaches the lookup, so an empty string throws.
		/// </summary>
		public KPPlanUrlopu DajPlanUrlopu(int nrEwid, string podstDodat, DateTime odDnia)
		{
			return KPPlanUrlopu.DajObiekt(nrEwid, podstDodat[0], odDnia);
		}
        /// <summary>
        /// Leave codes offered for planning are the wage components of the UrlopWypoczynkowy type
        /// in the wage-component dictionary.
        /// </summary>
        public SymbolOpis[] DajKodyUrlopuDoPlanu()
        {
			return XSlSkPl.DajSkladniki(
				TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy);
        }

		public void DopiszPlanUrlopu(KPPlanUrlopu kPPlanUrlopu)
		{
			kPPlanUrlopu.Dopisz();
		}

		/// <summary>
		/// Finds the plan by employee, group code character and start day, then deletes it through
		/// the entity. The code is converted with DajKod and its first character is taken, the same
		/// way as in DajHarmonogramDlaDnia.
		/// </summary>
		public void UsunPlanUrlopu(int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, DateTime odDnia)
		{
			KPPlanUrlopu.DajObiekt(nrEwid, KPEnumRozszerzenia.DajKod(typUmowyOPrace)[0], odDnia).Usun();
		}

        public PrzedzialCzasu DajKolidujacyPlanUrlopu(int nrEwid, DateTime dataOd, DateTime dataDo)
        {
            string polecenie = "SELECT	TOP(1) OkresOd, OkresDo\r\n" +
                "FROM	KPPlanUrlopu\r\n" +
                "WHERE	NrEwid = @0\r\n" +
                "	AND	((OkresOd BETWEEN @1 AND @2\r\n" +
                "			OR OkresDo BETWEEN @1 AND @2)\r\n" +
                "		OR (@1 BETWEEN OkresOd AND OkresDo\r\n" +
                "			OR @2 BETWEEN OkresOd AND OkresDO))";

            DataTable tabela = baza.PolDajDT_DA(polecenie,
                nrEwid, DbType.Int32, 4,
                dataOd, DbType.DateTime, 4,
                dataDo, DbType.DateTime, 4);

            PrzedzialCzasu okres = null;
            // TOP(1) yields at most one row, so any result means a collision was found.
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];
                DateTime dtOd = (DateTime)wiersz[0],
                    dtDo = (DateTime)wiersz[1];

                okres = new PrzedzialCzasu(dtOd, dtDo);
            }
            return okres;
        }

        public XSwieta DajSwietoDlaDaty(DateTime dataDD)
        {
            return XSwieta.DajObiekt(dataDD);
        }

        /// <summary>
        /// The query lives in the KPCzPEwid entity. This class only forwards the call.
        /// </summary>
        public void DajCzasPracyDlaUmowyIOkresu(Model.DSHarmonogramy.KPCzPEwidCzasPracyDataTable dt,
            UmowaIdentyfikator umowaId, TypZapisuEnum typZapisu, DateTime dataOd, DateTime dataDo)
        {
            KPCzPEwid.DajCzasPracyDlaUmowyIOkresu(dt, umowaId, typZapisu, dataOd, dataDo);
        }

        public void UsunWpisyCzauPracyDlaUmowyITypieZapisu(UmowaIdentyfikator umowaId,
            TypZapisuEnum typZapisu, DateTime dataOd, DateTime dataDo)
        {
            KPCzPEwid.UsunWpisyDlaUmowyITypieZapisu(umowaId, typZapisu, dataOd, dataDo);
        }

        public int DajKolejnyLPZapisuCzPEwid(UmowaIdentyfikator umowaId)
        {
            return KPCzPEwid.DajKolejnyLPZapisu(umowaId);
        }

        public KPHarmCzP DajHarmonogramDlaDnia(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            return KPHarmCzP.DajObiekt(KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrEwid, umowaId.NrUmowy, dataDD);
        }

        public KPKalenNorOkres DajKPKalenNorOkresNaDzien(int nrKal, DateTime data)
        {
            return KPKalenNorOkres.DajObiekt(nrKal, data);
        }

        public void DopiszEwidencjeCzasuPracy(KPCzPEwid czpEwid)
        {
            czpEwid.Dopisz();
        }

        public KPKanelNorOkresIdentyfikator[] DajNormyKalendarzaBezGRoz1ZmGRozNoc(DateTime dataOd, DateTime dataDo)
        {
            return KPKalenNorOkres.DajNormyKalendarzaBezGRoz1ZmGRozNoc(dataOd, dataDo);
        }

        /// <summary>
        /// Loads all of one contract's time-worked records for a calendar month, ends inclusive.
        /// They are sorted by calendar, day, start date and start hour, so entries of one day come
        /// out in order of start.
        /// </summary>
        public void DajDaneEwidencjaCzasuPracy(Model.DSHarmonogramy.KPCzPEwidDataTable dt,
            UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            string polecenie = "SELECT	KPCzPEwid.NrEwid, KPCzPEwid.TypUmowy, KPCzPEwid.NrUmowy, KPCzPEwid.LpZapisu, KPCzPEwid.RodzajGodzin, " +
                "KPCzPEwid.DataDD, KPCzPEwid.NrKal, KPCzPEwid.CzasPracy, KPCzPEwid.NrZmiany, KPCzPEwid.GodzRozpPracy, KPCzPEwid.GodzZakPracy, " +
                "KPCzPEwid.DataRozpPracy, KPCzPEwid.DataZakPracy, KPCzPEwid.LiczycDodZmianowy, KPCzPEwid.GodzNocne, KPCzPEwid.GodzSwiatNiedz, " +
                "KPCzPEwid.PrzelicznikCzasuWolnego, KPCzPEwid.RodzajDnia, KPCzPEwid.KodSklGodzin, KPCzPEwid.Oper, KPCzPEwid.DataCzas\r\n" +
                "FROM	KPCzPEwid\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n	AND	DataDD BETWEEN @3 AND @4\r\n" +
                "ORDER BY    NrKal, DataDD, DataRozpPracy, GodzRozpPracy";

            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.PoczatekMiesiaca, DbType.DateTime, 4,
                rokMiesiac.KoniecMiesiaca, DbType.DateTime, 4);
        }

		/// <summary>
		/// Returns the latest end hour recorded for the contract on one day, or null if there is no
		/// record or its end hour is null. Rows are sorted by end date before end hour because an
		/// entry can end on a date after DataDD. Its hour must outrank a same-day entry's later
		/// clock time. The decimal hour-minute value is converted by WymiarCzasuHMS.FromInfraSqlHM.
		/// </summary>
		public WymiarCzasuHMS? DajOstatniaGodzineZakonczeniaPracyEwidencjaCzasuPracy(
			UmowaIdentyfikator umowaId, DateTime dataDD)
		{
            string polecenie = "SELECT	TOP(1) GodzZakPracy\r\n" +
                "FROM	KPCzPEwid\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n	AND DataDD = @3\r\n" +
				"ORDER BY	DataZakPracy DESC, GodzZakPracy DESC";

			WymiarCzasuHMS? lastTime;
			lastTime = null;
			using (IDataReader reader = baza.PolDajDataReader(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				dataDD, DbType.DateTime, 4))
			{
                if (reader.Read() && !reader.IsDBNull(0))
                {
					lastTime = WymiarCzasuHMS.FromInfraSqlHM(reader.GetDecimal(0));
                }
			}

			return lastTime;
		}

        /// <summary>
        /// Returns the calendar's short name straight from the KPSlKalen entity.
        /// </summary>
        public string DajNazweKalendarza(short nrKal)
        {
            return KPSlKalen.DajNazweSkr(nrKal);
        }

        /// <summary>
        /// True when no schedule day in the range is still open (Zamkniety = 0). A range with no
        /// schedule rows at all also returns true, because the count of open days is 0.
        /// </summary>
        public bool CzyHarmonogramZamknietyWMiesiacu(UmowaIdentyfikator umowaId,
            DateTime dataOd, DateTime dataDo)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
                "FROM	KPHarmCzP\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n	AND	DataDD BETWEEN @3 AND @4\r\n	AND Zamkniety = 0";

            int ile = baza.PolDajInt(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                dataOd, DbType.DateTime, 4,
                dataDo, DbType.DateTime, 4);

            return ile == 0;
        }

        /// <summary>
        /// True when at least one balance row for the contract, year and month is closed. Other
        /// rows of the same month may still be open.
        /// </summary>
        public bool CzyBilansCzasuPracyZamknietyWMiesiacu(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
                "FROM	KPCzPBilans\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n	AND	Rok = @3\r\n" +
                "	AND	Miesiac = @4\r\n	AND Zamkniety = 1";

            int ile = baza.PolDajInt(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2);

            return ile > 0;
        }

        /// <summary>
        /// True when the contract has at least one time-worked record of write type Z in the year
        /// and month. Only the first character of the type code is sent, as a fixed-length string
        /// of size 1.
        /// </summary>
        public bool CzyKartaCzasuPracyWygenerowanaWMiesiacu(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
                "FROM	KPCzPEwid\r\n" +
				"WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n" +
					"	AND	NrUmowy = @2\r\n" +
                "	AND	DATEPART(YEAR, DataDD) = @3\r\n" +
					"	AND	DATEPART(MONTH, DataDD) = @4\r\n" +
                    " AND TypZapisu = @5";

            int ile = baza.PolDajInt(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, 
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                KPEnumRozszerzenia.DajKod(TypZapisuEnum.Z)[0], DbType.AnsiStringFixedLength, 1);

            return ile > 0;
        }

        public SymbolOpis[] DajSkladnikiPlac(TypSkladnikaPlacy typSkladnika)
        {
            return XSlSkPl.DajSkladniki(typSkladnika);
        }

		/// <summary>
		/// Returns the planned shift number for one contract and day. Anything but exactly one
		/// schedule row, including none, gives null.
		/// </summary>
		public int? DajNrZmianyZHarmonogramu(UmowaIdentyfikator umowaId, DateTime dataDD)
		{
			string polecenie = "SELECT	PlanNrZmiany\r\n" +
				"FROM	KPHarmCzP\r\n" +
				"WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n" +
					"	AND	DataDD = @3";

			DataTable tabela = baza.PolDajDT_DA(polecenie,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, 
				dataDD, DbType.DateTime, 4);

			int? nrZmiany = null;
			if (tabela.Rows.Count == 1)
			{
				// The value is parsed as text; a NULL shift number leaves the result null.
				if (!tabela.Rows[0].IsNull(0))
				{
					nrZmiany = int.Parse(tabela.Rows[0][0].ToString());
				}
			}

			return nrZmiany;
		}

		/// <summary>
		/// Returns the day type stored in the contract's schedule for the day, or null when the day
		/// has no schedule row. More than one row also gives null, because exactly one row is
		/// required.
		/// </summary>
		public string DajRodzajDniaZHarm(UmowaIdentyfikator umowaId, DateTime dataDD)
		{
			string polecenie = "SELECT	RodzajDnia\r\n" +
				"FROM	KPHarmCzP\r\n" +
				"WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n" +
					"	AND	DataDD = @3";

			DataTable tabela = baza.PolDajDT_DA(polecenie,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length, 
				dataDD, DbType.DateTime, 4);

			string rodzajDnia = null;
			if (tabela.Rows.Count == 1)
			{
				rodzajDnia = (string)tabela.Rows[0][0];
			}

			return rodzajDnia;

		}

		/// <summary>
		/// Reads the day type from the calendar itself rather than from a contract's schedule. What
		/// comes back for a missing day is whatever PolDajStr returns.
		/// </summary>
		public string DajRodzajDniaZKalen(short nrKal, DateTime dataDD)
		{
			string polecenie = "SELECT	RodzajDnia\r\n" +
				"FROM	KPKalenDaty\r\n" +
				"WHERE	NrKal = @0\r\n	AND	DataDD = @1";

			return baza.PolDajStr(polecenie,
				nrKal, DbType.Int16, 2,
				dataDD, DbType.DateTime, 4);
        }

        public void ZmienWierszEwidencjiCzasuPracy(KPCzPEwid kpCzPEwid)
        {
            kpCzPEwid.Modyfikuj();
        }

        /// <summary>
        /// The record is found by the contract key plus its position number. The type goes in as
        /// the first character of its code.
        /// </summary>
        public KPCzPEwid DajWierszKPCzPEwid(UmowaIdentyfikator umowaId, int lpZapisu)
        {
            return KPCzPEwid.DajObiekt(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrUmowy, lpZapisu);
        }

		/// <summary>
		/// Deletes one time-worked record inside a transaction opened through this class.
		/// zatwierdzic turns true only after the DELETE returns. An exception therefore reaches
		/// ZamknijTransakcje with false and then propagates. The transaction is closed here only
		/// when OtworzTransakcje returned true, so a false return leaves closing to whoever holds
		/// the transaction.
		/// </summary>
		public void UsunEwidencjeCzasuPracy(UmowaIdentyfikator umowaId, int lpZapisu)
		{
			string polecenie = "DELETE	FROM KPCzPEwid\r\n" +
				"WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n" +
					"	AND	NrUmowy = @2\r\n	AND	LpZapisu = @3";

			bool otworzonaTransakcja = OtworzTransakcje();
			bool zatwierdzic = false;

			try
			{
				baza.PolBezW(polecenie,
					umowaId.NrEwid, DbType.Int32, 4,
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
						KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
					umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
					lpZapisu, DbType.Int32, 4);

				zatwierdzic = true;
			}
			finally
			{
				if (otworzonaTransakcja)
				{
				    ZamknijTransakcje(zatwierdzic);
				}
			}
		}

        /// <summary>
        /// Finds an existing record of the contract whose time span overlaps the given one, or
        /// returns null. Start and end are each built from a date plus an hour by
        /// KPPrzesunDateCzasOHMCzas. The test is strict (start before the new end, end after the
        /// new start), so touching spans do not count: a record ending at 16:00 does not collide
        /// with one starting at 16:00. Both DataOd and DataDo of okresPracy must have values, since
        /// .Value is read.
        /// </summary>
        public PrzedzialCzasu DajOkresNakladajasySieEwidencjiCzasuPracy(UmowaIdentyfikator umowaId,
            PrzedzialCzasu okresPracy, int? lpZapisuDoPominiecia)
        {
            string polecenie = "SELECT	dbo.KPPrzesunDateCzasOHMCzas(DataRozpPracy, GodzRozpPracy) OkresOd, " +
                "dbo.KPPrzesunDateCzasOHMCzas(DataZakPracy, GodzZakPracy) OkresDo\r\n" +
                "FROM	KPCzPEwid\r\n" +
                "WHERE	NrEwid = @0\r\n" +
                "	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n" +
            "	AND (dbo.KPPrzesunDateCzasOHMCzas(DataRozpPracy, GodzRozpPracy) < @4 AND dbo.KPPrzesunDateCzasOHMCzas(DataZakPracy, GodzZakPracy) > @3)";

            List<object> parametry = new List<object>()
            {
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okresPracy.DataOd.Value, DbType.DateTime, 4,
                okresPracy.DataDo.Value, DbType.DateTime, 4
            };

            // When editing, the record being changed is excluded as @5, so it is not reported as
            // colliding with itself. The triple must be appended after the five fixed ones to take
            // that number.
            if (lpZapisuDoPominiecia.HasValue)
            {
                polecenie += " AND LpZapisu <> @5";
                parametry.AddRange(new object[] { lpZapisuDoPominiecia.Value, DbType.Int32, 4 });
            }

            DataTable tabela = baza.PolDajDT_DA(polecenie, parametry.ToArray());

            PrzedzialCzasu okres = null;
            // Only the first returned row is used; the query sets no order, so with several
            // overlaps any one of them may come back.
            if (tabela.Rows.Count > 0)
            {
                DataRow wiersz = tabela.Rows[0];
                DateTime dtOd = (DateTime)wiersz[0],
                    dtDo = (DateTime)wiersz[1];

                okres = new PrzedzialCzasu(dtOd, dtDo);
            }
            return okres;
        }

        /// <summary>
        /// Counts holidays in the range, ends included, that are flagged to reduce working time,
        /// skipping those that fall on weekday number 1. Which day DATEPART numbers 1 depends on
        /// the server's DATEFIRST setting.
        /// </summary>
        public int DajLiczbeSwiatObnizajacychWymiar(DateTime dataOd, DateTime dataDo)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
                "FROM	XSwieta\r\n" +
                "WHERE	DataDD BETWEEN @0 AND @1\r\n" + 
                "	AND	DATEPART(weekday, DataDD) <> 1\r\n" + 
                "	AND	ObnizaWymCZP = 1";

            return baza.PolDajInt(polecenie,
                dataOd, DbType.DateTime, 4,
                dataDo, DbType.DateTime, 4);
        }

        public void DajSumeGodzinPracyOkresBilansCzP(UmowaIdentyfikator umowaId, short rok, 
            TypUmowyOPraceEnum podstDodat, short okresR, short nrKal,
            out WymiarCzasuHMS godzPracyOkresR, out WymiarCzasuHMS godzNom, out WymiarCzasuHMS godzPracyOkresRPrzel)
        {
            // All three sums are converted back to hours-and-minutes. All three are read as
            // decimal and passed through FromInfraSqlHM
            // in the same way.
            string polecenie = "SELECT	dbo.KPdec2hm\r\n" +
					"		( \r\n" +
					"			SUM(dbo.KPhm2dec(GodzPracyH) + dbo.KPhm2dec(GodzAbsencji) + dbo.KPhm2dec(GodzNadlZaWolneWnPrac) + dbo.KPhm2dec(GodzNadlZaWolneWnZak) ) \r\n" +
					"		) SumaGodzPracyOkres,\r\n" +
					"		dbo.KPdec2hm\r\n" +
					"		(\r\n" +
					"			SUM(dbo.KPhm2dec(GodzNomMc))\r\n" +
					"		) SumaGodzNomMc,\r\n" +
                    "        dbo.KPdec2hm\r\n" +
                    "        ( \r\n" +
					"			SUM(dbo.KPhm2dec(GodzPracyH) + dbo.KPhm2dec(GodzAbsencji) + dbo.KPhm2dec(GodzNadlZaWolnePrzel) ) \r\n" +
					"		) SumaGodzPracyOkresPrzel\r\n";
            polecenie += "FROM	KPCZPBilans\r\n" +
                "WHERE	NrEwid = @0\r\n	AND TypUmowy = @1\r\n	AND NrUmowy = @2\r\n" +
                "	AND PodstDodat = @3\r\n" +
                "	AND OkresR = @4\r\n" +
                "	AND	NrKal = @5\r\n	AND Rok = @6";

            DataTable tabela = baza.PolDajDT_DA(polecenie, 
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
                    KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                KPEnumRozszerzenia.DajKod(podstDodat), DbType.AnsiStringFixedLength,
                    KPEnumRozszerzenia.DajKod(podstDodat).Length, 
                okresR, DbType.Int16, 2,
                nrKal, DbType.Int16, 2,
                rok, DbType.Int16, 2);

            // All three outputs get a default value first, so they are assigned even when the
            // query returns no row or a sum is NULL. An aggregate over no matching balance rows
            // yields NULL sums, which leave these defaults in place.
            godzPracyOkresR = new WymiarCzasuHMS();
            godzNom = new WymiarCzasuHMS();
            godzPracyOkresRPrzel = new WymiarCzasuHMS();
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];

                if (!wiersz.IsNull(0))
                {
                    godzPracyOkresR = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
                }
                if (!wiersz.IsNull(1))
                {
                    godzNom = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[1]);
                }
                if (!wiersz.IsNull(2))
                {
                    godzPracyOkresRPrzel = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[2]);
                }
            }
        }

        /// <summary>
        /// Saves the changes through the balance entity's own Modyfikuj.
        /// </summary>
        public void ZmienWierszKPCzPBilans(KPCzPBilans bilans)
        {
            bilans.Modyfikuj();
        }

        /// <summary>
        /// The entity key order is employee, year, month, group code character, contract-type
        /// character, contract number, settlement period and calendar. It differs from the order of
        /// this method's parameters.
        /// </summary>
        public KPCzPBilans DajWierszKPCzPBilans(UmowaIdentyfikator umowaId,
            RokMiesiac rokMiesiac, TypUmowyOPraceEnum podstDodat, short okresR, short nrKal)
        {
            return KPCzPBilans.DajObiekt(umowaId.NrEwid, rokMiesiac.Rok, rokMiesiac.Miesiac,
                KPEnumRozszerzenia.DajKod(podstDodat)[0], KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], 
                umowaId.NrUmowy, okresR, nrKal);
        }

        /// <summary>
        /// Returns the operator stored on a closed balance row of the contract for the month, or
        /// null when there is none or its Oper is null. TOP(1) has no ORDER BY, so with several
        /// closed rows any one of their operators may be returned.
        /// </summary>
        public string DajOperatoraTworzacegoKPCzPBilans(UmowaIdentyfikator umowaId,
            RokMiesiac rokMiesiac)
        {
            string polecenie = "SELECT	TOP(1) Oper\r\n" +
                    "FROM	KPCzPBilans\r\n" +
                    "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n	AND Rok = @3\r\n" +
                    "	AND Miesiac = @4\r\n" +
                    "    AND Zamkniety = 1";

            DataTable tabela = baza.PolDajDT_DA(polecenie, 
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
                    KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.Rok, DbType.Int32, 4,
                rokMiesiac.Miesiac, DbType.Int32, 4);

            string operator_ = null;
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];
                if (!wiersz.IsNull(0))
                {
                    operator_ = (string)wiersz[0];
                }
            }

            return operator_;
        }

        /// <summary>
        /// Loads the contract data needed to close a month's time card: contract dates, calendar,
        /// cell and group from the KHP row in force at month end. That row is the latest U or A
        /// change on or before the last day of the month. If the contract has no such change, or no
        /// KPKUPIC row, the inner join gives no result.
        /// </summary>
        public void DajOsobeDoZamknieciaKartyPracy(Model.DSHarmonogramy.KPCzEwidZamknijDataTable dt,
            UmowaIdentyfikator umowaId, RokMiesiac miesiac)
        {
            string polecenie = "SELECT	KHP.NrEwid, KHP.TypUmowy, KHP.NrUmowy, KUPIC.DataUmowyOd, " +
                "KUPIC.DataZakoncz, KHP.Kalendarz NrKal, KHP.Komorka, KUPIC.PodstDodat\r\n" +
                "FROM	KPKHP KHP\r\n" +
                "JOIN	KPKUPIC Kupic\r\n" +
                "	ON	KHP.NrEwid = Kupic.NrEwid\r\n" +
                "	AND	KHP.TypUmowy = Kupic.TypUmowy\r\n" +
                "	AND	KHP.NrUmowy = Kupic.NrUmowy\r\n" +
                "WHERE	KHP.NrEwid = @0\r\n" +
                "	AND	KHP.TypUmowy = @1\r\n	AND KHP.NrUmowy = @2\r\n" +
                "	AND	KHP.DataZmiany = (SELECT	MAX(DataZmiany)\r\n" +
                                        "FROM	KPKHP KHPWew\r\n" +
                                        "WHERE	KHPWew.NrEwid = KHP.NrEwid\r\n" +
                                        "	AND	KHPWew.TypUmowy = KHP.TypUmowy\r\n" +
                                        "	AND KHPWew.NrUmowy = KHP.NrUmowy\r\n" +
                                        "	AND KHPWew.DataZmiany <= @3\r\n" +
                                        "	AND KHPWew.TypZmiany IN ('U', 'A'))";

            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                miesiac.KoniecMiesiaca, DbType.DateTime, 4);
        }

        /// <summary>
        /// Returns the first and last calendar day of a settlement period within one year, or null
        /// when the calendar has no days for that period and year. The year filter cuts the span: a
        /// period that runs into the next year ends here on the last day found in rok.
        /// </summary>
        public PrzedzialCzasu DajPoczatekIKoniecOkresuR(int rok, int nrKal, int okresR)
        {
            string polecenie = "SELECT	MIN(DataDD), MAX(DataDD)\r\n" +
                "FROM	KPKalenDaty\r\n" +
                    "WHERE	NrKal = @0\r\n" +
                    "	AND	DATEPART(YEAR, DataDD) = @1\r\n" +
                    "	AND	OkresR = @2";

            DataTable tabela = baza.PolDajDT_DA(polecenie,
                nrKal, DbType.Int32, 4,
                rok, DbType.Int32, 4,
                okresR, DbType.Int32, 4);

            PrzedzialCzasu przedz = null;
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];

                // MIN and MAX over no rows still return one row, with nulls. That case is caught
                // here rather than by the row count.
                if (!wiersz.IsNull(0) && !wiersz.IsNull(1))
                {
                    przedz = new PrzedzialCzasu((DateTime)wiersz[0], (DateTime)wiersz[1]);
                }
            }

            return przedz;
        }

        /// <summary>
        /// Sums the time of the contract's records of one hour kind in the range whose time-off
        /// factor equals 1. It returns zero when nothing matches. Records with a NULL factor fail
        /// both this test and the &lt;&gt; 1 test in the next method.
        /// </summary>
        public WymiarCzasuHMS DajSumeCzasPracyZEwidencjiDlaRodzGodzPrzel1(UmowaIdentyfikator umowaId,
            PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin)
        {
            string polecenie = "SELECT	dbo.KPDec2Hm( SUM(dbo.KPHm2Dec(czasPracy)) )\r\n" +
                    "FROM	KPCzPEwid\r\n" +
                    "WHERE	NrEwid = @0\r\n" +
                    "	AND	TypUmowy = @1\r\n" +
                    "	AND	NrUmowy = @2\r\n" +
                    "	AND	DataDD BETWEEN @3 AND @4\r\n" +
                    "	AND	RodzajGodzin = @5\r\n" +
                    "    AND PrzelicznikCzasuWolnego = 1";

            DataTable tabela = baza.PolDajDT_DA(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okres.DataOd.Value, DbType.DateTime, 4,
                okres.DataDo.Value, DbType.DateTime, 4,
                KPEnumRozszerzenia.DajKod(rodzajGodzin), DbType.AnsiString, KPEnumRozszerzenia.DajKod(rodzajGodzin).Length);

            WymiarCzasuHMS czas = new WymiarCzasuHMS(0,0,0);
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];
                if (!wiersz.IsNull(0))
                {
                    czas = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
                }
            }
            return czas;
        }

        /// <summary>
        /// Counterpart of the previous method for records whose factor is not 1. Records with a
        /// NULL factor fail this comparison too, so they fall in neither sum.
        /// </summary>
        public WymiarCzasuHMS DajSumeCzasPracyZEwidencjiDlaRodzGodzPrzelNie1(UmowaIdentyfikator umowaId,
            PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin)
        {
            string polecenie = "SELECT	dbo.KPDec2Hm( SUM(dbo.KPHm2Dec(czasPracy)) )\r\n" +
                    "FROM	KPCzPEwid\r\n" +
                    "WHERE	NrEwid = @0\r\n" +
                    "	AND	TypUmowy = @1\r\n" +
                    "	AND	NrUmowy = @2\r\n" +
                    "	AND	DataDD BETWEEN @3 AND @4\r\n" +
                    "	AND	RodzajGodzin = @5\r\n" +
                    "    AND PrzelicznikCzasuWolnego <> 1";

            DataTable tabela = baza.PolDajDT_DA(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okres.DataOd.Value, DbType.DateTime, 4,
                okres.DataDo.Value, DbType.DateTime, 4,
                KPEnumRozszerzenia.DajKod(rodzajGodzin), DbType.AnsiString, KPEnumRozszerzenia.DajKod(rodzajGodzin).Length);

            WymiarCzasuHMS czas = new WymiarCzasuHMS(0, 0, 0);
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];
                if (!wiersz.IsNull(0))
                {
                    czas = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
                }
            }
            return czas;
        }

        /// <summary>
        /// Weights each record's time by its time-off factor before summing, then converts the
        /// total back to hours and minutes. A record with a NULL factor adds NULL, which SUM
        /// ignores.
        /// </summary>
        public WymiarCzasuHMS DajSumeIloczynCzasPracyPrzelZEwidencjiDlaRodzGodz(UmowaIdentyfikator umowaId,
            PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin)
        {
            string polecenie = "SELECT	dbo.KPDec2Hm( SUM(dbo.KPHm2Dec(czasPracy) * PrzelicznikCzasuWolnego) )\r\n" +
                    "FROM	KPCzPEwid\r\n" +
                    "WHERE	NrEwid = @0\r\n" +
                    "	AND	TypUmowy = @1\r\n" +
                    "	AND	NrUmowy = @2\r\n" +
                    "	AND	DataDD BETWEEN @3 AND @4\r\n" +
                    "	AND	RodzajGodzin = @5";

            DataTable tabela = baza.PolDajDT_DA(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okres.DataOd.Value, DbType.DateTime, 4,
                okres.DataDo.Value, DbType.DateTime, 4,
                KPEnumRozszerzenia.DajKod(rodzajGodzin), DbType.AnsiString, KPEnumRozszerzenia.DajKod(rodzajGodzin).Length);

            WymiarCzasuHMS czas = new WymiarCzasuHMS(0, 0, 0);
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];
                if (!wiersz.IsNull(0))
                {
                    czas = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
                }
            }

            return czas;
        }

        /// <summary>
        /// Same sum with no condition on the factor, so every record of the hour kind in the range
        /// counts, whatever its factor.
        /// </summary>
        public WymiarCzasuHMS DajSumeCzasPracyZEwidencjiDlaRodzGodz(UmowaIdentyfikator umowaId, 
            PrzedzialCzasu okres, RodzajGodzinPracyEnum rodzajGodzin)
        {
            string polecenie = "SELECT	dbo.KPDec2Hm( SUM(dbo.KPHm2Dec(czasPracy)) )\r\n" +
                    "FROM	KPCzPEwid\r\n" +
                    "WHERE	NrEwid = @0\r\n" +
                    "	AND	TypUmowy = @1\r\n" +
                    "	AND	NrUmowy = @2\r\n" +
                    "	AND	DataDD BETWEEN @3 AND @4\r\n" +
                    "	AND	RodzajGodzin = @5";

            DataTable tabela = baza.PolDajDT_DA(polecenie,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okres.DataOd.Value, DbType.DateTime, 4,
                okres.DataDo.Value, DbType.DateTime, 4,
                KPEnumRozszerzenia.DajKod(rodzajGodzin), DbType.AnsiString, KPEnumRozszerzenia.DajKod(rodzajGodzin).Length);

            WymiarCzasuHMS czas = new WymiarCzasuHMS(0, 0, 0);
            if (tabela.Rows.Count == 1)
            {
                DataRow wiersz = tabela.Rows[0];
                if (!wiersz.IsNull(0))
                {
                    czas = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
                }
            }

            return czas;
        }

        public void DajAbsencjeWOkresieOTypieNieNiNieGW(Model.DSHarmonogramy.AbsencjeDataTable dt,
            UmowaIdentyfikator umowaId, PrzedzialCzasu okres)
        {
            string polecenie = "SELECT	DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz\r\n" +
                    "FROM	KPAbsenc\r\n" +
                    "LEFT OUTER JOIN XSlSkPl\r\n" +
                    "	ON	KPAbsenc.KodAbsencji = XSlSkPl.KodSkl\r\n" +
                    "WHERE	NrEwid = @0\r\n" +
                    "	AND	TypUmowy = @1\r\n" +
                    "	AND	NrUmowy = @2\r\n" +
                    "	AND DataOd <= @4\r\n" +
                    "	AND	DataDo >= @3\r\n" +
                    "	AND XSlSkPl.TypSkPl NOT IN('N', 'GW')\r\n" +
                    "    AND Anulowanie = 0";

            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okres.DataOd.Value, DbType.DateTime, 4,
                okres.DataDo.Value, DbType.DateTime, 4);
        }

        /// <summary>
        /// Loads only the overlapping absences whose wage component type is GW, using the same
        /// overlap and parameter order as the previous method.
        /// </summary>
        public void DajAbsencjeWOkresieOTypieGW(Model.DSHarmonogramy.AbsencjeDataTable dt,
            UmowaIdentyfikator umowaId, PrzedzialCzasu okres)
        {
            // Like the method above, this one filters on Anulowanie, so cancelled absences are
            // skipped.
            string polecenie = "SELECT	DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz\r\n" +
                    "FROM	KPAbsenc\r\n" +
                    "LEFT OUTER JOIN XSlSkPl\r\n" +
                    "	ON	KPAbsenc.KodAbsencji = XSlSkPl.KodSkl\r\n" +
                    "WHERE	NrEwid = @0\r\n" +
                    "	AND	TypUmowy = @1\r\n" +
                    "	AND	NrUmowy = @2\r\n" +
                    "	AND DataOd <= @4\r\n" +
                    "	AND	DataDo >= @3\r\n" +
                    "	AND XSlSkPl.TypSkPl = 'GW'\r\n" +
                    "    AND Anulowanie = 0";

            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                okres.DataOd.Value, DbType.DateTime, 4,
                okres.DataDo.Value, DbType.DateTime, 4);
        }

        public void DopiszBilansCzasuPracy(KPCzPBilans bilans)
        {
            bilans.Dopisz();
        }

        /// <summary>
        /// Deletes the contract's balance rows for a month and contract group that are still open.
        /// Closed rows stay untouched, so a rebuild cannot overwrite a closed month.
        /// </summary>
        public void UsunWierszeKPCzPBilansNiezamkniete(UmowaIdentyfikator umowaId,
            RokMiesiac rokMiesiac, TypUmowyOPraceEnum podstDodat)
        {
            string polecenie = "DELETE\r\n" +
                "FROM	KPCzPBilans\r\n" +
                "WHERE	NrEwid = @0\r\n" +
                "	AND	TypUmowy = @1\r\n" +
                "	AND	NrUmowy = @2\r\n" +
                "	AND	Rok = @3\r\n" +
                    "	AND Miesiac = @4\r\n" +
                    "	AND	PodstDodat = @5\r\n" +
                    "	AND Zamkniety = 0";

            baza.PolBezW(polecenie, 
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                KPEnumRozszerzenia.DajKod(podstDodat), DbType.AnsiString, KPEnumRozszerzenia.DajKod(podstDodat).Length);
        }

        /// <summary>
        /// Returns the settlement period of a calendar day. When the calendar has no such day,
        /// Rows[0] throws instead of returning a default.
        /// </summary>
        public short DajOkresRDlaDaty(DateTime data, short nrKal)
        {
            string polecenie = "SELECT	OkresR\r\n" +
                "FROM	KPKalenDaty\r\n" +
                "WHERE	DataDD = @0\r\n	AND	NrKal = @1";

            return (short)(baza.PolDajDT_DA(polecenie, 
                data, DbType.DateTime, 4,
                nrKal, DbType.Int16, 2).Rows[0][0]);
        }

		/// <summary>
		/// Reports whether the contract has any time-off record in the year with hours still left
		/// to take. Each record is grouped with its pickups. HAVING keeps it when the taken hours,
		/// with none counting as 0 through the LEFT join and COALESCE, are below its time
		/// multiplied by its factor. Each kept group yields a row, and TOP(1) keeps one. If no
		/// record qualifies, no row comes back and the result is false.
		/// </summary>
		public bool CzyDostepyOdbiorWolnego(UmowaIdentyfikator umowaId, int rok)
		{
			string polecenie = "SELECT	TOP(1) COUNT(*)\r\n" +
				"FROM	KPCzPEwid CzEwid\r\n" +
				"LEFT OUTER JOIN KPCzPOdbiorWolnego Odbior\r\n" +
				"	ON	CzEwid.NrEwid = Odbior.NrEwid\r\n" +
				"	AND	CzEwid.TypUmowy = Odbior.TypUmowy\r\n" +
				"	AND CzEwid.NrUmowy = Odbior.NrUmowy\r\n" +
				"	AND	CzEwid.LpZapisu = Odbior.LpZapisu\r\n" +
				"WHERE	CzEwid.NrEwid = @0\r\n" +
				"	AND	CzEwid.TypUmowy = @1\r\n" +
				"	AND	CzEwid.NrUmowy = @2\r\n" +
				"	AND	DATEPART(YEAR, CzEwid.DataDD) = @3\r\n" +
				"	AND	CzEwid.RodzajGodzin = @4\r\n" +
				"GROUP BY	CzEwid.NrEwid, CzEwid.TypUmowy, CzEwid.NrUmowy, CzEwid.LpZapisu, CzEwid.CzasPracy, CzEwid.PrzelicznikCzasuWolnego\r\n" +
				"HAVING	SUM(COALESCE(dbo.KPhm2dec(Odbior.GodzWolnego), 0))  --godziny odebrane\r\n" +
				"			< dbo.KPhm2dec(CzEwid.CzasPracy) * CzEwid.PrzelicznikCzasuWolnego --godzinyWolnego";

			DataTable tabela = baza.PolDajDT_DA(polecenie,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, 
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				rok, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Wolne_godziny), 
					DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Wolne_godziny).Length);

			bool dostepne = false;
			if (tabela.Rows.Count == 1)
			{
				DataRow wiersz = tabela.Rows[0];

				if (!wiersz.IsNull(0))
				{
					// The value is the count of joined rows for the kept record. It is always at
					// least 1 when a row exists, so any returned row means true.
					dostepne = (int)wiersz[0] > 0;
				}
			}

			return dostepne;
		}

		/// <summary>
		/// Loads the contract's time-off records of the year that still have hours left. Each row
		/// carries the hours earned (time times factor), the hours already taken and the settlement
		/// period of its calendar day. Records tied to an absence (NrAbsencjiWN set) are skipped.
		/// The inner join drops records without a matching calendar day. Rows come newest first.
		/// </summary>
		public void DajDaneCzPEwidDoOdbioruWolnego(Model.DSHarmonogramy.KPCzPEwidOdbiorWolnegoDataTable dt,
			UmowaIdentyfikator umowaId, int rok)
		{
			string polecenie = "SELECT	CzEwid.NrEwid, CzEwid.TypUmowy, CzEwid.NrUmowy, CzEwid.LpZapisu, CzEwid.DataDD, " +
                "CzEwid.NrKal, CzEwid.CzasPracy, CzEwid.PrzelicznikCzasuWolnego, " +
                "dbo.KPdec2hm(dbo.KPhm2dec(CzEwid.CzasPracy) * CzEwid.PrzelicznikCzasuWolnego) GodzinyWolnego, " +
                "KalenDaty.OkresR, " +
                "dbo.KPdec2hm( SUM(COALESCE(dbo.KPhm2dec(Odbior.GodzWolnego), 0)) ) GodzWybrane\r\n" +
                "FROM	KPCzPEwid CzEwid\r\n" +
                "JOIN KPKalenDaty KalenDaty\r\n" +
                "	ON	CzEwid.NrKal = KalenDaty.NrKal\r\n" +
                "	AND	CzEwid.DataDD = KalenDaty.DataDD\r\n" +
				"LEFT OUTER JOIN	KPCzPOdbiorWolnego Odbior\r\n" +
				"	ON	Odbior.NrEwid = CzEwid.NrEwid\r\n" +
				"	AND	Odbior.TypUmowy = CzEwid.TypUmowy\r\n" +
				"	AND	Odbior.NrUmowy = CzEwid.NrUmowy\r\n" +
				"	AND	Odbior.LpZapisu = CzEwid.LpZapisu\r\n" +
				"WHERE	CzEwid.NrEwid = @0\r\n" +
				"	AND	CzEwid.TypUmowy = @1\r\n" +
				"	AND	CzEwid.NrUmowy = @2\r\n" +
				"	AND	DATEPART(YEAR, CzEwid.DataDD) = @3\r\n" +
				"	AND	CzEwid.RodzajGodzin = @4\r\n" +
                "	AND CzEwid.NrAbsencjiWN IS NULL\r\n" +
				"GROUP BY	CzEwid.NrEwid, CzEwid.TypUmowy, CzEwid.NrUmowy, CzEwid.LpZapisu, CzEwid.DataDD, CzEwid.NrKal, " +
                "CzEwid.CzasPracy, CzEwid.PrzelicznikCzasuWolnego, dbo.KPdec2hm(dbo.KPhm2dec(CzEwid.CzasPracy) * CzEwid.PrzelicznikCzasuWolnego), KalenDaty.OkresR\r\n" +
				"HAVING	dbo.KPhm2dec(CzEwid.CzasPracy) * CzEwid.PrzelicznikCzasuWolnego -- godzinyWolnego\r\n" +
				"			> SUM(COALESCE(dbo.KPhm2dec(Odbior.GodzWolnego), 0)) --godzinyWybrane\r\n" +
                "ORDER BY	CzEwid.DataDD DESC";

			baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, 
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				rok, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Wolne_godziny), 
					DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Wolne_godziny).Length);

		}

		/// <summary>
		/// Totals the time off already taken against one record, or Zero when there is none,
		/// because SUM over no rows is NULL.
		/// </summary>
		public WymiarCzasuHMS DajSumeOddanegoCzasuWolnego(UmowaIdentyfikator umowaId, int lpZapisu)
		{
			string polecenie = "SELECT	dbo.KPdec2hm( SUM(dbo.KPhm2dec(GodzWolnego)) )\r\n" +
				"FROM	KPCzPOdbiorWolnego\r\n" +
				"WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND	NrUmowy = @2\r\n	AND LpZapisu = @3";

			DataTable tabela = baza.PolDajDT_DA(polecenie, 
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, 
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				lpZapisu, DbType.Int32, 4);

			WymiarCzasuHMS czasSuma = WymiarCzasuHMS.Zero;
			if (tabela.Rows.Count == 1)
			{
				DataRow wiersz = tabela.Rows[0];

				if (!wiersz.IsNull(0))
				{
					czasSuma = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
				}
			}

			return czasSuma;
        }

        /// <summary>
        /// Totals the time off settled against one absence. The filter has no contract number, so
        /// pickups of every contract of that employee and type with this absence number count.
        /// </summary>
        public WymiarCzasuHMS DajSumeRozliczonegoCzasuWolnego(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
        {
            string polecenie = "SELECT	dbo.KPdec2hm( SUM(dbo.KPhm2dec(GodzWolnego)) )\r\n" +
                "FROM	KPCzPOdbiorWolnego\r\n" +
                "WHERE	NrEwid = @0\r\n	AND TypUmowy = @1\r\n	AND	NrAbsencji = @2";

            DataTable tabela = baza.PolDajDT_DA(polecenie, 
                nrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(typUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowy).Length,
                nrAbsencji, DbType.Int32, 4);

            WymiarCzasuHMS czasSuma = WymiarCzasuHMS.Zero;
			if (tabela.Rows.Count == 1)
			{
				DataRow wiersz = tabela.Rows[0];

				if (!wiersz.IsNull(0))
				{
					czasSuma = WymiarCzasuHMS.FromInfraSqlHM((decimal)wiersz[0]);
				}
			}

			return czasSuma;
        }

		public int DajKolejnyLPPozOdbiorWolnego(int nrEwid)
		{
			return KPCzPOdbiorWolnego.DajKolejnyLPPozOdbiorWolnego(nrEwid);
		}

		public void DopiszOdbiorWolnego(KPCzPOdbiorWolnego odbior)
		{
			odbior.Dopisz();
		}

		/// <summary>
		/// Loads the contract's time-off pickups dated in the year, each with the day of the record
		/// it was taken from. The inner join drops pickups whose source record no longer exists.
		/// </summary>
		public void DajDaneCzPOdwolajWolne(Model.DSHarmonogramy.KPCzPOdwolajWolneDataTable dt,
			UmowaIdentyfikator umowaId, int rok)
		{
			string polecenie = "SELECT	Odbior.NrEwid, Odbior.LpPoz, Odbior.DataOdbioru, Odbior.GodzWolnego, " + 
                "CzEwid.DataDD KPCzPEwidDataDD\r\n" +
                "FROM	KPCzPOdbiorWolnego Odbior\r\n" +
				"INNER JOIN	KPCzPEwid CzEwid\r\n" +
				"	ON	Odbior.NrEwid = CzEwid.NrEwid\r\n" +
				"	AND	Odbior.TypUmowy = CzEwid.TypUmowy\r\n" +
				"	AND	Odbior.NrUmowy = CzEwid.NrUmowy\r\n" +
				"	AND	Odbior.LpZapisu = CzEwid.LpZapisu\r\n" +
				"WHERE	Odbior.NrEwid = @0\r\n" +
				"	AND	Odbior.TypUmowy = @1\r\n" +
				"	AND	Odbior.NrUmowy = @2\r\n" +
				"	AND	DATEPART(YEAR, Odbior.DataOdbioru) = @3";

			baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				rok, DbType.Int32, 4);
		}

        /// <summary>
        /// True when any pickup of the employee and contract type refers to the absence number,
        /// whatever the contract number.
        /// </summary>
        public bool CzyAbsencjaPowiazanaWOdbiorzeWolnego(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
                "FROM	KPCzPOdbiorWolnego\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n" +
                "	AND NrAbsencji = @2";

            return baza.PolDajInt(polecenie, 
                nrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(typUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowy).Length,
                nrAbsencji, DbType.Int32, 4) > 0;
        }

        public KPCzPOdbiorWolnego DajWierszKPCzPOdbiorWolnego(int nrEwid, int lpPoz)
        {
            return KPCzPOdbiorWolnego.DajObiekt(nrEwid, lpPoz);
        }

        public void UsunWierszOdbioruWolnego(KPCzPOdbiorWolnego wiersz)
        {
            wiersz.Usun();
        }

        /// <summary>
        /// True when the contract has at least one pickup dated in the year whose source record
        /// still exists, as required by the inner join.
        /// </summary>
        public bool CzyDostepeOdwolanieWolnego(UmowaIdentyfikator umowaId, int rok)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
				"FROM	KPCzPOdbiorWolnego Odbior\r\n" +
				"INNER JOIN	KPCzPEwid CzEwid\r\n" +
				"	ON	Odbior.NrEwid = CzEwid.NrEwid\r\n" +
				"	AND	Odbior.TypUmowy = CzEwid.TypUmowy\r\n" +
				"	AND	Odbior.NrUmowy = CzEwid.NrUmowy\r\n" +
				"	AND	Odbior.LpZapisu = CzEwid.LpZapisu\r\n" +
				"WHERE	Odbior.NrEwid = @0\r\n" +
				"	AND	Odbior.TypUmowy = @1\r\n" +
				"	AND	Odbior.NrUmowy = @2\r\n" +
				"	AND	DATEPART(YEAR, Odbior.DataOdbioru) = @3";

			return baza.PolDajInt(polecenie,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				rok, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Wolne_godziny), 
				DbType.AnsiStringFixedLength,
				KPEnumRozszerzenia.DajKod(RodzajGodzinPracyEnum.Wolne_godziny).Length) > 0;
       }

        /// <summary>
        /// True when any pickup refers to the given record. It can be checked before changing or
        /// deleting that record.
        /// </summary>
        public bool CzyEwidencjaCzasuPracyPowiazanaWOdbiorzeWolnego(UmowaIdentyfikator umowaId, int lpZapsiu)
        {
            string polecenie = "SELECT	COUNT(*)\r\n" +
				"FROM	KPCzPOdbiorWolnego Odbior\r\n" +
				"WHERE	Odbior.NrEwid = @0\r\n" +
				"	AND	Odbior.TypUmowy = @1\r\n" +
				"	AND	Odbior.NrUmowy = @2\r\n" +
				"	AND	Odbior.LpZapisu = @3";

			return baza.PolDajInt(polecenie,
				umowaId.NrEwid, DbType.Int32, 4,
				KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength,
					KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
				umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
				lpZapsiu, DbType.Int32, 4) > 0;
        }

        public void ZmienWierszPlanUrlopu(KPPlanUrlopu plan)
        {
            plan.Modyfikuj();
        }

        /// <summary>
        /// Reopens the contract's closed balance rows for a month. There is no group filter, so
        /// rows of every PodstDodat are reopened.
        /// </summary>
        public void OtworzBilansEwidencjiCzasuPracy(UmowaIdentyfikator umowaId, RokMiesiac rokMiesiac)
        {
            string polecenie = "UPDATE KPCzPBilans\r\n" +
                "SET     Zamkniety = 0\r\n" +
                "WHERE	NrEwid = @0\r\n" +
                "	AND	TypUmowy = @1\r\n" +
                "	AND	NrUmowy = @2\r\n" +
                "	AND	Rok = @3\r\n" +
                "	AND	Miesiac = @4\r\n" +
                "	AND Zamkniety = 1";

            baza.PolBezW(polecenie, 
                umowaId.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy).Length,
                umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2);
        }

        /// <summary>
        /// Deletes the pickups settled against an absence. The filter has no contract number, so it
        /// matches across all of the employee's contracts of that type.
        /// </summary>
        public void UsunOdbiorWolnegoZwiazanyZAbsencja(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
        {
            string polecenie = "DELETE\r\n" +
                "FROM	KPCzPOdbiorWolnego\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND NrAbsencji = @2";

            baza.PolBezW(polecenie,
                nrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(typUmowy), DbType.AnsiStringFixedLength, 
				KPEnumRozszerzenia.DajKod(typUmowy).Length,
                nrAbsencji, DbType.Int32, 4);
        }

        /// <summary>
        /// Detaches an absence from every schedule day that references it: NrAbsencji becomes NULL
        /// and GodzAbs 0. The match has no contract number, and the type goes as its first code
        /// character with size 1.
        /// </summary>
        public void UsunAbsencjeZHarmonogramu(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
        {
            string polecenie = "UPDATE	KPHarmCzP\r\n" + 
                "SET		NrAbsencji = NULL, \r\n        GodzAbs = 0\r\n" +
                "WHERE	NrEwid = @0\r\n	AND	TypUmowy = @1\r\n	AND NrAbsencji = @2";

            baza.PolBezW(polecenie,
                nrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(typUmowy)[0], DbType.AnsiStringFixedLength, 1,
                nrAbsencji, DbType.Int32, 4);
        }

        public SymbolOpis DajKomorkePracownikaNaDzien(UmowaIdentyfikator umowaId, DateTime dzien)
        {
            return KPKHP.DajKomorkePracownika(umowaId, dzien);
        }

        public SymbolOpis DajStanowikoPracyPracNaDzien(UmowaIdentyfikator umowaId, DateTime dzien)
        {
            return KPKHP.DajStanowiskoPracyPracownika(umowaId, dzien);
        }

        /// <summary>
        /// Returns the component's code with its short name, or null when the dictionary has no
        /// component for the code.
        /// </summary>
        public SymbolOpis DajSkladnikPlacSkrot(string kodSkl)
        {
            SymbolOpis skladnikSkrot = null;
            XSlSkPl skladnik = XSlSkPl.DajObiekt(kodSkl);
            if (skladnik != null)
            {
                skladnikSkrot = new SymbolOpis(kodSkl, skladnik.nazwaSkr);
            }
            return skladnikSkrot;
        }

        public XSlSkPl DajSkladnikPlac(string kodSkl)
        {
            return XSlSkPl.DajObiekt(kodSkl);
        }

        /// <summary>
        /// Lists distinct contracts of a group that have time-worked records in the month while
        /// their balance for that month is missing or open. If a contract has several balance rows
        /// for the month and any one is open, the contract is listed. The PodstDodat test sits in
        /// WHERE, so contracts without a KPKUPiC row are excluded despite the LEFT join.
        /// </summary>
        public UmowaIdentyfikator[] DajUmowyZOtwartaKartaPracy(RokMiesiac rokMiesiac, TypUmowyOPraceEnum grupaUmow)
        {
            string polecenie = "SELECT	DISTINCT KPCzPEwid.NrEwid, KPCzPEwid.TypUmowy, KPCzPEwid.NrUmowy\r\n" +
                "FROM	KPCzPEwid\r\n" +
                "LEFT OUTER JOIN KPKUPiC ON\r\n" +
                "		KPCzPEwid.NrEwid = KPKUPiC.NrEwid\r\n" +
                "	AND	KPCzPEwid.TypUmowy = KPKUPiC.TypUmowy\r\n" +
                "	AND	KPCzPEwid.NrUmowy = KPKUPiC.NrUmowy\r\n" +
                "LEFT OUTER JOIN KPCzPBilans ON\r\n" +
                "		KPCzPEwid.NrEwid = KPCzPBilans.NrEwid\r\n" +
                "	AND	KPCzPEwid.TypUmowy = KPCzPBilans.TypUmowy\r\n" +
                "	AND	KPCzPEwid.NrUmowy = KPCzPBilans.NrUmowy\r\n" +
                "	AND	DATEPART(YEAR, KPCzPEwid.DataDD) = KPCzPBilans.Rok\r\n	AND DATEPART(MONTH, KPCzPEwid.DataDD) = KPCzPBilans.Miesiac\r\n" +
                "WHERE	(KPCzPBilans.NrEwid IS NULL\r\n" +
                "	OR	KPCzPBilans.Zamkniety = 0)\r\n" +
                "	AND	DATEPART(YEAR, KPCzPEwid.DataDD) = @0\r\n" +
                "	AND DATEPART(MONTH, KPCzPEwid.DataDD) = @1\r\n" +
                "	AND KPKUPiC.PodstDodat = @2";

            DataTable tabela = baza.PolDajDT_DA(polecenie, 
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                KPEnumRozszerzenia.DajKod(grupaUmow), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(grupaUmow).Length);

            List<UmowaIdentyfikator> umowy = new List<UmowaIdentyfikator>();
            foreach (DataRow wiersz in tabela.Rows)
            {
                // Each row becomes a contract key. The type column text goes back to its enum
                // through KPEnumParser, and the number is taken as text.
                UmowaIdentyfikator umowa = new UmowaIdentyfikator((int)wiersz[0],
                    KPEnumParser.DajTypUmowy(wiersz[1].ToString()), wiersz[2].ToString());
                umowy.Add(umowa);
            }

            return umowy.ToArray();
        }

        public void DajDaneBilansuCzasuPracyZOkresu(Model.DSHarmonogramy.KPCzPBilansDataTable dt,
            PrzedzialCzasu okresCzasu, TypUmowyOPraceEnum grupaUmow)
        {
            string polecenie = "SELECT KPCzPBilans.NrEwid, KPCzPBilans.Rok, KPCzPBilans.Miesiac, KPCzPBilans.PodstDodat, KPCzPBilans.TypUmowy, " + 
                    "KPCzPBilans.NrUmowy, KPCzPBilans.OkresR, KPCzPBilans.NrKal, KPCzPBilans.OkresPracyOd, KPCzPBilans.OkresPracyDo, " + 
                    "KPCzPBilans.GodzBOOR, KPCzPBilans.GodzBZORNT, KPCzPBilans.GodzBZOR, KPCzPBilans.Zamkniety, " + 
                    "KPCzPBilans.GodzNomMC, KPCzPBilans.GodzPracyH, KPCzPBilans.GodzAbsencji, KPCzPBilans.GodzNadlZaWolneWnPrac, " +
                    "KPCzPBilans.GodzNadlZaWolneWnZak, KPCzPBilans.GodzNadlZaWolnePrzel, KPCzPBilans.GodzNadlPlatne, " + 
                    "KPCzPBilans.GodzWolneZaNadl, KPCzPBilans.Oper, KPCzPBilans.DataCzas, KPKUPiC.StatusZatrudn KPKUPiCStatusZatrudn, " + 
                    "KHP.Komorka KPKHPKomorka, XKOP.Nazwisko XKOPNazwisko, XKOP.Imie1 XKOPImie1, XKOP.Imie2 XKOPImie2\r\n" +
                    "FROM	KPCzPBilans\r\n" +
                    "INNER JOIN XKOP\r\n    ON  XKOP.NrEwid = KPCzPBilans.NrEwid\r\n" +
                    "    AND XKOP.SySlow = @3\r\n" +
                    "INNER JOIN KPKUPiC\r\n" +
                    "	ON	KPCzPBilans.NrEwid = KPKUPiC.NrEwid\r\n" +
                    "	AND	KPCzPBilans.TypUmowy = KPKUPiC.TypUmowy\r\n" +
                    "	AND KPCzPBilans.NrUmowy = KPKUPiC.NrUmowy\r\n" +
                    "INNER JOIN KPKHP KHP\r\n" +
                    "	ON	KPKUPiC.NrEwid = KHP.NrEwid\r\n" +
                    "	AND	KPKUPiC.TypUmowy = KHP.TypUmowy\r\n" +
                    "	AND KPKUPiC.NrUmowy = KHP.NrUmowy\r\n" +
                    "	AND KHP.DataZmiany =   (SELECT	MAX(DataZmiany)\r\n" +
                                        "FROM	KPKHP Wew\r\n" +
                                        "WHERE	Wew.NrEwid = KHP.NrEwid\r\n" +
                                        "	AND	Wew.TypUmowy = KHP.TypUmowy\r\n" +
                                        "	AND	Wew.NrUmowy = KHP.NrUmowy\r\n" +
                                        "	AND	Wew.TypZmiany IN ('U', 'A')\r\n" +
                                        "	AND Wew.DataZmiany <= @1)\r\n" +
                    "WHERE	KPCzPBilans.TypUmowy = '1'\r\n" +
                    "	AND	KPCzPBilans.PodstDodat = @2\r\n" +
                    "	AND	KPCzPBilans.OkresPracyOd >= @0\r\n" +
                    "	AND	KPCzPBilans.OkresPracyDo <= @1";

            // The triples bind @0 range start, @1 range end, @2 group code and @3 dictionary
            // symbol. @1 appears twice in the SQL: once in the period filter and once in the KHP
            // subquery.
            baza.PolDajDS_DA(polecenie, dt.TableName, dt.DataSet,
                okresCzasu.DataOd.Value, DbType.DateTime, 4,
                okresCzasu.DataDo.Value, DbType.DateTime, 4,
                KPEnumRozszerzenia.DajKod(grupaUmow), DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(grupaUmow).Length,
                XKPConst.SymbolXNagObEw, DbType.AnsiString, XKPConst.SymbolXNagObEw.Length);
        }
    }
}
