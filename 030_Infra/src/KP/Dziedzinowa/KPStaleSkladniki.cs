/*
 * Maps rows of the KPStaleSkladniki table to KPStaleSkladniki objects, and runs the queries,
 * inserts, updates and deletes on that table through the static DostepBd in baza. SetBaza, and for
 * writes SetUprawnienia, must be called before any database method, because those methods read the
 * static fields with no null check. Reads either fill a caller's DataSet under the table name
 * KPStaleSkladniki, return a DataTable, or turn rows into objects through
 * DataRow2KPStaleSkladniki. Each SQL parameter is passed as a value, a DbType and a size bound to
 * @0, @1 and so on in order, and a null field is sent as DBNull.Value.
 */
using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    #region KlasaKPStaleSkladniki
    [InitDb]
    [InitUpr]
    public class KPStaleSkladniki : IKlasaDziedzinowa
    {
        /// <summary>
        /// Each public field holds one column of the same name. identyfikator is the row key:
        /// Dopisz fills it from the database, and Modyfikuj, Usun and the lookups use it in their
        /// WHERE clauses.
        /// </summary>
        public int? identyfikator;
        public char? typUmowy;
        public int? nrEwid;
        public string nrUmowy;
        public string kodSkladnika;
        public DateTime? odDnia;
        public DateTime? doDnia;
        public decimal? wartosc;
        public string syWaluty;
        public int? indeksK;
        public string kategor;
        public bool? czyWartoscWgTabeli;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Static, so one connection object is shared by every instance and every caller in the
        /// process. Every database method dereferences it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Also static. Only upr.Login is read, as the value written to Oper on insert and update.
        /// A null Login throws on .Length before any SQL runs.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies every argument into its field without checks. identyfikator is ignored by Dopisz,
        /// which overwrites it, but Modyfikuj and Usun use it as the row key.
        /// </summary>
        public KPStaleSkladniki(int? identyfikator, char? typUmowy, int? nrEwid, string nrUmowy, string kodSkladnika,
            DateTime? odDnia, DateTime? doDnia, decimal? wartosc, string syWaluty, int? indeksK, string kategor,
            bool? czyWartoscWgTabeli, string oper, DateTime? dataCzas)
        {
            this.identyfikator = identyfikator;
            this.typUmowy = typUmowy;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.kodSkladnika = kodSkladnika;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.wartosc = wartosc;
            this.syWaluty = syWaluty;
            this.indeksK = indeksK;
            this.kategor = kategor;
            this.czyWartoscWgTabeli = czyWartoscWgTabeli;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field null. DataRow2KPStaleSkladniki starts from this and fills in the
        /// fields one by one.
        /// </summary>
        public KPStaleSkladniki()
        {
        }
        /// <summary>
        /// Appends all rows of the table to the caller's DataSet. It then sets Identyfikator as the
        /// primary key so callers can use Rows.Find. DataColumnCollection lookup ignores case when
        /// the name is unambiguous, so the lower-case identyfikator column from the SELECT is
        /// found. Setting the key throws if the loaded rows hold duplicate or null keys.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select " +
                             "identyfikator, typUmowy, nrEwid, nrUmowy, kodSkladnika, odDnia, doDnia, wartosc, syWaluty, indeksK, kategor, czyWartoscWgTabeli, oper, dataCzas " +
                             "from KPStaleSkladniki", "KPStaleSkladniki", ds);
            ds.Tables["KPStaleSkladniki"].PrimaryKey = new[] { ds.Tables["KPStaleSkladniki"].Columns["Identyfikator"] };
            return ds;
        }
        public static KPStaleSkladniki DajObiekt(int? identyfikator)
        {
            // A null identyfikator is still bound, as DBNull.Value with size 1. Otherwise the size
            // is 4, the byte width of Int32.
            DataTable dt = baza.PolDajDT_DA("select " +
                                            "identyfikator, typUmowy, nrEwid, nrUmowy, kodSkladnika, odDnia, doDnia, wartosc, syWaluty, indeksK, kategor, czyWartoscWgTabeli, oper, dataCzas " +
                                            "from KPStaleSkladniki" +
                                            " where Identyfikator=@0", identyfikator == null ? DBNull.Value : identyfikator as object,
                                            identyfikator == null ? DbType.Int32 : DbType.Int32,
                                            identyfikator == null ? 1 : 4);
            KPStaleSkladniki x = null;
            // Only the first row is converted. When there are no rows, null is returned rather
            // than an empty object.
            if (dt.Rows.Count > 0) { x = DataRow2KPStaleSkladniki(dt.Rows[0]); }
            return x;
        }

        public static bool CzyIstnieje(int? identyfikator)
        {
            // Counts matching rows and reduces the count to a bool, so 1 or more gives true and 0
            // gives false.
            var czyIstnieje = baza.PolDajInt(
                "select " +
                "count(*) from KPStaleSkladniki" +
                " where Identyfikator=@0", identyfikator == null ? DBNull.Value : identyfikator as object, identyfikator == null ? DbType.Int32 : DbType.Int32,
                identyfikator == null ? 1 : 4) > 0;

            return czyIstnieje;
        }

        public bool Dopisz()
        {
            KPStaleSkladniki x = this;
            // Parameters @0 to @11 follow the column list in order: @0 TypUmowy and so on to @10
            // CzyWartoscWgTabeli, then @11 the login. A null string is sent with size 1, and a
            // non-null one with its own length.
            x.identyfikator = baza.PolDajInt(
                "insert into KPStaleSkladniki(TypUmowy, NrEwid, NrUmowy, KodSkladnika, OdDnia, DoDnia, Wartosc, SyWaluty, IndeksK, Kategor, CzyWartoscWgTabeli, Oper, DataCzas) " +
                "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate()); SELECT @@IDENTITY",
                typUmowy == null ? DBNull.Value : typUmowy as object, typUmowy == null ? DbType.StringFixedLength : DbType.StringFixedLength,
                typUmowy == null ? 1 : 1,
                nrEwid == null ? DBNull.Value : nrEwid as object, nrEwid == null ? DbType.Int32 : DbType.Int32,
                nrEwid == null ? 1 : 4,
                nrUmowy == null ? DBNull.Value : nrUmowy as object,
                DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                kodSkladnika == null ? DBNull.Value : kodSkladnika as object,
                DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,
                odDnia == null ? DBNull.Value : odDnia as object, odDnia == null ? DbType.DateTime : DbType.DateTime,
                odDnia == null ? 1 : 4,
                doDnia == null ? DBNull.Value : doDnia as object, doDnia == null ? DbType.DateTime : DbType.DateTime,
                doDnia == null ? 1 : 4,
                new Paczka(wartosc == null ? DBNull.Value : wartosc as object, 10, 2),
                DbType.Decimal,
                5,
                syWaluty == null ? DBNull.Value : syWaluty as object,
                DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
                indeksK == null ? DBNull.Value : indeksK as object, indeksK == null ? DbType.Int32 : DbType.Int32,
                indeksK == null ? 1 : 4,
                kategor == null ? DBNull.Value : kategor as object,
                DbType.AnsiString, kategor == null ? 1 : kategor.Length,
                czyWartoscWgTabeli == null ? DBNull.Value : czyWartoscWgTabeli as object, czyWartoscWgTabeli == null ? DbType.Boolean : DbType.Boolean,
                czyWartoscWgTabeli == null ? 1 : 1,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true whenever the call above returns, with no check of the inserted row.
            return true;
        }
        public bool Modyfikuj()
        {
            baza.PolBezW("update KPStaleSkladniki set " +
                         "TypUmowy=@0, NrEwid=@1, NrUmowy=@2, KodSkladnika=@3, OdDnia=@4, DoDnia=@5, Wartosc=@6, SyWaluty=@7, IndeksK=@8, Kategor=@9, CzyWartoscWgTabeli=@10, Oper=@11, DataCzas=GetDate() " +
                         "where Identyfikator=@12",
                         typUmowy == null ? DBNull.Value : typUmowy as object, typUmowy == null ? DbType.StringFixedLength : DbType.StringFixedLength,
                         typUmowy == null ? 1 : 1,
                         nrEwid == null ? DBNull.Value : nrEwid as object, nrEwid == null ? DbType.Int32 : DbType.Int32,
                         nrEwid == null ? 1 : 4,
                         nrUmowy == null ? DBNull.Value : nrUmowy as object,
                         DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                         kodSkladnika == null ? DBNull.Value : kodSkladnika as object,
                         DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,
                         odDnia == null ? DBNull.Value : odDnia as object, odDnia == null ? DbType.DateTime : DbType.DateTime,
                         odDnia == null ? 1 : 4,
                         doDnia == null ? DBNull.Value : doDnia as object, doDnia == null ? DbType.DateTime : DbType.DateTime,
                         doDnia == null ? 1 : 4,
                         new Paczka(wartosc == null ? DBNull.Value : wartosc as object, 10, 2),
                         DbType.Decimal,
                         5,
                         syWaluty == null ? DBNull.Value : syWaluty as object,
                         DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length,
                         indeksK == null ? DBNull.Value : indeksK as object, indeksK == null ? DbType.Int32 : DbType.Int32,
                         indeksK == null ? 1 : 4,
                         kategor == null ? DBNull.Value : kategor as object,
                         DbType.AnsiString, kategor == null ? 1 : kategor.Length,
                         czyWartoscWgTabeli == null ? DBNull.Value : czyWartoscWgTabeli as object, czyWartoscWgTabeli == null ? DbType.Boolean : DbType.Boolean,
                         czyWartoscWgTabeli == null ? 1 : 1,
                         upr.Login, DbType.AnsiString, upr.Login.Length,
                         identyfikator == null ? DBNull.Value : identyfikator as object, identyfikator == null ? DbType.Int32 : DbType.Int32,
                         identyfikator == null ? 1 : 4);
            return true;
        }
        /// <summary>
        /// Updates the row and then deletes it in one transaction when this method opens it, so the
        /// update stamps Oper and DataCzas before the row is removed.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag tells whether this call started the transaction. Only then does
            // this method commit or roll back and close the connection, which leaves a transaction
            // opened by a caller under the caller's control.
            bool czyTr = baza.OtworzTransakcje();
            oper = upr.Login;
            // dataCzas is set only on this object. Modyfikuj writes GetDate() to the column, not
            // this value.
            dataCzas = DateTime.Now;
            try
            {
                // If the update or the delete throws, the catch rolls back (when this call owns
                // the transaction) and rethrows. The delete never runs after a failed update.
                Modyfikuj();
                baza.PolBezW(
                    "delete from KPStaleSkladniki" +
                    " where Identyfikator=@0 ", identyfikator == null ? DBNull.Value : identyfikator as object,
                    identyfikator == null ? DbType.Int32 : DbType.Int32, identyfikator == null ? 1 : 4);
                if (czyTr) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            { if (czyTr) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); } throw e; }
            return true;
        }
        /// <summary>
        /// Builds an object from a row whose column names match the field names, whatever the case.
        /// Each field is read in its own try, so a missing column or a value that fails to parse
        /// leaves just that field null and the others still filled. Values go through ToString()
        /// and Parse, so they round-trip in the current culture.
        /// </summary>
        public static KPStaleSkladniki DataRow2KPStaleSkladniki(DataRow dr)
        {
            try
            {
                KPStaleSkladniki x = new KPStaleSkladniki();
                try { x.identyfikator = dr.IsNull("Identyfikator") ? (int?)null : int.Parse(dr["Identyfikator"].ToString()); } catch { }
                // Only the first character of the value is kept. An empty string throws
                // IndexOutOfRangeException, which is caught, leaving typUmowy null.
                try { x.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; } catch { }
                try { x.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); } catch { }
                try { x.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch { }
                try { x.kodSkladnika = dr.IsNull("KodSkladnika") ? null : dr["KodSkladnika"].ToString(); } catch { }
                try { x.odDnia = dr.IsNull("OdDnia") ? (DateTime?)null : DateTime.Parse(dr["OdDnia"].ToString()); } catch { }
                try { x.doDnia = dr.IsNull("DoDnia") ? (DateTime?)null : DateTime.Parse(dr["DoDnia"].ToString()); } catch { }
                try { x.wartosc = dr.IsNull("Wartosc") ? (decimal?)null : decimal.Parse(dr["Wartosc"].ToString()); } catch { }
                try { x.syWaluty = dr.IsNull("SyWaluty") ? null : dr["SyWaluty"].ToString(); } catch { }
                try { x.indeksK = dr.IsNull("IndeksK") ? (int?)null : int.Parse(dr["IndeksK"].ToString()); } catch { }
                try { x.kategor = dr.IsNull("Kategor") ? null : dr["Kategor"].ToString(); } catch { }
                // bool.Parse accepts the True/False text that a Boolean column value gives from
                // ToString(). Any other text leaves the field null.
                try { x.czyWartoscWgTabeli = dr.IsNull("CzyWartoscWgTabeli") ? (bool?)null : bool.Parse(dr["CzyWartoscWgTabeli"].ToString()); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch { return null; }
        }
        /// <summary>
        /// Scans the rows in order and returns the index of the first one whose Identyfikator text
        /// equals x.identyfikator's text. For example, with rows holding 5, 7 and 9 and
        /// x.identyfikator = 7, it stops at i = 1 and returns 1. A null x, or reaching the end of
        /// the rows, returns -1.
        /// </summary>
        public static int SzukajPozWDT(KPStaleSkladniki x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // The loop has an empty body: only the condition advances i. A null identyfikator
                // turns into "", so it matches the first row whose Identyfikator is DBNull.
                for (; i < dt.Rows.Count && dt.Rows[i]["Identyfikator"].ToString() != x.identyfikator.ToString(); i++) ;
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }
        /// <summary>
        /// Returns the first row whose given column, as text, equals wartKolumny, converted to an
        /// object. It returns null when nothing matches or when the column name is unknown, because
        /// the ArgumentException that throws is caught.
        /// </summary>
        public static KPStaleSkladniki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count) return null; else return DataRow2KPStaleSkladniki(dt.Rows[i]);
            }
            catch { return null; }
        }
        /// <summary>
        /// The IKlasaDziedzinowa members below ignore klucz and return fixed values: null, false,
        /// and two empty strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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

        /// <summary>
        /// Returns all entries for one NrEwid and NrUmowy, of any contract type. A null pNrUmowy
        /// throws on .Length before any query runs.
        /// </summary>
        public static DataTable DajWiersze(int pNrEwid, string pNrUmowy)
        {
            var dt = baza.PolDajDT_DA("SELECT identyfikator, typUmowy, nrEwid, nrUmowy, kodSkladnika, odDnia, doDnia, wartosc, syWaluty, indeksK, kategor, czyWartoscWgTabeli, oper, dataCzas FROM KPStaleSkladniki WHERE NrEwid=@0 and NrUmowy=@1"
                                    , pNrEwid, DbType.Int32, 32, pNrUmowy, DbType.AnsiString, pNrUmowy.Length);

            return dt;
        }


        public static KPStaleSkladniki[] DajSkladnikiDlaTypuUmowyWaznychUmow(char pTypUmowy, DateTime pData, char pSySlow, int pNrTablicyKP, string pTypSkPl, char pRodzMiary)
        {
            DataTable dt = baza.PolDajDT_DA("select * from KPStaleSkladniki where KPStaleSkladniki.TypUmowy=@0 and " +
                                            "exists (select * from KPKUPiC where KPKUPiC.TypUmowy=@0 and KPKUPiC.NrEwid=KPStaleSkladniki.NrEwid and " +
                                            "                                  KPKUPiC.NrUmowy=KPStaleSkladniki.NrUmowy and " +
                                            "                                  (DataZakoncz is null or DataZakoncz>@1)) and " +
                                            "exists (select * from XSlSkPl " +
                                            "        where KodSkl=KPStaleSkladniki.KodSkladnika and SySlowSkPl=@2 and " +
                                            "                                                        NrTablicyKP=@3 and TypSkPl=@4 and RodzajMiaryEw=@5) ",
                                            pTypUmowy, DbType.StringFixedLength, 1, pData, DbType.DateTime, 8,
                                            pSySlow, DbType.StringFixedLength, 1, pNrTablicyKP, DbType.Int32, 32,
                                            pTypSkPl, DbType.AnsiString, pTypSkPl.Length, pRodzMiary, DbType.StringFixedLength, 1);
            // When nothing matches, the result is null, not an empty array, so callers must check
            // for null.
            if (dt == null || dt.Rows.Count == 0) return null;
            KPStaleSkladniki[] sli = new KPStaleSkladniki[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++) sli[i] = DataRow2KPStaleSkladniki(dt.Rows[i]);
            return sli;
        }

        /// <summary>
        /// Pobiera dane dla składnika o podanym kodzie na potrzeby edycji składnika w grupie składników
        /// w administracji umowami (zakładka składniki) w formie wiersza .
        /// </summary>
        /// <param name="umowaId">Identyfikator umowy na której wykonane ma zostać zapytanie.</param>
        /// <param name="kodSkl">Kod składnika.</param>
        /// <param name="ds">DataSet wypełniany danymi.</param>
        /// <remarks>
        /// Mod = Modyfikacja
        /// </remarks>
        public static void DajWszystkoDlaUmowyMod(UmowaIdentyfikator umowaId, string kodSkl, DataSet ds)
        {
            // KontoKosztow is chosen per row. When IndeksK is 0, it comes from the contract's
            // KPKUPiCStKosz row with the latest DataZmiany, and among those the latest OkresO.
            // Otherwise it comes from XIndeksKosztow for that IndeksK. A missing match in either
            // join gives NULL. The "@3 IS NULL OR" clause makes a null kodSkl return every
            // component of the contract.
            const string sql = @"SELECT	Stale.Identyfikator, Stale.TypUmowy, Stale.NrEwid, Stale.NrUmowy, Stale.KodSkladnika, Stale.OdDnia, Stale.DoDnia, Stale.Wartosc, Stale.SyWaluty, Stale.IndeksK, Stale.Kategor, Stale.CzyWartoscWgTabeli, Stale.Oper, Stale.DataCzas, SkPl.NazwaSkr XSlSkPlNazwaSkr, CASE WHEN Stale.IndeksK = 0 THEN StKosz.KontoKosztow ELSE XIndeks.KontoKosztow END KontoKosztow
FROM	KPStaleSkladniki Stale
LEFT OUTER JOIN XSlSkPl SkPl
	ON	Stale.KodSkladnika = SkPl.KodSkl
LEFT OUTER JOIN XIndeksKosztow XIndeks
    ON  XIndeks.IndeksK = Stale.IndeksK
LEFT OUTER JOIN KPKUPiCStKosz StKosz
    ON  StKosz.NrEwid = Stale.NrEwid
    AND StKosz.TypUmowy = Stale.TypUmowy
    AND StKosz.NrUmowy = Stale.NrUmowy
    AND StKosz.DataZmiany =     (SELECT MAX(Wew.DataZmiany)
                                FROM    KPKUPiCStKosz   Wew
                                WHERE   Wew.TypUmowy = StKosz.TypUmowy
                                    AND Wew.NrEwid = StKosz.NrEwid
                                    AND Wew.NrUmowy = StKosz.NrUmowy)
    AND StKosz.OkresO = (SELECT MAX(Wew1.OkresO)
								FROM    KPKUPiCStKosz   Wew1
                                WHERE   Wew1.TypUmowy = StKosz.TypUmowy
                                    AND Wew1.NrEwid = StKosz.NrEwid
                                    AND Wew1.NrUmowy = StKosz.NrUmowy
									AND Wew1.DataZmiany=((SELECT MAX(Wew2.DataZmiany)
										FROM    KPKUPiCStKosz   Wew2
										WHERE   Wew2.TypUmowy = StKosz.TypUmowy
											AND Wew2.NrEwid = StKosz.NrEwid
											AND Wew2.NrUmowy = StKosz.NrUmowy)))
WHERE	Stale.TypUmowy = @0
	AND	Stale.NrEwid = @1
	AND	Stale.NrUmowy = @2
	AND (@3 IS NULL OR KodSkladnika = @3)";
            // The contract type goes in as the first character of the code
            // KPEnumRozszerzenia.DajKod gives for umowaId.TypUmowy. Rows are added to the caller's
            // ds rather than replacing its contents.
            baza.PolDajDS_DA(sql,
                             "KPStaleSkladniki",
                             ds,
                             KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0],
                             DbType.AnsiStringFixedLength, 1,
                             umowaId.NrEwid, DbType.Int32, 4,
                             umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                             kodSkl == null ? DBNull.Value : (object)kodSkl, DbType.AnsiString,
                             kodSkl != null ? kodSkl.Length : 1);
        }

        /// <summary>
        /// Returns the entry in force on pData: the one with the latest OdDnia not after pData. For
        /// example, with entries starting on days 1, 10 and 20 of a month and pData on day 15, the
        /// rows for days 10 and 1 qualify, and the descending order puts day 10 first. Rows with a
        /// NULL OdDnia fail the &lt;= test and are never returned.
        /// </summary>
        public static KPStaleSkladniki DajSkladnikDlaNrEwidTypUmowyNrUmowyData(int pNrEwid, char pTypUmowy, string pNrUmowy, string pKodSkladnika, DateTime pData)
        {
            DataTable dt = baza.PolDajDT_DA("select * from KPStaleSkladniki where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and KodSkladnika=@3 and OdDnia<=@4 order by OdDnia desc", pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrUmowy, DbType.AnsiString, pNrUmowy.Length, pKodSkladnika, DbType.AnsiString, pKodSkladnika.Length, pData, DbType.DateTime, 8);
            if (dt == null || dt.Rows.Count == 0) return null;
            return DataRow2KPStaleSkladniki(dt.Rows[0]);
        }

        /// <summary>
        /// Fills ds with the entries of one contract that start on or before pData or have no
        /// OdDnia, newest first. Optional filters narrow the search further, and any query error is
        /// swallowed, which leaves ds as it was.
        /// </summary>
        public static void DajSkladnikDlaNrEwidTypUmowyNrUmowyDataKategoria(int pNrEwid, char pTypUmowy, string pNrUmowy, string pKodSkladnika, DateTime pData, string pKategoria, decimal pWartosc, DataSet ds)
        {
            string dodWhere = "";
            string kodSkl = pKodSkladnika == null ? "" : pKodSkladnika.Trim();
            string kat = pKategoria == null ? "" : pKategoria.Trim();
            // The category and value filters apply only when a code is given. For example, code
            // "A", category null and value 0 give just " AND KodSkladnika = @5". The test uses the
            // untrimmed text, so a code of only spaces still adds the filter but binds the trimmed
            // empty string.
            if (pKodSkladnika != "" && pKodSkladnika != null)
            {
                dodWhere += " AND KodSkladnika = @5";
                if (pKategoria != "" && pKategoria != null)
                {
                    dodWhere += " AND Kategor = @6";
                }
                // A value of 0 means no value filter, so entries whose value really is 0 cannot be
                // searched for on their own.
                if (pWartosc != 0)
                {
                    dodWhere += " AND wartosc = @4";
                }
            }

            // @4, @5 and @6 are bound in the call below even when dodWhere does not reference
            // them. This keeps the positions fixed whichever filters were added.
            string cmd = "select * from KPStaleSkladniki where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and (OdDnia<=@3 OR OdDnia is NULL)" + dodWhere + " order by OdDnia desc";

            try
            {
                // Math.Max keeps the declared size at 1 or more when the trimmed code or category
                // is empty.
                baza.PolDajDS_DA(cmd, "KPStaleSkladniki", ds, pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrUmowy, DbType.AnsiString, pNrUmowy.Length, pData, DbType.DateTime, 8,
                                 new Paczka(pWartosc, 10, 2), DbType.Decimal, 5,
                                 kodSkl, DbType.AnsiString, Math.Max(kodSkl.Length, 1),
                                 kat, DbType.AnsiString, Math.Max(kat.Length, 1));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the entry with the latest OdDnia for the contract, or for the contract and code
        /// when a non-blank code is given. Returns null when nothing matches. A query error is
        /// passed on to the caller.
        /// </summary>
        public static KPStaleSkladniki DajSkladnikDlaNrEwidTypUmowyNrUmowyKodSkladnika(int pNrEwid, char pTypUmowy, string pNrUmowy, string pKodSkladnika)
        {
            string dodWhere = "";
            string kodSkl = "";
            // A null, empty or whitespace-only code adds no filter, so the newest entry of any
            // code is returned.
            if (!string.IsNullOrWhiteSpace(pKodSkladnika))
            {
                dodWhere += " AND KodSkladnika = @3";
                kodSkl = pKodSkladnika.Trim();
            }

            string cmd = "select * from KPStaleSkladniki where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2" + dodWhere + " order by OdDnia desc";
            DataSet ds = new DataSet();
            // @3 is always bound, as an empty string when no code filter was added, so the
            // parameter list does not change shape.
            baza.PolDajDS_DA(cmd, "KPStaleSkladniki", ds, pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrUmowy, DbType.AnsiString, pNrUmowy.Length,
                             kodSkl, DbType.AnsiString, Math.Max(kodSkl.Length, 1));

            // The query above creates ds.Tables["KPStaleSkladniki"] before this lookup.
            if (ds.Tables["KPStaleSkladniki"].Rows.Count <= 0)
            { return null; }
            return DataRow2KPStaleSkladniki(ds.Tables["KPStaleSkladniki"].Rows[0]);
        }

        /// <summary>
        /// Sprawdza czy istnieje chociaż jeden składnik dla podanej umowy.
        /// </summary>
        /// <param name="umowaId">Klucz umowy.</param>
        public static bool CzyIstniejaSkladnikiDlaUmowy(UmowaIdentyfikator umowaId)
        {
            const string sql = @"SELECT	COUNT(*)
FROM	KPStaleSkladniki
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrUmowy = @2";

            // Only the first character of DajKod's result is sent as the type. The count becomes a
            // bool, true for one or more rows. A null NrUmowy throws on .Length before the query.
            return baza.PolDajInt(sql,
                                  KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0],
                                  DbType.AnsiStringFixedLength, 1,
                                  umowaId.NrEwid, DbType.Int32, 4,
                                  umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length) > 0;
        }

        /// <summary>
        /// Sprawdza czy istnieje przynajmniej jedne składnik dla umowy po podanym kluczu oraz dla podanego składnika i jego przypisania konta.
        /// </summary>
        /// <param name="umowaId">Klucz umowy.</param>
        /// <param name="skladnik"> Składnik dla którego sprawdzane ma być przypisanie konta. </param>
        /// <param name="indeksk"> Identyfikator konta kosztów sprawdzany przy przypisaniu do składnika.</param>
        public static bool CzyIstniejeSkladnikDlaUmowy(UmowaIdentyfikator umowaId, string skladnik, int indeksk)
        {
            const string sql = @"SELECT	COUNT(*)
FROM	KPStaleSkladniki
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrUmowy = @2
    AND KodSkladnika = @3
    AND IndeksK=@4";

            // Every one of the five conditions must match for the result to be true. A null
            // skladnik throws on .Length before any SQL runs.
            return baza.PolDajInt(sql,
                                  KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0],
                                  DbType.AnsiStringFixedLength, 1,
                                  umowaId.NrEwid, DbType.Int32, 4,
                                  umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                                  skladnik, DbType.AnsiString, skladnik.Length,
                                  indeksk, DbType.Int32, 4) > 0;
        }

        /// <summary>
        /// Pobiera listę wszystkich wartości w składniku stałym o wartości stałej dla podanej daty.
        /// </summary>
        /// <param name="grupaUmow">Grupa umów.</param>
        /// <param name="skladnik">Kod składnika, dla którego wytworzyć listę.</param>
        /// <param name="dataWartosci">Data na podstawie której zliczane są wartości.</param>
        /// <param name="kategoria">Kategoria składnika.</param>
        /// <returns>Tablica z wartościami składnika.</returns>
        public static decimal[] DajWartosciStaleDlaSkladnikaIDaty(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, string kategoria)
        {
            // The contract must be of type '1', have a PodstDodat equal to the group's code, have
            // started on or before the date, have no DataZakoncz, and have either no DataUmowyDo
            // or one on or after the date. Only entries with CzyWartoscWgTabeli = 0 are counted.
            // DISTINCT with ORDER BY gives each value once in ascending order. For example, stored
            // values 100, 250 and 100 give [100, 250].
            const string sql = @"SELECT	DISTINCT Stale.Wartosc
FROM	KPStaleSkladniki Stale
INNER JOIN	KPKUPiC Kupic
	ON	Stale.NrEwid = Kupic.NrEwid
	AND	Stale.TypUmowy = Kupic.TypUmowy
	AND	Stale.NrUmowy = Kupic.NrUmowy
WHERE	Kupic.TypUmowy = '1'
	AND	Kupic.PodstDodat = @0
	AND Kupic.DataUmowyOd <= @1
	AND	Kupic.DataZakoncz IS NULL
	AND	(Kupic.DataUmowyDo IS NULL
		OR Kupic.DataUmowyDo >= @1)
	AND Stale.KodSkladnika = @2
	AND	Stale.CzyWartoscWgTabeli = 0
	AND	Stale.Kategor = @3
ORDER BY    Stale.Wartosc";

            var wartosciSkladnikaIDaty = new System.Collections.Generic.List<decimal>();

            // The using block disposes of the reader even if reading throws, which releases the
            // connection's active result set.
            using (IDataReader dr = baza.PolDajDataReader(sql,
                                                      KPEnumRozszerzenia.DajKod(grupaUmow)[0],
                                                      DbType.AnsiStringFixedLength, 1,
                                                      dataWartosci, DbType.DateTime, 4,
                                                      skladnik, DbType.AnsiString, skladnik.Length,
                                                      kategoria, DbType.AnsiString, kategoria.Length))
            {
                while (dr.Read())
                {
                    // A NULL Wartosc is skipped, so only stated values are listed.
                    if (!dr.IsDBNull(0)) wartosciSkladnikaIDaty.Add(dr.GetDecimal(0));
                }
            }

            // No matching rows gives an empty array, never null.
            return wartosciSkladnikaIDaty.ToArray();
        }

        /// <summary>
        /// Pobiera dane dla składników do mdyfikacji wartości stałej.
        /// </summary>
        /// <remarks>Mod = Modyfikacja (wartości).
        /// </remarks>
        /// <param name="grupaUmow">Grupa umów, dla których działania pobrać dane.</param>
        /// <param name="skladnik">Kod składnika.</param>
        /// <param name="dataWartosci">Data aktualnej wartości.</param>
        /// <param name="kategoria">Kategoria składnika.</param>
        /// <param name="wartosc">Wartość składnika.</param>
        /// <param name="ds">DataSet wypełniany danymi.</param>
        public static void DajSkladnikiDoModyfikacjiWartosciStalej(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, string kategoria, decimal wartosc, DataSet ds)
        {
            // The contract and component filter is the same as in
            // DajWartosciStaleDlaSkladnikaIDaty, narrowed by the exact Wartosc. So a value taken
            // from that list selects the rows that hold it.
            const string sql = @"SELECT	Stale.Identyfikator, Stale.TypUmowy, Stale.NrEwid, Stale.NrUmowy, Stale.KodSkladnika, Stale.OdDnia, Stale.DoDnia, Stale.Wartosc, Stale.SyWaluty, Stale.IndeksK, Stale.Kategor, Stale.CzyWartoscWgTabeli, Stale.Oper, Stale.DataCzas
FROM	KPStaleSkladniki Stale
INNER JOIN	KPKUPiC Kupic
	ON	Stale.NrEwid = Kupic.NrEwid
	AND	Stale.TypUmowy = Kupic.TypUmowy
	AND	Stale.NrUmowy = Kupic.NrUmowy
WHERE	Kupic.TypUmowy = '1'
	AND	Kupic.PodstDodat = @0
	AND Kupic.DataUmowyOd <= @1
	AND	Kupic.DataZakoncz IS NULL
	AND	(Kupic.DataUmowyDo IS NULL
		OR Kupic.DataUmowyDo >= @1)
	AND Stale.KodSkladnika = @2
	AND	Stale.CzyWartoscWgTabeli = 0
	AND	Stale.Kategor = @3
    AND Stale.Wartosc = @4";

            // The decimal is wrapped in Paczka before binding, as in Dopisz and Modyfikuj. The
            // same date parameter @1 serves both the start test and the end test.
            baza.PolDajDS_DA(sql,
                             "KPStaleSkladniki",
                             ds,
                             KPEnumRozszerzenia.DajKod(grupaUmow)[0],
                             DbType.AnsiStringFixedLength, 1,
                             dataWartosci, DbType.DateTime, 4,
                             skladnik, DbType.AnsiString, skladnik.Length,
                             kategoria, DbType.AnsiString, kategoria.Length,
                             new Paczka(wartosc, 10, 2), DbType.Decimal, 5);
        }
        /// <summary>
        /// Pobiera dane dla skłaników, w których nie wskazano kategorii.
        /// </summary>
        /// <param name="grupaUmow">Grupa umów, dla których działania pobrać dane.</param>
        /// <param name="skladnik">Kod składnika.</param>
        /// <param name="dataWartosci">Data aktualnej wartości.</param>
        /// <param name="ds">DataSet wypełniany danymi.</param>
        public static void DajSkladnikiDoWpisaniaKategoriiBezKategorii(TypUmowyOPraceEnum grupaUmow, string skladnik, DateTime dataWartosci, DataSet ds)
        {
            // Selects only entries whose category is the empty string or NULL.
            const string sql = @"SELECT	Stale.Identyfikator, Stale.TypUmowy, Stale.NrEwid, Stale.NrUmowy, Stale.KodSkladnika, Stale.OdDnia, Stale.DoDnia, Stale.Wartosc, Stale.SyWaluty, Stale.IndeksK, Stale.Kategor, Stale.CzyWartoscWgTabeli, Stale.Oper, Stale.DataCzas
FROM	KPStaleSkladniki Stale
INNER JOIN	KPKUPiC Kupic
	ON	Stale.NrEwid = Kupic.NrEwid
	AND	Stale.TypUmowy = Kupic.TypUmowy
	AND	Stale.NrUmowy = Kupic.NrUmowy
WHERE	Kupic.TypUmowy = '1'
	AND	Kupic.PodstDodat = @0
	AND Kupic.DataUmowyOd <= @1
	AND	Kupic.DataZakoncz IS NULL
	AND	(Kupic.DataUmowyDo IS NULL
		OR Kupic.DataUmowyDo >= @1)
	AND Stale.KodSkladnika = @2
	AND	(Stale.Kategor = '' OR Stale.Kategor IS NULL)";
            // Unlike the two queries above, this one has no CzyWartoscWgTabeli filter, so entries
            // whose values come from a table are included too. Rows are added to the caller's ds.
            baza.PolDajDS_DA(sql,
                             "KPStaleSkladniki",
                             ds,
                             KPEnumRozszerzenia.DajKod(grupaUmow)[0],
                             DbType.AnsiStringFixedLength, 1,
                             dataWartosci, DbType.DateTime, 4,
                             skladnik, DbType.AnsiString, skladnik.Length);
        }

        /// <summary>
        /// Returns one more than the highest stored Identyfikator. For example, if the highest is
        /// 41, it returns 42. If the query throws, the exception is swallowed and Wynik stays 0, so
        /// the result is 1.
        /// </summary>
        public int DajNumerKolejny()
        {
            int Wynik = 0;
            try { Wynik = baza.PolDajInt("Select max(Identyfikator) from KPStaleSkladniki"); }
            catch { }
            return (Wynik + 1);
        }
    }
    #endregion
}
