/*
 * Sums component amounts from KPWyplatySkladniki for one NrEwid and one register, limited to the
 * component codes that KPOpisKlZal lists under a given key code. The period can be a single list,
 * a calendar month or year of the register's DataWyplaty, a month or year in the
 * RokObrach/McObrach columns, or a month or year in the RokNalezny/McNalezny columns. Every method
 * builds one SQL text around the same inner query, which picks an amount column per row and
 * negates components also listed under a fixed key code before the outer SUM. Arguments go to
 * baza.PolDajDataReader as value, DbType and size triples in @0, @1, ... order, and a missing or
 * NULL sum becomes 0. Every method but the first joins KPWyplatyRejestr and counts only lists
 * whose Etap is at least '20' as text.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Infra.Bazy;
using Infra.Okresy;
using Infra.Opisy;
using Infra.Typy;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.Formy.Kontrolki;

namespace Infra.KP.Dziedzinowa
{
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {

        public static decimal SumujSkladnikNalDoKluczaListy_SK_LP_PodstDodat(int nrEwid, char rejestr, RokMiesiac rokMiesiac, int nrListy, string kodKlucza, char walutaSumowania, char pPodstDodat)
        {
            // The inner query yields one Wartosc per matching row: WartoscLP when the component's
            // RodzajMiaryEw is not 'W', otherwise WartoscBilansowa when @6 is 'B' and
            // WartoscWalutyLP for any other flag. CzyPotracenie counts the component's entries
            // under the fixed key, and any count above zero gives -1. A component listed there
            // twice is therefore negated once, not doubled. Example: rows worth 100 and 30, where
            // only the second is listed under that key, sum to 100 - 30 = 70.
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n            SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @6 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n                    (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\tFROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\tWHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\tAND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n            FROM\tKPWyplatySkladniki Wyp" +
                "\r\n            INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t            ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n            WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t            AND\tWyp.RokObrach = @1" +
                "\r\n\t            AND\tWyp.McObrach = @2" +
                "\r\n\t            AND\tWyp.NrListy = @3" +
                "\r\n\t            AND\tWyp.NrEwid = @4" +
                "\r\n\t            AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t            FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t            WHERE\tKPOpisKlZal.KodKlucza = @5)" +
                "\r\n                and Wyp.PodstDodat = @7" +
                "\r\n                " +
                "\r\n        ) Wartosci";
            // Left at 0 unless the reader yields a non-NULL aggregate.
            decimal wColSumWartosc = 0;
            // Triples in @0..@7 order are rejestr, Rok, Miesiac, nrListy, NrEwid, kodKlucza,
            // walutaSumowania and pPodstDodat, which matches the placeholders in the SQL above.
            // The IN subquery keeps each component row at most once, even when KPOpisKlZal lists
            // the code under @5 more than once.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1,rokMiesiac.Rok, System.Data.DbType.Int16, 2, rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, nrListy, System.Data.DbType.Int16, 2,
                nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1,pPodstDodat, System.Data.DbType.StringFixedLength,1}))
            {
                // SUM over zero rows still returns one row holding NULL. This check is what turns
                // "nothing matched" into the 0 set above, and the same pattern closes every method
                // below.
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        /// <summary>
        /// Sums the key's components for one NrEwid over all lists of the register whose
        /// KPWyplatyRejestr.DataWyplaty falls in the calendar year and month of rokMiesiac. The
        /// rows' own RokObrach/McObrach do not matter here. When nrListyDoPominiecia has a value,
        /// that list is left out; null keeps every list.
        /// </summary>
        public static decimal SumujSkladnikNalDoKluczaZMcaKal_SK_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, Nullable<int> nrListyDoPominiecia)
        {
            // The five-column join ties each component row to the register row of its own list, so
            // rows without a register entry drop out, and DataWyplaty and Etap come from that
            // entry. A NULL DataWyplaty makes DATEPART NULL and excludes the row. The "AND
            // Wyp.NrListy <> @6" clause is spliced in only when a list is to be skipped.
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n            SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n            (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\t            FROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\t            WHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\t            AND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n            FROM\tKPWyplatySkladniki Wyp" +
                "\r\n            INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t            ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n            INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t            ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t            AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t            AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t            AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t            AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n            WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t            AND\tWyp.NrEwid = @1" +
                "\r\n\t            AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t            FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t            WHERE\tKPOpisKlZal.KodKlucza = @2)" +
                "\r\n\t            AND\tDATEPART(YEAR, Rej.DataWyplaty) = @3" +
                "\r\n\t            AND DATEPART(MONTH, Rej.DataWyplaty) = @4" +
                "\r\n\t            AND Rej.Etap >= '20'" +
                "\r\n                " + (nrListyDoPominiecia.HasValue ? "AND Wyp.NrListy <> @6" : "") + "\r\n        ) Wartosci";
            decimal wColSumWartosc = 0;
            // The @6 triple is supplied in both cases. Without a list to skip it carries DBNull
            // with size 1, which the SQL text does not reference. Example: nrListyDoPominiecia = 5
            // sends 5 as Int32 with size 4, and the query drops list 5.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, System.Data.DbType.Int16, 2,
                rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1, nrListyDoPominiecia.HasValue ? (object)nrListyDoPominiecia.Value : (object)System.DBNull.Value, System.Data.DbType.Int32, nrListyDoPominiecia.HasValue ? 4 : 1 }))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        public static decimal SumujSkladnikNalDoKluczaZMcaKalPodstDodat_SK_MK(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania,char podstDodat, Nullable<int> nrListyDoPominiecia)
        {
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n            SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n            (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\t            FROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\t            WHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\t            AND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n            FROM\tKPWyplatySkladniki Wyp" +
                "\r\n            INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t            ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n            INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t            ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t            AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t            AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t            AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t            AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n            WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t            AND\tWyp.NrEwid = @1" +
                "\r\n\t            AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t            FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t            WHERE\tKPOpisKlZal.KodKlucza = @2)" +
                "\r\n\t            AND\tDATEPART(YEAR, Rej.DataWyplaty) = @3" +
                "\r\n\t            AND DATEPART(MONTH, Rej.DataWyplaty) = @4" +
                "\r\n\t            AND Rej.Etap >= '20'" +
                "\r\n                " + (nrListyDoPominiecia.HasValue ? "AND Wyp.NrListy <> @6" : "") + "\r\n                and Wyp.PodstDodat = @7\r\n        ) Wartosci";
            decimal wColSumWartosc = 0;
            // podstDodat is the eighth triple, so the @6 slot must stay in the array even when no
            // list is skipped. Dropping it would move podstDodat into the @6 position.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, System.Data.DbType.Int16, 2,
                rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1, nrListyDoPominiecia.HasValue ? (object)nrListyDoPominiecia.Value : (object)System.DBNull.Value, System.Data.DbType.Int32, nrListyDoPominiecia.HasValue ? 4 : 1,podstDodat,System.Data.DbType.StringFixedLength,1 }))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        /// <summary>
        /// Sums the key's components whose rows carry RokObrach and McObrach equal to rokMiesiac,
        /// counting only lists whose register Etap is at least '20'. List pNrListyDoPominiecia is
        /// always excluded; a number that matches no list excludes nothing. A non-empty
        /// pOpisPozycjiDoPominiecia also drops rows whose OpisPzycji equals it.
        /// </summary>
        public static decimal SumujSkladnikNalDoKluczaZMcaObrach_SK_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, int pNrListyDoPominiecia, string pOpisPozycjiDoPominiecia)
        {
            string wSql;
            decimal wColSumWartosc = 0;
            // This query filters on Wyp.RokObrach/McObrach directly rather than on the year and
            // month of DataWyplaty. The register join remains only to supply Etap. The text stays
            // open at the end so that optional and fixed conditions can be appended below.
            wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (\r\n        SELECT  CASE WHEN SkPl.RodzajMiaryEw <> 'W' " +
                "\r\n                        THEN Wyp.WartoscLP " +
                "\r\n                        ELSE " +
                "\r\n                            (CASE WHEN @5 = 'B' " +
                "\r\n                                THEN Wyp.WartoscBilansowa " +
                "\r\n                                ELSE Wyp.WartoscWalutyLP " +
                "\r\n                             END) " +
                "\r\n                     END Wartosc,\r\n                (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\t    FROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\t    WHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\t    AND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n        FROM\tKPWyplatySkladniki Wyp" +
                "\r\n        INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t        ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n        INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t        ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t        AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t        AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t        AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t        AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n        WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t        AND\tWyp.NrEwid = @1" +
                "\r\n\t        AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t        FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t        WHERE\tKPOpisKlZal.KodKlucza = @2)" +
                "\r\n\t        AND\tWyp.RokObrach = @3" +
                "\r\n\t        AND Wyp.McObrach = @4 ";
            // Records whether the description clause went into the SQL, so the @7 triple can be
            // filled to match.
            bool wCzyParam = false;

            // Null and empty are treated alike, and neither adds the filter. With the filter on,
            // rows whose OpisPzycji is NULL also drop out, because NULL <> @7 is not true in SQL.
            if (pOpisPozycjiDoPominiecia != null && pOpisPozycjiDoPominiecia.Length > 0)
            {
                wCzyParam = true;
                wSql += " and Wyp.OpisPzycji <> @7 ";
            }

            // The Etap condition and the list exclusion are always appended, and the closing
            // parenthesis with the Wartosci alias must come last. Etap is compared with '20' as a
            // string, so the result follows text ordering.
            wSql += " AND Rej.Etap >= '20'" +
                "\r\n            and wyp.NrListy <> @6" +
                "\r\n        ) Wartosci";

            // The list number travels as @6 and the description as @7. When the filter is off, @7
            // still receives a triple holding an empty string of size 0, which the SQL does not
            // use.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, System.Data.DbType.Int16, 2,
                rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1, pNrListyDoPominiecia, System.Data.DbType.Int16, 16,
                wCzyParam?pOpisPozycjiDoPominiecia:"", System.Data.DbType.AnsiString, wCzyParam?pOpisPozycjiDoPominiecia.Length:0}))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        public static decimal SumujSkladnikNalDoKluczaZMcaObrach_SK_MO(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, int pNrListyDoPominiecia, string pOpisPozycjiDoPominiecia,char podstdodat)
        {
            decimal wColSumWartosc = 0;
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (\r\n        SELECT  CASE WHEN SkPl.RodzajMiaryEw <> 'W' " +
                "\r\n                        THEN Wyp.WartoscLP " +
                "\r\n                        ELSE " +
                "\r\n                            (CASE WHEN @5 = 'B' " +
                "\r\n                                THEN Wyp.WartoscBilansowa " +
                "\r\n                                ELSE Wyp.WartoscWalutyLP " +
                "\r\n                             END) " +
                "\r\n                     END Wartosc,\r\n                (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\t    FROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\t    WHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\t    AND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n        FROM\tKPWyplatySkladniki Wyp" +
                "\r\n        INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t        ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n        INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t        ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t        AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t        AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t        AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t        AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n        WHERE\tWyp.RejestrLP = @0" +
                "\r\n            AND\tWyp.NrEwid = @1" +
                "\r\n\t        AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t        FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t        WHERE\tKPOpisKlZal.KodKlucza = @2)" +
                "\r\n\t        AND\tWyp.RokObrach = @3" +
                "\r\n\t        AND Wyp.McObrach = @4 ";

            // Same null-or-empty rule as the overload above. The optional clause refers to @8 here
            // because @7 is taken by podstdodat.
            bool wCzyParam = false;
            if (pOpisPozycjiDoPominiecia != null && pOpisPozycjiDoPominiecia.Length > 0)
            {
                wCzyParam = true;
                wSql += " and Wyp.OpisPzycji <> @8 ";
            }

            // Unlike the description clause before it, the list exclusion and the PodstDodat
            // condition are always present.
            wSql += " AND Rej.Etap >= '20'" +
                "\r\n            and wyp.NrListy <> @6 " +
                "\r\n            AND wyp.podstdodat = @7" +
                "\r\n        ) Wartosci";

            // Triples run @0..@8: rejestr, NrEwid, kodKlucza, Rok, Miesiac, walutaSumowania, list
            // to skip, podstdodat, description. The description triple is last, so emptying it
            // shifts no other position.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
        new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, System.Data.DbType.Int16, 2,
            rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1,pNrListyDoPominiecia,System.Data.DbType.Int16,16,podstdodat,System.Data.DbType.AnsiStringFixedLength,1,
            wCzyParam?pOpisPozycjiDoPominiecia:"", System.Data.DbType.AnsiString, wCzyParam?pOpisPozycjiDoPominiecia.Length:0}))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        /// <summary>
        /// Sums the key's components whose rows carry RokNalezny and McNalezny equal to rokMiesiac,
        /// across lists whose register Etap is at least '20'. When nrListyDoPominiecia has a value,
        /// that list is excluded; null keeps all lists.
        /// </summary>
        public static decimal SumujSkladnikNalDoKluczaZMcaNal_SK_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania, Nullable<int> nrListyDoPominiecia)
        {
            decimal wColSumWartosc = 0;
            // The SQL text ends before the optional exclusion and the close of the derived table,
            // which are appended below. Its last piece leaves a newline and indentation in front
            // of them.
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n        SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n                (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\tFROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\tWHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\tAND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n        FROM\tKPWyplatySkladniki Wyp" +
                "\r\n        INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t        ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n        INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t        ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t        AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t        AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t        AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t        AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n        WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t        AND\tWyp.NrEwid = @1" +
                "\r\n\t        AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t        FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t        WHERE\tKPOpisKlZal.KodKlucza = @2)\t" +
                "\r\n\t        AND\tWyp.RokNalezny = @3" +
                "\r\n\t        AND Wyp.McNalezny = @4" +
                "\r\n\t        AND Rej.Etap >= '20'" +
                "\r\n            ";
            // Only the AND line depends on the condition; the closing parenthesis and alias are
            // appended next in either case.
            if (nrListyDoPominiecia.HasValue)
                wSql += "AND Wyp.NrListy <> @6";
            wSql += "\r\n        ) Wartosci";

            // As in the calendar-month method, @6 is sent as DBNull with size 1 when no list is
            // skipped.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, System.Data.DbType.Int16, 2,
                rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1, nrListyDoPominiecia.HasValue ? (object)nrListyDoPominiecia.Value : (object)System.DBNull.Value, System.Data.DbType.Int32, nrListyDoPominiecia.HasValue ? 4 : 1 }))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        public static decimal SumujSkladnikNalDoKluczaZMcaNal_SK_MN(int nrEwid, char rejestr, RokMiesiac rokMiesiac, string kodKlucza, char walutaSumowania,char podstdodat)
        {
            decimal wColSumWartosc = 0;
            // The PodstDodat condition sits before the key filter in the WHERE clause. The order
            // of the ANDed terms does not change the result.
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n        SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @5 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n                (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\tFROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\tWHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\tAND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n        FROM\tKPWyplatySkladniki Wyp" +
                "\r\n        INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t        ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n        INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t        ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t        AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t        AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t        AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t        AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n        WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t        AND\tWyp.NrEwid = @1" +
                "\r\n            AND\tWyp.PodstDodat = @6" +
                "\r\n\t        AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t        FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t        WHERE\tKPOpisKlZal.KodKlucza = @2)\t" +
                "\r\n\t        AND\tWyp.RokNalezny = @3" +
                "\r\n\t        AND Wyp.McNalezny = @4" +
                "\r\n\t        AND Rej.Etap >= '20'" +
                "\r\n        ) Wartosci";
            // Seven triples are sent, with podstdodat last as @6.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rokMiesiac.Rok, System.Data.DbType.Int16, 2,
                rokMiesiac.Miesiac, System.Data.DbType.Int16, 2, walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1,podstdodat,System.Data.DbType.AnsiStringFixedLength,1}))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        /// <summary>
        /// Sums the key's components over all lists of the register whose DataWyplaty falls
        /// anywhere in calendar year rok, with Etap at least '20'. No month, list or PodstDodat
        /// filter applies. With no list skipped, the result equals the sum of the twelve
        /// SumujSkladnikNalDoKluczaZMcaKal_SK_MK results for that year.
        /// </summary>
        public static decimal SumujSkladnikNalDoKluczaZRokuKal_SK_RK(int nrEwid, char rejestr, int rok, string kodKlucza, char walutaSumowania)
        {
            decimal wColSumWartosc = 0;
            // With no month placeholder, the currency flag moves to @4, so walutaSumowania is the
            // fifth triple.
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n            SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @4 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n                    (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\tFROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\tWHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\tAND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n            FROM\tKPWyplatySkladniki Wyp" +
                "\r\n            INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t            ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n            INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t            ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t            AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t            AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t            AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t            AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n            WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t            AND\tWyp.NrEwid = @1" +
                "\r\n\t            AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t            FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t            WHERE\tKPOpisKlZal.KodKlucza = @2)" +
                "\r\n\t            AND\tDATEPART(YEAR, Rej.DataWyplaty) = @3" +
                "\r\n\t            AND Rej.Etap >= '20'" +
                "\r\n        ) Wartosci";
            // rok is sent as Int16 with size 2, the same type the month-level methods use for the
            // year.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rok, System.Data.DbType.Int16, 2,
                walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1}))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        /// <summary>
        /// Sums the key's components whose rows have RokObrach equal to rok, across all months and
        /// lists with register Etap at least '20'. Unlike the calendar-year method above, it
        /// ignores DataWyplaty.
        /// </summary>
        public static decimal SumujSkladnikNalDoKluczaZRokuObrach_SK_MO(int nrEwid, char rejestr, int rok, string kodKlucza, char walutaSumowania)
        {
            decimal wColSumWartosc = 0;
            // Differs from the calendar-year query only in filtering on Wyp.RokObrach instead of
            // the year of Rej.DataWyplaty. The join stays for the Etap condition.
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n            SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @4 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n                    (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\tFROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\tWHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\tAND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n            FROM\tKPWyplatySkladniki Wyp" +
                "\r\n            INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t            ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n            INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t            ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t            AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t            AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t            AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t            AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n            WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t            AND\tWyp.NrEwid = @1" +
                "\r\n\t            AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t            FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t            WHERE\tKPOpisKlZal.KodKlucza = @2)" +
                "\r\n\t            AND\tWyp.RokObrach = @3" +
                "\r\n\t            AND Rej.Etap >= '20'" +
                "\r\n        ) Wartosci";

            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rok, System.Data.DbType.Int16, 2,
                walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1}))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
        /// <summary>
        /// Sums the key's components whose rows have RokNalezny equal to rok, across all months and
        /// lists with register Etap at least '20'. DataWyplaty and RokObrach play no part.
        /// </summary>
        public static decimal SumujSkladnikNalDoKluczaZRokuNal_SK_RN(int nrEwid, char rejestr, int rok, string kodKlucza, char walutaSumowania)
        {
            decimal wColSumWartosc = 0;
            string wSql = "SELECT\tSUM(Wartosc * CASE WHEN CzyPotracenie = 0 THEN 1 ELSE -1 END)" +
                "\r\nFROM    (" +
                "\r\n        SELECT\tCASE WHEN SkPl.RodzajMiaryEw <> 'W' THEN Wyp.WartoscLP ELSE (CASE WHEN @4 = 'B' THEN Wyp.WartoscBilansowa ELSE Wyp.WartoscWalutyLP END) END Wartosc," +
                "\r\n                (SELECT\tCOUNT(*)" +
                "\r\n\t\t\t\t\tFROM\tKPOpisKlZal KlZalWew" +
                "\r\n\t\t\t\t\tWHERE\tKlZalWew.KodKlucza = '0000003'" +
                "\r\n\t\t\t\t\t\tAND\tKlZalWew.KodSkl = Wyp.KodSkPl) CzyPotracenie" +
                "\r\n        FROM\tKPWyplatySkladniki Wyp" +
                "\r\n        INNER JOIN\tXSlSkPl SkPl" +
                "\r\n\t        ON\tWyp.KodSkPl = SkPl.KodSkl" +
                "\r\n        INNER JOIN KPWyplatyRejestr Rej" +
                "\r\n\t        ON\tWyp.OkresO = Rej.OkresO" +
                "\r\n\t        AND\tWyp.RejestrLP = Rej.RejestrLP" +
                "\r\n\t        AND\tWyp.RokObrach = Rej.RokObrach" +
                "\r\n\t        AND\tWyp.McObrach = Rej.McObrach" +
                "\r\n\t        AND wyp.NrListy = Rej.NrListy\t" +
                "\r\n        WHERE\tWyp.RejestrLP = @0" +
                "\r\n\t        AND\tWyp.NrEwid = @1" +
                "\r\n\t        AND\tWyp.KodSkPl IN (SELECT\tKodSkl" +
                "\r\n\t\t\t\t\t\t        FROM\tKPOpisKlZal" +
                "\r\n\t\t\t\t\t\t        WHERE\tKPOpisKlZal.KodKlucza = @2)\t" +
                "\r\n\t        AND\tWyp.RokNalezny = @3" +
                "\r\n\t        AND Rej.Etap >= '20'" +
                "\r\n        ) Wartosci";

            // Uses the same five-triple layout as the other yearly methods, with walutaSumowania
            // as @4.
            using (System.Data.IDataReader wReader = baza.PolDajDataReader(wSql,
                new object[] { rejestr, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, kodKlucza, System.Data.DbType.AnsiString, kodKlucza.Length, rok, System.Data.DbType.Int16, 2,
                walutaSumowania, System.Data.DbType.AnsiStringFixedLength, 1}))
            {
                if (wReader.Read() && !wReader.IsDBNull(0))
                {
                    wColSumWartosc = wReader.GetDecimal(0);
                }
            }
            return wColSumWartosc;

        }
    }
}
