/*
 * Looks up rows of the KPWyplatySkladniki table by many combinations of key columns, using the
 * static baza member for every query. The results come back in one of four forms: a DataTable of
 * matching rows, a caller's DataSet filled and given a primary key, one or more KPWyplatySkladniki
 * objects built from rows through DataRow2KPWyplatySkladniki, or a Boolean that is true when a
 * COUNT(*) query returns more than zero. Each SQL parameter is passed to baza as a value, DbType
 * and size triple, bound by position to @0, @1 and so on. The methods keep no state between calls
 * and can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using Infralib;
using Infra;

using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bazy.Cechy;
using Infra.Typy;
using C1.Win.C1Report;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Reprezentuje jedną wypłatę danego pracownika
    /// </summary>
    public partial class KPWyplatySkladniki: IKlasaDziedzinowa
    {
        /// <summary>
        /// Returns every column of all rows that match the six list and employee keys; an empty
        /// table means no match. Its SQL text and arguments are the same as those of
        /// DajWierszeOkresRejestrRokMiesNrEwidNrListy.
        /// </summary>
        public static DataTable DajWierszeNrEwidNrListy(Int32 okresO, Char rejestrLP, Int32 rokObrach, Int32 mcObrach, Int32 nrEwid, Int32 pNrListy)
        {
            // The triples follow the order of the placeholders: the period, register, year and
            // month go in as Int16, the register as a one-character fixed string, the employee
            // number as Int32 and the list number as Int16.
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki " + "where OkresO=@0 " + "AND RejestrLP=@1 " + "AND RokObrach=@2 " + "AND McObrach=@3 " + "AND NrEwid=@4 " + "AND NrListy=@5",
                    okresO, DbType.Int16, 16, rejestrLP, DbType.StringFixedLength, 1, rokObrach, DbType.Int16, 16, mcObrach, DbType.Int16, 2, nrEwid, DbType.Int32, 32, pNrListy, DbType.Int16, 16
                );
            return dt;
        }


        public static DataTable DajWierszeOkresRejestrRokMiesNrEwidNrListyNrUmowu(Int32 okresO, Char rejestrLP, Int32 rokObrach, Int32 mcObrach, Int32 nrEwid, Int32 pNrListy, String pNrUmowyWyplaty)
        {
            // The contract number's size is taken from its Length, so a null pNrUmowyWyplaty
            // throws NullReferenceException before any query runs.
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki " + "where OkresO=@0 " + "AND RejestrLP=@1 " + "AND RokObrach=@2 " + "AND McObrach=@3 " + "AND NrEwid=@4 " + "AND NrListy=@5 " + "and NrUmowyWyplaty=@6",
                    okresO, DbType.Int16, 16, rejestrLP, DbType.StringFixedLength, 1, rokObrach, DbType.Int16, 16, mcObrach, DbType.Int16, 2, nrEwid, DbType.Int32, 32, pNrListy, DbType.Int16, 16, pNrUmowyWyplaty, DbType.AnsiString, pNrUmowyWyplaty.Length
                );
            return dt;
        }

        
        public static DataTable DajWierszeOkresRejestrRokMiesNrEwidNrListyTypUmowyNrUmowu(Int32 okresO, Char rejestrLP, Int32 rokObrach, Int32 mcObrach, Int32 nrEwid, Int32 pNrListy, Char pTypUmowy, String pNrUmowyWyplaty)
        {
            // The contract type is sent as a one-character AnsiStringFixedLength, while the
            // register keeps StringFixedLength, as in the other queries.
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki " + "where OkresO=@0 " + "AND RejestrLP=@1 " + "AND RokObrach=@2 " + "AND McObrach=@3 " + "AND NrEwid=@4 " + "AND NrListy=@5 " + "and TypUmowy = @6 " + "AND NrUmowyWyplaty=@7",
                    okresO, DbType.Int16, 16, rejestrLP, DbType.StringFixedLength, 1, rokObrach, DbType.Int16, 16, mcObrach, DbType.Int16, 2, nrEwid, DbType.Int32, 32, pNrListy, DbType.Int16, 16, pTypUmowy, DbType.AnsiStringFixedLength, 1, pNrUmowyWyplaty, DbType.AnsiString, pNrUmowyWyplaty.Length
                );
            return dt;
        }

        /// <summary>
        /// Searches across all periods and lists. It filters only by register, employee, contract
        /// type, the PodstDodat flag, component code and absence number, so rows from many months
        /// can come back together.
        /// </summary>
        public static DataTable DajWierszeRejestrNrEwidTypUmowyPodstDodatKodSklNrAbsencji(Char pRejestrLP, Int32 pNrEwid, Char pTypUmowy, Char pPodstDodat, String pKodSkl, Int32 pNrAbsencji)
        {
            // The C# parameter is pKodSkl, but the column it is compared with is KodSkPl. @3 and
            // @4 bind to pPodstDodat and pKodSkl in that order.
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki " + 
                    "where RejestrLP=@0 " + 
                    "AND NrEwid=@1 " + 
                    "AND TypUmowy = @2 " + 
                    "AND PodstDodat=@3 " + 
                    "and KodSkPl=@4 " + 
                    "and NrAbsencji=@5",
                    pRejestrLP, DbType.StringFixedLength, 1, pNrEwid, DbType.Int32, 16, pTypUmowy, DbType.AnsiStringFixedLength, 1, pPodstDodat, DbType.AnsiStringFixedLength, 1, pKodSkl, DbType.AnsiString, pKodSkl.Length, pNrAbsencji, DbType.Int32, 4
                );
            return dt;
        }

        

        /// <summary>
        /// Restricts one employee's rows on one list to components whose dictionary entry in
        /// XSlSkPl has the given KolejnoscPotrac value.
        /// </summary>
        public static DataTable DajWierszeOkresRejestrRokMiesNrEwidNrListyKolejnoscPotrac(Int32 okresO, Char rejestrLP, Int32 rokObrach, Int32 mcObrach, Int32 nrEwid, Int32 pNrListy, Int32 pKolejnoscPotracania)
        {
            // The join is a left outer join, but the WHERE test on XSlSkPl.KolejnoscPotrac removes
            // rows that have no dictionary match, because their KolejnoscPotrac is NULL. Every
            // column is prefixed with KPWyplatySkladniki because both tables appear in the join.
            // SELECT * returns the columns of both tables.
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki left outer join XSlSkPl on KPWyplatySkladniki.KodSkPl=XSlSkPl.KodSkl " + "where KPWyplatySkladniki.OkresO=@0 " + "AND KPWyplatySkladniki.RejestrLP=@1 " + "AND KPWyplatySkladniki.RokObrach=@2 " + "AND KPWyplatySkladniki.McObrach=@3 " + "AND KPWyplatySkladniki.NrEwid=@4 " + "AND KPWyplatySkladniki.NrListy=@5 " + "and XSlSkPl.KolejnoscPotrac=@6",
                    okresO, DbType.Int16, 16, rejestrLP, DbType.StringFixedLength, 1, rokObrach, DbType.Int16, 16, mcObrach, DbType.Int16, 2, nrEwid, DbType.Int32, 32, pNrListy, DbType.Int16, 16, pKolejnoscPotracania, DbType.Int16, 16
                );
            return dt;
        }

        /// <summary>
        /// Same six-key query as DajWierszeNrEwidNrListy: it takes every row for one employee on
        /// one list.
        /// </summary>
        public static DataTable DajWierszeOkresRejestrRokMiesNrEwidNrListy(Int32 okresO, Char rejestrLP, Int32 rokObrach, Int32 mcObrach, Int32 nrEwid, Int32 pNrListy)
        {
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki " + "where OkresO=@0 " + "AND RejestrLP=@1 " + "AND RokObrach=@2 " + "AND McObrach=@3 " + "AND NrEwid=@4 " + "AND NrListy=@5",
                    okresO, DbType.Int16, 16, rejestrLP, DbType.StringFixedLength, 1, rokObrach, DbType.Int16, 16, mcObrach, DbType.Int16, 2, nrEwid, DbType.Int32, 32, pNrListy, DbType.Int16, 16
                );
            return dt;
        }

        /// <summary>
        /// Zwraca dataset ze wszystkimi pozycjami danego listka z listy płac
        /// </summary>
        public static DataSet DajRejestrOkresRokMiesNrListy(Int32 pOkresO, Char pRejestrLP, Int32 pRokObrach, Int32 pMcObrach, Int32 pNrListy, DataSet pDS)
        {
            // Fills a table named KPWyplatySkladniki in the caller's DataSet with every row of one
            // list for all employees. NrEwid is not in the filter.
            baza.PolDajDS_DA
            (
                "select * from KPWyplatySkladniki " + "where OkresO=@0 " + "AND RejestrLP=@1 " + "AND RokObrach=@2 " + "AND McObrach=@3 " + "AND NrListy=@4",
                "KPWyplatySkladniki", pDS, pOkresO, DbType.Int16, 16, pRejestrLP, DbType.StringFixedLength, 1, pRokObrach, DbType.Int16, 16, pMcObrach, DbType.Int16, 16, pNrListy, DbType.Int16, 16
            );

            // Sets a six-column primary key so that the table can be searched with Rows.Find by
            // list keys plus IdPozycjiLP. ADO.NET throws while setting the key if the loaded rows
            // contain duplicate key values. It also throws if any named column is missing from the
            // table.
            pDS.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[]
            {
                pDS.Tables["KPWyplatySkladniki"].Columns["OkresO"],        
                pDS.Tables["KPWyplatySkladniki"].Columns["RejestrLP"],
                pDS.Tables["KPWyplatySkladniki"].Columns["RokObrach"],
                pDS.Tables["KPWyplatySkladniki"].Columns["McObrach"],
                pDS.Tables["KPWyplatySkladniki"].Columns["NrListy"],
                pDS.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"],
            };

            // The same DataSet instance that was passed in is returned, now holding the table and
            // its key.
            return pDS;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when none matches. The nullable
        /// keys let a caller pass a missing value, which is bound as DBNull.
        /// </summary>
        public static KPWyplatySkladniki DajDlaNrEwidKodSkladnikaIndeksK(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? pNrEwid,
        String pKodSkladnika, Int32 pIndeksK, String pNrUmowyWyplaty)
        {
            // For each nullable key, a value is sent with its size (2 for Int16, 4 for Int32), and
            // a missing value is sent as DBNull with size 1. For example, nrListy = 3 gives (3,
            // Int16, 2), and nrListy = null gives (DBNull, Int16, 1). Under standard SQL,
            // comparing with NULL using = is never true, so a null key matches no row. The
            // register's size is 1 in both branches.
            var dt =
                baza.PolDajDT_DA
                (
                    "select * from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 and KodSkPl=@6 and IndeksK=@7 and NrUmowyWyplaty=@8",
                    okresO.HasValue == false ? DBNull.Value : (Object)okresO, DbType.Int16, okresO.HasValue == false ? 1 : 2, 
                    rejestrLP.HasValue == false ? DBNull.Value : (Object)rejestrLP, DbType.StringFixedLength, rejestrLP.HasValue == false ? 1 : 1, 
                    rokObrach.HasValue == false ? DBNull.Value : (Object)rokObrach, DbType.Int16, rokObrach.HasValue == false ? 1 : 2, 
                    mcObrach.HasValue == false ? DBNull.Value : (Object)mcObrach, DbType.Int16, mcObrach.HasValue == false ? 1 : 2,  
                    nrListy.HasValue == false ? DBNull.Value : (Object)nrListy, DbType.Int16, nrListy.HasValue == false ? 1 : 2, 
                    pNrEwid.HasValue == false ? DBNull.Value : (Object)pNrEwid, DbType.Int32, pNrEwid.HasValue == false ? 1 : 4,
                    pKodSkladnika, DbType.AnsiString, pKodSkladnika.Length, pIndeksK, DbType.Int32, 32, pNrUmowyWyplaty, DbType.AnsiString, pNrUmowyWyplaty.Length
                );

            // The null check guards against baza returning no table. The count check covers an
            // empty result.
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is converted. Any further matches are ignored.
            return KPWyplatySkladniki.DataRow2KPWyplatySkladniki(dt.Rows[0]);            
        }

        /// <summary>
        /// Tests whether the list item IdPozycjiLP exists for the given employee, using the same
        /// DBNull binding for missing keys as the methods above.
        /// </summary>
        public static Boolean CzyIstniejeZNrEwid(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? idPozycjiLP, Int32? pNrEwid)
        {
            Int32 i = baza.PolDajInt
            (
                "select count(*) from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND IdPozycjiLP=@5 and NrEwid=@6", 
                okresO.HasValue == false ? DBNull.Value : (Object)okresO, DbType.Int16, okresO.HasValue == false ? 1 : 2,
                rejestrLP.HasValue == false ? DBNull.Value : (Object)rejestrLP, DbType.StringFixedLength, rejestrLP.HasValue == false ? 1 : 1,
                rokObrach.HasValue == false ? DBNull.Value : (Object)rokObrach, DbType.Int16, rokObrach.HasValue == false ? 1 : 2,
                mcObrach.HasValue == false ? DBNull.Value : (Object)mcObrach, DbType.Int16, mcObrach.HasValue == false ? 1 : 2,
                nrListy.HasValue == false ? DBNull.Value : (Object)nrListy, DbType.Int16, nrListy.HasValue == false ? 1 : 2,
                idPozycjiLP.HasValue == false ? DBNull.Value : (Object)idPozycjiLP, DbType.Int32, idPozycjiLP.HasValue == false ? 1 : 4,
                pNrEwid.HasValue == false ? DBNull.Value : (Object)pNrEwid, DbType.Int32, pNrEwid.HasValue == false ? 1 : 4
            );
            // COUNT(*) returns 0 when nothing matches, so the result is true for one or more rows.
            return i > 0;
        }

        /// <summary>
        /// Tests whether the employee has any row on the list with the given PodstDodat flag. The
        /// flag is non-nullable and is always sent as a one-character value.
        /// </summary>
        public static Boolean CzyIstniejeNrEwidNaLiscie(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Char pPodstDodat, Int32? pNrEwid)
        {
            Int32 i = baza.PolDajInt
            (
                "select count(*) from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND PodstDodat=@5 and NrEwid=@6", 
                okresO.HasValue == false ? DBNull.Value : (Object)okresO, DbType.Int16, okresO.HasValue == false ? 1 : 2,
                rejestrLP.HasValue == false ? DBNull.Value : (Object)rejestrLP, DbType.StringFixedLength, rejestrLP.HasValue == false ? 1 : 1,
                rokObrach.HasValue == false ? DBNull.Value : (Object)rokObrach, DbType.Int16, rokObrach.HasValue == false ? 1 : 2,
                mcObrach.HasValue == false ? DBNull.Value : (Object)mcObrach, DbType.Int16, mcObrach.HasValue == false ? 1 : 2,
                nrListy.HasValue == false ? DBNull.Value : (Object)nrListy, DbType.Int16, nrListy.HasValue == false ? 1 : 2,
                pPodstDodat, DbType.AnsiStringFixedLength, 1,
                pNrEwid.HasValue == false ? DBNull.Value : (Object)pNrEwid, DbType.Int32, pNrEwid.HasValue == false ? 1 : 4
            );
            return i > 0;
        }

        /// <summary>
        /// Gives the Boolean answer to the same nine-column filter that
        /// DajDlaNrEwidKodSkladnikaIndeksK uses to fetch a row.
        /// </summary>
        public static Boolean CzyIstniejeZNrEwidKodSkladnikaIndeksK(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? pNrEwid,
                    String pKodSkladnika, Int32 pIndeksK, String pNrUmowyWyplaty)
        {
            // The component code and the contract number take their sizes from Length, so both
            // must be non-null.
            Int32 i = 
                baza.PolDajInt
                (
                    "select count(*) from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 and KodSkPl=@6 and IndeksK=@7 and NrUmowyWyplaty=@8", 
                    okresO.HasValue == false ? DBNull.Value : (Object)okresO, DbType.Int16, okresO.HasValue == false ? 1 : 2,
                    rejestrLP.HasValue == false ? DBNull.Value : (Object)rejestrLP, DbType.StringFixedLength, rejestrLP.HasValue == false ? 1 : 1,
                    rokObrach.HasValue == false ? DBNull.Value : (Object)rokObrach, DbType.Int16, rokObrach.HasValue == false ? 1 : 2,
                    mcObrach.HasValue == false ? DBNull.Value : (Object)mcObrach, DbType.Int16, mcObrach.HasValue == false ? 1 : 2,
                    nrListy.HasValue == false ? DBNull.Value : (Object)nrListy, DbType.Int16, nrListy.HasValue == false ? 1 : 2,
                    pNrEwid.HasValue == false ? DBNull.Value : (Object)pNrEwid, DbType.Int32, pNrEwid.HasValue == false ? 1 : 4,
                    pKodSkladnika, DbType.AnsiString, pKodSkladnika.Length, pIndeksK, DbType.Int32, 32, pNrUmowyWyplaty, DbType.AnsiString, pNrUmowyWyplaty.Length
                );
            return i > 0;
        }

        public static Boolean CzyIstniejeZNrEwidKodSkladnikaNrAbsencjiIndeksK(Int32? okresO, Char? rejestrLP, Int32? rokObrach, Int32? mcObrach, Int32? nrListy, Int32? pNrEwid, 
                    String pKodSkladnika, Int32 pNrAbsencji, Int32 pIndeksK, String pNrUmowyWyplaty, DateTime okresAbsOd)
        {
            // OkresAbsOd is compared for equality, so a stored value must equal okresAbsOd
            // exactly, including its time part.
            Int32 i = 
                baza.PolDajInt
                (
                    "select count(*) from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 and KodSkPl=@6 and NrAbsencji=@7 and IndeksK=@8 and NrUmowyWyplaty=@9 and OkresAbsOd=@10", 
                    okresO.HasValue == false ? DBNull.Value : (Object)okresO, DbType.Int16, okresO.HasValue == false ? 1 : 2,
                    rejestrLP.HasValue == false ? DBNull.Value : (Object)rejestrLP, DbType.StringFixedLength, rejestrLP.HasValue == false ? 1 : 1,
                    rokObrach.HasValue == false ? DBNull.Value : (Object)rokObrach, DbType.Int16, rokObrach.HasValue == false ? 1 : 2,
                    mcObrach.HasValue == false ? DBNull.Value : (Object)mcObrach, DbType.Int16, mcObrach.HasValue == false ? 1 : 2,
                    nrListy.HasValue == false ? DBNull.Value : (Object)nrListy, DbType.Int16, nrListy.HasValue == false ? 1 : 2,
                    pNrEwid.HasValue == false ? DBNull.Value : (Object)pNrEwid, DbType.Int32, pNrEwid.HasValue == false ? 1 : 4,
                    pKodSkladnika, DbType.AnsiString, pKodSkladnika.Length, pNrAbsencji, DbType.Int32, 32, pIndeksK, DbType.Int32, 32, pNrUmowyWyplaty, DbType.AnsiString, pNrUmowyWyplaty.Length,
                    okresAbsOd, DbType.DateTime, 4
                );
            return i > 0;
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracowników pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="pNrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="pTypUmowy">Typ umowy.</param>
        /// <param name="pKodSkPl">Kod skladnika plac.</param>
        /// <param name="pNrZasilku">Numer zasilku.</param>
        public static Boolean CzyIstnieje(Int32 pNrEwid, Char pTypUmowy, Int32 pNrZasilku, String pKodSkPl)
        {
            // Searches all periods and lists for the employee, contract type, benefit number and
            // component code. It is true if any row at all matches.
            Int32 i = baza.PolDajInt
                (
                    "select count(*) from KPWyplatySkladniki where NrEwid=@0 AND TypUmowy=@1 AND NrZasilku=@2 and KodSkPl=@3",
                    pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrZasilku, DbType.Int32, 32, pKodSkPl, DbType.AnsiString, pKodSkPl.Length
                );
            return (i > 0);
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracowników pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="pNrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="pTypUmowy">Typ umowy.</param>
        /// <param name="pKodSkPl">Kod skladnika plac.</param>
        /// <param name="pNrZasilku">Numer zasilkku.</param>
        /// <param name="pNrAbsencji">Numer absencji.</param>
        public static Boolean CzyIstnieje(Int32 pNrEwid, Char pTypUmowy, Int32 pNrAbsencji, Int32 pNrZasilku, String pKodSkPl)
        {
            // This overload takes the absence number before the benefit number. Both are Int32, so
            // swapping arguments compiles without error but searches the wrong columns.
            Int32 i = baza.PolDajInt
                (
                    "select count(*) from KPWyplatySkladniki where NrEwid=@0 AND TypUmowy=@1 AND NrAbsencji=@2 and NrZasilku=@3 and KodSkPl=@4",
                    pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrAbsencji, DbType.Int32, 32, pNrZasilku, DbType.Int32, 32, pKodSkPl, DbType.AnsiString, pKodSkPl.Length
                );
            return (i > 0);
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracownikow pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="nrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="typUmowy">Typ umowy.</param>
        /// <param name="nrAbsencji">Numer absencji.</param>
        public static Boolean CzyIstniejeAbsencja(Int32 nrEwid, Char typUmowy, Int32 nrAbsencji)
        {
            // A verbatim string keeps the query's layout. Its whitespace has no effect on the SQL.
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrAbsencji = @2";

            // All sizes are explicit here: 4 for each Int32 and 1 for the contract type.
            Int32 i = baza.PolDajInt(sql,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrAbsencji, DbType.Int32, 4);

            return (i > 0);
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracowników pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="nrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="typUmowy">Typ umowy.</param>
        /// <param name="nrAbsencji">Numer absencji.</param>
        /// <param name="pKodSkPl">Kod skladnika plac.</param>
        public static Boolean CzyIstniejeAbsencja(Int32 nrEwid, Char typUmowy, Int32 nrAbsencji, String pKodSkPl)
        {
            // Same as the three-argument CzyIstniejeAbsencja but also requires the component code.
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrAbsencji = @2
    and KodSkPl= @3";

            Int32 i = baza.PolDajInt(sql,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrAbsencji, DbType.Int32, 4,
                pKodSkPl, DbType.AnsiString, pKodSkPl.Length);

            return (i > 0);
        }
        
        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracownikow pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="nrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="typUmowy">Typ umowy.</param>
        /// <param name="nrAbsencji">Numer absencji.</param>
        /// <param name="pNrZasilkku">Numer zasilkku.</param>
        /// <param name="pKodSkPl">Kod skladnika plac.</param>
        public static Boolean CzyIstniejeAbsencja(Int32 nrEwid, Char typUmowy, Int32 nrAbsencji, Int32 pNrZasilkku, String pKodSkPl)
        {
            // Adds the benefit number (NrZasilku) as @3 and the component code as @4.
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND	NrAbsencji = @2
    and NrZasilku = @3
    and KodSkPl= @4";

            Int32 i = baza.PolDajInt(sql,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrAbsencji, DbType.Int32, 4,
                pNrZasilkku, DbType.Int32, 32, 
                pKodSkPl, DbType.AnsiString, pKodSkPl.Length);

            return (i > 0);
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracownikow pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="nrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="typUmowy">Typ umowy.</param>
        /// <param name="nrAbsencji">Numer absencji.</param>
        /// <param name="pKodSkPl">Kod skladnika plac.</param>
        /// <param name="pOkresZasilkuOd">Okres zasilku od.</param>
        /// <param name="pOkresZasilkuDo">Okres zasilku do.</param>
        public static Boolean CzyIstniejeAbsencja(Int32 nrEwid, Char typUmowy, Int32 nrAbsencji, String pKodSkPl, DateTime pOkresZasilkuOd, DateTime pOkresZasilkuDo)
        {
            // Both period bounds must equal the stored OkresAbsOd and OkresAbsDo exactly. A
            // benefit period that only overlaps the given dates gives false.
            var sql = @"SELECT	COUNT(*)
                        FROM	KPWyplatySkladniki
                        WHERE	NrEwid = @0
	                        AND	TypUmowy = @1
	                        AND	NrAbsencji = @2
                            and KodSkPl= @3
                            and OkresAbsOd=@4
                            and OkresAbsDo=@5";

            Int32 i = baza.PolDajInt(sql,
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrAbsencji, DbType.Int32, 4,
                pKodSkPl, DbType.AnsiString, pKodSkPl.Length,
                pOkresZasilkuOd, DbType.DateTime, 10,
                pOkresZasilkuDo, DbType.DateTime, 10);

            return (i > 0);
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracowników pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="pNrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="pKodSkPl">Kod skladnika plac.</param>
        public static Boolean CzyIstnieje(Int32 pOkresO, Char pRejestrLP, Int32 pRokObrach, Int32 pMiesObrach, Int32 pNrListy, Int32 pNrEwid, String pNrUmowy, String pKodSkPl)
        {
            // Filters by the full list key, the employee, the contract number and the component
            // code. It does not filter by contract type. Okreso differs in case from the OkresO
            // used elsewhere, so it refers to the same column only if the database's identifier
            // rules ignore case.
            Int32 i = baza.PolDajInt
                (
                    "select count(*) from KPWyplatySkladniki where Okreso=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and NrEwid=@5 AND NrUmowy=@6 AND KodSkPl=@7",
                    pOkresO, DbType.Int16, 16, pRejestrLP, DbType.StringFixedLength, 1, pRokObrach, DbType.Int16, 16, pMiesObrach, DbType.Int16, 16, pNrListy, DbType.Int16, 16,
                    pNrEwid, DbType.Int32, 32, pNrUmowy, DbType.AnsiString, pNrUmowy.Length, pKodSkPl, DbType.AnsiString, pKodSkPl.Length
                );
            return (i > 0);
        }

        /// <summary>
        /// Zwraca prawda, jeżeli we wskazanej pracownikow pozycjach listy płac wystąpiło wskazane naliczanie dla umowy wskazanego typu
        /// </summary>
        /// <param name="pNrEwid">Numer ewidencyjny pracownika.</param>
        /// <param name="pTypUmowy">Typ umowy.</param>
        /// <param name="pNrZasilku">Numer zasilkku.</param>
        public static Boolean CzyIstnieje(Int32 pNrEwid, Char pTypUmowy, Int32 pNrZasilku)
        {
            // Broadest benefit test: any row for the employee, contract type and benefit number,
            // whatever the component.
            Int32 i = baza.PolDajInt
                (
                    "select count(*) from KPWyplatySkladniki where NrEwid=@0 AND TypUmowy=@1 AND NrZasilku=@2",
                    pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrZasilku, DbType.Int32, 32
                );
            return (i > 0);
        }

        /// <summary>
        /// Tests whether the component appears on the list for any employee. The year and month
        /// come from the RokMiesiac value.
        /// </summary>
        public static Boolean CzyIstniejeWyplataSklanika(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, string kodSkl)
        {
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	KodSkPl = @5";

            // Here every Int16 parameter has size 2, the register is bound as
            // AnsiStringFixedLength, and kodSkl must be non-null.
            var i = baza.PolDajInt(sql, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2,
                kodSkl, DbType.AnsiString, kodSkl.Length);
            return i > 0;
        }

        public static Boolean CzyIstniejeWyplataSklanika(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, Int32 nrEwid, string kodSkl)
        {
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	KodSkPl = @6";

            var i = baza.PolDajInt(sql, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4, kodSkl, DbType.AnsiString, kodSkl.Length);
            return i > 0;
        }

        /// <summary>
        /// Zwraca informację o tym, czy istnieje listek zasiłku wskazanej absencji dla wskazanej umowy (pracownika)
        /// </summary>
        public static Boolean CzyIstniejeDlaUmowySkladnikaZasilku(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, UmowaIdentyfikator umowa, string kodSkl, Int32 nrZasilku, Int32 nrAbsencji)
        {
            // Matches one contract exactly (employee, type and number from UmowaIdentyfikator)
            // together with the component, absence and benefit numbers.
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
    AND TypUmowy = @6
    AND NrUmowy = @7
	AND	KodSkPl = @8
    AND NrAbsencji = @9
    AND NrZasilku = @10";

            // The contract type is turned into the first character of the code string that
            // KPEnumRozszerzenia.DajKod returns. An empty code would throw
            // IndexOutOfRangeException here. The number of the UmowaIdentyfikator must be non-null
            // because its Length gives the size.
            var i = baza.PolDajInt(sql,
                okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                umowa.NrEwid, DbType.Int32, 4,
                KPEnumRozszerzenia.DajKod(umowa.TypUmowy)[0], DbType.AnsiStringFixedLength, 1,
                umowa.NrUmowy, DbType.AnsiString, umowa.NrUmowy.Length,
                kodSkl, DbType.AnsiString, kodSkl.Length,
                nrAbsencji, DbType.Int32, 4,
                nrZasilku, DbType.Int32, 4
                );
            // The result is true when any row matches all eleven conditions.
            return i > 0;
        }

        /// <summary>
        /// Tests whether any row on the list carries the given PochodzenieEtap value, for any
        /// employee or component.
        /// </summary>
        public static Boolean CzyIstniejePochodzenieEtapDlaListy(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, string pPochodzenieEtap)
        {
            var sql = @"SELECT	COUNT(*)
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	PochodzenieEtap = @5";

            var i = baza.PolDajInt(sql, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, 
                pPochodzenieEtap, DbType.AnsiString,pPochodzenieEtap.Length);
            return i > 0;
        }

        public static KPWyplatySkladniki DajObiektDlaSkladnika(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, Int32 nrEwid, 
            string kodSkl, string nrUmowy = "")
        {
            // TOP(1) is used with no ORDER BY, so when several rows match, the query itself does
            // not fix which one is returned.
            var sql = @"SELECT	TOP(1) *
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	KodSkPl = @6";

            // The contract filter is added only for a non-empty nrUmowy. With the default "" the
            // lookup ignores the contract number.
            if(!String.IsNullOrEmpty(nrUmowy))
            {
                // The leading space keeps the appended clause apart from the preceding @6.
                sql += " AND NrUmowy  = @7";
            }
            
            // The eighth triple is supplied in every case, but the SQL text refers to @7 only when
            // the clause above was added. A null nrUmowy would be bound as DBNull with size 1, but
            // null never reaches the clause because IsNullOrEmpty skips it.
            var dt = baza.PolDajDT_DA(sql, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, 
                nrEwid, DbType.Int32, 4, kodSkl, DbType.AnsiString, kodSkl.Length , nrUmowy ?? (Object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length);
            // Stays null when nothing matches, so callers must check for null.
            KPWyplatySkladniki wyplataSkladnika = null;
            if(dt.Rows.Count>0)
            {
                // When rows are found, only the first one (the single TOP(1) row) is converted.
                wyplataSkladnika = DataRow2KPWyplatySkladniki(dt.Rows[0]);
            }

            return wyplataSkladnika;
        }

        /// <summary>
        /// Returns every matching row for the employee and component as objects. It returns null,
        /// not an empty array, when none match.
        /// </summary>
        public static KPWyplatySkladniki[] DajObiektyDlaSkladnika(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, Int32 nrEwid, string kodSkl)
        {
            var sql = @"SELECT *
FROM	KPWyplatySkladniki
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND	KodSkPl = @6";

            // Same filter and bindings as DajObiektDlaSkladnika, but with no TOP and no contract
            // clause.
            var dt = baza.PolDajDT_DA(sql, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2, 
                nrEwid, DbType.Int32, 4, kodSkl, DbType.AnsiString, kodSkl.Length);
            KPWyplatySkladniki[] tab = null; 
            // The array is built only when rows exist. For example, three matching rows give an
            // array of length 3, and zero rows leave tab null.
            if(dt.Rows.Count>0)
            {
                // Each row is converted in the table's order through DataRow2KPWyplatySkladniki,
                // and ToArray materialises the results before the method returns.
                tab = dt.AsEnumerable().Select(rw_ => DataRow2KPWyplatySkladniki(rw_)).ToArray();
            }
            return tab;
        }
    }
}
