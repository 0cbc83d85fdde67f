/*
 * Maps rows of the KPHarmCzP table to objects with one nullable field per column, and writes them
 * back through static query methods and instance insert, update and delete methods. A row is
 * identified by TypUmowy, NrEwid, NrUmowy and DataDD. The single-row methods bind these four as
 * parameters, and DajWszystko makes them the DataTable primary key. All database work goes through
 * the static baza and upr fields, so SetBaza and SetUprawnienia must run first. DajWiersze,
 * DajObiekt and SzukajPozWDTPoKolumnie turn rows into objects through DataRow2KPHarmCzP. Dopisz,
 * Modyfikuj and Usun stamp Oper with the current login.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPHarmCzP : IKlasaDziedzinowa
    {
        /// <summary>
        /// Each field holds the column of the same name, matched case-insensitively. A null field
        /// is sent as DBNull, and a DBNull column is read back as null. The first four fields,
        /// together with dataDD, are the row key.
        /// </summary>
        public char? typUmowy;
        public int? nrEwid;
        public string nrUmowy;
        public DateTime? dataDD;
        public int? okresR;
        public int? nrKal;
        public decimal? godzNomin;
        public string rodzajDnia;
        public DateTime? planRozpPracy;
        public char? planNrZmiany;
        public int? nrAbsencji;
        public decimal? godzAbs;
        public char? typZapisu;
        public decimal? planGodzPrzerwy;
        public bool? zamkniety;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// These are shared by every instance and every call. Every database method dereferences
        /// them, so calling one before SetBaza or SetUprawnienia throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// Keeps only the rows of one employee contract whose DataDD lies inside the range. BETWEEN
        /// is inclusive, so with okresOd 1 March and okresDo 31 March, a row dated 31 March stays
        /// and a row dated 1 April is deleted.
        /// </summary>
        public static void UsunWpisyNieWOkresie
            (
                int nrEwid,
                char typUmowy,
                string nrUmowy,
                DateTime okresOd,
                DateTime okresDo
            )
        {
            const string sql =
            @"DELETE FROM KPHarmCzP
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND NOT DataDD BETWEEN @3 AND @4";
            // Each parameter is passed as a value, DbType and size triple, bound in order to @0,
            // @1 and so on. nrUmowy must not be null, because its Length is read before the query
            // runs.
            baza.PolBezW(sql, 
                nrEwid, DbType.Int32, 4,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                okresOd, DbType.DateTime, 4,
                okresDo, DbType.DateTime, 4);
        }

        /// <summary>
        /// Pobiera z bazy danych harmonogram danego pracownika w wybranym okresie.
        /// </summary>
        /// <param name="nrEwid"></param>
        /// <param name="typUmowy"></param>
        /// <param name="nrUmowy"></param>
        /// <param name="okresOd"></param>
        /// <param name="okresDo"></param>
        /// <returns></returns>
        public static KPHarmCzP[] DajWiersze
            (
                int nrEwid,
                char typUmowy,
                string nrUmowy,
                DateTime okresOd,
                DateTime okresDo
            )
        {
            // The WHERE clause lists TypUmowy first, so the argument order below differs from
            // UsunWpisyNieWOkresie. Both date bounds are inclusive.
            const string sql =
            @"SELECT	*
FROM	KPHarmCzP
WHERE	TypUmowy = @0
	AND	NrEwid = @1
	AND	NrUmowy = @2
	AND	DataDD BETWEEN @3 AND @4";
            DataTable dt = baza.PolDajDT_DA(sql,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                nrEwid, DbType.Int32, 4,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                okresOd, DbType.DateTime, 4,
                okresDo, DbType.DateTime, 4);
            // Each row is converted separately. An empty result gives an empty array, not null.
            List<KPHarmCzP> res = new List<KPHarmCzP>();
            foreach (DataRow dr in dt.Rows)
                res.Add(DataRow2KPHarmCzP(dr));
            return res.ToArray();
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies every argument unchanged, with no validation. The object is not saved until
        /// Dopisz or Modyfikuj is called.
        /// </summary>
        public KPHarmCzP
            (
                char? typUmowy,
                int? nrEwid,
                string nrUmowy,
                DateTime? dataDD,
                int? okresR,
                int? nrKal,
                decimal? godzNomin,
                string rodzajDnia,
                DateTime? planRozpPracy,
                char? planNrZmiany,
                int? nrAbsencji,
                decimal? godzAbs,
                char? typZapisu,
                decimal? planGodzPrzerwy,
                bool? zamkniety,
                string oper,
                DateTime? dataCzas
            )
        {
            this.typUmowy = typUmowy;
            this.nrEwid = nrEwid;
            this.nrUmowy = nrUmowy;
            this.dataDD = dataDD;
            this.okresR = okresR;
            this.nrKal = nrKal;
            this.godzNomin = godzNomin;
            this.rodzajDnia = rodzajDnia;
            this.planRozpPracy = planRozpPracy;
            this.planNrZmiany = planNrZmiany;
            this.nrAbsencji = nrAbsencji;
            this.godzAbs = godzAbs;
            this.typZapisu = typZapisu;
            this.planGodzPrzerwy = planGodzPrzerwy;
            this.zamkniety = zamkniety;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPHarmCzP relies on this, so a column that fails to
        /// convert stays null.
        /// </summary>
        public KPHarmCzP()
        {
        }

        /// <summary>
        /// Fills, or adds to, the KPHarmCzP table of the given DataSet with every row, then returns
        /// the same DataSet instance.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select typUmowy, nrEwid, nrUmowy, dataDD, okresR, nrKal, godzNomin, rodzajDnia, planRozpPracy, planNrZmiany, nrAbsencji, godzAbs, typZapisu, planGodzPrzerwy, zamkniety, oper, dataCzas from KPHarmCzP", "KPHarmCzP", ds);
            DataTable tabela = ds.Tables["KPHarmCzP"];
            // The lowercase column names in the SELECT are still found here because
            // DataColumnCollection falls back to a case-insensitive lookup. Setting the key throws
            // if two loaded rows share the same four values.
            tabela.PrimaryKey = new DataColumn[]
            {
                tabela.Columns["TypUmowy"],
                tabela.Columns["NrEwid"],
                tabela.Columns["NrUmowy"],
                tabela.Columns["DataDD"]
            };
            return ds;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when nothing matches. A null key
        /// argument is bound as DBNull with size 1.
        /// </summary>
        public static KPHarmCzP DajObiekt(char? typUmowy, int? nrEwid, string nrUmowy, DateTime? dataDD)
        {
            const string sql = "select typUmowy, nrEwid, nrUmowy, dataDD, okresR, nrKal, godzNomin, rodzajDnia, planRozpPracy, planNrZmiany, nrAbsencji, godzAbs, typZapisu, planGodzPrzerwy, zamkniety, oper, dataCzas from KPHarmCzP where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND DataDD=@3";
            DataTable dt = baza.PolDajDT_DA(sql,
                typUmowy.HasValue ? (object)typUmowy.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                nrUmowy != null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1,
                dataDD.HasValue ? (object)dataDD.Value : DBNull.Value, DbType.DateTime, dataDD.HasValue ? 4 : 1);
            KPHarmCzP res = null;
            if (dt.Rows.Count > 0)
                res = DataRow2KPHarmCzP(dt.Rows[0]);
            return res;
        }

        /// <summary>
        /// Counts the rows with the given key. Any count above zero gives true, so duplicates still
        /// give true.
        /// </summary>
        public static bool CzyIstnieje(char? typUmowy, int? nrEwid, string nrUmowy, DateTime? dataDD)
        {
            const string sql = "select count(*) from KPHarmCzP where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2 AND DataDD=@3";
            return baza.PolDajInt(sql,
                typUmowy.HasValue ? (object)typUmowy.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                nrUmowy != null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1,
                dataDD.HasValue ? (object)dataDD.Value : DBNull.Value, DbType.DateTime, dataDD.HasValue ? 4 : 1) > 0;
        }

        /// <summary>
        /// Inserts this object as a new row. The oper and dataCzas fields are not sent: Oper gets
        /// upr.Login and DataCzas gets the server's GetDate(). It returns true once the statement
        /// runs, and database errors propagate as exceptions.
        /// </summary>
        public bool Dopisz()
        {
            const string sql = "insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, OkresR, NrKal, GodzNomin, RodzajDnia, PlanRozpPracy, PlanNrZmiany, NrAbsencji, GodzAbs, TypZapisu, PlanGodzPrzerwy, Zamkniety, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())";
            // The three decimal columns are wrapped in Paczka with the arguments 4 and 2 and sent
            // with size 5, unlike the other values, which are passed bare. Sixteen triples fill @0
            // to @15.
            baza.PolBezW(sql,
                typUmowy.HasValue ? (object)typUmowy.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                nrUmowy != null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1,
                dataDD.HasValue ? (object)dataDD.Value : DBNull.Value, DbType.DateTime, dataDD.HasValue ? 4 : 1,
                okresR.HasValue ? (object)okresR.Value : DBNull.Value, DbType.Int16, okresR.HasValue ? 2 : 1,
                nrKal.HasValue ? (object)nrKal.Value : DBNull.Value, DbType.Int16, nrKal.HasValue ? 2 : 1,
                new Paczka(godzNomin.HasValue ? (object)godzNomin.Value : DBNull.Value, (byte)4, (byte)2), DbType.Decimal, 5,
                rodzajDnia != null ? (object)rodzajDnia : DBNull.Value, DbType.AnsiString, rodzajDnia != null ? rodzajDnia.Length : 1,
                planRozpPracy.HasValue ? (object)planRozpPracy.Value : DBNull.Value, DbType.DateTime, planRozpPracy.HasValue ? 4 : 1,
                planNrZmiany.HasValue ? (object)planNrZmiany.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrAbsencji.HasValue ? (object)nrAbsencji.Value : DBNull.Value, DbType.Int32, nrAbsencji.HasValue ? 4 : 1,
                new Paczka(godzAbs.HasValue ? (object)godzAbs.Value : DBNull.Value, (byte)4, (byte)2), DbType.Decimal, 5,
                typZapisu.HasValue ? (object)typZapisu.Value : DBNull.Value, DbType.StringFixedLength, 1,
                new Paczka(planGodzPrzerwy.HasValue ? (object)planGodzPrzerwy.Value : DBNull.Value, (byte)4, (byte)2), DbType.Decimal, 5,
                zamkniety.HasValue ? (object)zamkniety.Value : DBNull.Value, DbType.Boolean, 1,
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// SET and WHERE take the key from the same fields, so the key columns are rewritten with
        /// their own values and the key cannot be changed here. For example, if dataDD is changed
        /// on the object, the update targets the row with the new date, not the old one.
        /// </summary>
        public bool Modyfikuj()
        {
            const string sql = "update KPHarmCzP set TypUmowy=@0, NrEwid=@1, NrUmowy=@2, DataDD=@3, OkresR=@4, NrKal=@5, GodzNomin=@6, RodzajDnia=@7, PlanRozpPracy=@8, PlanNrZmiany=@9, NrAbsencji=@10, GodzAbs=@11, TypZapisu=@12, PlanGodzPrzerwy=@13, Zamkniety=@14, Oper=@15, DataCzas=GetDate() where TypUmowy=@16 and NrEwid=@17 and NrUmowy=@18 and DataDD=@19";
            baza.PolBezW(sql,
                typUmowy.HasValue ? (object)typUmowy.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                nrUmowy != null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1,
                dataDD.HasValue ? (object)dataDD.Value : DBNull.Value, DbType.DateTime, dataDD.HasValue ? 4 : 1,
                okresR.HasValue ? (object)okresR.Value : DBNull.Value, DbType.Int16, okresR.HasValue ? 2 : 1,
                nrKal.HasValue ? (object)nrKal.Value : DBNull.Value, DbType.Int16, nrKal.HasValue ? 2 : 1,
                new Paczka(godzNomin.HasValue ? (object)godzNomin.Value : DBNull.Value, (byte)4, (byte)2), DbType.Decimal, 5,
                rodzajDnia != null ? (object)rodzajDnia : DBNull.Value, DbType.AnsiString, rodzajDnia != null ? rodzajDnia.Length : 1,
                planRozpPracy.HasValue ? (object)planRozpPracy.Value : DBNull.Value, DbType.DateTime, planRozpPracy.HasValue ? 4 : 1,
                planNrZmiany.HasValue ? (object)planNrZmiany.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrAbsencji.HasValue ? (object)nrAbsencji.Value : DBNull.Value, DbType.Int32, nrAbsencji.HasValue ? 4 : 1,
                new Paczka(godzAbs.HasValue ? (object)godzAbs.Value : DBNull.Value, (byte)4, (byte)2), DbType.Decimal, 5,
                typZapisu.HasValue ? (object)typZapisu.Value : DBNull.Value, DbType.StringFixedLength, 1,
                new Paczka(planGodzPrzerwy.HasValue ? (object)planGodzPrzerwy.Value : DBNull.Value, (byte)4, (byte)2), DbType.Decimal, 5,
                zamkniety.HasValue ? (object)zamkniety.Value : DBNull.Value, DbType.Boolean, 1,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                typUmowy.HasValue ? (object)typUmowy.Value : DBNull.Value, DbType.StringFixedLength, 1,
                nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                nrUmowy != null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1,
                dataDD.HasValue ? (object)dataDD.Value : DBNull.Value, DbType.DateTime, dataDD.HasValue ? 4 : 1);
            return true;
        }

        public bool Usun()
        {
            // When OtworzTransakcje returns false, this method neither commits nor closes. Those
            // steps are left to whoever holds the open transaction.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            // These assignments only update the in-memory object. Modyfikuj itself writes
            // upr.Login and GetDate() to the row.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update that stamps Oper and DataCzas runs before the delete, inside the same
                // transaction, so a failure in either statement rolls back both when this method
                // owns the transaction.
                Modyfikuj();
                const string sql = "delete from KPHarmCzP where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 and DataDD=@3 ";
                baza.PolBezW(sql,
                    typUmowy.HasValue ? (object)typUmowy.Value : DBNull.Value, DbType.StringFixedLength, 1,
                    nrEwid.HasValue ? (object)nrEwid.Value : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                    nrUmowy != null ? (object)nrUmowy : DBNull.Value, DbType.AnsiString, nrUmowy != null ? nrUmowy.Length : 1,
                    dataDD.HasValue ? (object)dataDD.Value : DBNull.Value, DbType.DateTime, dataDD.HasValue ? 4 : 1);
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Builds an object from a row by parsing each column's ToString form. Each field has its
        /// own try, so a missing column or a failed parse leaves only that field null and the rest
        /// still load. The outer catch returns null only for a failure outside those blocks.
        /// </summary>
        public static KPHarmCzP DataRow2KPHarmCzP(DataRow dr)
        {
            try
            {
                KPHarmCzP res = new KPHarmCzP();
                // A char column takes the first character of its text. An empty string throws
                // IndexOutOfRangeException, which is caught, leaving the field null.
                try { res.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : dr["TypUmowy"].ToString()[0]; } catch { }
                try { res.nrEwid = dr.IsNull("NrEwid") ? (int?)null : int.Parse(dr["NrEwid"].ToString()); } catch { }
                try { res.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); } catch { }
                // ToString and DateTime.Parse both use the current culture, so a DateTime column
                // round-trips within the same culture. The same holds for the decimal columns.
                try { res.dataDD = dr.IsNull("DataDD") ? (DateTime?)null : DateTime.Parse(dr["DataDD"].ToString()); } catch { }
                try { res.okresR = dr.IsNull("OkresR") ? (int?)null : int.Parse(dr["OkresR"].ToString()); } catch { }
                try { res.nrKal = dr.IsNull("NrKal") ? (int?)null : int.Parse(dr["NrKal"].ToString()); } catch { }
                try { res.godzNomin = dr.IsNull("GodzNomin") ? (decimal?)null : decimal.Parse(dr["GodzNomin"].ToString()); } catch { }
                try { res.rodzajDnia = dr.IsNull("RodzajDnia") ? null : dr["RodzajDnia"].ToString(); } catch { }
                try { res.planRozpPracy = dr.IsNull("PlanRozpPracy") ? (DateTime?)null : DateTime.Parse(dr["PlanRozpPracy"].ToString()); } catch { }
                try { res.planNrZmiany = dr.IsNull("PlanNrZmiany") ? (char?)null : dr["PlanNrZmiany"].ToString()[0]; } catch { }
                try { res.nrAbsencji = dr.IsNull("NrAbsencji") ? (int?)null : int.Parse(dr["NrAbsencji"].ToString()); } catch { }
                try { res.godzAbs = dr.IsNull("GodzAbs") ? (decimal?)null : decimal.Parse(dr["GodzAbs"].ToString()); } catch { }
                try { res.typZapisu = dr.IsNull("TypZapisu") ? (char?)null : dr["TypZapisu"].ToString()[0]; } catch { }
                try { res.planGodzPrzerwy = dr.IsNull("PlanGodzPrzerwy") ? (decimal?)null : decimal.Parse(dr["PlanGodzPrzerwy"].ToString()); } catch { }
                // A boolean column gives "True" or "False", which bool.Parse accepts. Any other
                // text, such as "1", is caught and leaves the field null.
                try { res.zamkniety = dr.IsNull("Zamkniety") ? (bool?)null : bool.Parse(dr["Zamkniety"].ToString()); } catch { }
                try { res.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { res.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return res;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Scans the table linearly and returns the index of the first row whose four key columns,
        /// compared as strings, equal the key of x. It returns -1 when there is no match or x is
        /// null.
        /// </summary>
        public static int SzukajPozWDT(KPHarmCzP x, DataTable dt)
        {
            if (x == null)
                return -1;
            int i = 0;
            // A nullable field without a value converts to "", as does DBNull, so a null key field
            // matches a DBNull column. For example, x with typUmowy 'U' and nrEwid 12 matches a
            // row whose columns read "U" and "12".
            while (i < dt.Rows.Count
                && (dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString()
                    || dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString()
                    || dt.Rows[i]["NrUmowy"].ToString() != (x.nrUmowy ?? "")
                    || dt.Rows[i]["DataDD"].ToString() != x.dataDD.ToString()))
                i++;
            if (i != dt.Rows.Count)
                return i;
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object. It returns null when no row matches, the column does not exist, or dt is null.
        /// </summary>
        public static KPHarmCzP SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2KPHarmCzP(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The interface members below return fixed values and ignore klucz: null, false and "".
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
    }
}
