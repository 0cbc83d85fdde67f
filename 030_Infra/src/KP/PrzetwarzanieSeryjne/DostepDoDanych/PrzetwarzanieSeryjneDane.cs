/*
 * Reads and writes data for serial processing of contracts and employee documents. Each query
 * method builds a SQL query over KPKHP, KPDokPrac and related tables. It runs the query through
 * the injected DostepBd with PolDajDS_DA, filling the named table of a new typed dataset, and
 * returns that dataset. Query placeholders @0, @1 and so on are supplied as value, DbType and size
 * triples in the same order. Parameter and dictionary methods delegate to the XKP, GarmeTor and
 * Slowniki classes. The only shared state is the database access object.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infra.Bazy;

using XKP = Infra.GarmeTor.XKP;
using Infra.KP.PrzetwarzanieSeryjne.Model;

namespace Infra.KP.PrzetwarzanieSeryjne.DostepDoDanych
{
    /// <summary>
    /// Klasa zawiera metody pozwalające na odczyt i modyfikację danych w bazie danych
    /// </summary>
    public class PrzetwarzanieSeryjneDane : IPrzetwarzanieSeryjneDane
    {
        /// <summary>
        /// Database access used by every query method; it is not checked in the constructor, so a
        /// null value only fails with a NullReferenceException at the first query.
        /// </summary>
        private DostepBd baza;

        #region Konstruktor klasy PrzetwarzanieSeryjneDane
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        public PrzetwarzanieSeryjneDane(DostepBd baza)
        {
            this.baza =  baza;
        }
        #endregion

        /// <summary>
        /// Metoda pobiera listę zmian umów bez dokumentu, spełniających zadane kryteria wyboru
        /// </summary>
        /// <param name="typZmiany">Typ zmiany w KHP</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="dataOd">Data od</param>
        /// <param name="dataDo">Data do</param>
        /// <returns>Zbiór danych z danymi osób zatrudnionych</returns>
        public DSNowyDokumentUmowy DajDSNowyDokumentUmowy(string typZmiany, string typUmowy, DateTime dataOd, DateTime dataDo)
        {
            DSNowyDokumentUmowy ds = new DSNowyDokumentUmowy();
            // The inner query picks KPKHP changes of the given change and contract type, dated
            // inclusively between the two dates, that have no matching KPDokPrac row (the left
            // join leaves SymbolDok null). KodUmowy comes from the latest 'U' change on or before
            // the change date, and SysWynagr from the latest 'U', 'A' or 'P' change. For example,
            // with U on day 1, A on day 10 and the selected change on day 20, KodUmowy comes from
            // day 1 and SysWynagr from day 10. The outer join to KPZDokU yields an empty symbol
            // when nothing matches.
            string zapytanie = @"SELECT KHP.NrEwid, KHP.TypUmowy, KHP.NrUmowy, KHP.DataZmiany, KHP.TypZmiany, KHP.KodUmowy, KHP.SysWynagr, COALESCE(DokU.SymbolDok, '') KPZDokUSymbolDok
FROM 
(
	SELECT KHP.NrEwid, KHP.TypUmowy, KHP.NrUmowy, KHP.DataZmiany, KHP.TypZmiany, KHPKodUmowy.KodUmowy, KHPSysWynagr.SysWynagr
	FROM KPKHP KHP
		LEFT OUTER JOIN KPDokPrac DokPrac ON 
			KHP.NrEwid = DokPrac.NrEwid
			AND KHP.TypUmowy = DokPrac.TypUmowy
			AND KHP.NrUmowy = DokPrac.NrUmowy
			AND KHP.TypZmiany = DokPrac.TypDok
			AND KHP.DataZmiany = DokPrac.DataDokumentu
		LEFT OUTER JOIN KPKHP KHPKodUmowy ON
			KHP.NrEwid = KHPKodUmowy.NrEwid
			AND KHP.TypUmowy = KHPKodUmowy.TypUmowy
			AND KHP.NrUmowy = KHPKodUmowy.NrUmowy
			AND KHPKodUmowy.DataZmiany = (SELECT MAX(DataZmiany)
										  FROM KPKHP KHPWew
										  WHERE KHPWew.NrEwid = KHP.NrEwid
											AND KHPWew.TypUmowy = KHP.TypUmowy
											AND KHPWew.NrUmowy = KHP.NrUmowy
											AND KHPWew.DataZmiany <= KHP.DataZmiany
											AND KHPWew.TypZmiany IN ('U'))
		LEFT OUTER JOIN KPKHP KHPSysWynagr ON
			KHP.NrEwid = KHPSysWynagr.NrEwid
			AND KHP.TypUmowy = KHPSysWynagr.TypUmowy
			AND KHP.NrUmowy = KHPSysWynagr.NrUmowy
			AND KHPSysWynagr.DataZmiany = (SELECT MAX(DataZmiany)
										  FROM KPKHP KHPWew
										  WHERE KHPWew.NrEwid = KHP.NrEwid
											AND KHPWew.TypUmowy = KHP.TypUmowy
											AND KHPWew.NrUmowy = KHP.NrUmowy
											AND KHPWew.DataZmiany <= KHP.DataZmiany
											AND KHPWew.TypZmiany IN ('U', 'A', 'P'))
	WHERE KHP.TypZmiany = @0
			AND KHP.TypUmowy = @1
			AND KHP.DataZmiany BETWEEN @2 AND @3
			AND DokPrac.SymbolDok IS NULL
) KHP
LEFT OUTER JOIN KPZDokU DokU ON
	KHP.TypUmowy = DokU.TypUmowy
	AND KHP.KodUmowy = DokU.KodUmowy
	AND KHP.SysWynagr = DokU.SysWynagr
	AND KHP.TypZmiany = DokU.TypDok
ORDER BY NrEwid, NrUmowy, DataZmiany";
            // Triples fill @0 to @3 in order; typZmiany.Length and typUmowy.Length throw before
            // any query runs if either string is null.
            baza.PolDajDS_DA(zapytanie, ds.KPKHP.TableName, ds, typZmiany, DbType.AnsiString, typZmiany.Length, typUmowy, DbType.AnsiString, typUmowy.Length, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);
            return ds;
        }


        /// <summary>
        /// Metoda pobiera listę zmian umów z dokumentami, spełniających zadane kryteria wyboru
        /// </summary>
        /// <param name="typZmiany">Typ zmiany w KHP</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="dataOd">Data od</param>
        /// <param name="dataDo">Data do</param>
        /// <param name="czyZaakceptowane">Czy dokumenty zaakceptowane i zablokowane do edycji</param>
        /// <returns>Zbiór danych z danymi osób zatrudnionych</returns>
        public DSDokumentUmowy DajDSDokumentUmowy(string typZmiany, string typUmowy, DateTime dataOd, DateTime dataDo, bool czyZaakceptowane)
        {
            DSDokumentUmowy ds = new DSDokumentUmowy();
            // The inner join keeps only changes that already have a document of the same type and
            // date. BlokadaEdycji = @4 makes true return locked documents and false the unlocked
            // ones.
            string zapytanie = @"SELECT KHP.NrEwid, KHP.TypUmowy, KHP.NrUmowy, KHP.DataZmiany, KHP.TypZmiany, DokPrac.TypDok KPDokPracTypDok, DokPrac.NazwaDok KPDokPracNazwaDok
FROM KPKHP KHP
	INNER JOIN KPDokPrac DokPrac ON 
		KHP.NrEwid = DokPrac.NrEwid
		AND KHP.TypUmowy = DokPrac.TypUmowy
		AND KHP.NrUmowy = DokPrac.NrUmowy
		AND KHP.TypZmiany = DokPrac.TypDok
		AND KHP.DataZmiany = DokPrac.DataDokumentu
WHERE KHP.TypZmiany = @0
		AND KHP.TypUmowy = @1
		AND KHP.DataZmiany BETWEEN @2 AND @3
		AND DokPrac.BlokadaEdycji = @4";
            // The fifth triple supplies the boolean for @4 with size 1.
            baza.PolDajDS_DA(zapytanie, ds.KPKHP.TableName, ds, typZmiany, DbType.AnsiString, typZmiany.Length, typUmowy, DbType.AnsiString, typUmowy.Length, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4, czyZaakceptowane, DbType.Boolean, 1);
            return ds;
        }

        /// <summary>
        /// Metoda pobiera dokumenty stażu pracy spełniające zadane kryteria
        /// </summary>
        /// <param name="podstDodat">Ewentualnie podstawa dodatkowa</param>
        /// <param name="rodzajStazu">Rodzaj stażu</param>
        /// <param name="dataOd">Data od</param>
        /// <param name="dataDo">Data do</param>
        /// <param name="czyZaakceptowane">Czy zaakceptowane</param>
        /// <returns>Zbiór dokumentów stażu pracy</returns>
        public DSDokumentStazu DajDSDokumentStazu(string podstDodat, int rodzajStazu, DateTime dataOd, DateTime dataDo, bool czyZaakceptowane)
        {
            DSDokumentStazu ds = new DSDokumentStazu();
            // Only documents of type 'S' on contracts of type '1' are selected, joined by employee
            // and contract number to KPUPStaz and KPKUPIC. A contract with several matching
            // KPUPStaz or KPKUPIC rows yields its document once per combination. RodzStazu,
            // NrTablicySt and DataCiagl are unqualified, so they are resolved from the joined
            // tables.
            string zapytanie = @"SELECT	KPDokPrac.NrEwid, KPDokPrac.TypUmowy, KPDokPrac.NrUmowy, KPDokPrac.DataDokumentu, KPDokPrac.SymbolDok, KPDokPrac.NazwaDok, RodzStazu, NrTablicySt, DataCiagl
FROM	KPDokPrac
INNER JOIN KPUPStaz
	ON	KPDokPrac.NrEwid = KPUPStaz.NrEwid
	AND	KPDokPrac.TypUmowy = KPUPStaz.TypUmowy
	AND	KPDokPrac.NrUmowy = KPUPStaz.NrUmowy
INNER JOIN	KPKUPIC
	ON	KPDokPrac.NrEwid = KPKUPIC.NrEwid
	AND	KPDokPrac.TypUmowy = KPKUPIC.TypUmowy
	AND	KPDokPrac.NrUmowy = KPKUPIC.NrUmowy
WHERE	KPKUPIC.TypUmowy = '1'
	AND	KPKUPIC.PodstDodat = @0
	AND	KPUPStaz.RodzStazu= @1
	AND	KPDokPrac.DataDokumentu BETWEEN @2 AND @3
	AND	KPDokPrac.TypDok = 'S'
	AND KPDokPrac.BlokadaEdycji = @4";
            // rodzajStazu is passed as Int32 with size 4; a null podstDodat throws on Length
            // before the query.
            baza.PolDajDS_DA(zapytanie, ds.KPDokPrac.TableName, ds, podstDodat, DbType.AnsiString, podstDodat.Length, rodzajStazu, DbType.Int32, 4, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4, czyZaakceptowane, DbType.Boolean, 1);
            return ds;
        }

        /// <summary>
        /// Metoda pobiera wartość parametru dostępnego w programie KPW
        /// </summary>
        /// <param name="syParam">Symbol parametru</param>
        /// <returns>Parametr dostępny w programie KPW</returns>
        public string DajParametrKP(string syParam)
        {
            // The period is always the fixed XKPConst.KPParGlobOkresO, so only the symbol varies
            // between calls.
            XKP.Dziedzinowa.KPParGlob kpParam = XKP.Dziedzinowa.KPParGlob.DajObiekt(XKP.XKPConst.KPParGlobOkresO, syParam);
            // A missing parameter gives null rather than an exception, so callers must handle
            // null.
            if (kpParam != null)
            {
                return kpParam.tekstParam;
            }
            return null;
        }

        /// <summary>
        /// Metoda zapisuje parametr programu KPW
        /// </summary>
        /// <param name="parametr"></param>
        public void ZapiszParametrKP(XKP.Dziedzinowa.KPParGlob parametr)
        {
            // Saving is delegated entirely to the parameter object's Dopisz; no checks are made
            // here, and a null argument throws.
            parametr.Dopisz();
        }

        /// <summary>
        /// Metoda pobiera wartość parametru globalnego
        /// </summary>
        /// <param name="okresO">Okres</param>
        /// <param name="syParam">Symbol parametru</param>
        /// <returns>Wartość parametru globalnego</returns>
        public string DajParametrGlob(int okresO, string syParam)
        {
            // Unlike DajParametrKP, the period comes from the caller and the lookup uses XParGlob;
            // null is returned when nothing is found.
            GarmeTor.XParGlob kpParam = GarmeTor.XParGlob.DajObiekt(okresO, syParam);
            if (kpParam != null)
            {
                return kpParam.tekstParam;
            }
            return null;
        }

        /// <summary>
        /// Metoda pobiera dokumenty do akceptacji
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="komorka">Komórka organizacyjna</param>
        /// <param name="dataOd">Data od</param>
        /// <param name="dataDo">Data do</param>
        /// <returns>Dokumenty wymagające akceptacji</returns>
        public DSAkceptacjaDokumentow DajDSAkceptacjaDokumentow(string typUmowy, string komorka, DateTime dataOd, DateTime dataDo)
        {
            DSAkceptacjaDokumentow ds = new DSAkceptacjaDokumentow();
            // Only documents with BlokadaEdycji = 0 are returned. The inner join to XKOP,
            // restricted to dictionary symbol @4, drops documents whose employee has no XKOP row.
            // Komorka is taken from the latest 'U' or 'A' change on or before the document date.
            // For example, with U on day 1 in one unit and A on day 15 in another, a document
            // dated day 20 is matched against the day 15 unit. A document with no such change has
            // a null Komorka and is excluded.
            string zapytanie = @"SELECT DokPrac.TypDok, DokPrac.SymbolDok, DokPrac.NazwaDok, DokPrac.TypUmowy, DokPrac.NrEwid, DokPrac.NrUmowy, DokPrac.Rok, DokPrac.SymbolDziennika, DokPrac.LpDok, DokPrac.DataDokumentu, DokPrac.DataUtworzenia, DokPrac.Data1Druk, DokPrac.DataDruk, DokPrac.DataAkcept, DokPrac.DataBlokowania, DokPrac.DataPrzekazania, DokPrac.BlokadaEdycji, DokPrac.OperAkcept, DokPrac.Komentarz, DokPrac.OpisDok, DokPrac.Oper, DokPrac.DataCzas, XKOP.Nazwisko XKOPNazwisko, XKOP.Imie1 XKOPImie1, XKOP.Imie2 XKOPImie2
FROM KPDokPrac DokPrac
	JOIN XKOP ON XKOP.SySlow = @4
			AND XKOP.NrEwid = DokPrac.NrEwid
	LEFT OUTER JOIN KPKHP KHP ON KHP.NrEwid = DokPrac.NrEwid
			AND KHP.TypUmowy = DokPrac.TypUmowy
			AND KHP.NrUmowy = DokPrac.NrUmowy
			AND KHP.DataZmiany = (SELECT MAX(DataZmiany)
								  FROM KPKHP KHPWew
								  WHERE KHPWew.NrEwid = DokPrac.NrEwid
									AND KHPWew.TypUmowy = DokPrac.TypUmowy
									AND KHPWew.NrUmowy = DokPrac.NrUmowy
									AND KHPWew.DataZmiany <= DokPrac.DataDokumentu
									AND KHPWew.TypZmiany IN ('U', 'A'))
WHERE DokPrac.TypUmowy = @0
	AND KHP.Komorka IS NOT NULL
	AND KHP.Komorka = @1
	AND DokPrac.DataDokumentu BETWEEN @2 AND @3
	AND DokPrac.BlokadaEdycji = 0";
            // @4 appears first in the SQL but is passed last, after the four filter triples; its
            // size is the length of XKPConst.SymbolXNagObEw.
            baza.PolDajDS_DA(zapytanie, ds.KPDokPrac.TableName, ds, typUmowy, DbType.AnsiString, typUmowy.Length, komorka, DbType.AnsiString, komorka.Length, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4, XKP.XKPConst.SymbolXNagObEw, DbType.AnsiString, XKP.XKPConst.SymbolXNagObEw.Length);
            return ds;
        }

        /// <summary>
        /// Metoda pobiera komórki organizacyjne
        /// </summary>
        /// <returns>Komórki organizacyjne</returns>
        public Slowniki.KPSlKOrg[] DajKomorkiOrganizacyjne(string sySlow)
        {
            List<Slowniki.KPSlKOrg> komorkiOrganizacyjne = new List<Slowniki.KPSlKOrg>();
            // The dictionary rows for sySlow are loaded into this untyped DataSet.
            DataSet ds = new DataSet();
            Slowniki.KPSlKOrg.DajObszarSlownika(sySlow, ds);
            // Rows are converted only when exactly one table was loaded; otherwise the result is
            // an empty array, never null.
            if (ds.Tables.Count == 1)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row becomes a KPSlKOrg in table order, so the array keeps the row order
                    // of the loaded table.
                    komorkiOrganizacyjne.Add(Slowniki.KPSlKOrg.DataRow2KPSlKOrg(dr));
                }
            }
            return komorkiOrganizacyjne.ToArray();
        }
    }
}
