/*
 * Reads and writes rows of the XFirmaCechyLogo table and maps them to instances of this class.
 * Each row is a binary logo stored under the composite key OkresO, SySlow, SyPodm. All database
 * calls use the static baza and upr set by SetBaza and SetUprawnienia, which must run first.
 * Tables loaded into a DataSet get the three key columns as their primary key, and FindRowIndex
 * matches objects back on the same three columns. Writes take Oper and DataCzas from the object's
 * fields, so callers must fill them.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    [InitDb, InitUpr]
    public class XFirmaCechyLogo : IKlasaDziedzinowa
    {
        /// <summary>
        /// First part of the three-column key; every keyed statement sends it as Int16 with size 2.
        /// </summary>
        public int okresO;

        /// <summary>
        /// Shared by all instances; null until SetBaza runs.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        
        /// <summary>
        /// Loads the rows for one OkresO into ds and sets the composite primary key, so Rows.Find
        /// takes the key values in the order OkresO, SySlow, SyPodm.
        /// </summary>
        static public DataSet DajWszystkoOkresO(int okresO, DataSet ds)
        {            
            baza.PolDajDS_DA("select okresO, sySlow, syPodm, logo, oper, dataCzas from XFirmaCechyLogo where OkresO=@0", "XFirmaCechyLogo", ds, okresO, DbType.Int32, 4);
            ds.Tables["XFirmaCechyLogo"].PrimaryKey = new DataColumn[] {ds.Tables["XFirmaCechyLogo"].Columns["OkresO"], ds.Tables["XFirmaCechyLogo"].Columns["SySlow"], ds.Tables["XFirmaCechyLogo"].Columns["SyPodm"]};
            return ds;
        }
        
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        
        public string sySlow = "";
        public string syPodm = "";

        /// <summary>
        /// Starts as an empty array rather than null because Dopisz and Update pass logo.Length as
        /// the parameter size, and a null logo would throw there.
        /// </summary>
        public byte[] logo = new byte[0];
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Copies the arguments as given; a null string or logo makes later writes throw when its
        /// Length is read.
        /// </summary>
        public XFirmaCechyLogo(int okresO, string sySlow, string syPodm, byte[] logo, string oper, DateTime dataCzas)
        {
            this.okresO = okresO;
            this.sySlow = sySlow;
            this.syPodm = syPodm;
            this.logo = logo;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        
        public XFirmaCechyLogo() 
        {
        }


        static public DataSet GetAll(DataSet ds)
        {            
            baza.PolDajDS_DA("select okresO, sySlow, syPodm, logo, oper, dataCzas from XFirmaCechyLogo", "XFirmaCechyLogo", ds );
            ds.Tables["XFirmaCechyLogo"].PrimaryKey = new DataColumn[] {ds.Tables["XFirmaCechyLogo"].Columns["OkresO"], ds.Tables["XFirmaCechyLogo"].Columns["SySlow"], ds.Tables["XFirmaCechyLogo"].Columns["SyPodm"]};
            return ds;
        }
        
        static public XFirmaCechyLogo GetObject(int okresO, string sySlow, string syPodm)
        {
            // Returns the row with this key as an object, or null; sySlow and syPodm must be
            // non-null because their lengths are read.
            DataTable dt = baza.PolDajDT_DA("select okresO, sySlow, syPodm, logo, oper, dataCzas from XFirmaCechyLogo where OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length);
            XFirmaCechyLogo resultat = null;
            if (dt.Rows.Count > 0)
            {
                resultat = DataRow2XFirmaCechyLogo(dt.Rows[0]);
            }
            return resultat;
        }

        static public bool CzyIstnieje(int okresO, string sySlow, string syPodm)
        {
            return baza.PolDajInt("select count(*) from XFirmaCechyLogo where OkresO=@0 AND SySlow=@1 AND SyPodm=@2", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length) > 0;
        }
        
        public bool Dopisz()
        {
            // Inserts the fields exactly as held, oper and dataCzas included, so the caller must
            // set those first.
            baza.PolBezW("insert into XFirmaCechyLogo(OkresO, SySlow, SyPodm, Logo, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5)", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, logo, DbType.Binary, logo.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4 );
            return true;
        }

        public bool Update()
        {
            // Targets the row whose key equals the object's current key values and sets the key
            // columns to those same values, so this cannot rekey a row; changing a key field makes
            // it update a different row.
            baza.PolBezW("update XFirmaCechyLogo set OkresO=@0, SySlow=@1, SyPodm=@2, Logo=@3, Oper=@4, DataCzas=@5 where OkresO=@6 and SySlow=@7 and SyPodm=@8", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length, logo, DbType.Binary, logo.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length );
            return true;
        }
        
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Only a transaction opened here is committed or rolled back here; otherwise the
            // caller finishes it.
            bool czyTrans = baza.OtworzTransakcje();
            // Update writes these fields, so the row is stamped with the login and the local clock
            // time just before it is deleted.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Update();
                baza.PolBezW("delete from XFirmaCechyLogo where OkresO=@0 and SySlow=@1 and SyPodm=@2 ", okresO, DbType.Int16, 2, sySlow, DbType.AnsiString, sySlow.Length, syPodm, DbType.AnsiString, syPodm.Length );
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
        
        /// <summary>
        /// Nothing here handles NULL: a DBNull string becomes an empty string, and a DBNull Logo
        /// fails the cast and keeps the empty array. Each column is tried separately, so a failure
        /// resets only that field.
        /// </summary>
        static public XFirmaCechyLogo DataRow2XFirmaCechyLogo(DataRow dr)
        {
            try
            {
                XFirmaCechyLogo x = new XFirmaCechyLogo();
                try   { x.okresO = int.Parse( dr["OkresO"].ToString() ); } catch {}
                try   { x.sySlow = dr["SySlow"].ToString(); } catch {}
                try   { x.syPodm = dr["SyPodm"].ToString(); } catch {}
                try   { x.logo = (byte[]) (dr["Logo"]); } catch {}
                try   { x.oper = dr["Oper"].ToString(); } catch {}
                try   { x.dataCzas = DateTime.Parse( dr["DataCzas"].ToString() ); } catch {}
                return x;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Scans for the row whose three key columns match x as text; returns -1 for a null x or
        /// when nothing matches.
        /// </summary>
        static public int FindRowIndex(XFirmaCechyLogo x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count &&	(dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() 
                        || dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()
                        || dt.Rows[i]["SyPodm"].ToString() != x.syPodm.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else return -1;
            }
            else
            {
                return -1;
            }
        }

      	/// <summary>
      	/// Returns the first row whose named column matches as text, or null when none does or the
      	/// column does not exist.
      	/// </summary>
      	static public XFirmaCechyLogo FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try {
            int i = 0;
            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
            if (i != dt.Rows.Count)
            {
                return DataRow2XFirmaCechyLogo(dt.Rows[i]);
            }
            else return null;
			} catch {
                return null;
            }
        }
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Interface members ignore the key and return fixed results.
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

        #endregion
    }
}
