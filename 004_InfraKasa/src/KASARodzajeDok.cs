/*
 * Maps rows of the KASARodzajeDok table, keyed by period, register and document kind, to objects
 * of this class and back. SetBaza and SetUprawnienia must be called first, because every query
 * goes through the shared static database handle and every write reads the login from the shared
 * permissions object. The readers fill a DataSet or DataTable and set a three-column primary key
 * on OkresO, SyRejestru and SyRodzDokumentu. DataRow2KASARodzajeDok turns a fetched row into an
 * object. Dopisz and Modyfikuj write all fields. Usun first rewrites the row through Modyfikuj and
 * then deletes it.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using OKRESOklKlient;

namespace Infra.Kasa
{
  /// <summary>
  /// Each instance mirrors one table row. The fields okresO, syRejestru and syRodzDokumentu
  /// together identify that row in every keyed read, update and delete.
  /// </summary>
  [Infra.Formy.InitDb]
  [Infra.Formy.InitUpr]
  public class KASARodzajeDok : Infra.Standardy.IKlasaDziedzinowa
  {
    /// <summary>
    /// Held as Int32, but every query binds it as DbType.Int16, with size 2, or size 1 when null.
    /// </summary>
    public System.Nullable<Int32> okresO;
    public System.String syRejestru;
    public System.String syRodzDokumentu;
    /// <summary>
    /// Bound as a fixed-length string of size 1. On reading, only the first character of the column
    /// text is kept.
    /// </summary>
    public System.Nullable<System.Char> dzialanie;
    public System.Nullable<System.Boolean> numeracjaWlasna;
    /// <summary>
    /// Bound as DbType.Int32 with size 4, or size 1 when null.
    /// </summary>
    public System.Nullable<Int32> nrOstatniDokumentu;
    public System.String sySchematu;
    /// <summary>
    /// Dopisz and Modyfikuj never read oper or dataCzas. They write upr.Login and the server's
    /// GetDate() instead, so these two fields only reflect what was last loaded or what Usun set.
    /// </summary>
    public System.String oper;
    public System.Nullable<System.DateTime> dataCzas;

    /// <summary>
    /// Shared by all instances and static methods. It stays null until SetBaza runs, and every data
    /// method dereferences it.
    /// </summary>
    static Infra.Bazy.DostepBd baza; // do przekazania na początku odwołań do tablicy
    /// <summary>
    /// Only its Login is used, as the Oper value in Dopisz, Modyfikuj and Usun. It must be set,
    /// with a non-null Login, before any of those calls.
    /// </summary>
    static Infra.Bezpieczenstwo.Uprawnienia upr; // do przekazania na początku odwołań do tablicy

    public static void SetBaza(Infra.Bazy.DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
    {
      upr = upr1;
    }
           
    public KASARodzajeDok(System.Nullable<Int32> okresO, System.String syRejestru, System.String syRodzDokumentu, System.Nullable<System.Char> dzialanie, System.Nullable<System.Boolean> numeracjaWlasna, System.Nullable<Int32> nrOstatniDokumentu, System.String sySchematu, System.String oper, System.Nullable<System.DateTime> dataCzas)
    {
      this.okresO = okresO;
      this.syRejestru = syRejestru;
      this.syRodzDokumentu = syRodzDokumentu;
      this.dzialanie = dzialanie;
      this.numeracjaWlasna = numeracjaWlasna;
      this.nrOstatniDokumentu = nrOstatniDokumentu;
      this.sySchematu = sySchematu;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

		        
    /// <summary>
    /// Leaves every field null. DataRow2KASARodzajeDok starts from this and fills in whatever
    /// columns convert.
    /// </summary>
    public KASARodzajeDok()
    {
    }
    
    /// <summary>
    /// Loads the whole table into the DataSet table named KASARodzajeDok. Column lookup by name is
    /// case-insensitive, so the lowercase select list still resolves "OkresO". Setting PrimaryKey
    /// throws if the three columns hold duplicates or nulls. Once set, Rows.Find works with the
    /// three key values.
    /// </summary>
    public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
      baza.PolDajDS_DA("select okresO, syRejestru, syRodzDokumentu, dzialanie, numeracjaWlasna, nrOstatniDokumentu, sySchematu, oper, dataCzas from KASARodzajeDok", "KASARodzajeDok", ds);
      ds.Tables["KASARodzajeDok"].PrimaryKey = new DataColumn[] {ds.Tables["KASARodzajeDok"].Columns["OkresO"], ds.Tables["KASARodzajeDok"].Columns["SyRejestru"], ds.Tables["KASARodzajeDok"].Columns["SyRodzDokumentu"]};
			return ds;
		}
    
		public static KASARodzajeDok DajObiekt(System.Nullable<Int32> okresO, System.String syRejestru, System.String syRodzDokumentu)
		{
      // Each parameter is passed as a value, DbType and size triple. A null key is sent as DBNull,
      // and under standard SQL comparison it matches no row, so the result is null.
      DataTable dt= baza.PolDajDT_DA("select okresO, syRejestru, syRodzDokumentu, dzialanie, numeracjaWlasna, nrOstatniDokumentu, sySchematu, oper, dataCzas from KASARodzajeDok where OkresO=@0 AND SyRejestru=@1 AND SyRodzDokumentu=@2", okresO==null?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, !okresO.HasValue ? 1 : 2, syRejestru==null?(object)System.DBNull.Value:syRejestru, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, syRodzDokumentu==null?(object)System.DBNull.Value:syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length);
      KASARodzajeDok x = null;
      // Only the first row is converted. When there are no rows, null is returned.
      if (dt.Rows.Count > 0)
        x = KASARodzajeDok.DataRow2KASARodzajeDok(dt.Rows[0]);
      return x;
		}
            
    public static bool CzyIstnieje(System.Nullable<Int32> okresO, System.String syRejestru, System.String syRodzDokumentu)
		{
      return baza.PolDajInt("select count(*) from KASARodzajeDok where OkresO=@0 AND SyRejestru=@1 AND SyRodzDokumentu=@2", okresO==null?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, !okresO.HasValue ? 1 : 2, syRejestru==null?(object)System.DBNull.Value:syRejestru, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, syRodzDokumentu==null?(object)System.DBNull.Value:syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length) > 0;
		}

    public bool Dopisz()
    {
      // DataCzas takes the database server's time, not the local clock. The method returns true
      // unconditionally, so it says nothing about whether a row was inserted.
      baza.PolBezW("insert into KASARodzajeDok(OkresO, SyRejestru, SyRodzDokumentu, Dzialanie, NumeracjaWlasna, NrOstatniDokumentu, SySchematu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", okresO==null?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, !okresO.HasValue ? 1 : 2, syRejestru==null?(object)System.DBNull.Value:syRejestru, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, syRodzDokumentu==null?(object)System.DBNull.Value:syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length, dzialanie==null?(object)System.DBNull.Value:dzialanie, System.Data.DbType.StringFixedLength, dzialanie==null?1:1, numeracjaWlasna==null?(object)System.DBNull.Value:numeracjaWlasna, System.Data.DbType.Boolean, numeracjaWlasna==null?1:1, nrOstatniDokumentu==null?(object)System.DBNull.Value:nrOstatniDokumentu, System.Data.DbType.Int32, nrOstatniDokumentu==null?1:4, sySchematu==null?(object)System.DBNull.Value:sySchematu, System.Data.DbType.AnsiString, sySchematu==null?1:sySchematu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
      return true;
    }
    
    public bool Modyfikuj()
    {
      // The SET list (@0–@2) and the WHERE clause (@8–@10) bind the same key fields, so this never
      // changes a row's key. Editing okresO, for example from 5 to 6, makes the update target the
      // row whose OkresO is 6 instead.
      baza.PolBezW("update KASARodzajeDok set OkresO=@0, SyRejestru=@1, SyRodzDokumentu=@2, Dzialanie=@3, NumeracjaWlasna=@4, NrOstatniDokumentu=@5, SySchematu=@6, Oper=@7, DataCzas=GetDate() where OkresO=@8 and SyRejestru=@9 and SyRodzDokumentu=@10", okresO==null?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, !okresO.HasValue ? 1 : 2, syRejestru==null?(object)System.DBNull.Value:syRejestru, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, syRodzDokumentu==null?(object)System.DBNull.Value:syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length, dzialanie==null?(object)System.DBNull.Value:dzialanie, System.Data.DbType.StringFixedLength, dzialanie==null?1:1, numeracjaWlasna==null?(object)System.DBNull.Value:numeracjaWlasna, System.Data.DbType.Boolean, numeracjaWlasna==null?1:1, nrOstatniDokumentu==null?(object)System.DBNull.Value:nrOstatniDokumentu, System.Data.DbType.Int32, nrOstatniDokumentu==null?1:4, sySchematu==null?(object)System.DBNull.Value:sySchematu, System.Data.DbType.AnsiString, sySchematu==null?1:sySchematu.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, okresO==null?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, !okresO.HasValue ? 1 : 2, syRejestru==null?(object)System.DBNull.Value:syRejestru, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, syRodzDokumentu==null?(object)System.DBNull.Value:syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length);
      return true;
    }
    
    public  bool Usun()
    {     
      bool tt = false;
      // tt records whether OtworzTransakcje opened a transaction. The commit or rollback, and the
      // closing of the connection, happen only when it did.
      baza.OtworzPolaczenie();
      tt = baza.OtworzTransakcje();
      this.oper = upr.Login;
      this.dataCzas = DateTime.Now;

      try
      {
        // The update runs in the same transaction as the delete, so the current login and server
        // time are written onto the row just before it is removed. A failure in either step rolls
        // back both when tt is true.
        Modyfikuj();
        baza.PolBezW("delete from KASARodzajeDok where OkresO=@0 and SyRejestru=@1 and SyRodzDokumentu=@2 ", okresO==null?(object)System.DBNull.Value:okresO, System.Data.DbType.Int16, !okresO.HasValue ? 1 : 2, syRejestru==null?(object)System.DBNull.Value:syRejestru, System.Data.DbType.AnsiString, syRejestru==null?1:syRejestru.Length, syRodzDokumentu==null?(object)System.DBNull.Value:syRodzDokumentu, System.Data.DbType.AnsiString, syRodzDokumentu==null?1:syRodzDokumentu.Length);
        
        if (tt)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {       
        if (tt)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e; 
      }
      return true;
    }

		/// <summary>
		/// Every column is converted through its text form in its own try block. A failed
		/// conversion leaves only that field null; for example, an empty Dzialanie string throws on
		/// [0], so dzialanie stays null. The outer catch returns null if even object creation
		/// fails.
		/// </summary>
		public static KASARodzajeDok DataRow2KASARodzajeDok(DataRow dr)
    {
      try
      {
        KASARodzajeDok x = new KASARodzajeDok();
        try { x.okresO = (dr.IsNull("OkresO") ? (Int32?)null : Int32.Parse(dr["OkresO"].ToString())); } catch {}
        try { x.syRejestru = (dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString()); } catch {}
        try { x.syRodzDokumentu = (dr.IsNull("SyRodzDokumentu") ? null : dr["SyRodzDokumentu"].ToString()); } catch {}
        try { x.dzialanie = (dr.IsNull("Dzialanie") ? (System.Char?)null : dr["Dzialanie"].ToString()[0]); } catch {}
        try { x.numeracjaWlasna = (dr.IsNull("NumeracjaWlasna") ? (Boolean?)null : Boolean.Parse(dr["NumeracjaWlasna"].ToString())); } catch {}
        try { x.nrOstatniDokumentu = (dr.IsNull("NrOstatniDokumentu") ? (Int32?)null : Int32.Parse(dr["NrOstatniDokumentu"].ToString())); } catch {}
        try { x.sySchematu = (dr.IsNull("SySchematu") ? null : dr["SySchematu"].ToString()); } catch {}
        try { x.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); } catch {}
        try { x.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString())); } catch {}
        return x;
      }
      catch
      { return null; }

		}
    
    /// <summary>
    /// Finds the row by comparing the three key columns as strings and returns its index, or -1
    /// when there is no match or x is null. A null syRejestru or syRodzDokumentu matches a null column.
    /// </summary>
    public static int SzukajPozWDT(KASARodzajeDok x, DataTable dt)
		{
      // The comparison rests on DBNull.ToString() and a null Int32?.ToString() both giving "". A
      // null okresO therefore matches a null OkresO column, and an empty-string syRejestru also
      // matches a null column. With okresO 5, the comparison is "5" against the column's text "5".
      if (x == null)
        return -1;
      int i = 0;
      while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyRejestru"].ToString() != (x.syRejestru ?? "") || dt.Rows[i]["SyRodzDokumentu"].ToString() != (x.syRodzDokumentu ?? "")))
            i++;
      if(i != dt.Rows.Count)
          return i; 
      else 
          return -1;
		}

    /// <summary>
    /// Scans linearly and converts the first row whose named column's text equals wartKolumny. An
    /// unknown column name or a failed lookup yields null rather than an exception.
    /// </summary>
    public static KASARodzajeDok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {  
      int i = 0;
      while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
        i++;
      if (i == dt.Rows.Count)
        return null;
      return DataRow2KASARodzajeDok(dt.Rows[i]);
      }
      catch
      { return null; }
    }
            
    
    ///////////////////////////////////////////////////////////////////////////////
    // Interfejs IKlasaDziedzinowa
    ///////////////////////////////////////////////////////////////////////////////

    public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
    {        
      return null;
    }
    public bool I_SprawdzPoprawnosc(String  klucz)
    {
			return false;
    }
    public String I_PobierzOpis(String klucz)
    {
			return "";
    }
    public String I_DajKlucz()
    {
			return "";
		}




    /// <summary>
    /// Pobiera okresO i SyRejestru pozycje
    /// </summary>
    public static DataSet DajWszystko(int pOkresO, System.String pSyRejestru, System.Data.DataSet ds)
    {
      // A null pSyRejestru throws on .Length before any query runs. OkresO is bound as Int16 with
      // size 16 here, unlike the size 2 used elsewhere.
      baza.PolDajDS_DA("select * from KASARodzajeDok where OkresO=@0 and SyRejestru=@1", "KASARodzajeDok", ds, pOkresO, DbType.Int16, 16, pSyRejestru, DbType.AnsiString, pSyRejestru.Length);
      ds.Tables["KASARodzajeDok"].PrimaryKey = new DataColumn[] { ds.Tables["KASARodzajeDok"].Columns["OkresO"], ds.Tables["KASARodzajeDok"].Columns["SyRejestru"], ds.Tables["KASARodzajeDok"].Columns["SyRodzDokumentu"] };
      return ds;
    }

    /// <summary>
    /// Pobiera okresO i SyRodzDok pozycje
    /// </summary>
    public static KASARodzajeDok DajObiekt(int okresO, System.String pSyRodzDokumentu)
    {
      DataSet ds = new DataSet();
      // SyRejestru is not part of this filter, so rows from several registers can match. The query
      // has no ORDER BY, and only the first returned row is converted. A fresh DataSet is used, so
      // the caller's data is untouched.
      baza.PolDajDS_DA("select * from KASARodzajeDok where okresO = @0 AND SyRodzDokumentu=@1", "KASARodzajeDok", ds, okresO, DbType.Int16, 2, pSyRodzDokumentu, DbType.AnsiString, pSyRodzDokumentu.Length);
      ds.Tables["KASARodzajeDok"].PrimaryKey = new DataColumn[] { ds.Tables["KASARodzajeDok"].Columns["OkresO"], ds.Tables["KASARodzajeDok"].Columns["SyRejestru"], ds.Tables["KASARodzajeDok"].Columns["SyRodzDokumentu"] };
      if (ds.Tables["KASARodzajeDok"].Rows.Count == 0)
        return null;
      else
        return KASARodzajeDok.DataRow2KASARodzajeDok(ds.Tables["KASARodzajeDok"].Rows[0]);
    }

    /// <summary>
    /// Pobiera okresO pozycje
    /// </summary>
    public static DataSet DajWszystko(int pOkresO, System.Data.DataSet ds)
    {
      // Returns every register and document kind for one period in the caller's DataSet. Setting
      // PrimaryKey fails under the same duplicate or null conditions as the other loaders.
      baza.PolDajDS_DA("select * from KASARodzajeDok where OkresO=@0", "KASARodzajeDok", ds, pOkresO, DbType.Int16, 16);
      ds.Tables["KASARodzajeDok"].PrimaryKey = new DataColumn[] { ds.Tables["KASARodzajeDok"].Columns["OkresO"], ds.Tables["KASARodzajeDok"].Columns["SyRejestru"], ds.Tables["KASARodzajeDok"].Columns["SyRodzDokumentu"] };
      return ds;
    }

    /// <summary>
    /// Pobiera SyRodzDokumentu pozycje
    /// </summary>
    public static DataSet DajSyRodzDok(System.String pSyRodzDokumentu, System.Data.DataSet ds)
    {
      // Matches the document kind across all periods and registers. A null argument throws on
      // .Length before the query runs.
      baza.PolDajDS_DA("select * from KASARodzajeDok where SyRodzDokumentu=@0", "KASARodzajeDok", ds, pSyRodzDokumentu, DbType.AnsiString, pSyRodzDokumentu.Length);
      ds.Tables["KASARodzajeDok"].PrimaryKey = new DataColumn[] { ds.Tables["KASARodzajeDok"].Columns["OkresO"], ds.Tables["KASARodzajeDok"].Columns["SyRejestru"], ds.Tables["KASARodzajeDok"].Columns["SyRodzDokumentu"] };
      return ds;
    }




  }
}
