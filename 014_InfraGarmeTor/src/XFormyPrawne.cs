/*
 * Maps rows of the XFormyPrawne table (legal forms keyed by SyFormyPraw) to objects and runs their
 * SQL. Every database method goes through the static baza, and the delete also needs the static
 * upr, so SetBaza and SetUprawnienia must be called before use. Instances carry one row's columns.
 * Insert, update and delete send positional @n parameters, each given as a value, a DbType and a
 * size. Lookups by symbol go through I_PobierzObiekt, which returns null instead of throwing when
 * no row matches.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using System.Data;
using Infra.Formy;
using Infra.Standardy;
using Infra.Interfejsy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XFormyPrawne : IKlasaDziedzinowa
    {
        public string syFormyPraw = "";
        public string nazwa = "";
        public int nrKol = 0;
        public bool osobaPrawna = false;
        public string oper = "";
        public DateTime dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; set once through SetBaza and SetUprawnienia.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        public XFormyPrawne()
        {
        }
        
        public XFormyPrawne(string syFormyPraw, int nrKol, string nazwa, bool osobaPrawna, string oper, DateTime dataCzas)
        {
            this.syFormyPraw = syFormyPraw;
            this.nrKol = nrKol;
            this.nazwa = nazwa;
            this.osobaPrawna = osobaPrawna;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        #region XFormyPrawne - set uprawnienia

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion


        #region DopiszXFormyPrawne()
        public void DopiszXFormyPrawne()
        {
            // Each parameter is a value, DbType and size triple, matched in order to @0..@5.
            baza.PolBezW("Insert into XFormyPrawne (SyFormyPraw, NrKol, Nazwa, OsobaPrawna, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5)",
                         syFormyPraw, DbType.String, syFormyPraw.Length,
                         nrKol, DbType.Int16, 2,
                         nazwa, DbType.String, nazwa.Length,
                         osobaPrawna, DbType.Boolean, 1,
                         oper, DbType.String, oper.Length,
                         dataCzas, DbType.DateTime, 4
                         );
        }

        
        #endregion
        #region DajWszystko()
        public static DataSet DajWszystko(DataSet ds)
        {
            // The result is sorted by NrKol ascending, with ties broken by symbol in descending
            // order.
            ds = baza.PolDajDS_DA("select * from XFORMYPRAWNE order by NrKol asc, SyFormyPraw desc", "XFormyPrawne", ds);
            // The primary key on SyFormyPraw lets callers find rows in the returned table by
            // symbol.
            ds.Tables["XFormyPrawne"].PrimaryKey = new DataColumn[] { ds.Tables["XFormyPrawne"].Columns["SyFormyPraw"] };
            return ds;
        }
        #endregion
        #region DajOsobePrawna()
        public static XFormyPrawne DajOsobePrawna()
        {
            // Takes the first row flagged as a legal person; if there is none, Rows[0] throws.
            // DajOsobeFizyczna does the same for the false flag.
            DataTable dtOsobaPrawna = baza.PolDajDT_DA("select * from XFORMYPRAWNE where OsobaPrawna=@0", true, DbType.Boolean, 1);
            return new XFormyPrawne(dtOsobaPrawna.Rows[0]["SyFormyPraw"].ToString(), int.Parse(dtOsobaPrawna.Rows[0]["NrKol"].ToString()),
                                    dtOsobaPrawna.Rows[0]["Nazwa"].ToString(), bool.Parse(dtOsobaPrawna.Rows[0]["OsobaPrawna"].ToString()),
                                    dtOsobaPrawna.Rows[0]["Oper"].ToString(), DateTime.Parse(dtOsobaPrawna.Rows[0]["DataCzas"].ToString()));

        }

        #endregion
        #region DajOsobeFizyczna()
        public static XFormyPrawne DajOsobeFizyczna()
        {
            DataTable dtOsobaFizyczna = baza.PolDajDT_DA("select * from XFORMYPRAWNE where OsobaPrawna=@0", false, DbType.Boolean, 1);
            return new XFormyPrawne(dtOsobaFizyczna.Rows[0]["SyFormyPraw"].ToString(), int.Parse(dtOsobaFizyczna.Rows[0]["NrKol"].ToString()),
                                    dtOsobaFizyczna.Rows[0]["Nazwa"].ToString(), bool.Parse(dtOsobaFizyczna.Rows[0]["OsobaPrawna"].ToString()),
                                    dtOsobaFizyczna.Rows[0]["Oper"].ToString(), DateTime.Parse(dtOsobaFizyczna.Rows[0]["DataCzas"].ToString()));
        }
        #endregion

        #region SetBaza
        public static void SetBaza(DostepBd baza)
        {
            GarmeTor.XFormyPrawne.baza = baza;
        }
        #endregion


        #region UsunXFormyPrawne(string syFormyPraw)
        public static void UsunXFormyPrawne(string syFormyPraw)
        {
            baza.OtworzPolaczenie();
            // tran tells this method whether to commit or roll back and close at the end; when it
            // is false, both steps are left untouched here.
            bool tran = baza.OtworzTransakcje();

            try
            {
                // The row is updated with the current user and time before it is deleted. If the
                // symbol is not found, tmp is null, the next line throws, and the catch rolls
                // back.
                XFormyPrawne tmp = GarmeTor.XFormyPrawne.DajXFormyPrawne(syFormyPraw);
                tmp.oper = upr.Login;
                tmp.dataCzas = DateTime.Now;
                tmp.ModyfikujXFormyPrawne();
                baza.PolBezW("delete from XFormyPrawne where SyFormyPraw=@0", syFormyPraw, DbType.String, syFormyPraw.Length);
                if (tran)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception exc)
            {
                if (tran)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw exc;
            }
        }
        #endregion

        #region XFormyPrawne DajXFormyPrawne(string syFormyPraw)
        public static XFormyPrawne DajXFormyPrawne(string syFormyPraw)
        {
            // A throwaway instance is created only to reach the interface lookup; the result is
            // null when no row matches.
            return new XFormyPrawne().I_PobierzObiekt(syFormyPraw) as GarmeTor.XFormyPrawne;
        }
        #endregion

        #region ModyfikujXFormyPrawne()
        public void ModyfikujXFormyPrawne()
        {
            // The symbol is only the WHERE key (@5), so this update cannot change it.
            baza.PolBezW("update XFormyPrawne set NrKol=@0, Nazwa=@1, OsobaPrawna=@2, Oper=@3, DataCzas=@4 where SyFormyPraw=@5",
                          nrKol, DbType.Int16, 2,
                          nazwa, DbType.String, nazwa.Length,
                          osobaPrawna, DbType.Boolean, 1,
                          oper, DbType.String, oper.Length,
                          dataCzas, DbType.DateTime, 4,
                          syFormyPraw, DbType.String, syFormyPraw.Length
                        );
        }
        #endregion

        #region DajMaxNrKol()
        public static int DajMaxNrKol()
        {
            DataTable dataTable = baza.PolDajDT_DA("select MAX(NrKol) from XFormyPrawne");
            try
            {
                // MAX of 7 gives 8. On an empty table MAX yields NULL, which turns into an empty
                // string; int.Parse then throws, and 0 is returned.
                return int.Parse(dataTable.Rows[0][0].ToString()) + 1;
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region IKlasaDziedzinowa members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            try
            {
                // Any failure, whether no matching row or a column that does not parse, ends in
                // the catch and gives null.
                DataTable xFormyPrawne = baza.PolDajDT_DA("select * from XFormyPrawne where SyFormyPraw=@0", "XFormyPrawne", klucz, System.Data.DbType.String, klucz.Length);
                return new GarmeTor.XFormyPrawne(xFormyPrawne.Rows[0]["SyFormyPraw"].ToString(), int.Parse(xFormyPrawne.Rows[0]["NrKol"].ToString()),
                                    xFormyPrawne.Rows[0]["Nazwa"].ToString(), bool.Parse(xFormyPrawne.Rows[0]["OsobaPrawna"].ToString()),
                                    xFormyPrawne.Rows[0]["Oper"].ToString(), DateTime.Parse(xFormyPrawne.Rows[0]["DataCzas"].ToString()));
            }
            catch
            {
                return null;
            }
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            IKlasaDziedzinowa obj = null;
            try
            {
                obj = I_PobierzObiekt(klucz);
            }
            catch
            {
                /*do nothing*/
            }
            // True exactly when a record with that symbol could be loaded.
            return obj != null;
        }

        public string I_PobierzOpis(string klucz)
        {
            string opis = "";
            try
            {
                // When the lookup gives null, the cast result is null, reading nazwa throws, and
                // the method returns the empty string.
                opis = (I_PobierzObiekt(klucz) as GarmeTor.XFormyPrawne).nazwa;
            }
            catch
            {
                /*do nothing*/
            }
            return opis;
        }

        public string I_DajKlucz()
        {           
            return this.syFormyPraw;
        }

        #endregion
    }
}
