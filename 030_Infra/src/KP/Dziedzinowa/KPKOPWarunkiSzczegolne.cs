/*
 * Maps rows of the KPKOPWarunkiSzczegolne table to objects and back. It uses one static DostepBd
 * for all SQL and one static Uprawnienia for the operator login. Rows are identified by the
 * four-column key NrEwid, Rok, PodstDodat, OdDnia: static methods read or test rows by that key,
 * and instance methods insert, update or delete the row matching the object's own key values.
 * Every query passes its parameters as value, DbType and size triples, with DBNull and size 1
 * standing for an absent value. DataRow2KPKOPWarunkiSzczegolne is the single path from query
 * results back into objects.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPKOPWarunkiSzczegolne : IKlasaDziedzinowa
    {
        #region pola
        /// <summary>
        /// Shared by every instance and every static method; whichever DostepBd was set last is
        /// used for all queries, and it is used without null checks.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only its Login is read here, as the value written to Oper on insert and update; Login
        /// must not be null, since its Length is taken as the parameter size.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// The first four fields form the row key used in every WHERE clause of this class.
        /// </summary>
        public int? nrEwid;
        public int? rok;
        public char? podstDodat;
        public DateTime? odDnia;
        public string nrUmowy;
        public char? typUmowy;
        public DateTime? doDnia;
        public string kodStPr;
        public string kodWarSzczeg;
        public string kodZUS;
        public int? dniPracy;
        public string opis;
        public char? zrodloDanych;
        /// <summary>
        /// Dopisz and Modyfikuj do not write these two fields: the database gets upr.Login and the
        /// server time instead, so these fields reflect the stored row only after it is read back.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        #endregion

        /// <summary>
        /// Must run before any data method of this class, because every query goes through the
        /// static field it sets.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Must run before Dopisz, Modyfikuj or Usun, which read Login from the object stored here.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #region konstruktory
        /// <summary>
        /// Copies each argument into the field of the same name without checks; no database access
        /// happens here.
        /// </summary>
        public KPKOPWarunkiSzczegolne(int? nrEwid, int? rok, char? podstDodat, DateTime? odDnia, string nrUmowy, char? typUmowy, DateTime? doDnia, string kodStPr, string kodWarSzczeg, string kodZUS, int? dniPracy, string opis, char? zrodloDanych, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.rok = rok;
            this.podstDodat = podstDodat;
            this.odDnia = odDnia;
            this.nrUmowy = nrUmowy;
            this.typUmowy = typUmowy;
            this.doDnia = doDnia;
            this.kodStPr = kodStPr;
            this.kodWarSzczeg = kodWarSzczeg;
            this.kodZUS = kodZUS;
            this.dniPracy = dniPracy;
            this.opis = opis;
            this.zrodloDanych = zrodloDanych;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2KPKOPWarunkiSzczegolne starts from this and fills
        /// fields one by one.
        /// </summary>
        public KPKOPWarunkiSzczegolne()
        {
        }
        #endregion

        #region metody statyczne
        /// <summary>
        /// Fills ds with the whole table under the table name KPKOPWarunkiSzczegolne, then makes
        /// the four key columns its primary key so rows can be found with Rows.Find. The query
        /// returns lowercase names such as nrEwid; lookups by NrEwid still work because DataTable
        /// column lookup falls back to a case-insensitive match. Setting the key fails if the
        /// loaded rows hold duplicate or null key values.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrEwid, rok, podstDodat, odDnia, nrUmowy, typUmowy, doDnia, kodStPr, kodWarSzczeg, kodZUS, dniPracy, opis, zrodloDanych, oper, dataCzas from KPKOPWarunkiSzczegolne", "KPKOPWarunkiSzczegolne", ds);
            ds.Tables["KPKOPWarunkiSzczegolne"].PrimaryKey = new DataColumn[] { 
                    ds.Tables["KPKOPWarunkiSzczegolne"].Columns["NrEwid"],
                    ds.Tables["KPKOPWarunkiSzczegolne"].Columns["Rok"],
                    ds.Tables["KPKOPWarunkiSzczegolne"].Columns["PodstDodat"],
                    ds.Tables["KPKOPWarunkiSzczegolne"].Columns["OdDnia"]
                 };
            return ds;
        }


        /// <summary>
        /// Returns the first matching row as an object, or null when nothing matches. A null key
        /// argument is sent as DBNull, and under standard SQL null comparison that never equals
        /// anything, so any null key part yields null.
        /// </summary>
        public static KPKOPWarunkiSzczegolne DajObiekt(int? nrEwid, int? rok, char? podstDodat, DateTime? odDnia)
        {
            var dt1 = baza.PolDajDT_DA("select nrEwid, rok, podstDodat, odDnia, nrUmowy, typUmowy, doDnia, kodStPr, kodWarSzczeg, kodZUS, dniPracy, opis, zrodloDanych, oper, dataCzas from KPKOPWarunkiSzczegolne where NrEwid=@0 AND Rok=@1 AND PodstDodat=@2 AND OdDnia=@3", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, !rok.HasValue ? 1 : 2, podstDodat.HasValue ? (object)podstDodat : DBNull.Value, DbType.StringFixedLength, !podstDodat.HasValue ? 1 : 1, odDnia.HasValue ? (object)odDnia : DBNull.Value, DbType.DateTime, !odDnia.HasValue ? 1 : 4);
            KPKOPWarunkiSzczegolne kPKOPWarunkiSzczegolne1 = null;
            if (dt1.Rows.Count > 0)
            {
                kPKOPWarunkiSzczegolne1 = KPKOPWarunkiSzczegolne.DataRow2KPKOPWarunkiSzczegolne(dt1.Rows[0]);
            }

            return kPKOPWarunkiSzczegolne1;
        }

        /// <summary>
        /// Same key test as DajObiekt but only counts rows; true when at least one row matches,
        /// with the same null-key behavior.
        /// </summary>
        public static Boolean CzyIstnieje(int? nrEwid, int? rok, char? podstDodat, DateTime? odDnia)
        {
            return baza.PolDajInt("select count(*) from KPKOPWarunkiSzczegolne where NrEwid=@0 AND Rok=@1 AND PodstDodat=@2 AND OdDnia=@3", nrEwid.HasValue ? (object)nrEwid : DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4, rok.HasValue ? (object)rok : DBNull.Value, DbType.Int16, !rok.HasValue ? 1 : 2, podstDodat.HasValue ? (object)podstDodat : DBNull.Value, DbType.StringFixedLength, !podstDodat.HasValue ? 1 : 1, odDnia.HasValue ? (object)odDnia : DBNull.Value, DbType.DateTime, !odDnia.HasValue ? 1 : 4) > 0;
        }
        #endregion

        #region metody obiektowe

        /// <summary>
        /// Inserts the object's fields as a new row. Oper comes from upr.Login and DataCzas from
        /// the server's GetDate(), so the object's oper and dataCzas fields are ignored. Strings
        /// are sized by their length: an opis of 12 characters is sent with size 12. Returns true
        /// whenever PolBezW returns.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into KPKOPWarunkiSzczegolne(NrEwid, Rok, PodstDodat, OdDnia, NrUmowy, TypUmowy, DoDnia, KodStPr, KodWarSzczeg, KodZUS, DniPracy, Opis, ZrodloDanych, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, GetDate())",
                nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, System.Data.DbType.Int32, !nrEwid.HasValue ? 1 : 4,
                rok.HasValue ? (object)rok : System.DBNull.Value, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                podstDodat.HasValue ? (object)podstDodat : System.DBNull.Value, System.Data.DbType.StringFixedLength, !podstDodat.HasValue ? 1 : 1,
                odDnia.HasValue ? (object)odDnia : System.DBNull.Value, System.Data.DbType.DateTime, !odDnia.HasValue ? 1 : 4,
                nrUmowy != null ? (object)(nrUmowy) : System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, System.Data.DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1,
                doDnia.HasValue ? (object)doDnia : System.DBNull.Value, System.Data.DbType.DateTime, !doDnia.HasValue ? 1 : 4,
                kodStPr != null ? (object)(kodStPr) : System.DBNull.Value, System.Data.DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length,
                kodWarSzczeg != null ? (object)(kodWarSzczeg) : System.DBNull.Value, System.Data.DbType.AnsiString, kodWarSzczeg == null ? 1 : kodWarSzczeg.Length,
                kodZUS != null ? (object)(kodZUS) : System.DBNull.Value, System.Data.DbType.AnsiString, kodZUS == null ? 1 : kodZUS.Length,
                dniPracy.HasValue ? (object)dniPracy : System.DBNull.Value, System.Data.DbType.Int16, !dniPracy.HasValue ? 1 : 2,
                opis != null ? (object)(opis) : System.DBNull.Value, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
                zrodloDanych.HasValue ? (object)zrodloDanych : System.DBNull.Value, System.Data.DbType.StringFixedLength, !zrodloDanych.HasValue ? 1 : 1,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            baza.PolBezW("update KPKOPWarunkiSzczegolne set NrEwid=@0, Rok=@1, PodstDodat=@2, OdDnia=@3, NrUmowy=@4, TypUmowy=@5, DoDnia=@6, KodStPr=@7, KodWarSzczeg=@8, KodZUS=@9, DniPracy=@10, Opis=@11, ZrodloDanych=@12, Oper=@13, DataCzas=GetDate() where NrEwid=@14 and Rok=@15 and PodstDodat=@16 and OdDnia=@17",
                nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, System.Data.DbType.Int32, !nrEwid.HasValue ? 1 : 4,
                rok.HasValue ? (object)rok : System.DBNull.Value, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                podstDodat.HasValue ? (object)podstDodat : System.DBNull.Value, System.Data.DbType.StringFixedLength, !podstDodat.HasValue ? 1 : 1,
                odDnia.HasValue ? (object)odDnia : System.DBNull.Value, System.Data.DbType.DateTime, !odDnia.HasValue ? 1 : 4,
                nrUmowy != null ? (object)(nrUmowy) : System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length,
                typUmowy.HasValue ? (object)typUmowy : System.DBNull.Value, System.Data.DbType.StringFixedLength, !typUmowy.HasValue ? 1 : 1,
                doDnia.HasValue ? (object)doDnia : System.DBNull.Value, System.Data.DbType.DateTime, !doDnia.HasValue ? 1 : 4,
                kodStPr != null ? (object)(kodStPr) : System.DBNull.Value, System.Data.DbType.AnsiString, kodStPr == null ? 1 : kodStPr.Length,
                kodWarSzczeg != null ? (object)(kodWarSzczeg) : System.DBNull.Value, System.Data.DbType.AnsiString, kodWarSzczeg == null ? 1 : kodWarSzczeg.Length,
                kodZUS != null ? (object)(kodZUS) : System.DBNull.Value, System.Data.DbType.AnsiString, kodZUS == null ? 1 : kodZUS.Length,
                dniPracy.HasValue ? (object)dniPracy : System.DBNull.Value, System.Data.DbType.Int16, !dniPracy.HasValue ? 1 : 2,
                opis != null ? (object)(opis) : System.DBNull.Value, System.Data.DbType.AnsiString, opis == null ? 1 : opis.Length,
                zrodloDanych.HasValue ? (object)zrodloDanych : System.DBNull.Value, System.Data.DbType.StringFixedLength, !zrodloDanych.HasValue ? 1 : 1,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, System.Data.DbType.Int32, !nrEwid.HasValue ? 1 : 4,
                rok.HasValue ? (object)rok : System.DBNull.Value, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2,
                podstDodat.HasValue ? (object)podstDodat : System.DBNull.Value, System.Data.DbType.StringFixedLength, !podstDodat.HasValue ? 1 : 1,
                odDnia.HasValue ? (object)odDnia : System.DBNull.Value, System.Data.DbType.DateTime, !odDnia.HasValue ? 1 : 4);
            return true;
        }

        /// <summary>
        /// Runs an update and then a delete of the same key as one unit. OtworzTransakcje reports
        /// whether this call began the transaction. Only in that case does this method commit or
        /// roll back and close the connection; otherwise the outer caller that began it decides.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool dobryMomentDlaTransakcji = baza.OtworzTransakcje();
            // Keeps the in-memory object in step with what Modyfikuj stamps into the row (login
            // and current time) before the row is deleted.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update writes the deleting operator and the time into Oper and DataCzas just
                // before the row is deleted, inside the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from KPKOPWarunkiSzczegolne where NrEwid=@0 and Rok=@1 and PodstDodat=@2 and OdDnia=@3 ", nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, System.Data.DbType.Int32, !nrEwid.HasValue ? 1 : 4, rok.HasValue ? (object)rok : System.DBNull.Value, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2, podstDodat.HasValue ? (object)podstDodat : System.DBNull.Value, System.Data.DbType.StringFixedLength, !podstDodat.HasValue ? 1 : 1, odDnia.HasValue ? (object)odDnia : System.DBNull.Value, System.Data.DbType.DateTime, !odDnia.HasValue ? 1 : 4);
                if (dobryMomentDlaTransakcji)
                { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back only when it was begun here, and
                // the exception is rethrown to the caller either way.
                if (dobryMomentDlaTransakcji)
                { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column or an unparseable value
        /// leaves only that field null and conversion carries on. Numbers and dates go through
        /// ToString and Parse: a Rok cell holding a short 12 becomes "12" and then 12. Char fields
        /// take the first character of the text, so an empty string throws and leaves the field
        /// null.
        /// </summary>
        public static KPKOPWarunkiSzczegolne DataRow2KPKOPWarunkiSzczegolne(DataRow dr)
        {
            try
            {
                var k0 = new KPKOPWarunkiSzczegolne();
                try
                { k0.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); }
                catch { }
                try
                { k0.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString()); }
                catch { }
                try
                { k0.podstDodat = dr.IsNull("PodstDodat") ? (char?)null : dr["PodstDodat"].ToString()[0]; }
                catch { }
                try
                { k0.odDnia = dr.IsNull("OdDnia") ? (DateTime?)null : DateTime.Parse(dr["OdDnia"].ToString()); }
                catch { }
                try
                { k0.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
                catch { }
                try
                { k0.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; }
                catch { }
                try
                { k0.doDnia = dr.IsNull("DoDnia") ? (DateTime?)null : DateTime.Parse(dr["DoDnia"].ToString()); }
                catch { }
                try
                { k0.kodStPr = dr.IsNull("KodStPr") ? null : dr["KodStPr"].ToString(); }
                catch { }
                try
                { k0.kodWarSzczeg = dr.IsNull("KodWarSzczeg") ? null : dr["KodWarSzczeg"].ToString(); }
                catch { }
                try
                { k0.kodZUS = dr.IsNull("KodZUS") ? null : dr["KodZUS"].ToString(); }
                catch { }
                try
                { k0.dniPracy = dr.IsNull("DniPracy") ? (int?)null : int.Parse(dr["DniPracy"].ToString()); }
                catch { }
                try
                { k0.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                catch { }
                try
                { k0.zrodloDanych = dr.IsNull("ZrodloDanych") ? (char?)null : dr["ZrodloDanych"].ToString()[0]; }
                catch { }
                try
                { k0.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try
                { k0.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return k0;
            }
            catch
            {
                // Reached only if something outside the per-field blocks throws; callers then get
                // null instead of an object.
                return null;
            }
        }

        /// <summary>
        /// Linear search for the row whose four key cells, compared as strings, equal the object's
        /// key. Returns the row's index, or -1, which is also returned when x is null. A null key
        /// part gives an empty string, as does a DBNull cell, so nulls match nulls. Dates match
        /// because both sides use DateTime.ToString with the same culture.
        /// </summary>
        public static int SzukajPozWDT(KPKOPWarunkiSzczegolne x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["PodstDodat"].ToString() != x.podstDodat.ToString() || dt.Rows[i]["OdDnia"].ToString() != x.odDnia.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, converted to
        /// an object. It returns null when no row matches, or when the column name is not in the
        /// table, since that exception is caught.
        /// </summary>
        public static KPKOPWarunkiSzczegolne SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) //dla unikalnego wyszukiwania elementu w tablicy
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i != dt.Rows.Count)
                    return DataRow2KPKOPWarunkiSzczegolne(dt.Rows[i]);
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region metody interf
        /// <summary>
        /// These interface members ignore klucz and return fixed results: null, false and empty
        /// strings.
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

        public static void UsunNaliczenieDlaRokMcZrodloDanych(int rok, int miesiac, char zrodloDanych)
        {
            var sql = @"DELETE FROM	KPKOPWarunkiSzczegolne
WHERE	Rok = @0
	AND	OdDnia BETWEEN @1 AND @2
	AND	DoDnia BETWEEN @1 AND @2
	AND ZrodloDanych = @3";

            RokMiesiac rokMce = new RokMiesiac(rok, miesiac);
            baza.PolBezW(sql,
                     rok, System.Data.DbType.Int32, 4,
                     rokMce.PoczatekMiesiaca, System.Data.DbType.DateTime, 4,
                     rokMce.KoniecMiesiaca, System.Data.DbType.DateTime, 4,
                     zrodloDanych, System.Data.DbType.AnsiStringFixedLength, 1
                     );
        }



        #endregion
        
        public static List<KPKOPWarunkiSzczegolne> DajObiektyWRoku(int? nrEwid, int? rok)
        {
            var sb = new StringBuilder();
            sb.Append("select nrEwid, rok, podstDodat, odDnia, nrUmowy, typUmowy, doDnia, kodStPr, kodWarSzczeg, kodZUS, dniPracy, opis, zrodloDanych, oper, dataCzas from KPKOPWarunkiSzczegolne where Rok=@0");
            if (nrEwid != null)
                sb.Append(" AND nrewid = @1");

            var dt = baza.PolDajDT_DA(sb.ToString(), rok.HasValue ? (object)rok : System.DBNull.Value, System.Data.DbType.Int16, !rok.HasValue ? 1 : 2, nrEwid.HasValue ? (object)nrEwid : System.DBNull.Value, DbType.Int32, !nrEwid.HasValue ? 1 : 4);
            List<KPKOPWarunkiSzczegolne> List = null;
            if (dt.Rows.Count > 0)
            {
                List = dt.AsEnumerable().Select(r_ => DataRow2KPKOPWarunkiSzczegolne(r_)).ToList(); // ze wszystkich DataRowsow robimy KPKOPWarunkiSzczegolnes
            }
            return List;
        }

        /// <summary>
        /// Returns the periods for one nrEwid whose OdDnia lies in the inclusive range zakresod to
        /// zakresdo, ordered by OdDnia. Names are looked up in KPSlRozne and KPSlStpr under fixed
        /// dictionary codes. Both joins are inner, so a row whose kodWarSzczeg or kodStPr has no
        /// dictionary entry is left out. DoDnia is not filtered, so a period starting in range is
        /// returned however far it extends.
        /// </summary>
        public static DataTable Daj_KPU_OSZCZWA(int nrEwid, DateTime zakresod, DateTime zakresdo)
        {
            var sql = @"SELECT	kw.OdDnia, kw.DoDnia, kw.KodZUS, sr.Nazwa Nazwa, st.Nazwa NazwaStpr
FROM	KPKOPWarunkiSzczegolne kw
INNER JOIN	KPSlRozne sr
	ON	sr.SymbSlow='211' AND sr.Kod = kw.kodWarSzczeg
INNER JOIN	KPSlStpr st
	ON	st.SySlow='XSS' AND st.Kod = kw.kodStPr
WHERE	NrEwid = @0
AND     kw.OdDnia>=@1
AND     kw.OdDnia<=@2
ORDER BY kw.OdDnia";
            
            var dt = baza.PolDajDT_DA(sql, "KPKOPWarunkiSzczegolne", nrEwid, DbType.Int32, 4,zakresod, DbType.DateTime, 4,zakresdo, DbType.DateTime, 4);
            return dt;
        }
    }
}
