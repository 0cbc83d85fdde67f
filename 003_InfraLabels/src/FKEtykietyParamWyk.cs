/*
 * Maps rows of the FKEtykietyParamWyk table to objects and writes them back, keyed on the pair
 * TypFunkcji plus SymbParam. SetBaza and SetUprawnienia must run before any data call, since every
 * query goes through the shared static connection and every write stamps Oper with the shared
 * login. GetAll, GetByKey and CzyIstnieje read from the database, and Dopisz, Update and Usun
 * change it. DataRow2FKEtykietyParamWyk turns a row into an object, and FindRowIndex and
 * FindByColumn search a DataTable that is already loaded, without going to the database.
 */
using System;
using System.Linq;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Narzedzia;

namespace Infra.Labels
{
[InitDb]
[InitUpr]
public class FKEtykietyParamWyk : IKlasaDziedzinowa
{
  //=====================================================================
  // Pola
  public System.Nullable<char> FunctionType;
  /// <summary>
  /// Second half of the key; the field FunctionType holds the first half and maps to column
  /// TypFunkcji.
  /// </summary>
  public string symbParam;
  public string nzParam;
  public System.Nullable<bool> czyWpisInstalacyjny;
  public string wDomWartParam;
  public System.Nullable<char> wDomTypParam;
  /// <summary>
  /// Read back from the table, but Dopisz and Update write upr.Login to the column instead of this
  /// field.
  /// </summary>
  public string oper;
  /// <summary>
  /// Also not sent on writes; the SQL sets DataCzas from the server's GetDate().
  /// </summary>
  public System.Nullable<DateTime> dataCzas;

  //=====================================================================
  // Metody statyczne

  // ------------------------------------------------------------------
  static DostepBd baza;
  /// <summary>
  /// Shared by all instances and static methods; a call made before this one fails on a null
  /// reference.
  /// </summary>
  public static void SetBaza(DostepBd baza1)
  {
    baza = baza1;
  }

  // ------------------------------------------------------------------
  static Infra.Bezpieczenstwo.Uprawnienia upr;
  /// <summary>
  /// Supplies the login that Dopisz, Update and Usun store in Oper.
  /// </summary>
  public static void SetUprawnienia( Infra.Bezpieczenstwo.Uprawnienia upr1 )
  {
    upr = upr1;
  }

  // ------------------------------------------------------------------
  public FKEtykietyParamWyk(
      System.Nullable<char> typFunkcji,
      string symbParam,
      string nzParam,
      System.Nullable<bool> czyWpisInstalacyjny,
      string wDomWartParam,
      System.Nullable<char> wDomTypParam,
      string oper,
      System.Nullable<DateTime> dataCzas)
  {
    this.FunctionType = typFunkcji;
    this.symbParam = symbParam;
    this.nzParam = nzParam;
    this.czyWpisInstalacyjny = czyWpisInstalacyjny;
    this.wDomWartParam = wDomWartParam;
    this.wDomTypParam = wDomTypParam;
    this.oper = oper;
    this.dataCzas = dataCzas;
  }

  // ------------------------------------------------------------------
  public FKEtykietyParamWyk()
  {
  }

  // ------------------------------------------------------------------
  public static DataSet GetAll(DataSet ds)
  {
    // Fills, or adds to, the table named FKEtykietyParamWyk inside the DataSet that the caller
    // passed in.
    baza.PolDajDS_DA("select typFunkcji, symbParam, nzParam, czyWpisInstalacyjny, "+
      "wDomWartParam, wDomTypParam, oper, dataCzas from FKEtykietyParamWyk", "FKEtykietyParamWyk", ds);
    // The column names are found case-insensitively, so "TypFunkcji" matches the selected
    // typFunkcji. Setting the key throws if the loaded rows hold duplicate or null key pairs.
    ds.Tables["FKEtykietyParamWyk"].PrimaryKey = new DataColumn[] 
      {
        ds.Tables["FKEtykietyParamWyk"].Columns["TypFunkcji"],
        ds.Tables["FKEtykietyParamWyk"].Columns["SymbParam"]
      };
    return ds;
  }

  // ------------------------------------------------------------------
  public static FKEtykietyParamWyk GetByKey( 
      System.Nullable<char> typFunkcji,
      string symbParam)
  {
    // Each parameter is passed as a value, DbType and size triple. Null becomes DBNull with size
    // 1, and a string's size is its length, for example "ABC" gives 3.
    DataTable tab = baza.PolDajDT_DA(
      "select typFunkcji, symbParam, nzParam, czyWpisInstalacyjny, "+
      "wDomWartParam, wDomTypParam, oper, dataCzas from FKEtykietyParamWyk where TypFunkcji=@0 AND SymbParam=@1",
       typFunkcji.HasValue ? (object)typFunkcji : DBNull.Value, DbType.StringFixedLength, typFunkcji.HasValue ? 1 : 1, symbParam != null ? (object)symbParam : DBNull.Value, DbType.AnsiString, symbParam==null ? 1 : symbParam.Length);

    FKEtykietyParamWyk x = null;
    // Returns only the first matching row, or null when nothing matches.
    if (tab.Rows.Count > 0)
      x = DataRow2FKEtykietyParamWyk(tab.Rows[0]);
    return x;
  } // GetByKey( ... )

  // ------------------------------------------------------------------
  public static bool CzyIstnieje(
      System.Nullable<char> typFunkcji,
      string symbParam)
  {
    int ile = baza.PolDajInt(
      "select count(*) from FKEtykietyParamWyk where TypFunkcji=@0 AND SymbParam=@1",
      typFunkcji.HasValue ? (object)typFunkcji : DBNull.Value, DbType.StringFixedLength, typFunkcji.HasValue ? 1 : 1, symbParam != null ? (object)symbParam : DBNull.Value, DbType.AnsiString, symbParam==null ? 1 : symbParam.Length);
    // The key is counted rather than fetched, so no row is converted.
    return ile > 0;
  } // CzyIstnieje(...)

  //=====================================================================
  // Metody egzemplarzowe

  // ------------------------------------------------------------------
  public bool Dopisz()
  {
    // Oper comes from the current login and DataCzas from server time, whatever those fields held.
    baza.PolBezW(
      "insert into FKEtykietyParamWyk(TypFunkcji, SymbParam, NzParam, CzyWpisInstalacyjny, WDomWartParam, WDomTypParam, Oper, DataCzas) " + 
      "values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
      FunctionType.HasValue ? (object)FunctionType : DBNull.Value, DbType.StringFixedLength, FunctionType.HasValue ? 1 : 1,
      symbParam != null ? (object)symbParam : DBNull.Value, DbType.AnsiString, symbParam==null ? 1 : symbParam.Length,
      nzParam != null ? (object)nzParam : DBNull.Value, DbType.AnsiString, nzParam==null ? 1 : nzParam.Length,
      czyWpisInstalacyjny.HasValue ? (object)czyWpisInstalacyjny : DBNull.Value, DbType.Boolean, czyWpisInstalacyjny.HasValue ? 1 : 1,
      wDomWartParam != null ? (object)wDomWartParam : DBNull.Value, DbType.AnsiString, wDomWartParam==null ? 1 : wDomWartParam.Length,
      wDomTypParam.HasValue ? (object)wDomTypParam : DBNull.Value, DbType.StringFixedLength, wDomTypParam.HasValue ? 1 : 1,
      upr.Login, DbType.AnsiString, upr.Login.Length);
    // Always true; a database failure surfaces as an exception instead.
    return true;
  } // Dopisz()

  // ------------------------------------------------------------------
  public bool Update()
  {
    // The WHERE clause uses the same current key values as the SET clause, so the key pair is
    // written back unchanged and only the other columns can change.
    baza.PolBezW(
      "update FKEtykietyParamWyk set TypFunkcji=@0, SymbParam=@1, NzParam=@2, CzyWpisInstalacyjny=@3, WDomWartParam=@4, WDomTypParam=@5, Oper=@6, DataCzas=GetDate() where TypFunkcji=@7 and SymbParam=@8",
      FunctionType.HasValue ? (object)FunctionType : DBNull.Value, DbType.StringFixedLength, FunctionType.HasValue ? 1 : 1,
      symbParam != null ? (object)symbParam : DBNull.Value, DbType.AnsiString, symbParam==null ? 1 : symbParam.Length,
      nzParam != null ? (object)nzParam : DBNull.Value, DbType.AnsiString, nzParam==null ? 1 : nzParam.Length,
      czyWpisInstalacyjny.HasValue ? (object)czyWpisInstalacyjny : DBNull.Value, DbType.Boolean, czyWpisInstalacyjny.HasValue ? 1 : 1,
      wDomWartParam != null ? (object)wDomWartParam : DBNull.Value, DbType.AnsiString, wDomWartParam==null ? 1 : wDomWartParam.Length,
      wDomTypParam.HasValue ? (object)wDomTypParam : DBNull.Value, DbType.StringFixedLength, wDomTypParam.HasValue ? 1 : 1,
      upr.Login, DbType.AnsiString, upr.Login.Length,
      FunctionType.HasValue ? (object)FunctionType : DBNull.Value, DbType.StringFixedLength, FunctionType.HasValue ? 1 : 1,
      symbParam != null ? (object)symbParam : DBNull.Value, DbType.AnsiString, symbParam==null ? 1 : symbParam.Length);
    return true;
  }

  // ------------------------------------------------------------------
  public bool Usun()
  {
    // The connection is opened every time, but it is closed here only together with a transaction
    // this call opened.
    baza.OtworzPolaczenie();
    // When this returns false, committing, rolling back and closing are left to the caller's
    // surrounding transaction.
    bool jestTransakcja = baza.OtworzTransakcje();
    oper = upr.Login;
    dataCzas = DateTime.Now;
    try
    {
      // Stamps the row with the current login and server time just before it is deleted, inside
      // the same transaction.
      Update();
      baza.PolBezW
      (
        "delete from FKEtykietyParamWyk where TypFunkcji=@0 and SymbParam=@1 ",
        FunctionType.HasValue ? (object)FunctionType : DBNull.Value, DbType.StringFixedLength, FunctionType.HasValue ? 1 : 1,
        symbParam != null ? (object)symbParam : DBNull.Value, DbType.AnsiString, symbParam==null ? 1 : symbParam.Length
      );
      if (jestTransakcja)
      {
        baza.ZamknijTransakcje(true);
        baza.ZamknijPolaczenie();
      }
    }
    catch (Exception ex)
    {
      // Rolls back both the stamp and the delete before rethrowing.
      if (jestTransakcja)
      {
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
      }
      throw ex;
    }
    return true;
  } // Usun()

  // ------------------------------------------------------------------
  public static FKEtykietyParamWyk DataRow2FKEtykietyParamWyk( DataRow dr  )
  {
    try
    {
      FKEtykietyParamWyk x = new FKEtykietyParamWyk();
      
      try
      {
        // Each column is read in its own try block, so a missing column or a value that cannot be
        // parsed leaves that field null and the rest are still filled. Char columns keep only the
        // first character, so "AB" becomes 'A'.
        x.FunctionType = dr.IsNull("TypFunkcji") ? default(System.Nullable<char>) : dr["TypFunkcji"].ToString()[0];
      }  catch {}

      try
      {
        x.symbParam = dr.IsNull("SymbParam") ? null : dr["SymbParam"].ToString();
      }  catch {}

      try
      {
        x.nzParam = dr.IsNull("NzParam") ? null : dr["NzParam"].ToString();
      }  catch {}

      try
      {
        // The value goes through its string form, so a bit column's "True" parses to true.
        x.czyWpisInstalacyjny = dr.IsNull("CzyWpisInstalacyjny") ? default(System.Nullable<bool>) : System.Boolean.Parse(dr["CzyWpisInstalacyjny"].ToString());
      }  catch {}

      try
      {
        x.wDomWartParam = dr.IsNull("WDomWartParam") ? null : dr["WDomWartParam"].ToString();
      }  catch {}

      try
      {
        x.wDomTypParam = dr.IsNull("WDomTypParam") ? default(System.Nullable<char>) : dr["WDomTypParam"].ToString()[0];
      }  catch {}

      try
      {
        x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
      }  catch {}

      try
      {
        // Parsed with the current culture's date format.
        x.dataCzas = dr.IsNull("DataCzas") ? default(System.Nullable<DateTime>) : System.DateTime.Parse(dr["DataCzas"].ToString());
      }  catch {}      
      
      return x;
    }
    catch
    {
      // Reached only if creating the object itself throws.
      return null;
    }
  } // DataRow2FKEtykietyParamWyk (...)

  // ------------------------------------------------------------------
  public static int FindRowIndex( FKEtykietyParamWyk x, DataTable dt )
  {
    if ( x != null )
    {
      int i = 0;
      // Linear scan that stops at the first row whose key matches.
      for ( ; i < dt.Rows.Count; i++ )
        if ( dt.Rows[i]["TypFunkcji"].ToString() == x.FunctionType.ToString() &&
          dt.Rows[i]["SymbParam"].ToString() == x.symbParam
          ) break;
      if ( i != dt.Rows.Count )
        return i;
      else
        return -1;
    }
    // A null object gives -1, the same result as no match.
    return -1;
  } // FindRowIndex(...)

  // ------------------------------------------------------------------
  public static FKEtykietyParamWyk FindByColumn( string nazwaKolumny, string wartKolumny, DataTable dt )
  {
    // An unknown column name throws inside the loop and ends up as null.
    try
    {
      int i = 0;
      for ( ; i < dt.Rows.Count; i++ )
        if ( dt.Rows[i][nazwaKolumny].ToString() == wartKolumny ) break;
      if ( i != dt.Rows.Count )
        return DataRow2FKEtykietyParamWyk(dt.Rows[i]);
      else
        return null;
    }
    catch
    {
    }
    return null;
  } // FindByColumn(...)

  #region IKlasaDziedzinowa members

  // ------------------------------------------------------------------
  public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
  {
    // The interface members return fixed values and never look at the key or the instance.
    return null;
  } // I_PobierzObiekt(...)

  // ------------------------------------------------------------------
  public bool I_SprawdzPoprawnosc(string klucz)
  {
    return false;
  } // I_SprawdzPoprawnosc(...)
   
  // ------------------------------------------------------------------
  public string I_PobierzOpis(string klucz)
  {
    return "";
  } // I_PobierzOpis(...)

  // ------------------------------------------------------------------
  public string I_DajKlucz()
  {
    return "";
  } // I_DajKlucz(...)

  #endregion
}
} // namespace Infra.Labels
