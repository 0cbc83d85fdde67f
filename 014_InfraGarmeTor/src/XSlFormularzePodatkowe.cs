/*
 * Maps rows of the XSlFormularzePodatkowe table, keyed by declaration symbol, year and form
 * number, to objects and back through the DostepBd helper held in a static field. Static methods
 * read the table into DataSets, DataTables or single objects. Instance methods insert, update or
 * delete the row for the object's current key. SetBaza and SetUprawnienia must run before any
 * database method, because every query goes through baza and every write records upr.Login as the
 * operator. DataRow2XSlFormularzePodatkowe is the one path from a fetched row back to an object.
 */
using System;

using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

using System.Security.Cryptography;

namespace Infra.GarmeTor
{
    #region XSlFormularzePodatkowe
    [Formy.InitDb()]
    [Formy.InitUpr()]
    public class XSlFormularzePodatkowe : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and every static method; a null baza makes any database call
        /// fail, and upr.Login is read on each insert and update.
        /// </summary>
        private static DostepBd baza; private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// symbDeklaracji, rok and numerWzoru together form the row key used by every lookup,
        /// update and delete; oper and dataCzas are filled from the database but are not sent by
        /// Dopisz or Modyfikuj.
        /// </summary>
        public string symbDeklaracji;
        public int? rok;
        public int? numerWzoru;
        public int? mcOd;
        public string opis;
        public string programObslugi;
        public string oper;
        public DateTime? dataCzas;

        public XSlFormularzePodatkowe(string symbDeklaracji, int? rok, int? numerWzoru, int? mcOd, string opis, string programObslugi, string oper, DateTime? dataCzas)
        {
            this.symbDeklaracji = symbDeklaracji;
            this.rok = rok;
            this.numerWzoru = numerWzoru;
            this.mcOd = mcOd;
            this.opis = opis;
            this.programObslugi = programObslugi;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XSlFormularzePodatkowe()
        {
        }

        #region Dostep do BD

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.
                PolDajDS_DA("select symbDeklaracji, rok, numerWzoru, mcOd, opis, programObslugi, oper, dataCzas from XSlFormularzePodatkowe", "XSlFormularzePodatkowe", ds);
            // Sets a composite key in the order symbol, year, number so callers can use Rows.Find
            // with those three values; DajFormularzePITDlaRoku uses a different order.
            ds.Tables["XSlFormularzePodatkowe"].PrimaryKey = new DataColumn[] { ds.Tables["XSlFormularzePodatkowe"].Columns["SymbDeklaracji"], ds.Tables["XSlFormularzePodatkowe"].Columns["Rok"], ds.Tables["XSlFormularzePodatkowe"].Columns["NumerWzoru"] };
            return ds;
        }

        public static XSlFormularzePodatkowe DajObiekt(string symbDeklaracji, int? rok, int? numerWzoru)
        {
            // Each parameter is passed as a value, a type and a size: a null string becomes DBNull
            // with size 1, the string "PIT" gets size 3, and an Int16 gets size 2, or 1 when null.
            DataTable dt = baza.
                PolDajDT_DA("select symbDeklaracji, rok, numerWzoru, mcOd, opis, programObslugi, oper, dataCzas from XSlFormularzePodatkowe where SymbDeklaracji=@0 AND Rok=@1 AND NumerWzoru=@2",
                    symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                    !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                    !numerWzoru.HasValue ? System.DBNull.Value : (Object)numerWzoru, System.Data.DbType.Int16, !numerWzoru.HasValue ? 1 : 2);
            XSlFormularzePodatkowe x = null;
            // Returns null when no row matches; otherwise only the first row is converted.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XSlFormularzePodatkowe(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(string symbDeklaracji, int? rok, int? numerWzoru)
        {
            // True when the count of rows with the given key is above zero.
            return baza.
                PolDajInt("select count(*) from XSlFormularzePodatkowe where SymbDeklaracji=@0 AND Rok=@1 AND NumerWzoru=@2"
                    , symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                    !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                    !numerWzoru.HasValue ? System.DBNull.Value : (Object)numerWzoru, System.Data.DbType.Int16, !numerWzoru.HasValue ? 1 : 2) > 0;
        }

        public bool Dopisz()
        {
            // Oper comes from upr.Login and DataCzas from the server's GetDate(), so the object's
            // oper and dataCzas fields are not used here; the method returns true once PolBezW
            // returns.
            baza.
                PolBezW("insert into XSlFormularzePodatkowe(SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
                    symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                    !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                    !numerWzoru.HasValue ? System.DBNull.Value : (Object)numerWzoru, System.Data.DbType.Int16, !numerWzoru.HasValue ? 1 : 2,
                    !mcOd.HasValue ? System.DBNull.Value : (Object)mcOd, System.Data.DbType.Int16, !mcOd.HasValue ? 1 : 2,
                    opis == null ? System.DBNull.Value : (Object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
                    programObslugi == null ? System.DBNull.Value : (Object)programObslugi, System.Data.DbType.AnsiString, programObslugi == null ? 1 : programObslugi.Length,
                    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // Parameters @7 to @9 repeat the object's current key, so the row updated is the one
            // matching that key and its key columns are rewritten with the same values; a key
            // changed on the object therefore points the update at a different row, not at the old
            // one.
            baza.
                PolBezW("update XSlFormularzePodatkowe set SymbDeklaracji=@0, Rok=@1, NumerWzoru=@2, McOd=@3, Opis=@4, ProgramObslugi=@5, Oper=@6, DataCzas=GetDate() where SymbDeklaracji=@7 and Rok=@8 and NumerWzoru=@9",
                    symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                    !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                    !numerWzoru.HasValue ? System.DBNull.Value : (Object)numerWzoru, System.Data.DbType.Int16, !numerWzoru.HasValue ? 1 : 2,
                    !mcOd.HasValue ? System.DBNull.Value : (Object)mcOd, System.Data.DbType.Int16, !mcOd.HasValue ? 1 : 2,
                    opis == null ? System.DBNull.Value : (Object)opis, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
                    programObslugi == null ? System.DBNull.Value : (Object)programObslugi, System.Data.DbType.AnsiString, programObslugi == null ? 1 : programObslugi.Length,
                    upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                    symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                    !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                    !numerWzoru.HasValue ? System.DBNull.Value : (Object)numerWzoru, System.Data.DbType.Int16, !numerWzoru.HasValue ? 1 : 2
                    );
            return true;
        }

        public bool Usun()
        {
            // OtworzTransakcje returns trans, and only when it is true does this method commit or
            // roll back and close the connection; when it is false, both are left open here.
            baza.OtworzPolaczenie();
            bool trans = baza.OtworzTransakcje();
            // These assignments change only the in-memory object; the update below writes
            // upr.Login and the server time on its own.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Stamps the row with the current operator and the server time just before the row
                // is deleted.
                Modyfikuj();
                baza.
                    PolBezW("delete from XSlFormularzePodatkowe where SymbDeklaracji=@0 and Rok=@1 and NumerWzoru=@2 ",
                        symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                        !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                        !numerWzoru.HasValue ? System.DBNull.Value : (Object)numerWzoru, System.Data.DbType.Int16, !numerWzoru.HasValue ? 1 : 2
                        );
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure the transaction is rolled back when it was opened here, and the
                // exception is passed on to the caller.
                if (trans)
                {

                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        #endregion

        #region duza baza dir ref

        #region data row to object

        public static XSlFormularzePodatkowe DataRow2XSlFormularzePodatkowe(System.Data.DataRow dr)
        {
            // Each field has its own try, so a column that is missing or fails to parse leaves
            // just that field null while the others are still filled; for example, a Rok of "12"
            // gives rok 12, while "x" leaves rok null.
            try
            {
                XSlFormularzePodatkowe temp = new XSlFormularzePodatkowe();
                try { temp.symbDeklaracji = (dr.IsNull("SymbDeklaracji") ? null : dr["SymbDeklaracji"].ToString()); }
                catch { }
                try { temp.rok = dr.IsNull("Rok") ? null : (int?)(int.Parse(dr["Rok"].ToString())); }
                catch { }
                try { temp.numerWzoru = dr.IsNull("NumerWzoru") ? null : (int?)(int.Parse(dr["NumerWzoru"].ToString())); }
                catch { }
                try { temp.mcOd = dr.IsNull("McOd") ? null : (int?)(int.Parse(dr["McOd"].ToString())); }
                catch { }
                try { temp.opis = (dr.IsNull("Opis") ? null : dr["Opis"].ToString()); }
                catch { }
                try { temp.programObslugi = (dr.IsNull("ProgramObslugi") ? null : dr["ProgramObslugi"].ToString()); }
                catch { }
                try { temp.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); }
                catch { }
                // DataCzas is turned into a string and parsed back with DateTime.Parse, both under
                // the current culture.
                try { temp.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)(DateTime.Parse(dr["DataCzas"].ToString())); }
                catch { }
                return temp;
            }
            catch { return null; }
        }

        #endregion

        #region szukanie po DT

        public static int SzukajPozWDT(XSlFormularzePodatkowe x, DataTable dt)
        {
            // Linear scan: i stops at the first row whose three key columns, compared as strings,
            // equal the object's. Reaching Rows.Count means no match and gives -1, as does a null
            // object. A null rok or numerWzoru gives an empty string, which equals the text of a
            // DBNull cell.
            if (x != null)
            {
                int i = 0;

                while (i < dt.Rows.Count &&
                    (
                    dt.Rows[i]["SymbDeklaracji"].ToString() != x.symbDeklaracji.ToString()
                    || dt.Rows[i]["Rok"].ToString() != x.rok.ToString()
                    || dt.Rows[i]["NumerWzoru"].ToString() != x.numerWzoru.ToString()
                    )) i++;
                if (i == dt.Rows.Count)
                {
                    return -1;
                }
                else return i;
            }
            else
                return -1;
        }

        public static XSlFormularzePodatkowe SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares each row's column text with wartKolumny and converts the first match;
                // no match, or any exception such as an unknown column name, gives null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2XSlFormularzePodatkowe(dt.Rows[i]);
            }
            catch { return null; }
        }

        #endregion

        #endregion

        #region integracja
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }
        #endregion

        /// <summary>
        /// sprawdza, czy w bazie istnieja formularze dla podanego rokuu
        /// </summary>
        /// <param name="rok"></param>
        /// <returns></returns>
        public static bool CzyIstniejeRok(int? rok)
        {
            // True when at least one row has the given year.
            return baza.
                PolDajInt("select count(*) from XSlFormularzePodatkowe where Rok=@0", !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2) > 0;
        }

        /// <summary>
        /// Wczytuje dane z XSlFormularzePodatkowe dot. formularzy PIT dla wybranego roku
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="pRrok"></param>
        /// <returns></returns>
        public static DataSet DajFormularzePITDlaRoku(DataSet ds, int pRrok)
        {
            // Only symbols starting with PIT are read. The key set afterwards is ordered year,
            // symbol, number, so Rows.Find must receive its values in that order.
            baza.
                PolDajDS_DA(@"
            SELECT        SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi, Oper, DataCzas
            FROM          XSlFormularzePodatkowe
            WHERE        (rok = @0 AND SymbDeklaracji LIKE 'PIT%')
            ", "XSlFormularzePodatkowe", ds, pRrok, System.Data.DbType.Int16, 4);
            ds.Tables["XSlFormularzePodatkowe"].PrimaryKey = new DataColumn[] { ds.Tables["XSlFormularzePodatkowe"].Columns["Rok"], ds.Tables["XSlFormularzePodatkowe"].Columns["SymbDeklaracji"], ds.Tables["XSlFormularzePodatkowe"].Columns["NumerWzoru"] };
            return ds;
        }

        /// <summary>
        /// Wczytuje dane z tabeli XSlFormularzePodatkowe dot. formularzy PIT dla wybranego roku o największym numerze wzoru
        /// </summary>
        /// <param name="pRrok"></param>
        /// <returns></returns>
        public static DataTable DajFormularzePITDlaRokuMaxNrWzoru(int pRrok)
        {
            // The correlated subquery keeps, for each symbol in the year, only the row with that
            // symbol's highest NumerWzoru; a symbol with numbers 1, 2 and 3 yields the row with 3.
            // Unlike DajFormularzePITDlaRoku, LIKE '%PIT%' matches PIT anywhere in the symbol, not
            // only at the start.
            string any = @"SELECT        SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi, Oper, DataCzas
                                FROM            XSlFormularzePodatkowe AS f1
                                WHERE        (Rok = @0) AND (NumerWzoru IN
                                    (SELECT        MAX(NumerWzoru) AS Expr1
                                        FROM            XSlFormularzePodatkowe AS f2
                                        WHERE        (f1.SymbDeklaracji = SymbDeklaracji)AND (f1.Rok = Rok)))
                                AND SymbDeklaracji LIKE '%PIT%'";
            return baza.
                PolDajDT_DA(any, pRrok, System.Data.DbType.Int16, 4);
        }

        /// <summary>
        /// Wczytuje dane z tabeli XSlFormularzePodatkowe dot. formularzy zadanego typu i roku o numerze wzoru największym
        /// </summary>
        /// <param name="symbDeklaracji"></param>
        /// <param name="rok"></param>
        /// <returns></returns>
        public static XSlFormularzePodatkowe DajObiektMaxNrWzoruWRoku(string symbDeklaracji, int? rok)
        {
            // Uses the same highest-number subquery, limited to one symbol and year; returns the
            // first row converted, or null when nothing matches.
            string any = @"SELECT        SymbDeklaracji, Rok, NumerWzoru, McOd, Opis, ProgramObslugi, Oper, DataCzas
                                FROM            XSlFormularzePodatkowe AS f1
                                WHERE         (SymbDeklaracji = @0) AND (Rok = @1) AND (NumerWzoru IN
                                    (SELECT        MAX(NumerWzoru) AS Expr1
                                        FROM            XSlFormularzePodatkowe AS f2
                                        WHERE        (f1.SymbDeklaracji = SymbDeklaracji) AND (f1.Rok = Rok)))";

            DataTable dt = baza.
                PolDajDT_DA(any,
                    symbDeklaracji == null ? System.DBNull.Value : (Object)symbDeklaracji, System.Data.DbType.AnsiString, symbDeklaracji == null ? 1 : symbDeklaracji.Length,
                    !rok.HasValue ? System.DBNull.Value : (Object)rok, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2);
            XSlFormularzePodatkowe x = null;
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XSlFormularzePodatkowe(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Wczytuje dane z XSlFormularzePodatkowe z przypisaniem czy istnieja formularze z formularzePozycjeDefinicja w ksiegowosi
        /// </summary>
        /// <param name="okresO"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static DataSet DajWszystkoZInformacjaCzySaFKPozDefOkresO(int okresO, DataSet ds)
        {
            // Adds a computed column CzyIstniejaPozDef: 1 when FKFormularzePodatkowePozDef has at
            // least one row for period okresO with the same symbol (its SymbolDeklaracji column),
            // year and number, else 0. Every form is returned, whatever its flag.
            string any = @"SELECT	Formul.*, 
CASE WHEN (SELECT COUNT(*) Ile
			FROM	FKFormularzePodatkowePozDef PozDef
			WHERE	PozDef.OkresO = @0
                AND Formul.SymbDeklaracji = PozDef.SymbolDeklaracji
				AND	Formul.Rok = PozDef.Rok
				AND	Formul.NumerWzoru = PozDef.NumerWzoru) > 0 THEN 1 ELSE 0 END CzyIstniejaPozDef
FROM	XSlFormularzePodatkowe Formul";

            baza.
            PolDajDS_DA(any, "XSlFormularzePodatkowe", ds,
                okresO, System.Data.DbType.Int32, 4);
            // No primary key is set on the filled table, unlike in DajWszystko.
            return ds;
        }
    }

    #endregion
}
