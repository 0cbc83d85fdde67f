/*
 * Maps rows of the XGrXKOPNag table, keyed by the pair SyGrupy and SyGrupy2, to objects and back.
 * Static readers load every row into a DataSet or fetch one row by its key pair. Instance methods
 * insert, update and delete the row under the object's current key, and helpers convert a DataRow
 * or search an already loaded DataTable. All database work uses the static baza and upr, which
 * SetBaza and SetUprawnienia must fill before any other call; writes stamp Oper from upr.Login and
 * DataCzas from the database clock. Usun wraps a stamping update and the delete in one
 * transaction.
 */
using System;
using System.Linq;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;


namespace Infra.Kasa
{
    [InitDb]
    [InitUpr]
    public class XGrXKOPNag : IKlasaDziedzinowa
    {
        public string syGrupy;
        public string syGrupy2;
        public char? kategoria;
        public string nzGrupy;
        public string opisGrupy;
        public bool? czy2Poziomy;
        public bool? czySkladki;
        public bool? czyUdzialy;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances; stays null until SetBaza, so any query made before that throws
        /// NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Dopisz and Modyfikuj read upr.Login.Length, so upr and its Login must be non-null before
        /// any write.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


        public XGrXKOPNag(string syGrupy, string syGrupy2, char? kategoria, string nzGrupy, string opisGrupy, bool? czy2Poziomy, bool? czySkladki, bool? czyUdzialy, string oper, DateTime? dataCzas)

        {
            this.syGrupy = syGrupy;
            this.syGrupy2 = syGrupy2;
            this.kategoria = kategoria;
            this.nzGrupy = nzGrupy;
            this.opisGrupy = opisGrupy;
            this.czy2Poziomy = czy2Poziomy;
            this.czySkladki = czySkladki;
            this.czyUdzialy = czyUdzialy;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2XGrXKOPNag, which then fills the fields one by one.
        /// </summary>
        public XGrXKOPNag() { }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select syGrupy, syGrupy2, kategoria, nzGrupy, opisGrupy, czy2Poziomy, czySkladki, czyUdzialy, oper, dataCzas from XGrXKOPNag", "XGrXKOPNag", ds);
            // The key lets callers use Rows.Find with both key values. Column lookup falls back to
            // a case-insensitive match, so "SyGrupy" finds the selected "syGrupy". Setting the key
            // fails if the loaded rows hold a duplicate pair.
            ds.Tables["XGrXKOPNag"].PrimaryKey = new DataColumn[] { ds.Tables["XGrXKOPNag"].Columns["SyGrupy"], ds.Tables["XGrXKOPNag"].Columns["SyGrupy2"] };
            return ds;
        }

        public static XGrXKOPNag DajObiekt(string syGrupy, string syGrupy2)
        {

            // Arguments come as value, DbType, size triples bound in order to @0, @1 and so on. A
            // string's size is its length ("AB" gives 2), and a null becomes DBNull with size 1; a
            // NULL key compared with = matches no row.
            DataTable dt = baza.PolDajDT_DA("select syGrupy, syGrupy2, kategoria, nzGrupy, opisGrupy, czy2Poziomy, czySkladki, czyUdzialy, oper, dataCzas from XGrXKOPNag where SyGrupy=@0 AND SyGrupy2=@1", syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, syGrupy2 == null ? (object)DBNull.Value : syGrupy2, DbType.AnsiString, syGrupy2 == null ? 1 : syGrupy2.Length);
            XGrXKOPNag x = null;
            // Only the first row is converted, and null is returned when the key pair matches
            // nothing.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XGrXKOPNag(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(string syGrupy, string syGrupy2)
        {

            int il = baza.PolDajInt("select count(*) from XGrXKOPNag where SyGrupy=@0 AND SyGrupy2=@1", syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, syGrupy2 == null ? (object)DBNull.Value : syGrupy2, DbType.AnsiString, syGrupy2 == null ? 1 : syGrupy2.Length);

            return il > 0;
        }

        public bool Dopisz()
        {

            // The object's dataCzas and oper are not sent: DataCzas comes from the server's
            // GetDate() and Oper from upr.Login. kategoria is bound as a fixed-length string of
            // size 1.
            baza.PolBezW("insert into XGrXKOPNag(SyGrupy, SyGrupy2, Kategoria, NzGrupy, OpisGrupy, Czy2Poziomy, CzySkladki, CzyUdzialy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, syGrupy2 == null ? (object)DBNull.Value : syGrupy2, DbType.AnsiString, syGrupy2 == null ? 1 : syGrupy2.Length, kategoria == null ? (object)DBNull.Value : kategoria, DbType.StringFixedLength, kategoria == null ? 1 : 1, nzGrupy == null ? (object)DBNull.Value : nzGrupy, DbType.AnsiString, nzGrupy == null ? 1 : nzGrupy.Length, opisGrupy == null ? (object)DBNull.Value : opisGrupy, DbType.AnsiString, opisGrupy == null ? 1 : opisGrupy.Length, czy2Poziomy == null ? (object)DBNull.Value : czy2Poziomy, DbType.Boolean, czy2Poziomy == null ? 1 : 1, czySkladki == null ? (object)DBNull.Value : czySkladki, DbType.Boolean, czySkladki == null ? 1 : 1, czyUdzialy == null ? (object)DBNull.Value : czyUdzialy, DbType.Boolean, czyUdzialy == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);

            // Always returns true; this method never signals failure through its result.
            return true;
        }

        public bool Modyfikuj()
        {

            // SET and WHERE both take the object's current key fields, so the key cannot be
            // changed here; the row is found only under its present pair.
            baza.PolBezW("update XGrXKOPNag set SyGrupy=@0, SyGrupy2=@1, Kategoria=@2, NzGrupy=@3, OpisGrupy=@4, Czy2Poziomy=@5, CzySkladki=@6, CzyUdzialy=@7, Oper=@8, DataCzas=GetDate() where SyGrupy=@9 and SyGrupy2=@10", syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, syGrupy2 == null ? (object)DBNull.Value : syGrupy2, DbType.AnsiString, syGrupy2 == null ? 1 : syGrupy2.Length, kategoria == null ? (object)DBNull.Value : kategoria, DbType.StringFixedLength, kategoria == null ? 1 : 1, nzGrupy == null ? (object)DBNull.Value : nzGrupy, DbType.AnsiString, nzGrupy == null ? 1 : nzGrupy.Length, opisGrupy == null ? (object)DBNull.Value : opisGrupy, DbType.AnsiString, opisGrupy == null ? 1 : opisGrupy.Length, czy2Poziomy == null ? (object)DBNull.Value : czy2Poziomy, DbType.Boolean, czy2Poziomy == null ? 1 : 1, czySkladki == null ? (object)DBNull.Value : czySkladki, DbType.Boolean, czySkladki == null ? 1 : 1, czyUdzialy == null ? (object)DBNull.Value : czyUdzialy, DbType.Boolean, czyUdzialy == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, syGrupy2 == null ? (object)DBNull.Value : syGrupy2, DbType.AnsiString, syGrupy2 == null ? 1 : syGrupy2.Length);

            return true;
        }

        public bool Usun()
        {

            baza.OtworzPolaczenie();
            // The connection is opened unconditionally, but the commit or rollback and the close
            // below happen only when OtworzTransakcje returned true.
            bool transakcja = baza.OtworzTransakcje();

            // Keeps the in-memory object in line with the stamps the update writes, although the
            // row's DataCzas comes from the server clock.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Updating first leaves the row's last state carrying the deleting login and time.
                // Because it shares the transaction with the delete, a failed delete rolls the
                // stamp back too.
                this.Modyfikuj();
                baza.PolBezW("delete from XGrXKOPNag where SyGrupy=@0 and SyGrupy2=@1 ", syGrupy == null ? (object)DBNull.Value : syGrupy, DbType.AnsiString, syGrupy == null ? 1 : syGrupy.Length, syGrupy2 == null ? (object)DBNull.Value : syGrupy2, DbType.AnsiString, syGrupy2 == null ? 1 : syGrupy2.Length);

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
                    // Rolls back before the exception is rethrown, so neither the stamp nor the
                    // delete is kept.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// DataRow2XGrXKOPNag
        /// </summary>
        /// <returns>XGrXKOPNag</returns>
        public static XGrXKOPNag DataRow2XGrXKOPNag(DataRow dr)
        {
            try
            {
                XGrXKOPNag o = new XGrXKOPNag();
                // Each field has its own try, so a missing column or a bad value leaves only that
                // field at null and the rest still load.
                try { o.syGrupy = dr.IsNull("SyGrupy") ? null : (dr["SyGrupy"]).ToString(); }
                catch { }
                try { o.syGrupy2 = dr.IsNull("SyGrupy2") ? null : (dr["SyGrupy2"]).ToString(); }
                catch { }
                // Takes the first character; an empty string throws IndexOutOfRangeException,
                // which is swallowed, leaving kategoria null.
                try { o.kategoria = dr.IsNull("Kategoria") ? (char?)null : (dr["Kategoria"]).ToString()[0]; }
                catch { }
                try { o.nzGrupy = dr.IsNull("NzGrupy") ? null : (dr["NzGrupy"]).ToString(); }
                catch { }
                try { o.opisGrupy = dr.IsNull("OpisGrupy") ? null : (dr["OpisGrupy"]).ToString(); }
                catch { }
                // bool.Parse accepts "True" or "False" in any case, which is what a Boolean cell
                // prints. Text such as "1" fails and leaves the field null.
                try { o.czy2Poziomy = dr.IsNull("Czy2Poziomy") ? (bool?)null : bool.Parse((dr["Czy2Poziomy"]).ToString()); }
                catch { }
                try { o.czySkladki = dr.IsNull("CzySkladki") ? (bool?)null : bool.Parse((dr["CzySkladki"]).ToString()); }
                catch { }
                try { o.czyUdzialy = dr.IsNull("CzyUdzialy") ? (bool?)null : bool.Parse((dr["CzyUdzialy"]).ToString()); }
                catch { }
                try { o.oper = dr.IsNull("Oper") ? null : (dr["Oper"]).ToString(); }
                catch { }
                // Round-trips through text in the current culture, so a cell whose text that
                // culture cannot parse leaves dataCzas null.
                try { o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse((dr["DataCzas"]).ToString()); }
                catch { }
                return o;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// SzukajPozWDT
        /// </summary>
        public static int SzukajPozWDT(XGrXKOPNag x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing both key columns as text; a DBNull cell prints as "" and
                // so matches only empty keys. x.syGrupy and x.syGrupy2 must be non-null, or
                // ToString throws. With rows (A,1), (A,2) and x = (A,2), the scan stops at 1 and
                // returns 1.
                while (i < dt.Rows.Count && ((dt.Rows[i]["SyGrupy"]).ToString() != x.syGrupy.ToString() 
                    || (dt.Rows[i]["SyGrupy2"]).ToString() != x.syGrupy2.ToString()))
                {
                    i += 1;
                }
                // i equal to Rows.Count means the scan passed every row without a match, including
                // an empty table, and -1 is returned.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }

        }

        /// <summary>
        /// SzukajPozWDTPoKolumnie
        /// </summary>
        public static XGrXKOPNag SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Returns the first matching row, and a DBNull cell matches "". An unknown column
                // name throws inside the try and is turned into null, the same result as no match.
                while (i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                {
                    i += 1;
                }
                if (i != dt.Rows.Count)
                {
                    return DataRow2XGrXKOPNag(dt.Rows[i]);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

        }

        /*******implementacja IKlasaDziedzioowa*****/
        #region IKlasaDziedzinowa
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

    }

}
