/*
 * Reads and writes person records of the XKOP table through the shared baza helper: static methods
 * run SQL and then fill a caller's DataSet or DataTable, build Kontrahent arrays from a data
 * reader, or return one name string. Instances are built either as key-only objects or by copying
 * the XKOPBase fields, by reflection, from an object that XKOPBase loaded. Empty country codes and
 * NrUS are then turned into null, so that Modyfikuj writes them as DBNull. The IKlasaDziedzinowa
 * members take a key whose newline-separated parts are the number and the SySlow, and turn it back
 * into an object, an existence check or a description. The static upr field is shared by all
 * instances and must be set through SetUprawnienia before Modyfikuj runs, because that method
 * commits or rolls back through it and reads a module parameter with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP
{
	/// <summary>
	/// Adds to XKOPBase the queries, persistence and interface members that work on XKOP rows keyed
	/// by the pair SySlow and NrEwid.
	/// </summary>
	[InitUpr]
	public class XKOP : Infra.GarmeTor.XKP.XKOPBase, IDajWszystko, INazwaPelna, INazwaSkr, IKlasaDziedzinowa
	{
        /// <summary>
        /// Shared by every XKOP instance and set only by SetUprawnienia. Modyfikuj builds its
        /// CntrlRefleksja with it and reaches the database access object through it to commit or
        /// roll back, so it stays null until SetUprawnienia is called.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Zwraca nazwisko i imiona podanej osoby
        /// </summary>
        /// <returns>Nazwisko i imię</returns>
        public static string NazwiskoImiona(XKOP xkop)
        {
            // Joins the three fields with single spaces and trims nothing. With nazwisko "X",
            // imie1 "Y" and imie2 "" the result is "X Y " with a trailing space, unlike
            // DajNazwePelna. A null xkop throws NullReferenceException, while null fields
            // concatenate as empty strings.
            return xkop.nazwisko + " " + xkop.imie1 + " " + xkop.imie2;
        }

        /// <summary>
        /// Wpisuje do datasetu osoby kadrowe o podanym numerze ewidencyjnym.
        /// </summary>
        /// <param name="ds">dataset do którego ma być wpisane</param>
        /// <returns>DataSet</returns>
        public static DataSet DajWszystko(DataSet ds, int nrEwid)
        {
            // Parameters are passed to PolDajDS_DA as triples of value, DbType and size, with 4 as
            // the Int32 size. There is no SySlow filter, so persons with this NrEwid under every
            // SySlow land in the "XKOP" table of ds.
            baza.PolDajDS_DA("select * from XKOP where NrEwid=@0", "XKOP", ds, nrEwid, DbType.Int32, 4);
            // Returns the same DataSet instance that was passed in, so callers can chain the call
            // or ignore the result.
            return ds;
        }

        /// <summary>
        /// Same as the previous overload, narrowed to one SySlow.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, int nrEwid, string syslow)
        {
            // syslow.Length is read for the parameter size, so a null syslow throws before any
            // query runs.
            baza.PolDajDS_DA("select * from XKOP where NrEwid=@0 and SySlow=@1", "XKOP", ds, nrEwid, DbType.Int32, 4, syslow, DbType.String, syslow.Length);
            return ds;
        }

        /// <summary>
        /// Fills a list of persons with the SySlow value 'XKP', together with the Komorka and Nazwa
        /// from each person's most recent KPKHP change.
        /// </summary>
        public static void DajOsobyDoListyOsob(DataTable dt)
        {
            // KPKUPiCCzyZakonczona is 1 only when the person has at least one KPKUPiC row with
            // TypUmowy '1' and none of those rows has a null DataZakoncz. Example: two such rows,
            // both with end dates, give 1; one open row gives 0; no rows give 0. The WHERE keeps
            // persons with no KPKHP row, and for the others only the row whose TypUmowy, NrUmowy
            // and DataZmiany equal those of the latest row with TypZmiany 'U' or 'A'.
            string sql = @"SELECT	XKOP.SySlow, XKOP.NrEwid, XKOP.Status, XKOP.Nazwisko, XKOP.Imie1, XKOP.Imie2
                        ,	KHP.Komorka KPKHPKomorka, KOrg.Nazwa KPSlKOrgNazwa
                        , CASE WHEN
			            (	
				            SELECT	COUNT(*)
		                    FROM	KPKUPiC Wew
		                    WHERE	Wew.NrEwid = XKOP.NrEwid
			                    AND	Wew.TypUmowy = '1'
			            ) > 0
				            AND 
				            (
					            SELECT	COUNT(*)
		                        FROM	KPKUPiC Wew
		                        WHERE	Wew.NrEwid = XKOP.NrEwid
			                        AND	Wew.TypUmowy = '1'
			                        AND	Wew.DataZakoncz IS NULL
			                ) = 0 
			                THEN 1 ELSE 0 END KPKUPiCCzyZakonczona 
                    FROM	XKOP
                    LEFT OUTER JOIN KPKHP KHP ON	XKOP.NrEwid = KHP.NrEwid 
                    LEFT OUTER JOIN KPKUPiC Kupic
	                    ON  Kupic.TypUmowy = KHP.TypUmowy
	                    AND Kupic.NrEwid = KHP.NrEwid
	                    AND Kupic.NrUmowy = KHP.NrUmowy
                    LEFT OUTER JOIN KPSlKOrg KOrg ON	KOrg.Kod = KHP.Komorka AND	KOrg.SySlow = 'XSK'
                    WHERE	XKOP.SySlow = 'XKP' AND	(KHP.NrEwid IS NULL OR	(KHP.TypUmowy = (SELECT TOP(1) TypUmowy FROM KPKHP WHERE NrEwid = KHP.NrEwid AND TypZmiany IN ('U', 'A') ORDER BY DataZmiany DESC) AND	KHP.NrUmowy = (SELECT TOP(1) NrUmowy FROM KPKHP WHERE NrEwid = KHP.NrEwid AND TypZmiany IN ('U', 'A') ORDER BY DataZmiany DESC) AND	KHP.DataZmiany = (SELECT TOP(1) DataZmiany FROM KPKHP WHERE NrEwid = KHP.NrEwid AND TypZmiany IN ('U', 'A') ORDER BY DataZmiany DESC))) ORDER BY XKOP.NrEwid";

            // Rows are loaded by table name into dt.DataSet, so dt must already belong to a
            // DataSet whose table name matches.
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet);
        }

        /// <summary>
        /// Loads every XKOP row, under any SySlow, into dt reshaped to the column layout of a
        /// contractor table.
        /// </summary>
        public static void ExportAsSlKthTable(DataTable dt)
        {
                                    // NrEwid becomes the text SyKth, and TypKth is the fixed
                                    // literal 'W'. Columns with no XKOP source are filled with
                                    // constants: '' for the fourth to sixth name parts, NIPUE and
                                    // REGON, NULL for SyFormyPraw and 0 for PlaciVAT. NIP is
                                    // copied into both NIP and NIPKlucz.
                                    string sql = @"SELECT	SySlow, CONVERT(VARCHAR(15), NrEwid) as SyKth, 'W' as TypKth, AdStKraj as SyKraj
		                                    , NazwaSkr AS NaSkrKth, Nazwisko As NaKth1, Imie1 as NaKth2, Imie2 as NaKth3, '' as NaKth4, '' as NaKth5, '' as NaKth6, AdStKod as KodPoczt, AdStNrPoczta as IdPocztaMiejsc, AdStNrMiasta as IdMiejscowosc, AdStUlica as Ulica, AdStNrDomu as NrDomu, AdStNrMiesz as NrLokalu, NULL as SyFormyPraw, 0 as PlaciVAT, NIP as NIP, NIP as NIPKlucz, '' AS NIPUE, PESEL as PESEL, '' as REGON, OperZaloz as OperOtw, DataZaloz as DataOtw, Oper, DataCzas
                                    FROM	XKop";

            // As in DajOsobyDoListyOsob, dt must be attached to a DataSet, because the target is
            // found through dt.DataSet and dt.TableName.
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet);
        }

		/// <summary>
		/// Wpisuje do datasetu wszystkie osoby kadrowe (int nrEwid>0) na wskazanej płatni.
		/// </summary>
		/// <param name="ds">dataset do którego ma być wpisane</param>
        /// <param name="sySlow">Identyfikaktor płatni</param>
		/// <returns>DataSet</returns>
		public static DataSet DajWszystko(DataSet ds, string sySlow)
		{
            // The string parameter's size is sySlow.Length, so a null sySlow throws here.
            baza.PolDajDS_DA("select * from XKOP where SySlow=@0", "XKOP", ds, sySlow, DbType.String, sySlow.Length);
            // The key is set after loading so that later Find or Merge calls can match on SySlow
            // and NrEwid. A DataTable throws when a primary key is set over rows with duplicate
            // key values.
            ds.Tables["XKOP"].PrimaryKey = new DataColumn[] { ds.Tables["XKOP"].Columns["SySlow"], ds.Tables["XKOP"].Columns["NrEwid"] };
            return ds;
        }

        /// <summary>
        /// Like the SySlow overload, but Status must equal pStatus exactly; a null pStatus throws
        /// at its Length.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string sySlow, string pStatus)
        {
            baza.PolDajDS_DA("select * from XKOP where SySlow=@0 and Status=@1", "XKOP", ds, sySlow, DbType.String, sySlow.Length, pStatus, DbType.String, pStatus.Length);
            ds.Tables["XKOP"].PrimaryKey = new DataColumn[] { ds.Tables["XKOP"].Columns["SySlow"], ds.Tables["XKOP"].Columns["NrEwid"] };
            return ds;
        }

        /// <summary>
        /// Zwraca wszyskich kontrahentów z programu Płatnik
        /// </summary>
        /// <param name="filtrSySlow">Wybrany syslow, płatnik, albo null lub puste żeby zwróciło wszystkich kontrahentów z modułu kadr o wszystkich syslow.</param>
        /// <returns>tablica obiektów klasy Kontrahent</returns>
        public static Infra.Standardy.KatalogKth.Kontrahent[] DajWszystkoJakoKontrahet(string filtrSySlow)
        {
            // Archived persons are included by default.
            return DajWszystkoJakoKontrahet(filtrSySlow, true);
        }

        /// <summary>
        /// Zwraca wszyskich kontrahentów z programu Płatnik
        /// </summary>
        /// <param name="filtrSySlow">Wybrany syslow, płatnik, albo null lub puste żeby zwróciło wszystkich kontrahentów z modułu kadr o wszystkich syslow.</param>
        /// <param name="dodajOsobyWArchiwum">Czy uwzględniać osoby z archiwum, dodawane w obecnym okresie obrachunkowym</param>
        /// <returns>tablica obiektów klasy Kontrahent</returns>
        public static Infra.Standardy.KatalogKth.Kontrahent[] DajWszystkoJakoKontrahet(string filtrSySlow, bool dodajOsobyWArchiwum)
        {
            // The CTE numbers each person's distinct XMedia contents in group '40EMAIL' and pivots
            // the first five into columns [1] to [5], then joins the non-null ones with ", ".
            // Example: three addresses a, b and c give "a, b, c", and a sixth address is dropped.
            // The inner LEFT JOIN gives a person with no address one row holding a NULL EMail, so
            // AdresyEMail is ''. The nested CASE stops at the first NULL column, which works
            // because ROW_NUMBER fills the columns without gaps.
            string sql = @"WITH AdresyEMail_CTE
AS
(
	SELECT SySlow, SyKth, COALESCE([1], '') 
						+ CASE WHEN [2] IS NOT NULL THEN ', ' + [2] + 
							  CASE WHEN [3] IS NOT NULL THEN ', ' + [3] + 
								CASE WHEN [4] IS NOT NULL THEN ', ' + [4] + 
									CASE WHEN [5] IS NOT NULL THEN ', ' + [5]
									ELSE '' END
								ELSE '' END
							  ELSE '' END
						  ELSE '' END AdresyEMail,
	[1], [2], [3], [4], [5]
	FROM
	(
		SELECT ROW_NUMBER() OVER (PARTITION BY KthMail.SySlow, KthMail.SyKth ORDER BY KthMail.SySlow) Numer, KthMail.SySlow, KthMail.SyKth, KthMail.EMail
		FROM 
		(
			SELECT DISTINCT Kth.SySlow, Kth.NrEwid AS SyKth, XMedia.Zawartosc EMail
			FROM XKOP Kth
			LEFT OUTER JOIN XMedia
				ON	Kth.SySlow = XMedia.SySlow
				AND	Kth.NrEwid = XMedia.SyKlucz
				AND	XMedia.GrMedia = '40EMAIL'
		) KthMail
	) Test
	PIVOT
	(
		MIN(EMail)
		FOR Numer IN ([1], [2], [3], [4], [5])
	) AS PivotTable
)
SELECT	kth.SySlow,
	CONVERT(VARCHAR, NrEwid) AS SyKth,
	REPLACE(NIP, '-', '') AS NIP,
	NazwaSkr AS NaSkrKth,
	LTRIM(RTRIM(Nazwisko + ' ' + Imie1 + ' ' + Imie2)) AS NaPelnaKth,
	dbo.AdresJakoTekst(kth.AdStUlica, kthMiasto.NMiasta, kthPoczta.NMiasta, kth.AdStKod, kth.AdStNrDomu, kth.AdStNrMiesz, kth.AdStKraj, kthPanstwo.NaPl, ', ') AS AdresKth,
    AdresyEMail_CTE.AdresyEMail
FROM XKOP kth
LEFT OUTER JOIN XSlMiast kthMiasto
	ON	kth.AdStNrMiasta = kthMiasto.NrMiasta
LEFT OUTER JOIN XSlMiast kthPoczta
	ON	kth.AdStNrPoczta = kthPoczta.NrMiasta
LEFT OUTER JOIN XPanstwa kthPanstwo
	ON	kth.AdStKraj = kthPanstwo.SyKraj
LEFT OUTER JOIN AdresyEMail_CTE
	ON	Kth.SySlow = AdresyEMail_CTE.SySlow
	AND	Kth.NrEwid = AdresyEMail_CTE.SyKth";
            // Left empty when no SySlow filter is used, so the reader is opened with no
            // parameters.
            object[] paramSql = new object[] { };

            // A WHERE clause is added only when at least one condition applies, and the conditions
            // are joined with AND. Example: filtrSySlow "P1" with dodajOsobyWArchiwum false
            // appends " WHERE (kth.SySlow = @0) AND (kth.Status NOT LIKE 'A%')". The base SQL ends
            // with a join's ON clause, so appending a WHERE there is valid.
            if (!string.IsNullOrEmpty(filtrSySlow) || !dodajOsobyWArchiwum)
            {
                List<string> lstWhere = new List<string>();

                if (!string.IsNullOrEmpty(filtrSySlow))
                {
                    lstWhere.Add("(kth.SySlow = @0)");
                    // @0 is bound only in this branch, as AnsiString sized to the filter's length.
                    paramSql = new object[] { filtrSySlow, DbType.AnsiString, filtrSySlow.Length };
                }

                if (!dodajOsobyWArchiwum)
                {
                    // Leaves out rows whose Status begins with 'A'.
                    lstWhere.Add("(kth.Status NOT LIKE 'A%')");
                }

                sql += " WHERE " + string.Join(" AND ", lstWhere);
            }

            List<Infra.Standardy.KatalogKth.Kontrahent> lstKth = new List<Infra.Standardy.KatalogKth.Kontrahent>();
            // The using block disposes the reader even if reading a row throws.
            using (IDataReader dr = baza.PolDajDataReader(sql, paramSql))
            {
                while (dr.Read())
                {
                    Infra.Standardy.KatalogKth.Kontrahent kth = new Infra.Standardy.KatalogKth.Kontrahent();
                    // Fields are read by position, so the order of columns in the SELECT above
                    // must match indexes 0 to 6.
                    kth.SySlow = dr.GetString(0);
                    // Each text field is stored together with an upper-case copy, computed once
                    // here for each row.
                    kth.SySlowUpper = kth.SySlow.ToUpper();
                    kth.SyKth = dr.GetString(1);
                    kth.SyKthUpper = kth.SyKth.ToUpper();
                    kth.NIP = dr.GetString(2).Replace("-", "");
                    kth.NazwaSkr = dr.GetString(3);
                    kth.NazwaSkrUpper = kth.NazwaSkr.ToUpper();
                    kth.NazwaPelna = dr.GetString(4);
                    kth.NazwaPelnaUpper = kth.NazwaPelna.ToUpper();
                    kth.Adres = dr.GetString(5);
                    kth.AdresUpper = kth.Adres.ToUpper();
                    kth.AdresyEMail = dr.GetString(6);
                    kth.AdresyEMailUpper = kth.AdresyEMail.ToUpper();
                    lstKth.Add(kth);
                }
            }

            return lstKth.ToArray();
        }

        /// <summary>
        /// With no nrEwid values the query returns every person under sySlow. One value adds
        /// "NrEwid = 5", and several add "NrEwid IN (5, 7)".
        /// </summary>
        public static Infra.GarmeTor.XKP.Wspolne.Model.DSXKOPNazwiskoImiona DajNazwiskoImiona(string sySlow, params int[] nrEwid)
        {
            Infra.GarmeTor.XKP.Wspolne.Model.DSXKOPNazwiskoImiona ds = new Infra.GarmeTor.XKP.Wspolne.Model.DSXKOPNazwiskoImiona();

            string sql = @"SELECT SySlow, NrEwid, Nazwisko, Imie1, Imie2
FROM XKOP
WHERE SySlow = @0";

            if (nrEwid.Length > 0)
            {
                // The {0} placeholder is then filled by string.Format. The base SQL has no other
                // braces, so "@0" passes through Format unchanged.
                sql += " AND {0}";

                string nrEwidSql;
                if (nrEwid.Length == 1)
                {
                    nrEwidSql = "NrEwid = " + nrEwid[0].ToString();
                }
                else
                {
                    nrEwidSql = "NrEwid IN (" + string.Join(", ", nrEwid.Select(nr => nr.ToString()).ToArray()) + ")";
                }
                sql = string.Format(sql, nrEwidSql);
            }

            // Rows load into the "XKOP" table of the typed DataSet. A null sySlow throws at its
            // Length.
            baza.PolDajDS_DA(sql, "XKOP", ds, sySlow, DbType.String, sySlow.Length);

            return ds;
        }

        public static DataSet DajWszystkoSymbolNazwaFrmDokumenty(string sySlow, DataSet ds)
        {
            // Fills the "Analityka" table with NrEwid as the text Symbol and a name as Nazwa, for
            // every person under sySlow.
            baza.PolDajDS_DA(@"select convert(varchar, NrEwid) Symbol, Imie1+Nazwisko Nazwa from XKOP where SySlow=@0", "Analityka", ds, sySlow, DbType.String, sySlow.Length);
            return ds;
        }

        public static string DajStringNazwiskoImiona(string sySlow, int nrEwid) {
            string sql = @"SELECT Nazwisko + ' ' + Imie1 + ' ' + Imie2 as nazwiskoImiona
FROM XKOP
WHERE SySlow = @0 and nrEwid=@1";

            // Returns whatever PolDajStr yields for the single column. The parts are joined with
            // single spaces and not trimmed, unlike DajNazwiskoIImie1.
            return baza.PolDajStr(sql, sySlow, DbType.String, sySlow.Length, nrEwid, DbType.Int32, 32);
        }

        public static string DajNazwiskoIImie1(string sySlow, int nrEwid)
        {
            // LTRIM and RTRIM remove spaces at both ends, so an empty Imie1 leaves just the
            // surname.
            const string sql = @"SELECT    LTRIM(RTRIM(Nazwisko + ' ' + Imie1))
FROM    XKOP
WHERE   SySlow = @0
    AND NrEwid = @1";

            // Stays null when no row matches, which is how callers learn that the person does not
            // exist.
            string osoba = null;
            using (IDataReader dr = baza.PolDajDataReader(sql, sySlow, DbType.AnsiString, sySlow.Length, nrEwid, DbType.Int32, 4))
            {
                if (dr.Read())
                {
                    osoba = dr.GetString(0);
                }
            }

            return osoba;
        }
		///<summary>
		///Pobiera wszystkie osoby kadrowe (NrEwid>0) o zadanym symbolu płatni
		///</summary>
		public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
		{
            // Needs an XKOP instance to be called but reads no instance fields. The key set below
            // orders its columns NrEwid then SySlow, the reverse of DajWszystko, over the same two
            // columns.
            baza.PolDajDS_DA(@"select sySlow, nrEwid, status, nazwisko, imie1, imie2, nazwaSkr, pESEL, nIP, adStKraj, adStNrMiasta, adStNrPoczta, adStKod, adStUlica, adStNrDomu, adStNrMiesz, adTKraj, adTNrMiasta, adTNrPoczta, adTKod, adTUlica, adTNrDomu, adTNrMiesz, adKKraj, adKNrMiasta, adNrKPoczta, adKKod, adKUlica, adKNrDomu, adKNrMiesz, nrUS, dataUrodz, nrAkt, dataZaloz, operZaloz, zgodaNaPrzetw, oper, dataCzas from XKOP where SySlow=@0", "XKOP", ds, sySlow, DbType.String, sySlow.Length);
            ds.Tables["XKOP"].PrimaryKey = new DataColumn[] { ds.Tables["XKOP"].Columns["NrEwid"], ds.Tables["XKOP"].Columns["SySlow"] };
            return ds;
		}

        ///<summary>
        ///Zwraca nazwę pełną obiektu. Jest to funkcja zgodna z pojęciem NazwaPelna używanym w programach jako etykieta, pełny opis.
        ///</summary>
        public string DajNazwePelna()
        {
            // Each part is trimmed and the whole result is trimmed again, but inner gaps stay.
            // Example: imie1 "A", imie2 "" and nazwisko "B" give "A  B" with two spaces. Any null
            // part throws NullReferenceException at Trim.
            return (imie1.Trim() + " " + imie2.Trim() + " " + nazwisko.Trim()).Trim();
        }

        ///<summary>
        ///Zwraca nazwę skróconą obiektu. Jest to funkcja zgodna z pojęciem nazwa skrócona używanym w programach.
        ///</summary>
        public string DajNazweSkr()
		{
			// A null nazwaSkr throws here; DopiszNrEwid and Modyfikuj fill it in before writing.
			return nazwaSkr.Trim();
		}

        /// <summary>
        /// Must be called before Modyfikuj, because that method uses upr for commit, rollback and
        /// parameter lookup.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Zwraca nową definicję bez szczegółowej inicializacji
        /// </summary>
        public XKOP()
            :base()
        {
        }

        /// <summary>
        /// Builds an object holding only the key, which is enough to identify the row in the
        /// database. The country codes and NrUS are set to null so that Modyfikuj sends DBNull for
        /// them.
        /// </summary>
        public XKOP(int par_nrewid, string syslow)
        {
            //tyle ile wystarczy dla bazy
            sySlow = DefaultSymbolXNagObEw;
            // A null or empty syslow keeps the default SySlow.
            if (syslow != null && syslow.Length > 0) sySlow = syslow;
            nrEwid = par_nrewid;
            adStKraj = null;
            adTKraj = null;
            adKKraj = null;
            nrUS = null;
        }

        /// <summary>
        /// Copies the values of the instance fields that reflection returns for XKOPBase with these
        /// flags, so fields added to XKOPBase are carried over without changing this constructor.
        /// </summary>
        private XKOP(XKOPBase par_xkopbase)
        {
            // A null source leaves the object as the parameterless base constructor set it, so
            // DajObiekt still returns a non-null XKOP.
            if (par_xkopbase == null) return;
            const BindingFlags wszystkiePola = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Type typ = typeof(XKOPBase);
            FieldInfo[] pola = typ.GetFields(wszystkiePola);
            for (int i = 0; i < pola.Length; i++)
            {
                pola[i].SetValue(this, pola[i].GetValue(par_xkopbase));
            }
            //correct null strings pól
            if (sySlow == null || sySlow.Length < 1) sySlow = DefaultSymbolXNagObEw;
            if (adStKraj == "") adStKraj = null;
            if (adTKraj == "") adTKraj = null;
            if (adKKraj == "") adKKraj = null;
            if (nrUS == "") nrUS = null;
        }

        public static XKOP DajObiekt(string symbolxnagobew, int par_nrewid)
        {
            // Always returns a new, non-null XKOP, even when XKOPBase.DajObiekt finds nothing; the
            // copy constructor then just skips the copying.
            return new XKOP(XKOPBase.DajObiekt(symbolxnagobew, par_nrewid));
        }

        /// <summary>
        /// Hides the base member with new and simply forwards to it, so calls through either type
        /// give the same result.
        /// </summary>
        new public static bool CzyIstnieje(string symbolxnagobew, int par_nrewid)
        {
            return XKOPBase.CzyIstnieje(symbolxnagobew, par_nrewid);
        }
        /// <summary>
        /// Sprawdza czy istnieje pesel w bazie danych
        /// </summary>
        /// <param name="sySlow">Nr. payrolla</param>
        /// <param name="pesel">Numer ewidencji</param>
        /// <returns></returns>
        public static bool CzyIstniejePesel(string sySlow, string pesel)
        {
            // True when at least one row has this PESEL under sySlow. A null pesel or sySlow
            // throws at Length before the query runs.
            return baza.PolDajInt ("select count(*) from XKOP where PESEL=@0 AND SySlow=@1", pesel, DbType.AnsiString, pesel.Length, sySlow, DbType.AnsiString, sySlow.Length) > 0;
        }

        /// <summary>
        /// Pobiera obiekt klasy XKOP po peselu
        /// </summary>
        /// <param name="pesel">Pesel osoby</param>
        /// <returns>Obiekt XKOP</returns>
        static public XKOPBase DajObiektPoPesel(string sySlow, string pesel)
        {
            // When several rows share this PESEL under sySlow, only the first row returned is
            // used.
            DataTable dt = baza.PolDajDT_DA("select * from XKOP where PESEL=@0 AND SySlow=@1", pesel, DbType.AnsiString, pesel.Length, sySlow, DbType.AnsiString, sySlow.Length);
            XKOPBase xkop_ = null;
            // Returns an XKOP typed as XKOPBase, or null when no row matches.
            if (dt.Rows.Count > 0) xkop_ = XKOP.DataRow2XKOP(dt.Rows[0]);

            return xkop_;
        }

		public static XKOP DataRow2XKOP(DataRow dr)
		{
			// Unlike DajObiekt, a null row gives null rather than an empty object.
			if (dr == null) return null;
			return new XKOP(XKOPBase.DataRow2XKOP(dr));
		}
		
		#region Implementacja IDajWszystko, INazwaPelna, INazwaSkr, IKlasaDziedzinowa
		/// <summary>
        /// Funkcja zwraca obiekt klasy którego jest to metoda odpowiadający instancji
        /// wskazanej przez parametr. Wykorzystuje standard Infra.Standardy.IKlasaDziedzinowa.
        /// </summary>
        /// <param name="klucz">Klucz tworzony przez instancję I_DajKlucz</param>
        /// <returns>Klasa dziedzinowa pasująca do klucza lub null jeżeli nie znaleziono</returns>
        static public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // ParsowanieKlucza writes the number from the first part of the key back into the
            // array it is given.
            object[] nrEwid = { 0 };
            // Only the number is taken from the key; any SySlow in it is ignored here.
            Infra.Standardy.KlasaDziedzinowa.ParsowanieKlucza(klucz, nrEwid);
            // Always looks in the default SySlow, unlike the explicit interface implementation
            // below, which reads the SySlow from the key.
            return DajObiekt(DefaultSymbolXNagObEw, (int)nrEwid[0]);
        }

        Infra.Standardy.IKlasaDziedzinowa IKlasaDziedzinowa.I_PobierzObiekt(string klucz)
        {
            // The key is split on '\n': part 0 is NrEwid and part 1 is SySlow. Example: "12\nP1"
            // leads to DajObiekt("P1", 12).
            string[] przedzial = klucz.Split(new char[] { '\n' });
            try
            {
                return DajObiekt(przedzial[1], int.Parse(przedzial[0]));
            }
            catch
            {
                // A key with fewer than two parts, or with a non-numeric first part, ends here as
                // null. A key that parses reaches DajObiekt, which never returns null.
                return null;
            }
        }

        /// <summary>
        /// Funkcja sprawdza poprawność wskazanego obiektu będącego instancją klasy dla której
        /// wykonywana jest ta metoda. Weryfikuje czy przekazana instancja wciąż istnieje w systemie lub czy
        /// nie została wprowadzona niepoprawnie. Wykorzystywana jest przez indeksy do przebudowy pamięci podręcznej
        /// np. wadliwe lub zapamiętane w pamięci Views'y i inne. Jeżeli funkcja
        /// stwierdzi brak istnienia instancji zostanie wykonana procedura aktualizacji.
        /// </summary>
        /// <param name="klucz">Klucz tworzony przez instancję I_DajKlucz</param>
        /// <returns>true jeżeli obiekt istnieje false jeżeli nie</returns>
        public override bool I_SprawdzPoprawnosc(string klucz)
        {
            // The key is parsed the same way as in I_PobierzObiekt.
            string[] przedzial = klucz.Split(new char[] { '\n' });
            try
            {
                return CzyIstnieje(przedzial[1], int.Parse(przedzial[0]));
            }
            catch
            {
                // Any parse failure or exception counts as "does not exist".
                return false;
            }
        }

        ///<summary>
        ///Pobiera opis obiektu o zadanym kluczu - imiona i nazwisko osoby.
        ///</summary>
        public override string I_PobierzOpis(string klucz)
        {
            try
            {
                string[] przedzial = klucz.Split(new char[] { '\n' });
                XKOP pr = DajObiekt(przedzial[1], int.Parse(przedzial[0]));
                // Same format as DajNazwePelna, built from the fetched object.
                return (pr.imie1.Trim() + " " + pr.imie2.Trim() + " " + pr.nazwisko.Trim()).Trim();
            }
            catch
            {
                // Any failure, including a malformed key or null name fields, gives an empty
                // description.
                return "";
            }
        }

        /// <summary>
        /// Funkcja zwraca klucz będący serializacją informacji niezbędnych do lokalizacji obiektu
        /// Database. Wykorzystywana jest między innymi w
        /// pamięci podręcznej, tabelach przeglądu oraz wszystkich miejscach wskazywania jednego obiektu.
        /// </summary>
        /// <returns>Niepuste stringi</returns>
        public override string I_DajKlucz()
        {
            // Only nrEwid is passed to BudowanieKlucza; the parsers above expect the number as the
            // first newline-separated part.
            return BudowanieKlucza(nrEwid);
		}
		#endregion

        #region Stałe i pola statyczne

        public static string DefaultSymbolXNagObEw
        {
            // Read through XKPConst each time; this is the SySlow used whenever none is given.
            get { return XKPConst.SymbolXNagObEw; }
        }

        #endregion

        #region metody statyczne

        static public int LiczbaRekordow()
        {
            // Counts rows under every SySlow.
            return baza.PolDajInt("SELECT COUNT(*) FROM XKOP");
        }

        /// <summary>
        /// Zwraca pierwszy wolny w zakresie symbolxnagobew numer ewidencyjny osoby.
        /// </summary>
        /// <param name="syslow">Płatnia w której numer ewidencyjny ma być zwrócony.</param>
        /// <returns>Wolny numer ewidencyjny</returns>
        static public int DajWolnyNrEwid(string syslow)
        {
            // The free number comes from the stored procedure XKOPDajWolnyNrEwid; a null syslow
            // throws at Length.
            return baza.ProcDajInt("XKOPDajWolnyNrEwid", syslow, DbType.AnsiString, syslow.Length );
        }

        /// <summary>
        /// Funkcja sprawdza czy zakres nr. ewidencyjny osoby, podany w par_nrewid, zgodny jest ze staramą firmy - "000 Numery ewidencyjne ubezpieczonych - zakres" w module kadrowo-płacowym.
        /// </summary>
        /// <param name="par_nrewid">Nr. ewidencyjny osoby do sprawdzenia.</param>
        /// <param name="par_symbolxnagobew">Symbol płatni</param>
        /// <param name="par_xnagobew">Nagłówek obiektu ewidencji DictionaryHeader. Jeżeli podane, to parametr par_symbolxnagobew nie jest uwzględniany w sprawdzaniu warunku.</param>
        /// <returns>True, jeżeli warunek jest dopuszczalny.</returns>
        public static bool WarunekDopuszczalnyZakresNrEwid(int par_nrewid, string par_symbolxnagobew, DictionaryHeader par_xnagobew)
        {
            bool warunek = false;
            // A header passed in is used as it is, and par_symbolxnagobew is then ignored.
            DictionaryHeader nagebew = par_xnagobew;
            if (nagebew == null) nagebew = DictionaryHeader.DajXNagObEw(par_symbolxnagobew);
            // The range is inclusive at both ends. Example: ZakresOd "100" and ZakresDo "199"
            // accept 100 and 199 and reject 200. If no header is found the result stays false. A
            // ZakresOd or ZakresDo that is not numeric makes int.Parse throw.
            if (nagebew != null) warunek = par_nrewid >= int.Parse(nagebew.ZakresOd) && par_nrewid <= int.Parse(nagebew.ZakresDo);
            return warunek;
        }

        //Funkcja ustawia status dla osoby i w przypadku braku takiej osoby - wychodzi z funkcji
        //W przypadku powodzenia zwracana jest wartość TRUE, w przeciwnym przypadku FALSE
        //Dokonuje zmiany na podstawie identyfikatorów osoby
        static public bool UstawStatusOsoby(int par_nrewid, string par_symbolxnagobew, string par_status)
        {
            bool zwrot = false;
            try
            {
                // The existence check and the update are two separate statements, so a missing
                // person returns false without any update.
                if (CzyIstnieje(par_symbolxnagobew, par_nrewid))
                {
                    // Parameters bind by index, so the status passed third fills @2, even though
                    // @2 appears first in the SQL text.
                    baza.PolBezW("update XKOP set Status=@2 where SySlow=@0 and NrEwid=@1", par_symbolxnagobew, DbType.AnsiString, par_symbolxnagobew.Length, par_nrewid, DbType.Int32, 4, par_status, DbType.AnsiString, par_status.Length);
                    zwrot = true;
                }
            }
            catch { }

            // True only after the update call returns; any exception is swallowed and gives false.
            return zwrot;
        }

        public static DataTable DajOKPEWOS(DataSet ds, string nazwatabeli, string symbolxnagobew)
        {
            //odśwież liczby z bazy
            ds.Tables[nazwatabeli].AcceptChanges();
            // Commits the pending edits of the target table and of ds before the import, so
            // imported and existing rows all end up Unchanged.
            ds.AcceptChanges();

            // _Imiona and _NazwaMiasta are computed columns; the underscore prefix marks columns
            // that do not exist in XKOP.
            DataTable dt = baza.PolDajDT_DA
            (
                "SELECT a.NrEwid, a.SySlow, a.Nazwisko, a.Imie1, a.Imie2, a.Status, a.NazwaSkr" +
                ", a.AdStNrMiasta, a.AdStKod, a.AdStUlica, a.AdStNrDomu" +
                ", a.imie1+' '+a.imie2 AS _Imiona, b.NMiasta as _NazwaMiasta" +
                " FROM XKOP as a " +
                " LEFT OUTER JOIN XSlMiast AS b ON a.AdStNrMiasta = b.NrMiasta " +
                " WHERE (a.SySlow=@0)",
                symbolxnagobew, DbType.AnsiString, symbolxnagobew.Length
            );
            // Rows are appended to the existing ones, not replacing them. If the target table has
            // a primary key, a row with an existing key makes ImportRow throw.
            foreach (DataRow dr in dt.Rows) { ds.Tables[nazwatabeli].ImportRow(dr); }
            ds.Tables[nazwatabeli].AcceptChanges();
            ds.AcceptChanges();

            // Returns the freshly loaded table, not ds.Tables[nazwatabeli].
            return dt;
        }

        private static DataSet WczytanieZlozonychStrukturXKOPEWOSwgDS(DataSet ds, string nazwatabeli, string glownywarunekWHERE)
        {
            //odśwież liczby z bazy
            ds.Tables[nazwatabeli].AcceptChanges();

            // OkresDo is the earlier of the company period end and now. A period end at or below
            // DataMinimalna counts as unset and gives now; a period end already in the past is
            // used as it is.
            DateTime OkresDo = CntrlXOkresy.okresFirmy.dataDo;
            if (OkresDo <= XKPConst.DataMinimalna) OkresDo = DateTime.Now;
            else OkresDo = (OkresDo < DateTime.Now) ? OkresDo : DateTime.Now;

            //Budowa pól zwracanych przez zapytanie
            string pola = "";
            // Lists every target column whose name does not start with "_", each followed by ", ".
            // Example: columns NrEwid, SySlow and _Imiona give "NrEwid, SySlow, ", and the
            // trailing comma then joins the _Imiona expression added in the SELECT.
            foreach (DataColumn dc in ds.Tables[nazwatabeli].Columns) pola += (dc.ColumnName.StartsWith("_") ? "" : dc.ColumnName + ", ");

            // If every column starts with "_", the table is returned without any query.
            if (pola.Length < 1) return ds;
            else
            {
                //Pobieranie osób
                try
                {
                    // glownywarunekWHERE is appended as it stands, so callers must pass text that
                    // begins with WHERE and uses the alias a.
                    DataTable dtXKop = baza.PolDajDT_DA
                    (
                        "SELECT " + pola + " imie1+' '+imie2 AS _Imiona FROM XKOP AS a "
                        + glownywarunekWHERE,
                        pola, DbType.AnsiString, pola.Length
                    );

                    //Pobieranie wszystkich obecności wybranych osób
                    //dodano subtelniejszy warunek na _CzyUmowyZakonczone - dotyczy kontraktów
                    string soctobCOB =
                    @"SELECT  a.SySlow, a.NrEwid, b.Komorka as _KomorkaKod,
        CONVERT(BIT, 
            CASE WHEN
			(	
				SELECT	COUNT(*)
		        FROM	KPKUPiC Wew
		        WHERE	Wew.NrEwid = a.NrEwid
			        AND	Wew.TypUmowy = '1'
			) > 0
				AND 
			(
				SELECT	COUNT(*)
		        FROM	KPKUPiC Wew
		        WHERE	Wew.NrEwid = a.NrEwid
			        AND	Wew.TypUmowy = '1'
			        AND	Wew.DataZakoncz IS NULL
			) = 0 
			THEN 1 ELSE 0 END
        ) _CzyUmowyZakonczone,
        CONVERT(BIT, 
            CASE WHEN
			(	
				SELECT 
                    count(*) 
                FROM KPKHP w1 
                WHERE w1.TypUmowy='1' 
                    and w1.TypZmiany='C' 
                    and w1.DZawieszOd<=GetDate() 
                    and (w1.DZawieszDo is null or w1.DZawieszDo>=GetDate())
                    and w1.NrEwid = a.NrEwid
			) > 0
		    THEN 1 ELSE 0 END
        ) _CzyUC
FROM XKOP AS a
LEFT OUTER JOIN KPKHP AS b ON a.NrEwid = b.NrEwid "
                           + glownywarunekWHERE
                           + @" AND (  b.DataZmiany IS NULL 
        OR b.DataZmiany = (
                            SELECT  MAX(DataZmiany) 
                            FROM    KPKHP 
                            WHERE   (NrEwid = b.NrEwid) 
                                AND (DataZmiany <= @0) 
                                AND ('AU' LIKE '%' + TypZmiany + '%')
                            )
    ) 
ORDER BY a.NrEwid, b.TypUmowy ";
                    // OkresDo, computed above, fills @0.
                    DataTable dtKHP = baza.PolDajDT_DA
                    (
                        soctobCOB,
                        OkresDo, DbType.DateTime, 4
                    );

                    try
                    {
                        // Columns the target table lacks are dropped from the person rows. With no
                        // primary key on the target, Merge appends the rows instead of matching
                        // them.
                        ds.Tables[nazwatabeli].Merge(dtXKop, false, MissingSchemaAction.Ignore);
                        // MissingSchemaAction.Error makes this merge throw unless the target
                        // already defines _KomorkaKod, _CzyUmowyZakonczone and _CzyUC. The
                        // exception is swallowed, so the person data merged above stays while
                        // these columns stay empty.
                        ds.Tables[nazwatabeli].Merge(dtKHP, false, MissingSchemaAction.Error);
                    }
                    catch { }

                }
                catch { }

                // Marks all merged rows Unchanged, so they do not show up as pending edits.
                ds.Tables[nazwatabeli].AcceptChanges();

                return ds;
            }
        }

        public static DataSet DajXKOPEWOSwgDS(DataSet ds, string nazwatabeli, string symbolxnagobew)
        {
            // An empty symbol falls back to the default; a null symbol throws at Length.
            if (symbolxnagobew.Length < 1) symbolxnagobew = XKPConst.SymbolXNagObEw;
            // Single quotes are doubled before the symbol is placed inside the quoted SQL literal.
            string glownywarunekWHERE = "WHERE (a.SySlow='" + symbolxnagobew.Replace("'", "''") + "')";

            return WczytanieZlozonychStrukturXKOPEWOSwgDS(ds, nazwatabeli, glownywarunekWHERE);
        }

        public static DataSet DajXKOPEWOSwgDS(DataSet ds, string nazwatabeli, string symbolxnagobew, int nrewid)
        {
            if (symbolxnagobew.Length < 1) symbolxnagobew = XKPConst.SymbolXNagObEw;
            // Adds the single NrEwid to the same condition; the integer is formatted straight into
            // the text.
            string glownywarunekWHERE = "WHERE (a.SySlow='" + symbolxnagobew.Replace("'", "''") + "' AND a.NrEwid=" + nrewid + ")";

            return WczytanieZlozonychStrukturXKOPEWOSwgDS(ds, nazwatabeli, glownywarunekWHERE);
        }


        /// <summary>
        /// Dopisuje obiekt do bazy.
        /// Numer ewidencyjny jest tu obowiązkowo wymagany.
        /// </summary>
        /// <returns>Zwraca true po wykonaniu operacji</returns>
        public bool DopiszNrEwid()
        {
            //nazwaSkr jak jest puste robimy skracana
            if (nazwaSkr == null || nazwaSkr.Length<1)
                nazwaSkr = nazwisko.Trim() + " " + imie1 + " " + imie2;
            
            // An empty short name has already been built as the trimmed surname, then imie1 and
            // imie2 joined by spaces, and here it is cut to its first 35 characters. Example: a
            // 40-character result keeps characters 0 to 34.
            if (nazwaSkr != null && nazwaSkr.Length>35)
                nazwaSkr = nazwaSkr.Substring(0, 35);
            //pozostałe pola obiektu są z gory zrobione; obiekt nie pusty w dwóch kluczowych polach
            baza.PolBezW("insert into XKOP (SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, NazwaSkr, PESEL, NIP, Plec, AdStKod, AdStUlica, AdStNrDomu, AdStNrMiesz, AdTKod, AdTUlica, AdTNrDomu, AdTNrMiesz, AdKKod, AdKUlica, AdKNrDomu, AdKNrMiesz, DataUrodz, NrAkt, ZrodloInfor, DataZaloz, OperZaloz, ZgodaNaPrzetw, Oper, DataCzas) "+
                "values (@0, @1, @2, @3, @4, @5, @6, "+
                        "@7, @8, @9, @10, @11, @12, "+
                        "@13, @14, @15, @16, @17, @18, "+
                        "@19, @20, @21, @22, @23, @24, "+
                        "@25, @26, @27, @28, @29)",
            sySlow, DbType.AnsiString, sySlow.Length, nrEwid, DbType.Int32, 4, status, DbType.AnsiString, status.Length,
            nazwisko, DbType.AnsiString, nazwisko.Length, imie1, DbType.AnsiString, imie1.Length, imie2, DbType.AnsiString, imie2.Length,
            nazwaSkr, DbType.AnsiString, nazwaSkr.Length, pESEL, DbType.AnsiString, pESEL.Length, nIP, DbType.AnsiString, nIP.Length,
            plec, DbType.AnsiString, plec.Length,
            adStKod, DbType.AnsiString, adStKod.Length, adStUlica, DbType.AnsiString, adStUlica.Length, adStNrDomu, DbType.AnsiString, adStNrDomu.Length, adStNrMiesz, DbType.AnsiString, adStNrMiesz.Length,
            adTKod, DbType.AnsiString, adTKod.Length, adTUlica, DbType.AnsiString, adTUlica.Length, adTNrDomu, DbType.AnsiString, adTNrDomu.Length, adTNrMiesz, DbType.AnsiString, adTNrMiesz.Length,
            adKKod, DbType.AnsiString, adKKod.Length, adKUlica, DbType.AnsiString, adKUlica.Length, adKNrDomu, DbType.AnsiString, adKNrDomu.Length, adKNrMiesz, DbType.AnsiString, adKNrMiesz.Length,
            dataUrodz <= XKPConst.DataMinimalna ? DBNull.Value : (object)dataUrodz, DbType.DateTime, dataUrodz <= XKPConst.DataMinimalna ? 1 : 4, 
            nrAkt, DbType.AnsiString, nrAkt.Length, zrodloInfor, DbType.AnsiString, zrodloInfor.Length, dataZaloz, DbType.DateTime, 4, operZaloz, DbType.AnsiString, operZaloz.Length, zgodaNaPrzetw, DbType.AnsiStringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4
            );
            // Every string field in the insert above has its Length read, so none may be null. A
            // dataUrodz at or below DataMinimalna is sent as DBNull with size 1. The insert does
            // not write the country, city, post-office or NrUS columns; only Modyfikuj sets them.
            // The method returns true whenever the insert call returns.
            return true;
        }

        /// <summary>
        /// Modyfikuje obiekt w bazie danych i wykonuje metodę po modyfikacji:
        /// modyfikuje obiekt (na podstawie kluczy podstawowych) na taki jak podajemy.
        /// </summary>
        /// <returns></returns>
        public bool Modyfikuj()
        { 
            // Tracks whether this call opened the connection and the transaction itself. If the
            // caller already had a connection open, the work runs inside the caller's context, and
            // this method neither commits nor closes it.
            bool transakcjeOtwarte = false;

            try
            {
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    transakcjeOtwarte = true;
                }

                // Builds the same 35-character short name as DopiszNrEwid, so insert and update
                // store names of the same shape.
                if (nazwaSkr == null || nazwaSkr.Length < 1)
                    nazwaSkr = nazwisko.Trim() + " " + imie1 + " " + imie2;

		        if (nazwaSkr.Length>35)
			        nazwaSkr = nazwaSkr.Substring(0,35);
			        
                // The WHERE clause uses the current nrEwid and sySlow, the same values as in SET,
                // so the key columns are rewritten with their own values and a row cannot move to
                // another key this way. A null country code or NrUS is sent as DBNull with size 1,
                // and city or post-office numbers below 1 are sent as DBNull.
                baza.PolBezW
                (
                    "update XKOP set SySlow=@0, NrEwid=@1, Status=@2, Nazwisko=@3, Imie1=@4, Imie2=@5, NazwaSkr=@6, PESEL=@7, NIP=@8, AdStKraj=@9, " +
                    "AdStNrMiasta=@10, AdStNrPoczta=@11, AdStKod=@12, AdStUlica=@13, AdStNrDomu=@14, AdStNrMiesz=@15, AdTKraj=@16, " +
                    "AdTNrMiasta=@17, AdTNrPoczta=@18, AdTKod=@19, AdTUlica=@20, AdTNrDomu=@21, AdTNrMiesz=@22, AdKKraj=@23, " +
                    "AdKNrMiasta=@24, AdNrKPoczta=@25, AdKKod=@26, AdKUlica=@27, AdKNrDomu=@28, AdKNrMiesz=@29, NrUS=@30, " +
                    "DataUrodz=@31, NrAkt=@32, ZgodaNaPrzetw=@33, Oper=@34, DataCzas=@35, Plec=@36 " +
                    "where NrEwid=@37 and SySlow=@38",
                    sySlow, DbType.AnsiString, sySlow.Length, nrEwid, DbType.Int32, 4, status, DbType.AnsiString, status.Length,
                    nazwisko, DbType.AnsiString, nazwisko.Length, imie1, DbType.AnsiString, imie1.Length,
                    imie2, DbType.AnsiString, imie2.Length, nazwaSkr, DbType.AnsiString, nazwaSkr.Length,
                    pESEL, DbType.AnsiString, pESEL.Length, nIP, DbType.AnsiString, nIP.Length,
                    //nowe pola sprawdzane
                    adStKraj!=null ? (object)adStKraj : DBNull.Value, DbType.AnsiString, adStKraj ==null ? 1 : adStKraj.Length,
                    adStNrMiasta < 1 ? DBNull.Value : (object)adStNrMiasta, DbType.Int16, adStNrMiasta < 1 ? 1 : 4,
                    adStNrPoczta < 1 ? DBNull.Value : (object)adStNrPoczta, DbType.Int16, adStNrPoczta < 1 ? 1 : 4,
                    adStKod, DbType.AnsiString, adStKod.Length, adStUlica, DbType.AnsiString, adStUlica.Length, adStNrDomu, DbType.AnsiString, adStNrDomu.Length, adStNrMiesz, DbType.AnsiString, adStNrMiesz.Length,
                    adTKraj!=null ? (object)adTKraj : DBNull.Value, DbType.AnsiString, adTKraj ==null ? 1 : adTKraj.Length,
                    adTNrMiasta < 1 ? DBNull.Value : (object)adTNrMiasta, DbType.Int16, adTNrMiasta < 1 ? 1 : 4,
                    adTNrPoczta < 1 ? DBNull.Value : (object)adTNrPoczta, DbType.Int16, adTNrPoczta < 1? 1 : 4,
                    adTKod, DbType.AnsiString, adTKod.Length, adTUlica, DbType.AnsiString, adTUlica.Length, adTNrDomu, DbType.AnsiString, adTNrDomu.Length, adTNrMiesz, DbType.AnsiString, adTNrMiesz.Length,
                    adKKraj!=null ? (object) adKKraj : DBNull.Value, DbType.AnsiString, adKKraj ==null ? 1 : adKKraj.Length,
                    adKNrMiasta < 1 ? DBNull.Value : (object)adKNrMiasta, DbType.Int16, adKNrMiasta < 1 ? 1 : 4,
                    adNrKPoczta < 1 ? DBNull.Value : (object)adNrKPoczta, DbType.Int16, adNrKPoczta < 1 ? 1 : 4,
                    adKKod, DbType.AnsiString, adKKod.Length, adKUlica, DbType.AnsiString, adKUlica.Length, adKNrDomu, DbType.AnsiString, adKNrDomu.Length, adKNrMiesz, DbType.AnsiString, adKNrMiesz.Length,
                    nrUS!=null ? (object)nrUS : DBNull.Value, DbType.AnsiString, nrUS ==null ? 1 : nrUS.Length,
                    dataUrodz <= XKPConst.DataMinimalna ? DBNull.Value : (object)dataUrodz, DbType.DateTime, dataUrodz <= XKPConst.DataMinimalna ? 1 : 4,
                    nrAkt, DbType.AnsiString, nrAkt.Length, zgodaNaPrzetw, DbType.AnsiStringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4,
                    plec, DbType.AnsiString, plec.Length,
                    nrEwid, DbType.Int32, 4, sySlow, DbType.AnsiString, sySlow.Length
                );

                //Update analityki w okresie
                Infra.GarmeTor.Refleksja.CntrlRefleksja crVSKP = new Infra.GarmeTor.Refleksja.CntrlRefleksja(upr);
                // Reads the '05AktTPK' parameter of the current company period through reflection
                // into NFK.dll. The analytics name is refreshed only when the value's text equals
                // "True" exactly, case included. It is refreshed with the new short and full
                // names, keyed by the period, SySlow and NrEwid as text.
                Infra.Standardy.IParametr parPk4 = crVSKP.DajParametr("NFK.dll", @"Infra.NFK.FKParGlob", @"05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                if (parPk4 != null && parPk4.DajWartosc() == "True") XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, nrEwid.ToString(), DajNazweSkr(), DajNazwePelna());

                // Commits and closes only what this call opened, through upr.DajDostepBd(); this
                // is why upr must be set beforehand.
                if (transakcjeOtwarte)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
		        return true;
            }
            catch(Exception e)
            {
                // Any failure rolls back the transaction this call opened and is then thrown on to
                // the caller.
                if (transakcjeOtwarte)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw e;
            }
            
        }

        public static List<string> DajLstSyslow()
        {
            try
            {
                // Returns null, never an empty list, both when XKOP has no rows and when the query
                // throws, so callers must check for null.
                DataTable dt= baza.PolDajDT_DA("SELECT distinct syslow from XKOP");
                if(dt.Rows.Count>0)
                    return dt.AsEnumerable().Select(r => r[0].ToString()).ToList();
                else return null;

            }
            catch { return null; }
        }
        #endregion
    }
}
