/*
 * Reads and writes rows of the FAGCeny table. A row is keyed by SySlow, SyKth, RokWydaniaNumeru
 * and Numer, and also holds Cena, Oper and DataCzas. SetBaza and SetUprawnienia fill static fields
 * that every instance and static method shares, so both must be called before any query runs.
 * Static methods load the whole table, one row by key, the newest row up to a given Numer, or all
 * rows for one SySlow and SyKth pair. DataRow2FAGCeny turns a fetched row into an object. Dopisz,
 * Modyfikuj and Usun write the object's own fields back, and Usun runs an update and a delete in
 * one transaction.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Wyspy;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;

namespace Faktura.FendaRo
{
    [InitDb]
    [InitUpr]
    public class FAGCeny : IKlasaDziedzinowa
    {
        /// <summary>
        /// First part of the four-column key. An instance with all four key parts set addresses
        /// exactly the row that Modyfikuj and Usun touch.
        /// </summary>
        public string sySlow;
        public string syKth;
        public int? rokWydaniaNumeru;
        public int? numer;
        public decimal? cena;
        /// <summary>
        /// On writes the Oper column is bound from upr.Login, not from this field, so the field
        /// only carries what was read from a row.
        /// </summary>
        public string oper;
        /// <summary>
        /// Writes always store the server's GetDate() in DataCzas, so this value never reaches the
        /// database.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// Null until SetBaza is called, so any database method used before that throws
        /// NullReferenceException.
        /// </summary>
        static private DostepBd baza;
        static private Uprawnienia upr;
        static public void SetBaza(DostepBd baza1) { baza = baza1; }
        static public void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /* inne */

        public FAGCeny(string sySlow, string syKth, int? rokWydaniaNumeru, int? numer, decimal? cena, string oper, DateTime? dataCzas)
        {
            this.sySlow = sySlow;
            this.syKth = syKth;
            this.rokWydaniaNumeru = rokWydaniaNumeru;
            this.numer = numer;
            this.cena = cena;

            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// These defaults stay in place for any column that DataRow2FAGCeny cannot read or parse.
        /// </summary>
        public FAGCeny()
        {
            sySlow = "";
            syKth = "";
            rokWydaniaNumeru = 0;
            numer = 0;

            decimal c = new decimal();
            cena = c;

            oper = "";
            dataCzas = DateTime.MinValue;
        }

        static public DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, syKth, rokWydaniaNumeru, numer, cena, oper, dataCzas " +
            "from FAGCeny", "FAGCeny", ds);
            // The select names the columns in lower camel case, for example sySlow. The lookups
            // here use SySlow and rely on DataColumnCollection's case-insensitive fallback.
            // Setting the key throws if the loaded rows hold duplicate or null keys.
            ds.Tables["FAGCeny"].PrimaryKey = new DataColumn[]
            {
                ds.Tables["FAGCeny"].Columns["SySlow"],
                ds.Tables["FAGCeny"].Columns["SyKth"],
                ds.Tables["FAGCeny"].Columns["RokWydaniaNumeru"],
                ds.Tables["FAGCeny"].Columns["Numer"]
            };

            return ds;
        }

        static public FAGCeny DajObiekt(string sySlow, string syKth, int? rokWydaniaNumeru, int? numer)
        {
            // Each parameter is passed as a value, DbType and size triple. A null value becomes
            // DBNull with size 1, a string takes its own length, and an int takes size 4.
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKth, rokWydaniaNumeru, numer, cena, oper, dataCzas " +
            "from FAGCeny " +
            "where SySlow=@0 AND SyKth=@1 AND RokWydaniaNumeru=@2 AND Numer=@3",
           sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
           syKth == null ? (object)DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
           rokWydaniaNumeru.HasValue == false ? (object)DBNull.Value : rokWydaniaNumeru, DbType.Int32, rokWydaniaNumeru.HasValue == false ? 1 : 4,
           numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);
            FAGCeny ob = null;
            // Only the first returned row is converted. An empty result yields null.
            if (dt.Rows.Count > 0)
                ob = DataRow2FAGCeny(dt.Rows[0]);
            return ob;
        }

        static public bool CzyIstnieje(string sySlow, string syKth, int? rokWydaniaNumeru, int? numer)
        {
            int l = baza.PolDajInt("select count(*) " +
            "from FAGCeny " +
            "where SySlow=@0 AND SyKth=@1 AND RokWydaniaNumeru=@2 AND Numer=@3",
           sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
           syKth == null ? (object)DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
           rokWydaniaNumeru.HasValue == false ? (object)DBNull.Value : rokWydaniaNumeru, DbType.Int32, rokWydaniaNumeru.HasValue == false ? 1 : 4,
           numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);
            return l > 0;
        }

        public bool Dopisz()
        {
            // Oper is bound from upr.Login and DataCzas is set by the server's GetDate(). Cena
            // goes through Paczka with 14 and 5, and only Cena uses that wrapper.
            baza.PolBezW("insert into FAGCeny" +
           "(SySlow, SyKth, RokWydaniaNumeru, Numer, Cena, Oper, DataCzas)" +
            " values (@0, @1, @2, @3, @4, @5, GetDate())",
            sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
            syKth == null ? (object)DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
            rokWydaniaNumeru.HasValue == false ? (object)DBNull.Value : rokWydaniaNumeru, DbType.Int32, rokWydaniaNumeru.HasValue == false ? 1 : 4,
            numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4,
            new Paczka(cena.HasValue == false ? (object)DBNull.Value : cena, 14, 5), DbType.Decimal, 5,
            upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The SET and WHERE clauses bind the same key fields, so the key columns are rewritten
            // with their own values. Only Cena, Oper and DataCzas actually change. If no row has
            // this key, nothing is updated and the method still returns true.
            baza.PolBezW("update FAGCeny " +
                                                           "set SySlow=@0, SyKth=@1, RokWydaniaNumeru=@2, Numer=@3, Cena=@4, Oper=@5, DataCzas=GetDate() " +
                                                           "where SySlow=@6 and SyKth=@7 and RokWydaniaNumeru=@8 and Numer=@9",
            sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
            syKth == null ? (object)DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
            rokWydaniaNumeru.HasValue == false ? (object)DBNull.Value : rokWydaniaNumeru, DbType.Int32, rokWydaniaNumeru.HasValue == false ? 1 : 4,
            numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4,
            new Paczka(cena.HasValue == false ? (object)DBNull.Value : cena, 14, 5), DbType.Decimal, 5,
            upr.Login, DbType.AnsiString, upr.Login.Length,
            sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
            syKth == null ? (object)DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
            rokWydaniaNumeru.HasValue == false ? (object)DBNull.Value : rokWydaniaNumeru, DbType.Int32, rokWydaniaNumeru.HasValue == false ? 1 : 4,
            numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);
            return true;
        }

        public bool Usun()
        {
            // lok decides whether this call commits and closes. When it is false, both are left to
            // whoever opened the outer transaction.
            baza.OtworzPolaczenie();
            bool lok = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Stamps the row with the current login and server time inside the same
                // transaction, just before the row is deleted.
                Modyfikuj();
                baza.PolBezW("delete from FAGCeny " +
                "where SySlow=@0 and SyKth=@1 and RokWydaniaNumeru=@2 and Numer=@3 ",
                sySlow == null ? (object)DBNull.Value : sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length,
                syKth == null ? (object)DBNull.Value : syKth, DbType.AnsiString, syKth == null ? 1 : syKth.Length,
                rokWydaniaNumeru.HasValue == false ? (object)DBNull.Value : rokWydaniaNumeru, DbType.Int32, rokWydaniaNumeru.HasValue == false ? 1 : 4,
                numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);

                if (lok)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On any failure the transaction is rolled back only if this call owns it, and the
                // exception is then passed on.
                if (lok)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        static public FAGCeny DataRow2FAGCeny(DataRow dr)
        {
            try
            {
                // Starts from the parameterless defaults. A column missing from the row or failing
                // to parse keeps its default value, not null.
                FAGCeny t = new FAGCeny();

                // Each column sits in its own try, so one bad column does not stop the others. A
                // database null becomes null, not the default.
                try { t.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); }
                catch { }
                try { t.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString(); }
                catch { }
                try { t.rokWydaniaNumeru = dr.IsNull("RokWydaniaNumeru") ? new Nullable<int>() : int.Parse(dr["RokWydaniaNumeru"].ToString()); }
                catch { }
                try { t.numer = dr.IsNull("Numer") ? new Nullable<int>() : int.Parse(dr["Numer"].ToString()); }
                catch { }
                // The value is read through ToString and then parsed again, so the string form and
                // the parse follow the same current culture.
                try { t.cena = dr.IsNull("Cena") ? new Nullable<decimal>() : decimal.Parse(dr["Cena"].ToString()); }
                catch { }
                try { t.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { t.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime>() : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return t;
            }
            catch { return null; }
        }

        static public int SzukajPozWDT(FAGCeny x, DataTable dt)
        {
            // The comparison calls x.sySlow.ToString() and x.syKth.ToString(), so both fields must
            // be non-null or the scan throws.
            if (x == null) return -1;

            int i = 0;
            // Linear scan over string forms. A null int? and a DBNull cell both print as an empty
            // string, so an absent Numer matches a null cell.
            while (i < dt.Rows.Count &&
                 !(dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString() &&
                   dt.Rows[i]["SyKth"].ToString() == x.syKth.ToString() &&
                   dt.Rows[i]["RokWydaniaNumeru"].ToString() == x.rokWydaniaNumeru.ToString() &&
                   dt.Rows[i]["Numer"].ToString() == x.numer.ToString()))
                i++;
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, turned into a string, equals wartKolumny. An
        /// unknown column name or any other exception yields null.
        /// </summary>
        static public FAGCeny SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2FAGCeny(dt.Rows[i]);
            }
            catch { return null; }
        }

        #region Obsluga interfejsu IKlasaDziedzinowa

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
        #endregion


        static public FAGCeny DajObiektDoNumeru(string sySlow, string syKth, int rokWydaniaNumeru, int numer)
        {
            // Picks the latest price entry at or before the given Numer in the ordering below. For
            // rows with Numer 1, 10 and 25, a request for 12 returns the row with 10. The strings
            // are dereferenced for Length, so both must be non-null.
            DataTable dt = baza.PolDajDT_DA("select * " +
          "from FAGCeny " +
            "where SySlow=@0 AND SyKth=@1 AND RokWydaniaNumeru=@2 AND Numer<=@3 order by Numer desc",
                sySlow, DbType.AnsiString, sySlow.Length,
                syKth, DbType.AnsiString, syKth.Length,
                rokWydaniaNumeru, DbType.Int32, 32,
                numer, DbType.Int32, 32);
            FAGCeny ob = null;
            if (dt.Rows.Count > 0)
                ob = DataRow2FAGCeny(dt.Rows[0]);
            return ob;
        }

        static public DSGazety DajDlaKth(string sySlow, string syKth, DSGazety ds)
        {
            // No year filter applies here, so rows from every RokWydaniaNumeru for this pair come
            // back together with the highest Numer first.
            baza.PolDajDS_DA("select * " +
          "from FAGCeny " +
            "where SySlow=@0 AND SyKth=@1 order by Numer desc", "FAGCeny",
                ds,
                sySlow, DbType.AnsiString, sySlow.Length,
                syKth, DbType.AnsiString, syKth.Length);
            return ds;
        }

    }
}
