/*
 * Loads payroll component rows for payroll reports into the caller's DataTable by building a SQL
 * query from the report conditions, the requested month and an optional list of component codes.
 * Component codes and selected payroll lists are turned into literal SQL fragments first.
 * Depending on the register code, one or both of two queries run: one reads employee data through
 * contract history rows (KPStZatrS) and org-model rows (KPStZatrSoS), the other through
 * per-payroll person rows (KPWyplatyOsoby). Results of the second are merged into the same table.
 * The Wart and Rozm helpers turn optional filter values into parameter values and sizes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Infra.Bazy;
using Infra.Formy;
using Infra.KP.RaportyPlacowe;
using Infra.KP.RejestrPozycjiMiesiecznych;
using Infra.KP.Slowniki;
using Infra.Obliczenia;
using Infra.OgolneProgramowanieBazy;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.Dziedzinowa
{
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {
        /// <summary>
        /// The filter fragments built here are shared by both queries below, so they must be ready
        /// before either SQL text is put together.
        /// </summary>
        public static void DajDaneRaportyPlacowe(WarunkiWydruku warunki, RokMiesiac rokMiesiac, string[] kodySkladnikow, DataTable dt)
        {
            // A null code array leaves the codes unfiltered, while an empty array yields a
            // condition that matches no rows.
            var warunekSkladniki = string.Empty;
            if (kodySkladnikow != null)
            {
                if (kodySkladnikow.Length > 0)
                {
                    // Single quotes are doubled so each code stays one SQL literal, and
                    // string.Join writes a null element as an empty string, so ["A1", "O'B"]
                    // becomes " AND Skl.KodSkPl IN ('A1','O''B')".
                    warunekSkladniki = " AND Skl.KodSkPl IN ('" + string.Join("','", kodySkladnikow.Select(k => k == null ? null : k.Replace("'", "''"))) + "')";
                }
                else
                {
                    warunekSkladniki = " AND 0 = 1";
                }
            }

            // Each selected payroll list is matched on its five key columns, and the lists are
            // joined with OR.
            var warunekListaPlac = string.Empty;
            if (warunki.ListyPlac != null)
            {
                if (warunki.ListyPlac.Length > 0)
                {
                    var sb = new StringBuilder();
                    foreach (var listaPlac in warunki.ListyPlac)
                    {
                        // A ") OR " goes before every list except the first, and the closing
                        // parenthesis after the loop ends the last one, so two lists give " AND
                        // ((...NrListy = 1) OR (...NrListy = 2))".
                        if (sb.Length > 0)
                        {
                            sb.Append(") OR ");
                        }
                        // Concatenating with "" makes a null RejestrLP an empty literal, and its
                        // quotes are doubled like the component codes.
                        sb.Append("(Skl.OkresO = ").Append(listaPlac.OkresO)
                                .Append(" AND Skl.RejestrLP = '").Append(("" + listaPlac.RejestrLP).Replace("'", "''")).Append("'")
                                .Append(" AND Skl.RokObrach = ").Append(listaPlac.RokObrach)
                                .Append(" AND Skl.McObrach = ").Append(listaPlac.McObrach)
                                .Append(" AND Skl.NrListy = ").Append(listaPlac.NrListy);
                    }
                    sb.Append(")");
                    warunekListaPlac = " AND (" + sb + ")";
                }
                else
                {
                    warunekSkladniki = " AND 0 = 1";
                }
            }

            var sql = "";
            // Register 'P' runs only this query, 'C' only the second one, and 'W' runs both and
            // combines their rows; any other code loads nothing.
            if (warunki.RejestrLp == 'P' || warunki.RejestrLp == 'W')
            {
                // Stat picks the contract history row for a month in YYYYMM form: the contract end
                // month if the contract ended before the requested month, otherwise the requested
                // month (@3 * 100 + @4). Within it, the newest DataZmiany whose StatusUmowy is not
                // 'C' is used. GalazSOKody pads KodElem to exactly 7 characters with trailing
                // spaces.
                sql = "SELECT\tSkl.OkresO, Skl.RejestrLP, Skl.RokObrach, Skl.McObrach, Skl.NrListy, Skl.IdPozycjiLp, Skl.WartoscLp, Skl.WartoscBilansowa, Skl.NrEwid, LTRIM(RTRIM(Skl.KodSkPl)) KodSkPl, Stat.PodstDodat, Stat.Zaklad, Stat.Etat, Stat.MiejsceWypl, KPSlMWyp.NazwaSkr NazwaMiejscaWypl, Stat.KodUmowy, KPSlUmowy.Nazwa KodUmowyNazwa, Stat.SysWynagr, AdresPop + SySlowElem + LEFT(KodElem + '       ', 7) AS GalazSOKody, XKOP.Imie1, XKOP.Imie2, XKOP.Nazwisko, StatSO.NrDef NrDefSO, StatSO.LpPrez LpPrezSO, Skl.SyWaluty\r\n" +
                      "FROM\tKPWyplatySkladniki Skl\r\n" +
                      "INNER JOIN\tKPWyplatyRejestr Rej\r\n" +
                      "\tON\tRej.OkresO = Skl.OkresO\r\n" +
                      "\tAND\tRej.RejestrLP = Skl.RejestrLP\r\n" +
                      "\tAND\tRej.RokObrach = Skl.RokObrach\r\n" +
                      "\tAND\tRej.McObrach = Skl.McObrach\r\n" +
                      "\tAND\tRej.NrListy = Skl.NrListy\r\n" +
                      "INNER JOIN KPKUPIC Kupic\r\n" +
                      "\tON\tKupic.TypUmowy = Skl.TypUmowy\r\n" +
                      "\tAND\tKupic.NrEwid = Skl.NrEwid\r\n" +
                      "\tAND\tKupic.NrUmowy = Skl.NrUmowyWyplaty\r\n" +
                      "INNER JOIN KPStZatrS Stat\r\n" +
                      "\tON\tStat.SySlow = 'XKP'\r\n" +
                      "\tAND\tStat.LpNaliczenia = CASE    WHEN Kupic.DataZakoncz IS NOT NULL \r\n" +
                      "                                        AND (DATEPART(YEAR, Kupic.DataZakoncz) * 100 + DATEPART(MONTH, Kupic.DataZakoncz)) < @3 * 100 + @4 \r\n" +
                      "                            THEN    DATEPART(YEAR, Kupic.DataZakoncz) * 100 + DATEPART(MONTH, Kupic.DataZakoncz) \r\n" +
                      "                            ELSE    @3 * 100 + @4\r\n" +
                      "                            END\r\n" +
                      "\tAND\tStat.NrEwid = Skl.NrEwid\r\n" +
                      "\tAND\tStat.NrUmowy = Skl.NrUmowyWyplaty\r\n" +
                      "\tAND\tStat.TypUmowy = Skl.TypUmowy\r\n" +
                      "\tAND\tStat.DataZmiany = (\tSELECT\tMAX(Wew.DataZmiany)\r\n" +
                      "\t\t\t\t\t\t\tFROM\tKPStZatrS Wew\r\n" +
                      "\t\t\t\t\t\t\tWHERE\tWew.SySlow = Stat.SySlow\r\n" +
                      "\t\t\t\t\t\t\t\tAND\tWew.LpNaliczenia = Stat.LpNaliczenia\r\n" +
                      "\t\t\t\t\t\t\t\tAND\tWew.NrEwid = Stat.NrEwid\r\n" +
                      "\t\t\t\t\t\t\t\tAND\tWew.NrUmowy = Stat.NrUmowy\r\n" +
                      "\t\t\t\t\t\t\t\tAND\tWew.TypUmowy = Stat.TypUmowy\r\n" +
                      "                                AND Wew.StatusUmowy <> 'C')\r\n" +
                      "LEFT OUTER JOIN KPStZatrSoS StatSO\r\n" +
                      "\tON\tStatSO.SySlow = Stat.SySlow\r\n" +
                      "\tAND\tStatSO.LpNaliczenia = Stat.LpNaliczenia\r\n" +
                      "\tAND\tStatSO.NrEwid = Stat.NrEwid\r\n" +
                      "\tAND\tStatSO.NrUmowy = Stat.NrUmowy\r\n" +
                      "\tAND\tStatSO.TypUmowy = Stat.TypUmowy\r\n" +
                      "\tAND\tStatSO.DataZmiany = Stat.DataZmiany\r\n" +
                      "\tAND\tStatSO.NrDef = @7";
                // With a branch position given, the org-model row must have that LpPrez; without
                // it, the lowest LpPrez for the same contract, change date and NrDef is taken, so
                // at most one branch is joined per row.
                if (warunki.LpPrezGaleziModeluSO.HasValue)
                {
                    sql = sql + @" AND StatSO.LpPrez = @8";
                }
                else
                {
                    sql = sql + " AND StatSO.LpPrez = (SELECT\tMIN(Wew.LpPrez)\r\n" +
                                "\t\t\t\t\t\t\tFROM\tKPStZatrSoS Wew\r\n" +
                                "\t\t\t\t\t\t\tWHERE\tWew.SySlow = StatSO.SySlow\r\n" +
                                "\t\t\t\t\t\t\t\tAND\tWew.LpNaliczenia = StatSO.LpNaliczenia\r\n" +
                                "\t\t\t\t\t\t\t\tAND\tWew.NrEwid = StatSO.NrEwid \r\n" +
                                "\t\t\t\t\t\t\t\tAND\tWew.NrUmowy = StatSO.NrUmowy\r\n" +
                                "\t\t\t\t\t\t\t\tAND\tWew.TypUmowy = StatSO.TypUmowy\r\n" +
                                "\t\t\t\t\t\t\t\tAND\tWew.DataZmiany = StatSO.DataZmiany\r\n" +
                                "\t\t\t\t\t\t\t\tAND\tWew.NrDef = StatSo.NrDef)";
                }
                // The XKOP inner join drops rows with no matching person record, while the two
                // dictionary joins are outer so a missing dictionary entry only leaves its name
                // column null.
                sql = sql + "\r\nINNER JOIN\tXKOP\r\n" +
                            "\tON\tXKOP.SySlow = Stat.SySlow\r\n" +
                            "\tAND\tXKOP.NrEwid = Stat.NrEwid\r\n" +
                            "LEFT OUTER JOIN\tKPSlMWyp\r\n" +
                            "\tON\tKPSlMWyp.NrMWyp = Stat.MiejsceWypl\r\n" +
                            "LEFT OUTER JOIN\tKPSlUmowy\r\n" +
                            "\tON\tKPSlUmowy.TypUmowy = Stat.TypUmowy\r\n" +
                            "\tAND\tKPSlUmowy.Kod = Stat.KodUmowy\r\n" +
                            "\r\n" +
                            "WHERE\tSkl.RejestrLP = @0";
                // Group 'W' turns off the PodstDodat filter; any other group value is compared
                // through @1.
                if (warunki.GrupaUmow != 'W')
                {
                    sql = sql + @" AND Skl.PodstDodat = @1";
                }

                // 'D' filters on payment date between @5 and @6, and 'O' filters on the accounting
                // year and month. Any value other than 'N', 'D' or 'O' adds no period filter at
                // all.
                switch (warunki.SumowanieWg)
                {
                    case 'N':
                        // Dated rows must match month @4. Rows with McNalezny = 0 are quarterly
                        // and match when @4 falls in the range from (quarter - 1) * 3 + 1 to quarter *
                        // 3. For example, quarter 2 covers months 4 through 6, both ends inclusive
                        // because of BETWEEN.
                        sql = sql + " AND (Skl.RokNalezny = @3 \r\n" +
                                    "            \t\t               AND (\r\n" +
                                    "                                        (Skl.McNalezny <> 0 AND Skl.McNalezny = @4) \r\n" +
                                    "            \t\t\t             OR (Skl.McNalezny = 0 AND @4 BETWEEN (Skl.KwartalNalezny - 1) * 3 + 1 AND Skl.KwartalNalezny * 3)\r\n" +
                                    "                                   )\r\n" +
                                    "                              )";
                        break;
                    case 'D':
                        sql = sql + " AND\t(Rej.DataWyplaty BETWEEN @5 AND @6)";
                        break;
                    case 'O':
                        sql = sql + @" AND (Skl.RokObrach = @3 AND Skl.McObrach = @4)";
                        break;
                    default:
                        break;
                }

                // Each of these text filters is added only when the condition is non-empty, and
                // its value is bound through Wart under the matching @ number.
                if (!string.IsNullOrEmpty(warunki.Zaklad))
                {
                    sql = sql + @" AND Stat.Zaklad = @9";
                }

                if (!string.IsNullOrEmpty(warunki.MiejsceWyplaty))
                {
                    sql = sql + @" AND Stat.MiejsceWypl = @10";
                }

                if (!string.IsNullOrEmpty(warunki.SystemWynagradzania))
                {
                    sql = sql + @" AND Stat.SysWynagr = @11";
                }

                // Null or 'W' means no filter. 'P' keeps rows whose Etat is exactly '001/001', and
                // any other value keeps rows whose Etat differs from it.
                if (warunki.RodzajEtatu != null)
                {
                    if (warunki.RodzajEtatu.Value != 'W')
                    {
                        if (warunki.RodzajEtatu.Value == 'P')
                        {
                            sql = sql + @" AND Stat.Etat = '001/001'";
                        }
                        else
                        {
                            sql = sql + @" AND Stat.Etat <> '001/001'";
                        }
                    }
                }

                // 'B' keeps contracts with no end date in DataUmowyDo, and 'T' keeps those that
                // have one. 'W' and any other value leave the contract term unfiltered.
                if (warunki.TerminUmowy != 'W')
                {
                    if (warunki.TerminUmowy == 'B')
                    {
                        sql = sql + @" AND Kupic.DataUmowyDo IS NULL";
                    }
                    else if (warunki.TerminUmowy == 'T')
                    {
                        sql = sql + @" AND Kupic.DataUmowyDo IS NOT NULL";
                    }
                }

                // Requiring a KodElem drops rows where the outer join to the org model found
                // nothing, so choosing a model limits the report to employees placed in it.
                if (warunki.NrDefModeluSO != null)
                {
                    sql = sql + @" AND StatSO.KodElem IS NOT NULL";
                }

                if (!string.IsNullOrEmpty(warunki.RodzajUmowy))
                {
                    sql = sql + @" AND Stat.KodUmowy = @14";
                }

                if (warunki.RodzajStanowisk != null)
                {
                    if (warunki.RodzajStanowisk.Value != 'W')
                    {
                        sql = sql + @" AND Stat.RodzStanowPr = @15";
                    }
                }

                // When reporting in the transaction currency instead of the balance currency, only
                // payrolls in the currency bound as @17 (SymbolWaluty) are kept.
                if (!warunki.CzyWalutaBialansowa)
                {
                    sql = sql + @" AND Rej.SyWaluty = @17";
                }

                if (warunki.NrEwid != null)
                {
                    sql = sql + @" AND Skl.NrEwid = @18";
                }

                // Any value other than 'W' keeps employees who have a KPKOPInwal record
                // overlapping the period @5 to @6. The record must be granted by @6, and it must
                // be valid until at least @5, with a null DataWaznosci treated as still valid.
                if (warunki.Niepelnosprawnosc != 'W')
                {
                    sql = sql + " AND EXISTS(  SELECT  * \r\n" +
                                "                                FROM KPKOPInwal\r\n" +
                                "                                WHERE KPKOPInwal.NrEwid = Skl.NrEwid\r\n" +
                                "                                    AND KPKOPInwal.DataPrzyznania <= @6\r\n" +
                                "                                    AND COALESCE(KPKOPInwal.DataWaznosci, @6) >= @5)";
                }

                // The component and payroll-list fragments go last, so they always join the WHERE
                // clause with AND.
                sql = sql + warunekSkladniki + warunekListaPlac
                            + @" ORDER BY    Skl.NrEwid, Stat.PodstDodat, Skl.KodSkPl";
                // The value, type and size triplets are listed so that the n-th one lines up with
                // @n in the SQL text, for example SymbolWaluty is @17 and NrEwid @18. Inserting or
                // dropping a triplet would shift every later parameter. @5 and @6 come from
                // combining the report's date range with the start and end of the requested month
                // through Math2.Max and Math2.Min.
                baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet,
                        'P', DbType.AnsiStringFixedLength, 1,
                        warunki.GrupaUmow, DbType.AnsiStringFixedLength, 1,
                        warunki.SumowanieWg, DbType.AnsiStringFixedLength, 1,
                        rokMiesiac.Rok, DbType.Int16, 2,
                        rokMiesiac.Miesiac, DbType.Int16, 2,
                        Math2.Max(warunki.OkresZestawieniaOd, rokMiesiac.PoczatekMiesiaca), DbType.DateTime, 4,
                        Math2.Min(warunki.OkresZestawieniaDo, rokMiesiac.KoniecMiesiaca), DbType.DateTime, 4,
                        Wart(warunki.NrDefModeluSO), DbType.Int16, Rozm(warunki.NrDefModeluSO),
                        Wart(warunki.LpPrezGaleziModeluSO), DbType.Int16, Rozm(warunki.LpPrezGaleziModeluSO),
                        Wart(warunki.Zaklad), DbType.AnsiString, Rozm(warunki.Zaklad),
                        Wart(warunki.MiejsceWyplaty), DbType.AnsiString, Rozm(warunki.MiejsceWyplaty),
                        Wart(warunki.SystemWynagradzania), DbType.AnsiString, Rozm(warunki.SystemWynagradzania),
                        Wart(warunki.RodzajEtatu), DbType.AnsiStringFixedLength, Rozm(warunki.RodzajEtatu),
                        warunki.TerminUmowy, DbType.AnsiStringFixedLength, 1,
                        Wart(warunki.RodzajUmowy), DbType.AnsiString, Rozm(warunki.RodzajUmowy),
                        Wart(warunki.RodzajStanowisk), DbType.AnsiStringFixedLength, Rozm(warunki.RodzajStanowisk),
                        warunki.CzyWalutaBialansowa, DbType.Boolean, 1,
                        Wart(warunki.SymbolWaluty), DbType.AnsiString, Rozm(warunki.SymbolWaluty),
                        Wart(warunki.NrEwid), DbType.Int32, Rozm(warunki.NrEwid),
                        warunki.Niepelnosprawnosc, DbType.AnsiStringFixedLength, 1);
            }

            // This query has no contract history or org-model joins, so it takes the payment place
            // and plant from KPWyplatyOsoby. It reads the contract code and PodstDodat from
            // KPKUPIC.
            if (warunki.RejestrLp == 'C' || warunki.RejestrLp == 'W')
            {
                // The constant columns stand where the first query returns data, so both result
                // sets share one column layout and can be merged. Etat and SysWynagr are blank,
                // and NrDefSO and LpPrezSO are 0.
                sql = "SELECT\tSkl.OkresO, Skl.RejestrLP, Skl.RokObrach, Skl.McObrach, Skl.NrListy, Skl.IdPozycjiLp, Skl.WartoscLp, Skl.WartoscBilansowa, Skl.NrEwid, LTRIM(RTRIM(Skl.KodSkPl)) KodSkPl, convert(char(1), ' ') as PodstDodat, convert(varchar(7),'') as Zaklad, convert(varchar(7),'') as Etat, Osoby.MiejsceWypl, KPSlMWyp.NazwaSkr as NazwaMiejscaWypl, convert(varchar(7),'') as KodUmowy, KPSlUmowy.Nazwa KodUmowyNazwa, convert(varchar(7),'') as SysWynagr, '' AS GalazSOKody, XKOP.Imie1, XKOP.Imie2, XKOP.Nazwisko, convert(smallint,0) as NrDefSO, convert(smallint,0) as LpPrezSO, Skl.SyWaluty\r\n" +
                      "FROM\tKPWyplatySkladniki Skl\r\n" +
                      "INNER JOIN\tKPWyplatyRejestr Rej\r\n" +
                      "\tON\tRej.OkresO = Skl.OkresO\r\n" +
                      "\tAND\tRej.RejestrLP = Skl.RejestrLP\r\n" +
                      "\tAND\tRej.RokObrach = Skl.RokObrach\r\n" +
                      "\tAND\tRej.McObrach = Skl.McObrach\r\n" +
                      "\tAND\tRej.NrListy = Skl.NrListy\r\n" +
                      "INNER JOIN\tKPWyplatyOsoby Osoby\r\n" +
                      "\tON\tOsoby.OkresO = Skl.OkresO\r\n" +
                      "\tAND\tOsoby.RejestrLP = Skl.RejestrLP\r\n" +
                      "\tAND\tOsoby.RokObrach = Skl.RokObrach\r\n" +
                      "\tAND\tOsoby.McObrach = Skl.McObrach\r\n" +
                      "\tAND\tOsoby.NrListy = Skl.NrListy\r\n" +
                      "    AND Osoby.NrEwid = skl.NrEwid\r\n" +
                      "    AND Osoby.NrUmowyWyplaty = Skl.NrUmowyWyplaty\r\n" +
                      "INNER JOIN KPKUPIC Kupic\r\n" +
                      "\tON\tKupic.TypUmowy = Skl.TypUmowy\r\n" +
                      "\tAND\tKupic.NrEwid = Skl.NrEwid\r\n" +
                      "\tAND\tKupic.NrUmowy = Skl.NrUmowyWyplaty\r\n" +
                      "INNER JOIN\tXKOP\r\n" +
                      "\tON\tXKOP.SySlow = 'XKP'\r\n" +
                      "\tAND\tXKOP.NrEwid = Skl.NrEwid\r\n" +
                      "LEFT OUTER JOIN\tKPSlMWyp\r\n" +
                      "\tON\tKPSlMWyp.NrMWyp = Osoby.MiejsceWypl\r\n" +
                      "LEFT OUTER JOIN\tKPSlUmowy\r\n" +
                      "\tON\tKPSlUmowy.TypUmowy = Skl.TypUmowy\r\n" +
                      "\tAND\tKPSlUmowy.Kod = Kupic.KodUmowy\r\n" +
                      "WHERE\tSkl.RejestrLP = @0\r\n" +
                      "    AND Skl.PodstDodat = @1";
                // The period selection is the same as in the first query, so both parts of a 'W'
                // report cover the same months or payment dates.
                switch (warunki.SumowanieWg)
                {
                    case 'N':
                        sql = sql + " AND (Skl.RokNalezny = @3 \r\n" +
                                    "            \t\t               AND (\r\n" +
                                    "                                        (Skl.McNalezny <> 0 AND Skl.McNalezny = @4) \r\n" +
                                    "            \t\t\t             OR (Skl.McNalezny = 0 AND @4 BETWEEN (Skl.KwartalNalezny - 1) * 3 + 1 AND Skl.KwartalNalezny * 3)\r\n" +
                                    "                                   )\r\n" +
                                    "                              )";
                        break;
                    case 'D':
                        sql = sql + " AND\t(Rej.DataWyplaty BETWEEN @5 AND @6)";
                        break;
                    case 'O':
                        sql = sql + @" AND (Skl.RokObrach = @3 AND Skl.McObrach = @4)";
                        break;
                    default:
                        break;
                }

                // Only plant, payment place, contract term, contract code, currency and employee
                // number are filtered here. Filters on pay system, Etat, position type, org model
                // and disability are not applied to this query.
                if (!string.IsNullOrEmpty(warunki.Zaklad))
                {
                    sql = sql + @" AND Osoby.Zaklad = @9";
                }

                if (!string.IsNullOrEmpty(warunki.MiejsceWyplaty))
                {
                    sql = sql + @" AND Osoby.MiejsceWypl = @10";
                }

                if (warunki.TerminUmowy != 'W')
                {
                    if (warunki.TerminUmowy == 'B')
                    {
                        sql = sql + @" AND Kupic.DataUmowyDo IS NULL";
                    }
                    else if (warunki.TerminUmowy == 'T')
                    {
                        sql = sql + @" AND Kupic.DataUmowyDo IS NOT NULL";
                    }
                }

                if (!string.IsNullOrEmpty(warunki.RodzajUmowy))
                {
                    sql = sql + @" AND Kupic.KodUmowy = @14";
                }

                if (!warunki.CzyWalutaBialansowa)
                {
                    sql = sql + @" AND Rej.SyWaluty = @17";
                }

                if (warunki.NrEwid != null)
                {
                    sql = sql + @" AND Skl.NrEwid = @18";
                }
                // Sorting uses Kupic.PodstDodat because this query has no Stat table.
                sql = sql + warunekSkladniki + warunekListaPlac
                            + @" ORDER BY    Skl.NrEwid, Kupic.PodstDodat, Skl.KodSkPl";

                // The query fills a new DataSet holding a schema-only copy of dt, so rows from the
                // first query are not touched until the merge.
                var dt2 = new DataSet();
                dt2.Tables.Add(dt.Clone());
                // @0 and @1 are fixed here to 'C' and 'D', so only rows with PodstDodat 'D' are
                // read whatever contract group is chosen. The remaining triplets keep the same
                // order as in the first call, so the shared @ numbers still line up.
                baza.PolDajDS_DA(sql, dt.TableName, dt2,
                    'C', DbType.AnsiStringFixedLength, 1,
                    'D', DbType.AnsiStringFixedLength, 1,
                    warunki.SumowanieWg, DbType.AnsiStringFixedLength, 1,
                    rokMiesiac.Rok, DbType.Int16, 2,
                    rokMiesiac.Miesiac, DbType.Int16, 2,
                    Math2.Max(warunki.OkresZestawieniaOd, rokMiesiac.PoczatekMiesiaca), DbType.DateTime, 4,
                    Math2.Min(warunki.OkresZestawieniaDo, rokMiesiac.KoniecMiesiaca), DbType.DateTime, 4,
                    Wart(warunki.NrDefModeluSO), DbType.Int16, Rozm(warunki.NrDefModeluSO),
                    Wart(warunki.LpPrezGaleziModeluSO), DbType.Int16, Rozm(warunki.LpPrezGaleziModeluSO),
                    Wart(warunki.Zaklad), DbType.AnsiString, Rozm(warunki.Zaklad),
                    Wart(warunki.MiejsceWyplaty), DbType.AnsiString, Rozm(warunki.MiejsceWyplaty),
                    Wart(warunki.SystemWynagradzania), DbType.AnsiString, Rozm(warunki.SystemWynagradzania),
                    Wart(warunki.RodzajEtatu), DbType.AnsiStringFixedLength, Rozm(warunki.RodzajEtatu),
                    warunki.TerminUmowy, DbType.AnsiStringFixedLength, 1,
                    Wart(warunki.RodzajUmowy), DbType.AnsiString, Rozm(warunki.RodzajUmowy),
                    Wart(warunki.RodzajStanowisk), DbType.AnsiStringFixedLength, Rozm(warunki.RodzajStanowisk),
                    warunki.CzyWalutaBialansowa, DbType.Boolean, 1,
                    Wart(warunki.SymbolWaluty), DbType.AnsiString, Rozm(warunki.SymbolWaluty),
                    Wart(warunki.NrEwid), DbType.Int32, Rozm(warunki.NrEwid),
                    warunki.Niepelnosprawnosc, DbType.AnsiStringFixedLength, 1);
                // DataTable.Merge adds the loaded rows to dt, and it is skipped when the query
                // returned nothing.
                if (dt2.Tables[0].Rows.Count > 0)
                {
                    dt.Merge(dt2.Tables[0]);
                }
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only string is bound as DBNull.Value, and any other string
        /// is passed unchanged.
        /// </summary>
        private static object Wart(string str)
        {
            if (!string.IsNullOrWhiteSpace(str))
            {
                return str;
            }
            return DBNull.Value;
        }

        /// <summary>
        /// A nullable value without a value becomes DBNull.Value, and otherwise its underlying
        /// value is bound.
        /// </summary>
        private static object Wart<T>(T? obj) where T : struct
        {
            if (obj.HasValue)
            {
                return obj.Value;
            }
            return DBNull.Value;
        }

        /// <summary>
        /// Gives the parameter size as the string length, so "ABC" gives 3. A null or blank string
        /// gives 1, matching the DBNull that Wart binds for it.
        /// </summary>
        private static int Rozm(string str)
        {
            if (!string.IsNullOrWhiteSpace(str))
            {
                return str.Length;
            }
            return 1;
        }

        /// <summary>
        /// The size depends only on the type: int and DateTime give 4, short gives 2, and bool and
        /// char give 1. A null value always gives 1, even for other types. A non-null value of any
        /// other type, such as a long, throws ArgumentException.
        /// </summary>
        private static int Rozm<T>(T? obj) where T : struct
        {
            if (obj.HasValue)
            {
                var typ = typeof(T);
                if ((typ == typeof(int)) || (typ == typeof(DateTime)))
                {
                    return 4;
                }
                if (typ == typeof(short))
                {
                    return 2;
                }
                if (typ == typeof(bool))
                {
                    return 1;
                }
                if (typ == typeof(char))
                {
                    return 1;
                }
                throw new ArgumentException("nieznany typ: " + typ);
            }
            return 1;
        }
    }
}
