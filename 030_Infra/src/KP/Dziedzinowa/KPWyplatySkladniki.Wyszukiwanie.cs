/*
 * Reads payroll-list component rows from the KPWyplatySkladniki table through the shared static
 * baza helper, each method sending one parameterised SQL query whose positional parameters @0, @1
 * and so on are passed as value, DbType and size triples. The DataSet methods fill a table named
 * KPWyplatySkladniki in the caller's DataSet, set a six-column primary key on it and return that
 * same DataSet. The scalar methods return a sum, a highest item number or a latest absence end
 * date. The DajObiekt variants turn the first matching row into an object, or return null when
 * nothing matches. Several queries leave out rows tied to an absence whose KPAbsenc record is not
 * marked with anulowanie 0.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Standardy;


namespace Infra.KP.Dziedzinowa
{
    public partial class KPWyplatySkladniki : IKlasaDziedzinowa
    {
        // ----------------------- PO RODZAJACH SELECCOW ---------------------
        public static System.Data.DataSet DajWszystkoOkresORokMiesRejestrLPNrListy(System.Data.DataSet ds, int okresO, int rok, int mies, char rejestrLP, int nrListy)
        {
            // Loads every column of the components on one list, identified by period, year, month,
            // register and list number, into the KPWyplatySkladniki table of ds; the fill must
            // create or reuse that table, because the next line looks it up by name.
            baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, idPozycjiLP, nrEwid, nrUmowyWyplaty, typUmowy, nrUmowy, podstDodat, kodSkPl, opisPzycji, wartoscLP, nrAbsencji, nrZasilku, okresAbsOd, okresAbsDo, rokNalezny, mcNalezny, kwartalNalezny, syWaluty, kursDoWalutyBilansowej, wartoscBilansowa, kursDoWalutyLP, wartoscWalutyLP, symbDokPlac, nrDokumZrodlo, pochodzenieEtap, kolejnoscObliczania, kolejnoscPotracania, iloscDniPracy, dniRobAbsencji, godzRobAbsencji, indeksK, oper, dataCzas from KPWyplatySkladniki where OkresO=@0 and RokObrach=@1 and McObrach=@2 and RejestrLP=@3 and NrListy=@4", "KPWyplatySkladniki", ds,
                    okresO, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, nrListy, DbType.Int32, 4);
            // The key is OkresO, RejestrLP, RokObrach, McObrach, NrListy and IdPozycjiLP, which
            // lets callers find rows by key; setting it throws if the loaded rows repeat a key.
            // The column names differ in case from the select list, and the lookup still works
            // because DataColumnCollection matches names case-insensitively when only one column
            // has that name.
            ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatySkladniki"].Columns["OkresO"], ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"], ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"], ds.Tables["KPWyplatySkladniki"].Columns["McObrach"], ds.Tables["KPWyplatySkladniki"].Columns["NrListy"], ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"] };
            return ds;
        }


        /// <summary>
        /// Zwraca sumę wartości z podanego pola wyplata skladniki na podstawie podanych parametrów
        /// </summary>
        public static decimal DajSumaWartscDlaNrEwidRokMiesRejestrLPNrListyKodSkl(System.Data.DataSet ds, int nrEwid, int rok, int mies, char rejestrLP, int nrListy, string kodSkl)
        {
            // Sums WartoscLP for one employee, list and component code. A row with no absence
            // number is always counted. A row with an absence number counts only when its matching
            // KPAbsenc row has anulowanie equal to 0, so rows whose absence is missing or has any
            // other value are dropped. Example: rows of 100.50 and 20, plus 30 on a cancelled
            // absence, sum to 120.50. kodSkl must not be null, since its Length is read.
            DataTable tabelaPomocniczaZsumaDlaNEW =
                                             baza.PolDajDT_DA("select Sum(WartoscLP) from KPWyplatySkladniki k where k.NrEwid=@0 and k.RokObrach=@1 and k.McObrach=@2 and k.RejestrLP=@3 and k.NrListy=@4 AND k.KodSkPl=@5 AND (k.NrAbsencji is null OR (select a.anulowanie from KPAbsenc a where a.TypUmowy=k.TypUmowy AND a.NrEwid=k.NrEwid AND a.NrAbsencji=k.nrAbsencji)=0)", nrEwid, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, nrListy, DbType.Int32, 4, kodSkl, DbType.String, kodSkl.Length);
            try
            {
                // The aggregate comes back as one cell that is parsed from text in the current
                // culture. When no rows match, SUM gives NULL, and its text cannot be parsed as a
                // number.
                return Convert.ToDecimal(tabelaPomocniczaZsumaDlaNEW.Rows[0][0].ToString());
            }
            catch
            {
                // Any failure in reading or parsing the cell, including the NULL sum of an empty
                // match, is reported as 0, so callers cannot tell "no rows" from a real zero.
                return 0;
            }
        }

        /// <summary>
        /// Returns the rows of one list that carry the given component code, using the same absence
        /// filter as the sum above; kodSkl must not be null.
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresORokMiesRejestrLPNrListyKodSkl(System.Data.DataSet ds, int okresO, int rok, int mies, char rejestrLP, int nrListy, string kodSkl)
        {
            // Columns are qualified with the alias k because the absence subquery also names
            // TypUmowy, NrEwid and NrAbsencji from KPAbsenc.
            baza.PolDajDS_DA("select k.okresO, k.rejestrLP, k.rokObrach, k.mcObrach, k.nrListy, k.idPozycjiLP, k.nrEwid, k.nrUmowyWyplaty, k.typUmowy, k.nrUmowy, k.podstDodat, k.kodSkPl, k.opisPzycji, k.wartoscLP, k.nrAbsencji, k.nrZasilku, k.okresAbsOd, k.okresAbsDo, k.rokNalezny, k.mcNalezny, k.kwartalNalezny, k.syWaluty, k.kursDoWalutyBilansowej, k.wartoscBilansowa, k.kursDoWalutyLP, k.wartoscWalutyLP, k.symbDokPlac, k.nrDokumZrodlo, k.pochodzenieEtap, k.kolejnoscObliczania, k.kolejnoscPotracania, k.iloscDniPracy, k.dniRobAbsencji, k.godzRobAbsencji, k.indeksK, k.oper, k.dataCzas from KPWyplatySkladniki k where k.OkresO=@0 and k.RokObrach=@1 and k.McObrach=@2 and k.RejestrLP=@3 and k.NrListy=@4 AND k.KodSkPl=@5 AND (k.NrAbsencji is null OR (select a.anulowanie from KPAbsenc a where a.TypUmowy=k.TypUmowy AND a.NrEwid=k.NrEwid AND a.NrAbsencji=k.nrAbsencji)=0)", "KPWyplatySkladniki", ds,
                    okresO, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, nrListy, DbType.Int32, 4, kodSkl, DbType.String, kodSkl.Length);
            // Same six-column key as in the other DataSet methods, set after the fill so the table
            // and its columns exist.
            ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatySkladniki"].Columns["OkresO"], ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"], ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"], ds.Tables["KPWyplatySkladniki"].Columns["McObrach"], ds.Tables["KPWyplatySkladniki"].Columns["NrListy"], ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"] };
            return ds;
        }

        /// <summary>
        /// Sends the same query and parameters as the previous method, so both return the same rows
        /// for the same arguments.
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresORokMiesRejestrLPNrListyKodSklBezAnulowanychAbsencji(System.Data.DataSet ds, int okresO, int rok, int mies, char rejestrLP, int nrListy, string kodSkl)
        {
            baza.PolDajDS_DA("select k.okresO, k.rejestrLP, k.rokObrach, k.mcObrach, k.nrListy, k.idPozycjiLP, k.nrEwid, k.nrUmowyWyplaty, k.typUmowy, k.nrUmowy, k.podstDodat, k.kodSkPl, k.opisPzycji, k.wartoscLP, k.nrAbsencji, k.nrZasilku, k.okresAbsOd, k.okresAbsDo, k.rokNalezny, k.mcNalezny, k.kwartalNalezny, k.syWaluty, k.kursDoWalutyBilansowej, k.wartoscBilansowa, k.kursDoWalutyLP, k.wartoscWalutyLP, k.symbDokPlac, k.nrDokumZrodlo, k.pochodzenieEtap, k.kolejnoscObliczania, k.kolejnoscPotracania, k.iloscDniPracy, k.dniRobAbsencji, k.godzRobAbsencji, k.indeksK, k.oper, k.dataCzas from KPWyplatySkladniki k where k.OkresO=@0 and k.RokObrach=@1 and k.McObrach=@2 and k.RejestrLP=@3 and k.NrListy=@4 AND k.KodSkPl=@5 AND (k.NrAbsencji is null OR (select a.anulowanie from KPAbsenc a where a.TypUmowy=k.TypUmowy AND a.NrEwid=k.NrEwid AND a.NrAbsencji=k.nrAbsencji)=0)", "KPWyplatySkladniki", ds,
                    okresO, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, nrListy, DbType.Int32, 4, kodSkl, DbType.String, kodSkl.Length);
            ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatySkladniki"].Columns["OkresO"], ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"], ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"], ds.Tables["KPWyplatySkladniki"].Columns["McObrach"], ds.Tables["KPWyplatySkladniki"].Columns["NrListy"], ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"] };
            return ds;
        }

        /// <summary>
        /// Loads one component code across every period, register and list of the given year and
        /// month, with no absence filter. Rows from several lists can share the table because the
        /// key includes the list fields.
        /// </summary>
        public static System.Data.DataSet DajWszystkoRokMiesKodSkl(System.Data.DataSet ds, int rok, int mies, string kodSkl)
        {
            // kodSkl must not be null, since its Length sets the parameter size.
            baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, idPozycjiLP, nrEwid, nrUmowyWyplaty, typUmowy, nrUmowy, podstDodat, kodSkPl, opisPzycji, wartoscLP, nrAbsencji, nrZasilku, okresAbsOd, okresAbsDo, rokNalezny, mcNalezny, kwartalNalezny, syWaluty, kursDoWalutyBilansowej, wartoscBilansowa, kursDoWalutyLP, wartoscWalutyLP, symbDokPlac, nrDokumZrodlo, pochodzenieEtap, kolejnoscObliczania, kolejnoscPotracania, iloscDniPracy, dniRobAbsencji, godzRobAbsencji, indeksK, oper, dataCzas from KPWyplatySkladniki where RokObrach=@0 and McObrach=@1 and KodSkPl=@2", "KPWyplatySkladniki", ds,
                    rok, DbType.Int32, 4, mies, DbType.Int32, 4, kodSkl, DbType.String, kodSkl.Length);
            ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatySkladniki"].Columns["OkresO"], ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"], ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"], ds.Tables["KPWyplatySkladniki"].Columns["McObrach"], ds.Tables["KPWyplatySkladniki"].Columns["NrListy"], ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"] };
            return ds;
        }

        /// <summary>
        /// Dla podanego okresu, roku, miesiąca, rejestru i numeru listy pracownika, oraz klucza kosztów zwraca dataset
        /// </summary>
        public static System.Data.DataSet DajWszystkoOkresORokMiesRejestrLPKodSklNrlistyKluczKosztow(System.Data.DataSet ds, int okresO, int rok, int mies, char rejestrLP, int nrListy, string kluczKosztow)
        {
            // Keeps the rows of one list whose component code has at least one KPOpisKlZal entry
            // under the given key, found by a correlated count. Rows are sorted by employee, then
            // component code, then item number, and that order carries into the filled table if it
            // was empty. kluczKosztow must not be null.
            baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, idPozycjiLP, nrEwid, nrUmowyWyplaty, typUmowy, nrUmowy, podstDodat, kodSkPl, opisPzycji, wartoscLP, nrAbsencji, nrZasilku, okresAbsOd, okresAbsDo, rokNalezny, mcNalezny, kwartalNalezny, syWaluty, kursDoWalutyBilansowej, wartoscBilansowa, kursDoWalutyLP, wartoscWalutyLP, symbDokPlac, nrDokumZrodlo, pochodzenieEtap, kolejnoscObliczania, kolejnoscPotracania, iloscDniPracy, dniRobAbsencji, godzRobAbsencji, indeksK, oper, dataCzas from KPWyplatySkladniki where OkresO=@0 and RokObrach=@1 and McObrach=@2 and RejestrLP=@3 and nrListy=@4 and (select COUNT(*) from KPOpisKlZal where KodSkl=KodSkPl and KodKlucza=@5)>0 order by NrEwid asc, KodSkPl asc, IdPozycjiLP asc", "KPWyplatySkladniki", ds,
                    okresO, DbType.Int32, 4, rok, DbType.Int32, 4, mies, DbType.Int32, 4, rejestrLP, DbType.StringFixedLength, 1, nrListy, DbType.Int32, 4, kluczKosztow, DbType.String, kluczKosztow.Length);
            // The sort order does not affect the key; the six-column key is set the same way as in
            // the other DataSet methods.
            ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatySkladniki"].Columns["OkresO"], ds.Tables["KPWyplatySkladniki"].Columns["RejestrLP"], ds.Tables["KPWyplatySkladniki"].Columns["RokObrach"], ds.Tables["KPWyplatySkladniki"].Columns["McObrach"], ds.Tables["KPWyplatySkladniki"].Columns["NrListy"], ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"] };
            return ds;
        }

        public static int DajMaxIdPozycjiLP(int pOkresO, char pRejestrLP, int pRokObrach, int pMcObrach, int pNrListy)
        {
            // MAX gives the highest item number on the list. An empty list yields NULL, which
            // isnull turns into 0. Query errors are passed on to the caller.
            return baza.PolDajInt("select isnull(max(IdPozycjiLP),0) from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4", pOkresO, DbType.Int16, 16, pRejestrLP, DbType.StringFixedLength, 1, pRokObrach, DbType.Int16, 16, pMcObrach, DbType.Int16, 16, pNrListy, DbType.Int16, 16);
        }

        public static DateTime? DajOstatniaDateRozliczonaDlaNrAbsencji(char typUmowy, int nrEwid, int nrAbsencji)
        {
            // MAX always returns exactly one row. Its value is NULL when the absence has no
            // component rows or all of their OkresAbsDo values are NULL.
            string sql = "SELECT\tMAX(OkresAbsDo)\r\nFROM\tKPWyplatySkladniki\r\nWHERE\tTypUmowy = @0\r\n\tAND\tNrEwid = @1\r\n\tAND\tNrAbsencji = @2";

            DateTime? vRet = null;
            // The reader is disposed by the using block before the value is returned, so nothing
            // stays open for the caller.
            using (System.Data.IDataReader r = baza.PolDajDataReader(sql, typUmowy, System.Data.DbType.AnsiStringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, nrAbsencji, System.Data.DbType.Int32, 4))
            {
                // Checking for DBNull first keeps GetDateTime from throwing. Example: rows ending
                // on two different days give the later day, and no rows give null.
                if (r.Read() && !r.IsDBNull(0))
                {
                    vRet = r.GetDateTime(0);
                }
            }
            return vRet;
        }

        /// <summary>
        /// Wyszukiwanie jednego rekordu na podstawie podanych pol i zwracanie go w postaci obiektu KPWyplatySkladniki.
        /// </summary>
        public static KPWyplatySkladniki DajObiekt(Nullable<int> okresO, Nullable<char> rejestrLP, Nullable<int> rokObrach, Nullable<int> mcObrach, Nullable<int> nrListy, string OpisPzycji, Nullable<int> pNrEwid, string pNrUmowyWyplaty, string pKodSkladnika)
        {
            // Matches on nine fields, including the item description, employee and payout contract
            // number. A null argument is sent as DBNull.Value. Only the first row is used, and
            // with no ORDER BY, which row that is among several matches is left to the database.
            System.Data.DataTable tabelaPomocnicza = baza.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, idPozycjiLP, nrEwid, nrUmowyWyplaty, typUmowy, nrUmowy, podstDodat, kodSkPl, opisPzycji, wartoscLP, nrAbsencji, nrZasilku, okresAbsOd, okresAbsDo, rokNalezny, mcNalezny, kwartalNalezny, syWaluty, kursDoWalutyBilansowej, wartoscBilansowa, kursDoWalutyLP, wartoscWalutyLP, symbDokPlac, nrDokumZrodlo, pochodzenieEtap, kolejnoscObliczania, kolejnoscPotracania, iloscDniPracy, dniRobAbsencji, godzRobAbsencji, indeksK, oper, dataCzas from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND OpisPzycji=@5 and NrEwid=@6 and NrUmowyWyplaty=@7 and KodSkPl=@8", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, (object)rokObrach ?? DBNull.Value, DbType.Int16, rokObrach == null ? 1 : 2, (object)mcObrach ?? DBNull.Value, DbType.Int16, mcObrach == null ? 1 : 2, (object)nrListy ?? DBNull.Value, DbType.Int16, nrListy == null ? 1 : 2, (object)OpisPzycji ?? DBNull.Value, DbType.AnsiString, OpisPzycji == null ? 1 : OpisPzycji.Length, (object)pNrEwid ?? DBNull.Value, DbType.Int32, pNrEwid == null ? 1 : 2, (object)pNrUmowyWyplaty ?? DBNull.Value, DbType.AnsiString, pNrUmowyWyplaty == null ? 1 : pNrUmowyWyplaty.Length, (object)pKodSkladnika ?? DBNull.Value, DbType.AnsiString, pKodSkladnika == null ? 1 : pKodSkladnika.Length);
            KPWyplatySkladniki obiekt = null;
            // An empty result leaves obiekt null, so callers must check for null before use.
            if (tabelaPomocnicza.Rows.Count > 0)
            {
                obiekt = DataRow2KPWyplatySkladniki(tabelaPomocnicza.Rows[0]);
            }
            return obiekt;
        }

        /// <summary>
        /// Wyszukiwanie jednego rekordu na podstawie podanych pol i zwracanie go w postaci obiektu KPWyplatySkladniki.
        /// </summary>
        public static KPWyplatySkladniki DajObiektEtap(Nullable<int> okresO, Nullable<char> rejestrLP, Nullable<int> rokObrach, Nullable<int> mcObrach, Nullable<int> nrListy, Nullable<int> pNrEwid, string pNrUmowyWyplaty, string pPochodzenieEtap)
        {
            // Looks up a row by list, employee, payout contract number and PochodzenieEtap instead
            // of by component code. pPochodzenieEtap has no null handling here, so a null value
            // throws when its Length is read.
            System.Data.DataTable tabelaPomocnicza = baza.PolDajDT_DA("select * from KPWyplatySkladniki where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 and NrUmowyWyplaty=@6 and PochodzenieEtap=@7", (object)okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, (object)rejestrLP ?? DBNull.Value, DbType.StringFixedLength, rejestrLP == null ? 1 : 1, (object)rokObrach ?? DBNull.Value, DbType.Int16, rokObrach == null ? 1 : 2, (object)mcObrach ?? DBNull.Value, DbType.Int16, mcObrach == null ? 1 : 2, (object)nrListy ?? DBNull.Value, DbType.Int16, nrListy == null ? 1 : 2, (object)pNrEwid ?? DBNull.Value, DbType.Int32, pNrEwid == null ? 1 : 2, (object)pNrUmowyWyplaty ?? DBNull.Value, DbType.AnsiString, pNrUmowyWyplaty == null ? 1 : pNrUmowyWyplaty.Length, pPochodzenieEtap, DbType.AnsiString, pPochodzenieEtap.Length);
            KPWyplatySkladniki obiekt = null;
            if (tabelaPomocnicza.Rows.Count > 0)
            {
                obiekt = DataRow2KPWyplatySkladniki(tabelaPomocnicza.Rows[0]);
            }
            return obiekt;
        }

        /// <summary>
        /// Wyszukiwanie jednego rekordu na podstawie podanych pol i zwracanie go w postaci obiektu KPWyplatySkladniki.
        /// </summary>
        public static KPWyplatySkladniki DajObiekt(int pOkresO, char pRejestrLP, int pRokObrach, int pMiesObrach, int pNrListy, int pNrEwid, string pNrUmowy, string pKodSkPl)
        {
            // Unlike the nullable overload, this one filters on NrUmowy rather than NrUmowyWyplaty
            // and ignores the description. pNrUmowy and pKodSkPl must not be null, since their
            // lengths set the parameter sizes. Only the first row returned is converted.
            System.Data.DataTable tabelaPomocnicza = baza.PolDajDT_DA("select * from KPWyplatySkladniki where Okreso=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and NrEwid=@5 AND NrUmowy=@6 AND KodSkPl=@7", pOkresO, DbType.Int16, 16, pRejestrLP, DbType.StringFixedLength, 1, pRokObrach, DbType.Int16, 16, pMiesObrach, DbType.Int16, 16, pNrListy, DbType.Int16, 16, pNrEwid, DbType.Int32, 32, pNrUmowy, DbType.AnsiString, pNrUmowy.Length, pKodSkPl, DbType.AnsiString, pKodSkPl.Length);
            KPWyplatySkladniki obiekt = null;
            if (tabelaPomocnicza.Rows.Count > 0)
            {
                obiekt = DataRow2KPWyplatySkladniki(tabelaPomocnicza.Rows[0]);
            }
            return obiekt;
        }
    }
}
