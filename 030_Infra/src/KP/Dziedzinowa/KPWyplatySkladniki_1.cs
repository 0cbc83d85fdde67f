/*
 * Static queries on the payroll component table (KPWyplatySkladniki) fill caller-supplied
 * DataTables or return small results, and one method deletes rows inside a transaction. Every call
 * to `baza` passes parameters as flat triples of value, DbType and size, and the SQL refers to
 * them by position as @0, @1 and so on. The methods that take lists of component codes append one
 * triple per code, so each code gets the next free position. Numeric lists (employee numbers,
 * payroll list keys) are written into the SQL text as integers instead of being passed as
 * parameters. The account-related methods find their rows through a source-document number built
 * as contract number, a slash, and the bill number zero-padded to three digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using Infra.Formy;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.ListaPlac.Wydruki;

namespace Infra.KP.Dziedzinowa
{
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {
        //Metody statyczne-------------------------------------------------------
        public static void DajSkladnikiDoWprowadzaniaDanychWgDokumentowDoLP(int okresO,
            char rejestr, int nrEwid, RokMiesiac rokMiesiac, int nrListy,
            string nrUmowy, char typUmowy, string [] kodySkladnikow, int [] nryEwidDoSumyNarast, DataTable dt)
        {
            // Each parameter takes three entries, so Count / 3 is the index of the next parameter.
            // These eight entries fill @0 to @7, so the first component code becomes @8.
            List<object> parametry = new List<object>
            {
                okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                typUmowy, DbType.AnsiStringFixedLength, 1
            };

            // The placeholder keeps the IN list syntactically valid when no codes are given,
            // because an empty IN () is rejected by SQL.
            string kodySkladnikowString = "''";
            if(kodySkladnikow != null && kodySkladnikow.Length > 0)
            {
                string[] nazwyParametrow = new string[kodySkladnikow.Length];
                for (int i = 0; i < kodySkladnikow.Length; i++)
                {
                    // A null code is replaced by an empty string so that kod.Length, used as the
                    // parameter size, can be read.
                    string kod = kodySkladnikow[i] ?? "";
                    // Worked example: after the eight fixed triples Count is 24, so the first code
                    // is named @8. Adding its triple makes Count 27, so the second code is named
                    // @9.
                    nazwyParametrow[i] = "@" + (parametry.Count / 3);
                    parametry.Add(kod);
                    parametry.Add(DbType.AnsiString);
                    parametry.Add(kod.Length);
                }
                kodySkladnikowString = string.Join(", ", nazwyParametrow);
            }

            // Employee numbers are ints, so their text form is placed straight into the SQL. The
            // "''" placeholder keeps the subquery's IN list non-empty.
            string nryEwidDoSumyNarastString = "''";
            if (nryEwidDoSumyNarast != null && nryEwidDoSumyNarast.Length > 0)
            {
                nryEwidDoSumyNarastString =
                    string.Join(", ", nryEwidDoSumyNarast.Select(nr => nr.ToString()).ToArray());
            }

            // The query starts from the component dictionary XSlSkPl and moves the payroll filters
            // into the LEFT JOIN's ON clause. Every requested code therefore yields at least one
            // row, with null Wyp columns where the employee has no entry. SyWaluty falls back to
            // the dictionary currency. SumaNarast adds WartoscLP for the same list, code and
            // IndeksK over the listed employees, and is 0 when nothing matches. IndeksKRozw joins
            // four cost-index parts with '/'.
            string strSql =
               "SELECT	Wyp.OkresO, Wyp.RejestrLP, Wyp.RokObrach, Wyp.McObrach, Wyp.NrListy, Wyp.IdPozycjiLP, Wyp.NrEwid, XSlSkPl.KodSkl AS KodSkPl, Wyp.WartoscLP, Wyp.RokNalezny, Wyp.McNalezny, Wyp.KwartalNalezny, \r\n        COALESCE(Wyp.SyWaluty, XSlSkPl.SyWaluty) AS SyWaluty,\r\n        Wyp.IndeksK,\r\n		COALESCE(LTRIM(RTRIM(XIndeks.KontoKosztow)), '') + '/' + COALESCE(XIndeks.SyZak, '') + '/' + COALESCE(XIndeks.SyStan, '') + '/' + COALESCE(XIndeks.SyZlec, '') AS IndeksKRozw,\r\n		COALESCE((SELECT	SUM(WartoscLP)\r\n				FROM	KPWyplatySkladniki WypWew\r\n				WHERE	WypWew.OkresO = Wyp.OkresO\r\n					AND	WypWew.RejestrLP = Wyp.RejestrLP\r\n					AND	WypWew.RokObrach = Wyp.RokObrach\r\n					AND	WypWew.McObrach = Wyp.McObrach\r\n					AND	WypWew.NrListy = Wyp.NrListy\r\n					AND WypWew.KodSkPl = Wyp.KodSkPl\r\n                    AND WypWew.IndeksK = Wyp.IndeksK\r\n					AND	WypWew.NrEwid IN (" + nryEwidDoSumyNarastString + ")), 0) AS SumaNarast,\r\n		XSlSkPl.NazwaSkr AS XSlSkPlNazwaSkr,\r\n		LTRIM(RTRIM(XKOP.Nazwisko + ' ' + XKOP.Imie1)) AS XKOPNazwiskoImie,\r\n        Wyp.Oper,\r\n        Wyp.DataCzas\r\nFROM	XSlSkPl\r\nLEFT OUTER JOIN KPWyplatySkladniki Wyp\r\n	ON	Wyp.KodSkPl = XSlSkPl.KodSkl\r\n	AND	Wyp.OkresO = @0\r\n	AND	Wyp.RejestrLP = @1\r\n	AND	Wyp.RokObrach = @2\r\n	AND	Wyp.McObrach = @3\r\n	AND	Wyp.NrListy = @4\r\n	AND	Wyp.NrEwid = @5\r\n	AND Wyp.NrUmowyWyplaty = @6\r\n	AND	Wyp.TypUmowy = @7\r\nLEFT OUTER JOIN	KPKop\r\n	ON	KPKop.NrEwid = Wyp.NrEwid\r\nLEFT OUTER JOIN	XKOP\r\n	ON	KPKop.NrEwid = XKop.NrEwid\r\n	AND	KPKop.SySlow = XKop.SySlow\r\nLEFT OUTER JOIN XIndeksKosztow XIndeks\r\n	ON	Wyp.IndeksK = XIndeks.IndeksK\r\nWHERE	XSlSkPl.KodSkl IN (" + kodySkladnikowString + ")\r\nORDER BY	XSlSkPl.KodSkl, Wyp.IndeksK";

            // The result is loaded into the DataSet that owns dt, under dt's table name, so dt
            // must belong to a DataSet.
            baza.PolDajDS_DA(strSql, dt.TableName, dt.DataSet, parametry.ToArray());
        }

        /// <summary>
        /// Returns every component row of one source document on one payroll list, matched by
        /// SymbDokPlac and NrDokumZrodlo. SumaNarast is returned as NULL so the columns match the
        /// other loaders, which lets them fill the same table shape.
        /// </summary>
        public static void DajSkladnikiCalyDokument(int okresO,
            char rejestr, RokMiesiac rokMiesiac, int nrListy, string syDok, string nrDokZrodlo, DataTable dt)
        {
            string strSql =
                "SELECT	Wyp.OkresO, Wyp.RejestrLP, Wyp.RokObrach, Wyp.McObrach, Wyp.NrListy, Wyp.IdPozycjiLP, Wyp.NrEwid, XSlSkPl.KodSkl AS KodSkPl, Wyp.WartoscLP, Wyp.RokNalezny, Wyp.McNalezny, Wyp.KwartalNalezny, Wyp.SyWaluty, Wyp.IndeksK,\r\n		COALESCE(LTRIM(RTRIM(XIndeks.KontoKosztow)), '') + '/' + COALESCE(XIndeks.SyZak, '') + '/' + COALESCE(XIndeks.SyStan, '') + '/' +COALESCE(XIndeks.SyZlec, '') AS IndeksKRozw,\r\n		NULL AS SumaNarast,\r\n		XSlSkPl.NazwaSkr AS XSlSkPlNazwaSkr,\r\n		LTRIM(RTRIM(XKOP.Nazwisko + ' ' + XKOP.Imie1)) AS XKOPNazwiskoImie,\r\n        Wyp.Oper,\r\n        Wyp.DataCzas\r\nFROM	KPWyplatySkladniki Wyp\r\nLEFT OUTER JOIN XSlSkPl\r\n	ON	XSlSkPl.KodSkl = Wyp.KodSkPl\r\nLEFT OUTER JOIN	KPKop\r\n	ON	KPKop.NrEwid = Wyp.NrEwid\r\nLEFT OUTER JOIN	XKOP\r\n	ON	KPKop.NrEwid = XKop.NrEwid\r\n	AND	KPKop.SySlow = XKop.SySlow\r\nLEFT OUTER JOIN XIndeksKosztow XIndeks\r\n	ON	Wyp.IndeksK = XIndeks.IndeksK\r\nWHERE	Wyp.OkresO = @0\r\n	AND	Wyp.RejestrLP = @1\r\n	AND	Wyp.RokObrach = @2\r\n	AND	Wyp.McObrach = @3\r\n	AND	Wyp.NrListy = @4\r\n	AND	Wyp.SymbDokPlac = @5\r\n	AND	Wyp.NrDokumZrodlo = @6\r\nORDER BY	XKop.Nazwisko, XKop.Imie1, XSlSkPl.KodSkl, Wyp.IndeksK";

            // syDok and nrDokZrodlo are used for their Length, so a null value fails before any
            // query runs.
            baza.PolDajDS_DA(strSql, dt.TableName, dt.DataSet,
                okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                syDok, DbType.AnsiString, syDok.Length,
                nrDokZrodlo, DbType.AnsiString, nrDokZrodlo.Length);
        }

        /// <summary>
        /// Totals WartoscLP per currency for one document on one list. Rows without a currency are
        /// excluded, so no dictionary key is null. GROUP BY makes each currency appear once, so Add
        /// never meets a duplicate key. With no matching rows the dictionary is empty.
        /// </summary>
        public static Dictionary<string, decimal> DajSumeOgolemDokumentuListyPlac(int okresO,
            char rejestr, RokMiesiac rokMiesiac, int nrListy, string syDok, string nrDokZrodlo)
        {
            string strSql =
                "SELECT	SyWaluty, SUM(WartoscLP) SumaWartoscLP\r\nFROM	KPWyplatySkladniki\r\nWHERE	OkresO = @0\r\n	AND	RejestrLP = @1\r\n	AND	RokObrach = @2\r\n	AND	McObrach = @3\r\n	AND	NrListy = @4\r\n	AND	SymbDokPlac = @5\r\n	AND	NrDokumZrodlo = @6\r\n	AND	SyWaluty IS NOT NULL\r\nGROUP BY	SyWaluty";

            Dictionary<string, decimal> ret = new Dictionary<string, decimal>();
            // The using block disposes the reader once reading ends, also when an exception is
            // thrown.
            using (IDataReader dr = baza.PolDajDataReader(strSql, 
               okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                syDok, DbType.AnsiString, syDok.Length,
                nrDokZrodlo, DbType.AnsiString, nrDokZrodlo.Length))
            {
                while (dr.Read())
                {
                    // Column 0 is SyWaluty and column 1 is the summed value, in the order of the
                    // SELECT.
                    ret.Add(dr.GetString(0), dr.GetDecimal(1));
                }
            }
            return ret;
        }

        /// <summary>
        /// Loads the rows of one payroll list whose component codes are in the given set. A null
        /// array is rejected, while an empty array falls through to the "''" placeholder.
        /// </summary>
        public static void DajSkladnikiZZestawu(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, string[] wybraneSkladniki, DataTable dt)
        {
            if (wybraneSkladniki == null)
                throw new ArgumentNullException("wybraneSkladniki");

            List<object> parametry = new List<object>
            {
                okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2
            };

            string skladnikiKody = "''";
            if (wybraneSkladniki.Length > 0)
            {
                string[] nazwyParametrow = new string[wybraneSkladniki.Length];
                for (int i = 0; i < wybraneSkladniki.Length; i++)
                {
                    string kod = wybraneSkladniki[i] ?? "";
                    // Five fixed triples give Count 15, so the first selected code becomes @5.
                    nazwyParametrow[i] = "@" + (parametry.Count / 3);
                    parametry.Add(kod);
                    parametry.Add(DbType.AnsiString);
                    parametry.Add(kod.Length);
                }
                skladnikiKody = string.Join(",", nazwyParametrow);
            }

            // Unlike the first loader, this one starts from KPWyplatySkladniki. Only codes that
            // actually have rows on the list are returned, ordered by employee name, then code,
            // then IndeksK.
            string strSql =
                "SELECT	Wyp.OkresO, Wyp.RejestrLP, Wyp.RokObrach, Wyp.McObrach, Wyp.NrListy, Wyp.IdPozycjiLP, Wyp.NrEwid, XSlSkPl.KodSkl AS KodSkPl, Wyp.WartoscLP, Wyp.RokNalezny, Wyp.McNalezny, Wyp.KwartalNalezny, Wyp.SyWaluty, Wyp.IndeksK,\r\n		COALESCE(LTRIM(RTRIM(XIndeks.KontoKosztow)), '') + '/' + COALESCE(XIndeks.SyZak, '') + '/' + COALESCE(XIndeks.SyStan, '') + '/' +COALESCE(XIndeks.SyZlec, '') AS IndeksKRozw,\r\n		NULL AS SumaNarast,\r\n		XSlSkPl.NazwaSkr AS XSlSkPlNazwaSkr,\r\n		LTRIM(RTRIM(XKOP.Nazwisko + ' ' + XKOP.Imie1)) AS XKOPNazwiskoImie,\r\n        Wyp.Oper,\r\n        Wyp.DataCzas\r\nFROM	KPWyplatySkladniki Wyp\r\nLEFT OUTER JOIN XSlSkPl\r\n	ON	XSlSkPl.KodSkl = Wyp.KodSkPl\r\nLEFT OUTER JOIN	KPKop\r\n	ON	KPKop.NrEwid = Wyp.NrEwid\r\nLEFT OUTER JOIN	XKOP\r\n	ON	KPKop.NrEwid = XKop.NrEwid\r\n	AND	KPKop.SySlow = XKop.SySlow\r\nLEFT OUTER JOIN XIndeksKosztow XIndeks\r\n	ON	Wyp.IndeksK = XIndeks.IndeksK\r\nWHERE	Wyp.OkresO = @0\r\n	AND	Wyp.RejestrLP = @1\r\n	AND	Wyp.RokObrach = @2\r\n	AND	Wyp.McObrach = @3\r\n	AND	Wyp.NrListy = @4\r\n	AND Wyp.KodSkPl IN (" + skladnikiKody + ")\r\nORDER BY	XKop.Nazwisko, XKop.Imie1, XSlSkPl.KodSkl, Wyp.IndeksK";

            baza.PolDajDS_DA(strSql, dt.TableName, dt.DataSet, parametry.ToArray());
        }

        /// <summary>
        /// Lists the distinct payroll list numbers in register 'C' that carry the bill's rows with
        /// document symbol 'UCR'. The rows are matched on the employee, NrUmowy, contract type and
        /// the composed source number.
        /// </summary>
        public static int[] DajListyPlacDlaRachunku(KPUCRachunki rachunek)
        {
            string strSql =
                "SELECT	DISTINCT NrListy\r\nFROM	KPWyplatySkladniki\r\nWHERE	NrEwid = @0\r\n	AND	NrUmowy = @1\r\n	AND	TypUmowy = @2\r\n	AND RejestrLP = 'C'\r\n	AND SymbDokPlac='UCR' \r\n	AND NrDokumZrodlo=@3";

            List<int> ret = new List<int>();
            // Example: contract "U1" and bill 7 give "U1/007". PadLeft never truncates, so bill
            // 1234 gives "U1/1234".
            string numerDokumZrodlo = rachunek.nrUmowy + "/" + rachunek.nrRachunku.ToString().PadLeft(3, '0');
            using (IDataReader dr = baza.PolDajDataReader(strSql,
                rachunek.nrEwid.Value, DbType.Int32, 4,
                rachunek.nrUmowy, DbType.String, rachunek.nrUmowy.Length,
                rachunek.typUmowy.Value, DbType.String, 1,
                numerDokumZrodlo, DbType.String, numerDokumZrodlo.Length))
            {
                while (dr.Read())
                {
                    // NrListy is read as a 16-bit value, matching the Int16 size used for it
                    // elsewhere, and widened to int.
                    ret.Add((int)dr.GetInt16(0));
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// In one transaction, first stamps the bill's rows with the current login and time, then
        /// deletes those same rows. The UPDATE and DELETE use identical conditions.
        /// </summary>
        public static void UsunObiektyDlaRachunku(KPUCRachunki rachunek)
        {
            baza.OtworzPolaczenie();
            // OtworzTransakcje's result decides whether this method commits or rolls back and
            // closes the connection. When it returns false, the transaction and connection are
            // left for the code that opened them.
            bool xxx = baza.OtworzTransakcje();
            try
            {
                // The source number is built the same way as in DajListyPlacDlaRachunku and
                // DajNrListyDlaRachunku. If the format changed in only one place, the methods
                // would no longer find the same rows.
                string numerDokumZrodlo = rachunek.nrUmowy + "/" + rachunek.nrRachunku.ToString().PadLeft(3, '0');
                string strSql1 =
                   "Update KPWyplatySkladniki set Oper=@0, dataCzas=@1 where NrEwid=@2 and NrUmowy=@3 and TypUmowy=@4 and RejestrLP='C' and SymbDokPlac='UCR' and NrDokumZrodlo=@5";

                // The stamp must run before the DELETE, because afterwards no rows match the same
                // conditions.
                baza.PolBezW(strSql1,
                    upr.Login, DbType.String, upr.Login.Length,
                    DateTime.Now, DbType.DateTime, 4,
                    rachunek.nrEwid.Value, DbType.Int32, 4,
                    rachunek.nrUmowy, DbType.String, rachunek.nrUmowy.Length,
                    rachunek.typUmowy.Value, DbType.String, 1,
                    numerDokumZrodlo, DbType.String, numerDokumZrodlo.Length);

                string strSql =
                    "delete from KPWyplatySkladniki where NrEwid=@0 and NrUmowy=@1 and TypUmowy=@2 and RejestrLP='C' and SymbDokPlac='UCR' and NrDokumZrodlo=@3";

                baza.PolBezW(strSql,
                    rachunek.nrEwid.Value, DbType.Int32, 4,
                    rachunek.nrUmowy, DbType.String, rachunek.nrUmowy.Length,
                    rachunek.typUmowy.Value, DbType.String, 1,
                    numerDokumZrodlo, DbType.String, numerDokumZrodlo.Length);
                if (xxx)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (xxx)
                {
                    // On any failure the transaction is rolled back, but only when this method
                    // opened it. The exception is then rethrown, so the caller still sees the
                    // failure.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Returns a text key "RejestrLP/RokObrach/MCObrach/NrListy" for the bill's payroll list,
        /// for example "C/…/5/3" for month 5, list 3. Any error gives "", the same result as no
        /// matching row.
        /// </summary>
        public static string DajNrListyDlaRachunku(KPUCRachunki rachunek)
        {
            try
            {
                string numerDokumZrodlo = rachunek.nrUmowy + "/" + rachunek.nrRachunku.ToString().PadLeft(3, '0');
                string strSql2 =
                   "select NrListy, RokObrach, MCObrach, RejestrLP from KPWyplatySkladniki where NrEwid=@0 and NrUmowy=@1 and TypUmowy=@2 and RejestrLP='C' and SymbDokPlac='UCR' and NrDokumZrodlo=@3";

                DataTable dt = baza.PolDajDT_DA(strSql2,
                    rachunek.nrEwid.Value, DbType.Int32, 4,
                    rachunek.nrUmowy, DbType.String, rachunek.nrUmowy.Length,
                    rachunek.typUmowy.Value, DbType.String, 1,
                    numerDokumZrodlo, DbType.String, numerDokumZrodlo.Length);
                // Without ORDER BY, when the bill has several rows the first row returned is the
                // one used, and the database decides which that is.
                if (dt.Rows.Count > 0)
                {
                    // Columns are read by position from the SELECT: 3 is RejestrLP, 1 is
                    // RokObrach, 2 is MCObrach and 0 is NrListy.
                    return dt.Rows[0][3].ToString() + "/" + dt.Rows[0][1].ToString() + "/" + dt.Rows[0][2].ToString() + "/" + dt.Rows[0][0].ToString();
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Loads payslip components for one payroll list. The INNER JOIN drops codes missing from
        /// XSlSkPl. A row is kept only if its code has a key between '0000001' and '0000005' in
        /// KPOpisKlZal, or if it is X3P or X2G. Sektor is the last character of the matched key as
        /// an int, for example '0000003' gives 3. With no key, the COALESCE to '0' gives 0. A code
        /// with several matching keys yields one row per key.
        /// </summary>
        public static void DajSkladnikiDoWydrukuPaskaListyPlac(int okresO, char rejestrLP, RokMiesiac rokMiesiac, int nrListy, DSWydrukListyPlac.SkladnikiDoPaskaDataTable dt)
        {
            string sql =
               "SELECT	WypSk.NrEwid,\r\n        WypSk.NrUmowyWyplaty,\r\n        WypSk.TypUmowy,\r\n		RTRIM(LTRIM(WypSk.KodSkPl)) KodSkPl,\r\n		WypSk.WartoscBilansowa,\r\n		WypSk.WartoscWalutyLP,\r\n		WypSk.WartoscLP,\r\n		WypSk.SyWaluty,\r\n		SkPl.NazwaDoPaska,\r\n		SkPl.KolejnoscPotrac,\r\n		SkPl.RodzajMiaryEw,\r\n		CAST(RIGHT(COALESCE(KlZal.KodKlucza, '0'), 1) AS INT) Sektor\r\nFROM	KPWyplatySkladniki WypSk\r\nINNER JOIN	XSlSkPl SkPl\r\n	ON	SkPl.KodSkl = WypSk.KodSkPl\r\nLEFT OUTER JOIN KPOpisKlZal KlZal\r\n	ON	KlZal.KodSkl = WypSk.KodSkPl\r\n	AND	KlZal.KodKlucza BETWEEN '0000001' AND '0000005'\r\nWHERE	WypSk.OkresO = @0\r\n	AND	WypSk.RejestrLP = @1\r\n	AND	WypSk.RokObrach = @2\r\n	AND	WypSk.McObrach = @3\r\n	AND	WypSk.NrListy = @4\r\n	AND (KlZal.KodKlucza IS NOT NULL\r\n		OR WypSk.KodSkPl IN ('X3P', 'X2G'))";

            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
                okresO, DbType.Int16, 2,
                rejestrLP, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2
            );
        }

        public static void DajSkladnikiDoWydrukuPaskaSkumulowanego(char rejestrLP, DateTime dataWyplaty, bool uzyjWalutyBilansowej, string syWalutyLP, ListaPlacId[] wybraneListyPlac, DSWydrukListyPlac.SkladnikiDoPaskaDataTable dt)
        {
            string sql =
               "SELECT	WypSk.NrEwid,\r\n        WypSk.NrUmowyWyplaty,\r\n        WypSk.TypUmowy,\r\n		RTRIM(LTRIM(WypSk.KodSkPl)) KodSkPl,\r\n		WypSk.WartoscBilansowa,\r\n		WypSk.WartoscWalutyLP,\r\n		WypSk.WartoscLP,\r\n		WypSk.SyWaluty,\r\n		SkPl.NazwaDoPaska,\r\n		SkPl.KolejnoscPotrac,\r\n		SkPl.RodzajMiaryEw,\r\n		CAST(RIGHT(COALESCE(KlZal.KodKlucza, '0'), 1) AS INT) Sektor\r\nFROM	KPWyplatySkladniki WypSk\r\nINNER JOIN	XSlSkPl SkPl\r\n	ON	SkPl.KodSkl = WypSk.KodSkPl\r\nINNER JOIN	KPWyplatyRejestr Rej\r\n	ON	WypSk.OkresO = Rej.OkresO\r\n	AND	WypSk.RejestrLP = Rej.RejestrLP\r\n	AND	WypSk.RokObrach = Rej.RokObrach\r\n	AND WypSk.McObrach = Rej.McObrach\r\n	AND	WypSk.NrListy = Rej.NrListy\r\nLEFT OUTER JOIN KPOpisKlZal KlZal\r\n	ON	KlZal.KodSkl = WypSk.KodSkPl\r\n	AND	KlZal.KodKlucza BETWEEN '0000001' AND '0000005'\r\nWHERE	WypSk.NrListy <> 0\r\n    AND WypSk.RejestrLP = @0\r\n	AND	Rej.DataWyplaty = @1\r\n	AND (@2 = 1\r\n		OR	Rej.SyWaluty = @3)\r\n	AND (KlZal.KodKlucza IS NOT NULL\r\n		OR WypSk.KodSkPl IN ('X3P', 'X2G'))";

            // With null, lists are not filtered further. Otherwise each list is encoded as
            // RokObrach*100000 + McObrach*1000 + NrListy, so month 7, list 12 adds 7012 to the
            // year times 100000. The codes stay distinct while list numbers are below 1000.
            if (wybraneListyPlac != null)
            {
                sql +=
                    "\r\n	AND	((WypSk.RokObrach * 100000 + WypSk.McObrach * 1000 + WypSk.NrListy) IN (" +
                    string.Join(", ",
                        wybraneListyPlac.Select(l => l.RokObrach * 100000 + l.McObrach * 1000 + l.NrListy)) + "))";
            }

            // A null currency is sent as DBNull with size 1. Under standard null comparison
            // Rej.SyWaluty = NULL is never true, so only the uzyjWalutyBilansowej branch can
            // return rows.
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
                rejestrLP, DbType.AnsiStringFixedLength, 1,
                dataWyplaty, DbType.DateTime, 4,
                uzyjWalutyBilansowej, DbType.Boolean, 1,
                syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP != null ? syWalutyLP.Length : 1
            );
        }

        /// <summary>
        /// Same selection as the cumulative payslip, but the register lists are chosen by
        /// accounting year and month instead of payout date.
        /// </summary>
        public static void DajSkladnikiDoWydrukuPaskaZbiorcegoZaMcObrach(char rejestrLP, RokMiesiac rokMiesiacObrach, bool uzyjWalutyBilansowej, string syWalutyLP, ListaPlacId[] wybraneListyPlac, DSWydrukListyPlac.SkladnikiDoPaskaDataTable dt)
        {
            string sql =
               "SELECT	WypSk.NrEwid,\r\n        WypSk.NrUmowyWyplaty,\r\n        WypSk.TypUmowy,\r\n		RTRIM(LTRIM(WypSk.KodSkPl)) KodSkPl,\r\n		WypSk.WartoscBilansowa,\r\n		WypSk.WartoscWalutyLP,\r\n		WypSk.WartoscLP,\r\n		WypSk.SyWaluty,\r\n		SkPl.NazwaDoPaska,\r\n		SkPl.KolejnoscPotrac,\r\n		SkPl.RodzajMiaryEw,\r\n		CAST(RIGHT(COALESCE(KlZal.KodKlucza, '0'), 1) AS INT) Sektor\r\nFROM	KPWyplatySkladniki WypSk\r\nINNER JOIN	XSlSkPl SkPl\r\n	ON	SkPl.KodSkl = WypSk.KodSkPl\r\nINNER JOIN	KPWyplatyRejestr Rej\r\n	ON	WypSk.OkresO = Rej.OkresO\r\n	AND	WypSk.RejestrLP = Rej.RejestrLP\r\n	AND	WypSk.RokObrach = Rej.RokObrach\r\n	AND WypSk.McObrach = Rej.McObrach\r\n	AND	WypSk.NrListy = Rej.NrListy\r\nLEFT OUTER JOIN KPOpisKlZal KlZal\r\n	ON	KlZal.KodSkl = WypSk.KodSkPl\r\n	AND	KlZal.KodKlucza BETWEEN '0000001' AND '0000005'\r\nWHERE	WypSk.NrListy <> 0\r\n    AND WypSk.RejestrLP = @0\r\n	AND	Rej.RokObrach = @1\r\n	AND	Rej.McObrach = @2\r\n	AND (@3 = 1\r\n		OR	Rej.SyWaluty = @4)\r\n	AND (KlZal.KodKlucza IS NOT NULL\r\n		OR WypSk.KodSkPl IN ('X3P', 'X2G'))";

            // The same list-key encoding and null rule as in the cumulative payslip apply here.
            if (wybraneListyPlac != null)
            {
                sql +=
                    "\r\n	AND	((WypSk.RokObrach * 100000 + WypSk.McObrach * 1000 + WypSk.NrListy) IN (" +
                    string.Join(", ",
                        wybraneListyPlac.Select(l => l.RokObrach * 100000 + l.McObrach * 1000 + l.NrListy)) + "))";
            }

            // Year and month take @1 and @2, which moves the balance-currency flag to @3 and the
            // currency to @4, matching the SQL text.
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
                rejestrLP, DbType.AnsiStringFixedLength, 1,
                rokMiesiacObrach.Rok, DbType.Int16, 2,
                rokMiesiacObrach.Miesiac, DbType.Int16, 2,
                uzyjWalutyBilansowej, DbType.Boolean, 1,
                syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP != null ? syWalutyLP.Length : 1
            );
        }

        /// <summary>
        /// Chooses register lists whose payout date falls in the given calendar year and month.
        /// DATEPART extracts both from Rej.DataWyplaty, so the time of day is ignored.
        /// </summary>
        public static void DajSkladnikiDoWydrukuPaskaZbiorcegoZaMcWyplaty(char rejestrLP, RokMiesiac rokMiesiacWyplaty, bool uzyjWalutyBilansowej, string syWalutyLP, ListaPlacId[] wybraneListyPlac, DSWydrukListyPlac.SkladnikiDoPaskaDataTable dt)
        {
            string sql =
               "SELECT	WypSk.NrEwid,\r\n        WypSk.NrUmowyWyplaty,\r\n        WypSk.TypUmowy,\r\n		RTRIM(LTRIM(WypSk.KodSkPl)) KodSkPl,\r\n		WypSk.WartoscBilansowa,\r\n		WypSk.WartoscWalutyLP,\r\n		WypSk.WartoscLP,\r\n		WypSk.SyWaluty,\r\n		SkPl.NazwaDoPaska,\r\n		SkPl.KolejnoscPotrac,\r\n		SkPl.RodzajMiaryEw,\r\n		CAST(RIGHT(COALESCE(KlZal.KodKlucza, '0'), 1) AS INT) Sektor\r\nFROM	KPWyplatySkladniki WypSk\r\nINNER JOIN	XSlSkPl SkPl\r\n	ON	SkPl.KodSkl = WypSk.KodSkPl\r\nINNER JOIN	KPWyplatyRejestr Rej\r\n	ON	WypSk.OkresO = Rej.OkresO\r\n	AND	WypSk.RejestrLP = Rej.RejestrLP\r\n	AND	WypSk.RokObrach = Rej.RokObrach\r\n	AND WypSk.McObrach = Rej.McObrach\r\n	AND	WypSk.NrListy = Rej.NrListy\r\nLEFT OUTER JOIN KPOpisKlZal KlZal\r\n	ON	KlZal.KodSkl = WypSk.KodSkPl\r\n	AND	KlZal.KodKlucza BETWEEN '0000001' AND '0000005'\r\nWHERE	WypSk.NrListy <> 0\r\n    AND WypSk.RejestrLP = @0\r\n	AND	DATEPART(YEAR, Rej.DataWyplaty) = @1\r\n	AND	DATEPART(MONTH, Rej.DataWyplaty) = @2\r\n	AND (@3 = 1\r\n		OR	Rej.SyWaluty = @4)\r\n	AND (KlZal.KodKlucza IS NOT NULL\r\n		OR WypSk.KodSkPl IN ('X3P', 'X2G'))";

            // The list filter works as in the other combined payslips, and passing null keeps
            // every list in the month.
            if (wybraneListyPlac != null)
            {
                sql +=
                    "\r\n	AND	((WypSk.RokObrach * 100000 + WypSk.McObrach * 1000 + WypSk.NrListy) IN (" +
                    string.Join(", ",
                        wybraneListyPlac.Select(l => l.RokObrach * 100000 + l.McObrach * 1000 + l.NrListy)) + "))";
            }

            // The parameter order must follow @0 to @4 in the SQL: register, payout year, payout
            // month, flag, currency.
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
                rejestrLP, DbType.AnsiStringFixedLength, 1,
                rokMiesiacWyplaty.Rok, DbType.Int16, 2,
                rokMiesiacWyplaty.Miesiac, DbType.Int16, 2,
                uzyjWalutyBilansowej, DbType.Boolean, 1,
                syWalutyLP ?? (object)DBNull.Value, DbType.AnsiString, syWalutyLP != null ? syWalutyLP.Length : 1
            );
        }
    }
}
