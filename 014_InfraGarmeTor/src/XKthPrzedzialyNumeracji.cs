/*
 * Reads and writes numbering ranges in the XKthPrzedzialyNumeracji table, where each row is keyed
 * by sySlow together with przedzialOd and stores the range end and a numbering group. The static
 * database access and permissions objects are set through SetBaza and SetUprawnienia and are
 * shared by every member, so they must be assigned before any query runs. Query results come back
 * as DataSets or DataTables, and DataRow2XKthPrzedzialyNumeracji turns their rows into objects.
 * Every write stamps Oper with the current login and DataCzas with the server's GetDate().
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XKthPrzedzialyNumeracji : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods; every query goes through it, so it stays
        /// null until SetBaza is called.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// sySlow and przedzialOd together form the key used in WHERE clauses and as the DataSet
        /// primary key.
        /// </summary>
        public string sySlow;
        public string przedzialOd;
        public string przedzialDo;
        public string grupaNumeracjiKth;
        public string oper;
        /// <summary>
        /// Null when the column is null or cannot be parsed; writes ignore this field and use the
        /// server time instead.
        /// </summary>
        public DateTime? dataCzas;

        public XKthPrzedzialyNumeracji(string sySlow, string przedzialOd, string przedzialDo, string grupaNumeracjiKth, string oper, DateTime? dataCzas)
        {
            this.sySlow = sySlow;
            this.przedzialOd = przedzialOd;
            this.przedzialDo = przedzialDo;
            this.grupaNumeracjiKth = grupaNumeracjiKth;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XKthPrzedzialyNumeracji() { }

        /// <summary>
        /// Loads every row into a table named XKthPrzedzialyNumeracji in the supplied DataSet and
        /// sets the (SySlow, PrzedzialOd) primary key on it.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, przedzialOd, przedzialDo, grupaNumeracjiKth, oper, dataCzas from XKthPrzedzialyNumeracji", "XKthPrzedzialyNumeracji", ds);
            ds.Tables["XKthPrzedzialyNumeracji"].PrimaryKey = new DataColumn[] { ds.Tables["XKthPrzedzialyNumeracji"].Columns["SySlow"], ds.Tables["XKthPrzedzialyNumeracji"].Columns["PrzedzialOd"] };
            return ds;
        }

        public static XKthPrzedzialyNumeracji DajObiekt(string sySlow, string przedzialOd)
        {
            // Parameters are passed as triples of value, DbType and size. A null becomes DBNull
            // with size 1, so sySlow "AB" is passed as "AB", AnsiString, 2.
            DataTable dt = baza.PolDajDT_DA("select sySlow, przedzialOd, przedzialDo, grupaNumeracjiKth, oper, dataCzas from XKthPrzedzialyNumeracji where SySlow=@0 AND PrzedzialOd=@1", new object[] {  (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length }); 
            XKthPrzedzialyNumeracji x = null;
            // Returns null when no row matches.
            if (dt.Rows.Count > 0) x = DataRow2XKthPrzedzialyNumeracji(dt.Rows[0]);
            return x;
       }

       public static Boolean CzyIstnieje(string sySlow, string przedzialOd)
       {
           return baza.PolDajInt("select count(*) from XKthPrzedzialyNumeracji where SySlow=@0 AND PrzedzialOd=@1", new object[] { (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length  }) > 0;
       }

        /// <summary>
        /// Oper is taken from upr.Login rather than the oper field, and DataCzas comes from
        /// GetDate(); the method always returns true.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into XKthPrzedzialyNumeracji(SySlow, PrzedzialOd, PrzedzialDo, GrupaNumeracjiKth, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", new object[] {  (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length, (object)przedzialDo ?? DBNull.Value, DbType.AnsiString, przedzialDo == null ? 1 : przedzialDo.Length, (object)grupaNumeracjiKth ?? DBNull.Value, DbType.AnsiString, grupaNumeracjiKth == null ? 1 : grupaNumeracjiKth.Length, upr.Login, DbType.AnsiString, upr.Login.Length  }); 
            return true;
        }

       public bool Modyfikuj()
       {
           // The WHERE clause uses the current key fields, so this overwrites the key columns with
           // the same values and cannot move a row to a new przedzialOd; Modyfikuj(string) does
           // that.
           baza.PolBezW("update XKthPrzedzialyNumeracji set SySlow=@0, PrzedzialOd=@1, PrzedzialDo=@2, GrupaNumeracjiKth=@3, Oper=@4, DataCzas=GetDate() where SySlow=@5 and PrzedzialOd=@6", new object[] {  (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length, (object)przedzialDo ?? DBNull.Value, DbType.AnsiString, przedzialDo == null ? 1 : przedzialDo.Length, (object)grupaNumeracjiKth ?? DBNull.Value, DbType.AnsiString, grupaNumeracjiKth == null ? 1 : grupaNumeracjiKth.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length,  }); 
           return true;
       }

       public bool Usun()
       {
           baza.OtworzPolaczenie();
           // Usun commits or rolls back and closes the connection only when OtworzTransakcje
           // returns true; otherwise both are left to the code that called it.
           bool czyTransakcja = baza.OtworzTransakcje();
           oper = upr.Login;
           dataCzas = DateTime.Now;
           try
           {
               // The row is updated first, so it carries the deleting login and the server time
               // just before the delete removes it, inside the same transaction when there is one.
               Modyfikuj();
               baza.PolBezW("delete from XKthPrzedzialyNumeracji where SySlow=@0 and PrzedzialOd=@1 ", new object[] { (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length });
               if (czyTransakcja)
               {
                   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
               }
           }
           catch (Exception ex)
           {
               if (czyTransakcja)
               {
                   // On any failure the transaction is rolled back before the exception is thrown
                   // again.
                   baza.ZamknijTransakcje(false);
                   baza.ZamknijPolaczenie();
               }
               throw ex;
           }
           return true;
       }

        /// <summary>
        /// Each field is read inside its own try, so a missing column or a failed conversion leaves
        /// that field null and the remaining fields are still filled. For example, a row without a
        /// DataCzas column yields an object whose dataCzas is null.
        /// </summary>
        public static XKthPrzedzialyNumeracji DataRow2XKthPrzedzialyNumeracji(DataRow dr)
        {
            try
            {
                XKthPrzedzialyNumeracji klasaDziedzinowaWydruku = new XKthPrzedzialyNumeracji();
                try {klasaDziedzinowaWydruku.sySlow = (dr.IsNull("SySlow")) ? null : dr["SySlow"].ToString();}
                catch {}
                try {klasaDziedzinowaWydruku.przedzialOd = (dr.IsNull("PrzedzialOd")) ? null : dr["PrzedzialOd"].ToString();}
                catch {}
                try {klasaDziedzinowaWydruku.przedzialDo = (dr.IsNull("PrzedzialDo")) ? null : dr["PrzedzialDo"].ToString();}
                catch {}
                try {klasaDziedzinowaWydruku.grupaNumeracjiKth = (dr.IsNull("GrupaNumeracjiKth")) ? null : dr["GrupaNumeracjiKth"].ToString();}
                catch {}
                try {klasaDziedzinowaWydruku.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString();}
                catch {}
                // The value is formatted with ToString and parsed back with DateTime.Parse, so it
                // round-trips through the current culture's date format.
                try {klasaDziedzinowaWydruku.dataCzas = (!dr.IsNull("DataCzas")) ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null;}
                catch {}
                return klasaDziedzinowaWydruku;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Scans the rows in order, comparing SySlow and PrzedzialOd as text, and returns the index
        /// of the first match, or -1 when there is none or x is null. Both key fields of x must be
        /// non-null.
        /// </summary>
        public static int SzukajPozWDT(XKthPrzedzialyNumeracji x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                for (i = 0; (i < dt.Rows.Count) && ((dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()) || (dt.Rows[i]["PrzedzialOd"].ToString() != x.przedzialOd.ToString())); i++) ;
                if (i != dt.Rows.Count) 
                  return i;
                else
                  return -1;
            }
            else
                return -1;
        }
        
        /// <summary>
        /// Returns the first row whose given column, as text, equals wartKolumny, converted to an
        /// object. Returns null when nothing matches or any exception occurs, such as an unknown
        /// column name.
        /// </summary>
        public static XKthPrzedzialyNumeracji SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;
                if (i != dt.Rows.Count)
                    return DataRow2XKthPrzedzialyNumeracji(dt.Rows[i]);
                else
                    return null;
            }
            catch
            { return null; }
        }
        
        /// <summary>
        /// These interface members return null, false or an empty string whatever key they are
        /// given.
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
        /// Two ranges overlap when each starts no later than the other ends. For an existing row
        /// 100–199 and a new range 150–250, 150&lt;=199 and 250&gt;=100, so the count is above
        /// zero. The row whose przedzialOd equals staryNumerOd is excluded, so the range being
        /// edited is not compared with itself. The stored text values are converted to INT in SQL,
        /// and sySlow must be non-null.
        /// </summary>
        public static bool CzyNakladajacePrzedzialy(string sySlow, int numerOd, int numerDo, int staryNumerOd)
        {
            string sql = "select count(*) from XKthPrzedzialyNumeracji where SySlow=@0 and (@1<=CONVERT(INT, przedzialDo) and @2>=CONVERT(INT, przedzialOd)) and CONVERT(INT, przedzialOd)<>@3";
            return baza.PolDajInt(sql, new object[] { sySlow, DbType.String, sySlow.Length, numerOd, DbType.Int32, 4, numerDo, DbType.Int32, 4, staryNumerOd, DbType.Int32, 4  }) > 0;
        }

        /// <summary>
        /// Works like the parameterless overload but loads only the rows for one sySlow; sySlow
        /// must be non-null because its Length is read.
        /// </summary>
        public static DataSet DajWszystko(string sySlow, DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, przedzialOd, przedzialDo, grupaNumeracjiKth, oper, dataCzas from XKthPrzedzialyNumeracji where syslow=@0", "XKthPrzedzialyNumeracji", ds, new object[]  { sySlow, DbType.String, sySlow.Length  });
            ds.Tables["XKthPrzedzialyNumeracji"].PrimaryKey = new DataColumn[] { ds.Tables["XKthPrzedzialyNumeracji"].Columns["SySlow"], ds.Tables["XKthPrzedzialyNumeracji"].Columns["PrzedzialOd"] };
            return ds;
        }

        /// <summary>
        /// Finds the row by staryPrzedzialOd, so the range start can change. For example, editing a
        /// range that started at 100 to start at 120 updates WHERE PrzedzialOd='100' and sets it to
        /// '120'.
        /// </summary>
        public bool Modyfikuj(string staryPrzedzialOd)
        {
            baza.PolBezW("update XKthPrzedzialyNumeracji set SySlow=@0, PrzedzialOd=@1, PrzedzialDo=@2, GrupaNumeracjiKth=@3, Oper=@4, DataCzas=GetDate() where SySlow=@5 and PrzedzialOd=@6", new object[] { (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)przedzialOd ?? DBNull.Value, DbType.AnsiString, przedzialOd == null ? 1 : przedzialOd.Length, (object)przedzialDo ?? DBNull.Value, DbType.AnsiString, przedzialDo == null ? 1 : przedzialDo.Length, (object)grupaNumeracjiKth ?? DBNull.Value, DbType.AnsiString, grupaNumeracjiKth == null ? 1 : grupaNumeracjiKth.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, (object)staryPrzedzialOd ?? DBNull.Value, DbType.AnsiString, staryPrzedzialOd == null ? 1 : staryPrzedzialOd.Length });
            return true;
        }

        public static XKthPrzedzialyNumeracji DajObiektGrupa(string sySlow, string grupa)
       {
           // TOP (1) has no ORDER BY, so any one matching range of the group may be returned.
           // grupa must be non-null.
           DataTable dt = baza.PolDajDT_DA("select TOP (1) sySlow, przedzialOd, przedzialDo, grupaNumeracjiKth, oper, dataCzas from XKthPrzedzialyNumeracji where SySlow=@0 AND GrupaNumeracjiKth=@1", new object[] { (object)sySlow ?? DBNull.Value, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, grupa, DbType.String, grupa.Length });
           XKthPrzedzialyNumeracji x = null;
           if (dt.Rows.Count > 0) x = DataRow2XKthPrzedzialyNumeracji(dt.Rows[0]);
           return x;
       }

       public static Int32 Ile(string sySlow, string grupaNumeracjiKth)
       {
           string sql = "select count(*) from XKthPrzedzialyNumeracji where SySlow=@0 and grupaNumeracjiKth=@1";
           // Counts the ranges of one numbering group within a sySlow; both arguments must be
           // non-null because their Length is read.
           return baza.PolDajInt(sql, new object[] { sySlow, DbType.String, sySlow.Length, grupaNumeracjiKth, DbType.String, grupaNumeracjiKth.Length });
       }

   }
}
