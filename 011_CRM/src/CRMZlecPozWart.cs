/*
 * Maps rows of the CRMZlecPozWart table to objects and back. Each row is keyed by the triple
 * NrZlec, Lp and KodPar. Static readers fill a DataSet or DataTable through the shared DostepBd
 * and turn rows into objects with DataRow2CRMZlecPozWart. Instance methods insert, update or
 * delete the row matching the object's own key. The static baza and upr fields are shared by every
 * instance and must be set through SetBaza and SetUprawnienia before any database call. Oper is
 * always written from the current login and DataCzas from the server clock, not from the object's
 * fields.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Importy;
using XOkresy;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMZlecPozWart : IKlasaDziedzinowa
    {
        public string nrZlec;
        /// <summary>
        /// Passed to SQL as DbType.Int16 with length 2; a null value is sent as DBNull.
        /// </summary>
        public Nullable<int> lp;
        public string kodPar;
        public string kodGrupyProduktow;
        public string kodProduktu;
        public string KodWgSlow;
        /// <summary>
        /// Kept as text whatever kind of value it holds; DajWartosciWprowadzone joins these values
        /// for one NrZlec and Lp.
        /// </summary>
        public string wartosc;
        /// <summary>
        /// Filled when read from the table, but on every write the login from upr is stored instead
        /// of this field.
        /// </summary>
        public string oper;

        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// Shared by all instances and null until SetBaza runs, so every query method depends on
        /// that call having happened first.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column in Dopisz, Modyfikuj and Usun; must be set through
        /// SetUprawnienia before those run.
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

        public CRMZlecPozWart(string nrZlec, Nullable<int> lp, string kodPar, string kodGrupyProduktow, string kodProduktu,
            string kodWgSlow, string wartosc, string oper, Nullable<DateTime> dataCzas)
        {
            this.nrZlec = nrZlec;
            this.lp = lp;
            this.kodPar = kodPar;
            this.kodGrupyProduktow = kodGrupyProduktow;
            this.kodProduktu = kodProduktu;
            this.KodWgSlow = kodWgSlow;
            this.wartosc = wartosc;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CRMZlecPozWart()
        { }

        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row into the DataSet table named CRMZlecPozWart, then sets the
            // three-column key so rows can be found with Rows.Find.
            baza.PolDajDS_DA("select nrZlec, lp, kodPar, kodGrupyProduktow, kodProduktu, KodWgSlow, wartosc, oper, dataCzas from CRMZlecPozWart", "CRMZlecPozWart", ds);

            ds.Tables["CRMZlecPozWart"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecPozWart"].Columns["NrZlec"], ds.Tables["CRMZlecPozWart"].Columns["Lp"], ds.Tables["CRMZlecPozWart"].Columns["KodPar"] };
            return ds;
        }

        public static CRMZlecPozWart DajObiekt(string nrZlec, Nullable<int> lp, string kodPar)
        {
            // Each SQL parameter is passed as three array items (value, DbType, length) in the
            // order of @0, @1, @2. A null string or lp becomes DBNull with length 1; a string
            // otherwise uses its character count, so "Z/1" gives 3.
            DataTable dt = baza.PolDajDT_DA("select nrZlec, lp, kodPar, kodGrupyProduktow, kodProduktu, KodWgSlow, wartosc, oper, dataCzas from CRMZlecPozWart where NrZlec=@0 AND Lp=@1 AND KodPar=@2",
                new object[] { nrZlec == null ? (Object)System.DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp.HasValue == false ? (Object)System.DBNull.Value : (Object)lp, System.Data.DbType.Int16, lp.HasValue == false ? 1 : 2, kodPar == null ? (Object)System.DBNull.Value : kodPar, System.Data.DbType.AnsiString, kodPar == null ? 1 : kodPar.Length });

            CRMZlecPozWart crmZlecPozWart = null;

            // Returns null when no row matches; if several matched, only the first would be
            // converted.
            if (dt.Rows.Count > 0)
                crmZlecPozWart = DataRow2CRMZlecPozWart(dt.Rows[0]);

            return crmZlecPozWart;
        }

        public static bool CzyIstnieje(string nrZlec, Nullable<int> lp, string kodPar)
        {
            int cnt;
            // Counts matching rows using the same parameter layout as DajObiekt; true means at
            // least one exists.
            cnt = baza.PolDajInt("select count(*) from CRMZlecPozWart where NrZlec=@0 AND Lp=@1 AND KodPar=@2", new object[] { nrZlec == null ? (Object)System.DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp.HasValue == false ? (Object)System.DBNull.Value : (Object)lp, System.Data.DbType.Int16, lp.HasValue == false ? 1 : 2, kodPar == null ? (Object)System.DBNull.Value : kodPar, System.Data.DbType.AnsiString, kodPar == null ? 1 : kodPar.Length } );
            return cnt > 0;
        }

        public bool Dopisz()
        {
            // Inserts the object's fields except Oper, which comes from upr.Login, and DataCzas,
            // which the server sets with GetDate(); the dataCzas field is not sent.
            baza.PolBezW("insert into CRMZlecPozWart(NrZlec, Lp, KodPar, KodGrupyProduktow, KodProduktu, KodWgSlow, Wartosc, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
                new object[] { nrZlec == null ? (Object)System.DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp.HasValue == false ? (Object)System.DBNull.Value : (Object)lp, System.Data.DbType.Int16, lp.HasValue == false ? 1 : 2, kodPar == null ? (Object)System.DBNull.Value : kodPar, System.Data.DbType.AnsiString, kodPar == null ? 1 : kodPar.Length, 
                kodGrupyProduktow == null ? (Object)System.DBNull.Value : kodGrupyProduktow, System.Data.DbType.AnsiString, kodGrupyProduktow == null ? 1 : kodGrupyProduktow.Length, kodProduktu == null ? (Object)System.DBNull.Value : kodProduktu, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, KodWgSlow == null ? (Object)System.DBNull.Value : KodWgSlow, System.Data.DbType.AnsiString, KodWgSlow == null ? 1 : KodWgSlow.Length,
                wartosc == null ? (Object)System.DBNull.Value : wartosc, System.Data.DbType.AnsiString, wartosc == null ? 1 : wartosc.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });   
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause reuses the key values from the SET clause. The row is therefore
            // found by the object's current key and its key columns keep their values; only the
            // other columns, Oper and DataCzas change.
            baza.PolBezW("update CRMZlecPozWart set NrZlec=@0, Lp=@1, KodPar=@2, KodGrupyProduktow=@3, KodProduktu=@4, KodWgSlow=@5, Wartosc=@6, Oper=@7, DataCzas=GetDate() where NrZlec=@8 and Lp=@9 and KodPar=@10",
                new object[] { nrZlec == null ? (Object)System.DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp.HasValue == false ? (Object)System.DBNull.Value : (Object)lp, System.Data.DbType.Int16, lp.HasValue == false ? 1 : 2, kodPar == null ? (Object)System.DBNull.Value : kodPar, System.Data.DbType.AnsiString, kodPar == null ? 1 : kodPar.Length,
                kodGrupyProduktow == null ? (Object)System.DBNull.Value : kodGrupyProduktow, System.Data.DbType.AnsiString, kodGrupyProduktow == null ? 1 : kodGrupyProduktow.Length, kodProduktu == null ? (Object)System.DBNull.Value : kodProduktu, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, KodWgSlow == null ? (Object)System.DBNull.Value : KodWgSlow, System.Data.DbType.AnsiString, KodWgSlow == null ? 1 : KodWgSlow.Length,
                wartosc == null ? (Object)System.DBNull.Value : wartosc, System.Data.DbType.AnsiString, wartosc == null ? 1 : wartosc.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                nrZlec == null ? (Object)System.DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp.HasValue == false ? (Object)System.DBNull.Value : (Object)lp, System.Data.DbType.Int16, lp.HasValue == false ? 1 : 2, kodPar == null ? (Object)System.DBNull.Value : kodPar, System.Data.DbType.AnsiString, kodPar == null ? 1 : kodPar.Length });
            return true;
        }

        public bool Usun()
        {
            // Opens a transaction so the stamping update and the delete below succeed or fail
            // together.
            baza.OtworzPolaczenie();
            // When this is false, this method neither commits, rolls back nor closes anything.
            bool czyStartTran = baza.OtworzTransakcje();
            // These assignments change only the in-memory object; the row gets Oper from upr.Login
            // and DataCzas from GetDate() inside Modyfikuj.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // Stamps the row with the deleting login and server time just before it is
                // removed.
                Modyfikuj();
                baza.PolBezW("delete from CRMZlecPozWart where NrZlec=@0 and Lp=@1 and KodPar=@2 ",
                    new object[] { nrZlec == null ? (Object)System.DBNull.Value : nrZlec, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp.HasValue == false ? (Object)System.DBNull.Value : (Object)lp, System.Data.DbType.Int16, lp.HasValue == false ? 1 : 2, kodPar == null ? (Object)System.DBNull.Value : kodPar, System.Data.DbType.AnsiString, kodPar == null ? 1 : kodPar.Length });
                if (czyStartTran)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rolling back also undoes the stamping update before the exception is rethrown.
                if (czyStartTran)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        public static CRMZlecPozWart DataRow2CRMZlecPozWart(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so a missing column or a failed parse leaves
                // only that field null. For example, an Lp of "abc" makes int.Parse throw, lp
                // stays null, and the other fields are still filled.
                CRMZlecPozWart crmZlecPozWart = new CRMZlecPozWart();
                try { crmZlecPozWart.nrZlec = dr.IsNull("NrZlec") ? null : (dr["NrZlec"].ToString()); }
                catch { }
                try { crmZlecPozWart.lp = dr.IsNull("Lp") ? (Nullable<int>)null : (int.Parse(dr["Lp"].ToString())); }
                catch { }
                try { crmZlecPozWart.kodPar = dr.IsNull("KodPar") ? null : (dr["KodPar"].ToString()); }
                catch { }
                try { crmZlecPozWart.kodGrupyProduktow = dr.IsNull("KodGrupyProduktow") ? null : (dr["KodGrupyProduktow"].ToString()); }
                catch { }
                try { crmZlecPozWart.kodProduktu = dr.IsNull("KodProduktu") ? null : (dr["KodProduktu"].ToString()); }
                catch { }
                try { crmZlecPozWart.KodWgSlow = dr.IsNull("KodWgSlow") ? null : (dr["KodWgSlow"].ToString()); }
                catch { }
                try { crmZlecPozWart.wartosc = dr.IsNull("Wartosc") ? null : (dr["Wartosc"].ToString()); }
                catch { }
                try { crmZlecPozWart.oper = dr.IsNull("Oper") ? null : (dr["Oper"].ToString()); }
                catch { }
                // Goes through ToString and DateTime.Parse, so the round trip depends on the
                // current culture's date format.
                try { crmZlecPozWart.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : (DateTime.Parse(dr["DataCzas"].ToString())); }
                catch { }

                return crmZlecPozWart;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(CRMZlecPozWart x, DataTable dt)
        {
            // Scans linearly, comparing the three key columns as strings, and returns the index of
            // the first match. It returns -1 when x is null or nothing matches. A null lp gives ""
            // from ToString, the same as a DBNull cell.
            if (x == null) return -1;

            int wier = 0;
            while (wier < dt.Rows.Count && (dt.Rows[wier]["NrZlec"].ToString() != x.nrZlec.ToString() || dt.Rows[wier]["Lp"].ToString() != x.lp.ToString() || dt.Rows[wier]["KodPar"].ToString() != x.kodPar.ToString()))
            {
                wier++;
            }
            if (wier != dt.Rows.Count)
                return wier;
            else
                return -1;
        }

        public static CRMZlecPozWart SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int wier = 0;
                // Compares the named column's text with wartKolumny and converts the first match;
                // an unknown column name throws inside the try and also yields null.
                while (wier < dt.Rows.Count && dt.Rows[wier][nazwaKolumny].ToString() != wartKolumny)
                    wier++;

                if (wier == dt.Rows.Count)
                    return null;
                else
                    return DataRow2CRMZlecPozWart(dt.Rows[wier]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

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

        public static DataSet DajWszystkoNazwaPar(DataSet ds, string pNrZlec)
        {
            // The left join adds ParNazwa, the matching CRMProduktyPar name or '' when there is
            // none, and rows are sorted by LpPrezentacji. pNrZlec must not be null, since its
            // Length is read for the parameter.
            baza.PolDajDS_DA(@"select pozWart.*, coalesce(prodPar.Nazwa,'') ParNazwa 
                from CRMZlecPozWart pozWart left outer join CRMProduktyPar as prodPar 
                on pozWart.KodGrupyProduktow=prodPar.KodGrupy and pozWart.KodProduktu=prodPar.KOdProduktu and pozWart.KodPar=prodPar.Kod
                where NrZlec=@0 order by prodPar.LpPrezentacji ", "CRMZlecPozWart", ds, new object[] { pNrZlec, DbType.AnsiString, pNrZlec.Length });

            ds.Tables["CRMZlecPozWart"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecPozWart"].Columns["NrZlec"], ds.Tables["CRMZlecPozWart"].Columns["Lp"], ds.Tables["CRMZlecPozWart"].Columns["KodPar"] };
            return ds;
        }

        public static DataSet DajWszystkoLpNazwaPar(DataSet ds, string pNrZlec, int pLp)
        {
            // Same as DajWszystkoNazwaPar narrowed to one Lp; here the Int16 parameter is passed
            // with length 16.
            baza.PolDajDS_DA(@"select pozWart.*, coalesce(prodPar.Nazwa,'') ParNazwa
                from CRMZlecPozWart pozWart left outer join CRMProduktyPar as prodPar
                on pozWart.KodGrupyProduktow=prodPar.KodGrupy and pozWart.KodProduktu=prodPar.KOdProduktu and pozWart.KodPar=prodPar.Kod
                where NrZlec=@0 and Lp=@1 order by prodPar.LpPrezentacji ", "CRMZlecPozWart", ds, new object[] { pNrZlec, DbType.AnsiString, pNrZlec.Length, pLp, DbType.Int16, 16 });

            ds.Tables["CRMZlecPozWart"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecPozWart"].Columns["NrZlec"], ds.Tables["CRMZlecPozWart"].Columns["Lp"], ds.Tables["CRMZlecPozWart"].Columns["KodPar"] };
            return ds;
        }

        public static string DajWartosciWprowadzone(string pNrZlecenia, int pLp)
        {
            string wartosci = "";
            // Only rows whose matched CRMProduktyPar has Typ W or S are kept, so rows without a
            // match drop out despite the left join.
            DataTable dt = baza.PolDajDT_DA(@"select * from CRMZlecPozWart pozWart 
                left outer join CRMProduktyPar prodPar 
                on prodPar.KodGrupy=pozWart.KodGrupyProduktow and prodPar.KodProduktu=pozWart.KodProduktu and prodPar.Kod=pozWart.KodPar
                where pozWart.NrZlec=@0 and (prodPar.Typ='W' or prodPar.Typ='S') and pozWart.Lp=@1",
                 new object[] { pNrZlecenia, DbType.String, pNrZlecenia.Length, pLp, DbType.Int16, 16 });

            foreach (DataRow dr in dt.Rows)
            {
                // Each value is followed by a semicolon, so values 10 and red give "10;red;"; with
                // no rows the result is the empty string. With no ORDER BY, the values come in
                // whatever order the database returns.
                wartosci += dr["Wartosc"].ToString() + ";";
            }

            return wartosci;

        }
        #endregion

    }
}
