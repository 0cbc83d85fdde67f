/*
 * Builds report and export datasets of penalty decisions. Each static method clamps its two dates
 * and runs one SQL query through the shared static baza helper, with the range bound as @0 and @1.
 * It fills a named table in the caller's DataSet and returns that same DataSet. Decisions come
 * from MDTDecyzje joined to their debtor in MDTDluznicy, mostly with a left join to XSlMiast for
 * the city name. Rows are ordered by year of issue and then NrPorz converted to INT, so NrPorz
 * must hold whole numbers. Every method except the enforcement list writes to table "MDTDecyzje"
 * and then makes NrDec its primary key.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Wydruki.Definicje;
using Infra.Obliczenia;
using Infra.Formy;

namespace Infra.Mandaty
{
    public partial class MDTDecyzje : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Lists decisions issued in the range that have no receipt date yet. Both bounds are
        /// inclusive. A doDnia at midnight leaves out later times on that day.
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmMDTDecyzjeNiedostarczoneWydruk(System.Data.DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            // SQL Server datetime cannot hold dates before 1753-01-01, so DateTime.MinValue or
            // other earlier values are raised to that date before being bound. Otherwise the
            // parameter would fail to convert. The same clamp appears in every method here.
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // A doDnia still at DateTime.MinValue also becomes 1753-01-01, so the range narrows to
            // that day instead of the query failing. @1 is reused below as the reference date for
            // instalment due dates.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // TerminPlatnosci is taken from the first CASE branch that matches. For instalments,
            // if payments so far are below the instalments due before @1, it shows the latest
            // overdue instalment date. Otherwise it shows the next instalment date after @1. With
            // no payments the sum of payments counts as 0.
            // An instalment dated exactly @1 is matched by neither branch.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
"l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
"l.Ulica,\r\n" +
"l.Kod,\r\n" +
"CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
"l.Poczta,\r\n" +
"d.NrDec,\r\n" +
"d.KwotaDecyzji,\r\n" +
"d.DataWystawienia DataOtrzymania,\r\n" +
"CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) \r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci\r\n" +
"END TerminPlatnosci,\r\n" +
"CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END\r\n" +
"+\r\n" +
"CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + COALESCE(WynikGITD, '') + CASE COALESCE(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
"+\r\n" +
"CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + COALESCE(WynikSad, '') + CASE COALESCE(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
"+\r\n" +
"CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + COALESCE(WynikRaty, '') + CASE COALESCE(WynikRaty, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
"AS Info,\r\n" +
"Uwagi\r\n" +
"from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
"where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 AND d.DataOtrzymania IS NULL "+
" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
                    odDnia, System.Data.DbType.DateTime, 4, doDnia, System.Data.DbType.DateTime, 4);

            // Setting NrDec as the primary key fails if the query returned the same NrDec twice.
            // Later code can then look rows up by NrDec.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            
            // The DataSet passed in is filled and returned, so callers can use either reference.
            return ds;
        }

        public static System.Data.DataSet DajWszystkoFrmMDTDecyzjeOdwOkresWydruk(System.Data.DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            // @1 here is both the upper issue-date bound and the cut-off for DataWplGITD.
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // Lists appeals with no result whose filing date is not after doDnia. NMiasta is ''
            // rather than NULL when the city lookup misses.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
"l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
"l.Ulica,\r\n" +
"l.Kod,\r\n" +
"COALESCE(CASE l.Poczta WHEN 'ZAGRANICA' THEN 'ZAGRANICA' ELSE m.NMiasta END,'') NMiasta,\r\n" +
"l.Poczta,\r\n" +
"d.NrDec,\r\n" +
"d.KwotaDecyzji,\r\n" +
"d.DataWplGITD,\r\n" +
"(d.KwotaDecyzji)-(select dbo.MDTDecZaplacono(d.NrDec)) DoZaplaty\r\n" +
"from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
"where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 " +
"and d.WskGITD=1 and (d.WynikGITD IS NULL OR d.WynikGITD='') and DataWplGITD<=@1 "+
" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
                    odDnia, System.Data.DbType.DateTime, 4, doDnia, System.Data.DbType.DateTime, 4);

            // The key holds only while each decision joins one debtor row and at most one city
            // row. A repeated Symbol or NrMiasta would repeat NrDec, and this assignment would
            // throw.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Selects decisions issued in the range with WskSad=1 and an empty or NULL WynikSad.
        /// Example: KwotaDecyzji 500, WskGITD 1, KwotaGITD 300 and 100 paid give a KwotaDecyzji
        /// column of 300 and DoZaplaty of 200. With WskGITD 1 but KwotaGITD NULL, both columns are
        /// NULL. The DataWplGITD column here carries the issue date under the name the appeal list
        /// uses.
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmMDTDecyzjeSkargiOkresWydruk(System.Data.DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // A court case with no result is listed. The amount is the GITD amount once an appeal
            // flag is set, otherwise the decision amount. DoZaplaty subtracts what MDTDecZaplacono
            // returns.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
"l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
"l.Ulica,\r\n" +
"l.Kod,\r\n" +
"CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
"l.Poczta,\r\n" +
"d.NrDec,\r\n" +
"case WskGITD WHEN 0 THEN d.KwotaDecyzji ELSE d.KwotaGITD END KwotaDecyzji,\r\n" +
"d.DataWystawienia DataWplGITD,\r\n" +
"(case WskGITD WHEN 0 THEN d.KwotaDecyzji ELSE d.KwotaGITD END)-(select dbo.MDTDecZaplacono(d.NrDec)) DoZaplaty\r\n" +
"from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
"where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 " +
"and d.WskSad=1 and (d.WynikSad IS NULL OR d.WynikSad='') "+
" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
                    odDnia, System.Data.DbType.DateTime, 4, doDnia, System.Data.DbType.DateTime, 4);

            // Only the issue-date range and the court flags decide the rows; no receipt or filing
            // date is tested.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        /// <summary>
        /// Only the issue date bounds the range. DataWplywuRaty is shown but not filtered. Unlike
        /// the appeal and court lists, this list has no DoZaplaty column. Once KwotaRaty is filled
        /// in, the decision drops out of the list.
        /// </summary>
        public static System.Data.DataSet DajWszystkoFrmMDTDecyzjeRatyOkresWydruk(System.Data.DataSet ds, DateTime odDnia, DateTime doDnia)
        {
            odDnia = Math2.Max(odDnia, new DateTime(1753, 1, 1));
            doDnia = Math2.Max(doDnia, new DateTime(1753, 1, 1));
            // A row is pending while the instalment amount is still NULL. DataWplGITD here carries
            // the instalment request date, so the report can reuse the appeal layout.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp,\r\n" +
"l.nz1+' '+l.nz2+' '+l.nz3 NzSkr,\r\n" +
"l.Ulica,\r\n" +
"l.Kod,\r\n" +
"CASE l.Poczta WHEN '' THEN 'ZAGRANICA' ELSE m.NMiasta END NMiasta,\r\n" +
"l.Poczta,\r\n" +
"d.NrDec,\r\n" +
"d.KwotaDecyzji,\r\n" +
"d.DataWplywuRaty DataWplGITD\r\n" +
"from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta\r\n" +
"where d.Dluznik=l.Symbol AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 " +
"and d.WskRaty=1 and d.KwotaRaty IS NULL "+
" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds,
                    odDnia, System.Data.DbType.DateTime, 4, doDnia, System.Data.DbType.DateTime, 4);

            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };

            return ds;
        }

        public static System.Data.DataSet DajWszystkoXlsSpecyfikacjaKarNalozonych(System.DateTime dataOd, System.DateTime dataDo, System.Data.DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // Zaplacono adds three separate SUMs. It is NULL for a decision without payments, not
            // 0.
            baza.PolDajDS_DA(
"select d.dluznik, " +
"l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, " +
"d.nrDec, (select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, " +
"d.dataWystawienia, " +
"d.dataOtrzymania, \r\n" +
"    CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) \r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci\r\n" +
"END TerminPlatnosci, " +
"d.kwotaDecyzji, " +
"d.nrPary, " +
"d.nrKonta, " +
"d.wskGITD, " +
"d.dataWplGITD, " +
"d.dataRozstGITD, " +
"d.dataGITD, " +
"d.dataOtrzGITD, " +
"d.wynikGITD, " +
"d.nrDecGITD, " +
"d.kwotaGITD, " +
"d.wskSad, " +
"d.dataRozstSad, " +
"d.dataSad, " +
"d.wynikSad, " +
"d.kwotaSad, " +
"d.wskWstrzymaj, " +
"d.wskRaty, " +
"d.dataWplywuRaty, " +
"d.dataRozstRaty, " +
"d.wynikRaty, " +
"d.kwotaRaty, " +
"d.wskTytul, " +
"d.kwotaTytul, " +
"d.dataTytul, " +
"d.nrTyt, " +
"d.Uwagi, " +
"d.oper, " +
"d.dataCzas, " +
"(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol " +
"AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 " +
"ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, dataOd,
                    System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4);

            // No join to XSlMiast is made here, so the key depends only on each NrDec matching one
            // debtor Symbol.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Same columns as the issue-date export, but filtered by entry date (dataWprowadzenia).
        /// Ordering still follows issue year and NrPorz.
        /// </summary>
        public static System.Data.DataSet DajWszystkoXlsSpecyfikacjaKarNalozonychDataWpr(System.DateTime dataOd, System.DateTime dataDo, System.Data.DataSet ds)
        {
            // A start date left at DateTime.MinValue leaves the entry-date range open below.
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // Because @1 is the end of the entry-date range, the instalment branches of the
            // due-date CASE measure against that date. Zaplacono adds three separate sums, while
            // the CASE sums Kwota+OplataKomornicza+ProwizjaBankowa per row, so the two can differ.
            // A single payment of 100 with a NULL OplataKomornicza and 0 commission counts as 0 in
            // the CASE but gives a NULL Zaplacono.
            baza.PolDajDS_DA(
"select d.dluznik, " +
"l.nz1+' '+l.nz2+' '+l.nz3 DluznikNazwa, " +
"d.nrDec, " +
"(select count(*) from MDTUpomnienia u where u.nrdec=d.nrdec and u.aktywne=1) Upomnienie, d.nrPorz, " +
"d.dataWystawienia, " +
"d.dataOtrzymania, \r\n" +
"CASE WHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)<(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty<@1 ORDER BY DataRaty DESC) \r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskRaty=1 AND d.WynikRaty<>'' AND COALESCE((SELECT SUM(w.Kwota + w.OplataKomornicza + w.ProwizjaBankowa) FROM MDTWplaty w WHERE w.NrDec=d.NrDec), 0)>=(SELECT SUM(r.KwotaRaty) FROM MDTRaty r WHERE r.DataRaty<@1 AND r.NrDec=d.NrDec) THEN (SELECT TOP(1) r.DataRaty FROM MDTRaty r WHERE r.NrDec=d.NrDec AND r.DataRaty>@1 ORDER BY DataRaty ASC)\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskSad=1 AND d.WskRaty=0 AND d.DataSad IS NOT NULL THEN d.DataSad\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=1 AND d.WskSad=0 AND d.WskRaty=0 AND d.DataGITD IS NOT NULL THEN d.DataGITD\r\n" +
"\tWHEN d.WskWstrzymaj=0 AND d.WskTytul=0 AND d.WskGITD=0 AND d.WskSad=0 AND d.WskRaty=0 AND d.TerminPlatnosci IS NOT NULL THEN d.TerminPlatnosci\r\n" +
"END TerminPlatnosci, " +
"d.kwotaDecyzji, " +
"d.nrPary, " +
"d.nrKonta, " +
"d.wskGITD, " +
"d.dataWplGITD, " +
"d.dataRozstGITD, " +
"d.dataGITD, " +
"d.dataOtrzGITD, " +
"d.wynikGITD, " +
"d.nrDecGITD, " +
"d.kwotaGITD, " +
"d.wskSad, " +
"d.dataRozstSad, " +
"d.dataSad, " +
"d.wynikSad, " +
"d.kwotaSad, " +
"d.wskWstrzymaj, " +
"d.wskRaty, " +
"d.dataWplywuRaty, " +
"d.dataRozstRaty, " +
"d.wynikRaty, " +
"d.kwotaRaty, " +
"d.wskTytul, " +
"d.kwotaTytul, " +
"d.dataTytul, " +
"d.nrTyt, " +
"d.Uwagi, " +
"d.oper, " +
"d.dataCzas, " +
"(select sum(z.kwota)+sum(z.oplataKomornicza)+sum(z.prowizjaBankowa) from MDTWplaty z where z.NrDec=d.NrDec) Zaplacono from MDTDecyzje d, MDTDluznicy l where d.dluznik=l.symbol " +
"AND d.dataWprowadzenia>=@0 AND d.dataWprowadzenia<=@1 " +
"ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, dataOd,
                    System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4);

            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Builds a one-line debtor description and a formatted decision number. Foreign debtors
        /// get ' - ZAGRANICA' after the name. Others get name, city, street, then house number, '/'
        /// plus flat number only when both NrDomu and NrLokalu are non-empty, then postal code and
        /// Poczta. When the '05NumDec' parameter text is 'True', NrDec becomes 'WITD.DI.0152.' plus
        /// the '10NumWITD' text, plus '0' when the fourth character is '/', plus the raw number.
        /// With parameter text X, '123/2020' gives 'WITD.DI.0152.X0123/2020'. Otherwise the raw
        /// number is used.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSpecyfikacjaKarNalozonych(System.DateTime dataOd, System.DateTime dataDo, System.Data.DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // The two MDTParGlob joins match on SyParam alone, so each adds the same parameter row
            // to every decision. A second row with the same SyParam would duplicate decisions.
            // Upom is the cost of the active reminder, or 0 when there is none. Odsetki is always
            // 0 here, with WskOdsetki passed through.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp, " +
"CASE l.Poczta WHEN 'ZAGRANICA' THEN l.nz1+' '+l.nz2+' '+l.nz3+' - ZAGRANICA' ELSE l.nz1+' '+l.nz2+' '+l.nz3+', '+m.NMiasta+', '+l.Ulica+ CASE(l.NrDomu) WHEN '' THEN '' ELSE ' '+l.NrDomu + CASE (l.NrLokalu) WHEN '' THEN '' ELSE '/'+l.NrLokalu END END+', '+l.Kod+' '+l.Poczta END Dluznik, " +
"CASE(p1.TekstParam) WHEN 'True' THEN ('WITD.DI.0152.'+p.TekstParam+CASE WHEN SUBSTRING(d.nrDec, 4, 1)='/' THEN '0' ELSE '' END + d.nrDec) ELSE d.nrDec END NrDec, " +
"d.nrDec NrDecMDT, d.dataWystawienia, d.kwotaDecyzji Kwota, (COALESCE((select u.Koszt from MDTUpomnienia u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 0 Odsetki, d.WskOdsetki from MDTDecyzje d LEFT OUTER JOIN MDTParGlob p ON p.SyParam='10NumWITD' LEFT OUTER JOIN MDTParGlob p1 ON p1.SyParam='05NumDec', MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta where d.dluznik=l.symbol " +
"AND d.dataWystawienia>=@0 AND d.dataWystawienia<=@1 " +
"ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, dataOd,
                    System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4);

            // The key is the formatted NrDec column, not NrDecMDT, so two raw numbers that format
            // alike would break it.
            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            // Callers get the same DataSet back, with NrDecMDT kept beside the formatted NrDec for
            // lookups by the raw number.
            return ds;
        }

        /// <summary>
        /// Same as DajWszystkoSpecyfikacjaKarNalozonych, but filtered by entry date instead of
        /// issue date.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSpecyfikacjaKarNalozonychDataWpr(System.DateTime dataOd, System.DateTime dataDo, System.Data.DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // Only the WHERE differs from the issue-date version: rows are chosen by
            // dataWprowadzenia, while the ORDER BY still follows year of issue and NrPorz.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) Lp, " +
"CASE l.Poczta WHEN 'ZAGRANICA' THEN l.nz1+' '+l.nz2+' '+l.nz3+' - ZAGRANICA' ELSE l.nz1+' '+l.nz2+' '+l.nz3+', '+m.NMiasta+', '+l.Ulica+ CASE(l.NrDomu) WHEN '' THEN '' ELSE ' '+l.NrDomu + CASE (l.NrLokalu) WHEN '' THEN '' ELSE '/'+l.NrLokalu END END + ', '+l.Kod+' '+l.Poczta END Dluznik, " +
"CASE(p1.TekstParam) WHEN 'True' THEN ('WITD.DI.0152.'+p.TekstParam+CASE WHEN SUBSTRING(d.nrDec, 4, 1)='/' THEN '0' ELSE '' END + d.nrDec) ELSE d.nrDec END NrDec, d.nrDec NrDecMDT, d.dataWystawienia, d.kwotaDecyzji Kwota, (COALESCE((select u.Koszt from MDTUpomnienia u where u.NrDec=d.NrDec and u.Aktywne=1), 0)) Upom, 0 Odsetki, d.WskOdsetki from MDTDecyzje d LEFT OUTER JOIN MDTParGlob p ON p.SyParam='10NumWITD' LEFT OUTER JOIN MDTParGlob p1 ON p1.SyParam='05NumDec', MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta=m.NrMiasta where d.dluznik=l.symbol " +
"AND d.dataWprowadzenia>=@0 AND d.dataWprowadzenia<=@1 " +
"ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "MDTDecyzje", ds, dataOd,
                    System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4);

            ds.Tables["MDTDecyzje"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["MDTDecyzje"].Columns["NrDec"] };
            return ds;
        }

        /// <summary>
        /// Lists enforcement titles dated in the range. The WHERE requires WskTytul=1 with a
        /// KwotaTytul, so every CASE branch needing WskTytul=0 fails. KwotaDecyzjiPoZmianach
        /// therefore always equals KwotaTytul for these rows. Wplacono is NULL when there are no
        /// payments. Raty is 1 only for two or more MDTRaty rows; zero or one row gives 0. In Uwagi
        /// the instalment part adds ' Ilość rat: n' on the same count rule. Unlike the other parts,
        /// it adds no '. ' after its result text.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSpecyfikacjaEgzekucji(System.DateTime dataOd, System.DateTime dataDo, System.Data.DataSet ds)
        {
            dataOd = Math2.Max(dataOd, new DateTime(1753, 1, 1));
            dataDo = Math2.Max(dataDo, new DateTime(1753, 1, 1));
            // Rows are chosen by title date, not issue date. Suspended decisions are left out. The
            // result goes into table "Dane" with no primary key, unlike the other methods.
            baza.PolDajDS_DA(
"select ROW_NUMBER() OVER (ORDER BY CONVERT(INT, d.NrPorz) ASC) LP,\r\n" +
"l.nz1+' '+l.nz2+' '+l.nz3 Dluznik,\r\n" +
"d.NrDec,\r\n" +
"d.DataWystawienia,\r\n" +
"d.DataOtrzymania DataOdebrania,\r\n" +
"d.KwotaDecyzji,\r\n" +
"CASE WHEN WskGITD = 0 AND WskSad = 0 AND WskRaty = 0 AND WskTytul = 0 THEN d.KwotaDecyzji\r\n" +
"     WHEN WskGITD = 1 AND KwotaGITD IS NOT NULL AND WskSad = 0 AND WskRaty = 0 AND WskTytul = 0 THEN d.KwotaGITD\r\n" +
"\r\n" +
"     WHEN WskSad = 1 AND KwotaSad IS NOT NULL AND WskRaty = 0 AND WskTytul = 0 THEN d.KwotaSad\r\n" +
"\r\n" +
"     WHEN WskRaty = 1 AND d.KwotaRaty IS NOT NULL AND WskTytul = 0 THEN d.KwotaRaty\r\n" +
"\r\n" +
"     WHEN WskTytul = 1 AND d.KwotaTytul IS NOT NULL THEN d.KwotaTytul END KwotaDecyzjiPoZmianach,\r\n" +
"(SELECT SUM(w.Kwota)+sum(w.oplataKomornicza)+sum(w.prowizjaBankowa) FROM MDTWplaty w WHERE w.NrDec = d.NrDec) Wplacono,\r\n" +
"CASE(SELECT COUNT(*) FROM MDTRaty r WHERE r.NrDec = d.NrDec) WHEN 0 THEN 0 WHEN 1 THEN 0 ELSE 1 END Raty,\r\n" +
" CASE WskWstrzymaj WHEN 1 THEN 'Decyzja wstrzymana. ' ELSE '' END\r\n" +
" +\r\n" +
" CASE WskGITD WHEN 1 THEN 'Odwołanie GITD. ' + COALESCE(WynikGITD, '') + CASE COALESCE(WynikGITD, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
" +\r\n" +
" CASE WskSad WHEN 1 THEN 'Postępowanie sądowe. ' + COALESCE(WynikSad, '') + CASE COALESCE(WynikSad, '') WHEN '' THEN '' ELSE '. ' END ELSE '' END\r\n" +
" +\r\n" +
" CASE WskRaty WHEN 1 THEN 'Wniosek o ulgę w spłacie. ' + COALESCE(WynikRaty, '') + CASE(SELECT COUNT(*) FROM MDTRaty r WHERE r.NrDec = d.NrDec) WHEN 0 THEN '' WHEN 1 THEN '' ELSE ' Ilość rat: ' + CONVERT(VARCHAR, (SELECT COUNT(*) FROM MDTRaty r WHERE r.NrDec = d.NrDec)) END ELSE '' END\r\n" +
"      AS Uwagi\r\n" +
"      from MDTDecyzje d, MDTDluznicy l LEFT OUTER JOIN XSlMiast m ON l.NrMiasta = m.NrMiasta\r\n" +
"where d.Dluznik = l.Symbol AND d.dataTytul>=@0 AND d.dataTytul<=@1\r\n" +
"AND (WskTytul = 1 AND d.KwotaTytul IS NOT NULL)\r\n" +
"AND WskWstrzymaj=0 " +
" ORDER BY DATEPART(YEAR, d.DataWystawienia), CONVERT(INT, d.NrPorz)", "Dane", ds, dataOd,
                    System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4);
            // The filled table is "Dane", so callers must read ds.Tables["Dane"] rather than
            // "MDTDecyzje".
            return ds;
       }
    }
}
