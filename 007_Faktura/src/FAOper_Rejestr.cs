/*
 * Maps rows of the FAOper_Rejestr table, keyed by operator login plus invoice register, to objects
 * and back. Every query and write goes through the static DostepBd given to SetBaza. Writes stamp
 * Oper with the login from the Uprawnienia given to SetUprawnienia, so both setters must run
 * before use. Parameters are passed as flat arrays of value, DbType and size triples, with a null
 * value sent as DBNull and size 1.
 */
using System.Data;
using System;
using System.Data.OleDb;
using Infra;
using Infra.Bezpieczenstwo;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Konwencje;
using Infra.Formy;


namespace Faktura
{
/// <summary>
/// Klasa reprezentująca obiekt dziedzinowy (biznesowy) - tabela FAOper_Rejestr.
/// </summary>
[InitDb]
[InitUpr]
public class FAOper_Rejestr : IKlasaDziedzinowa
{
  /// <summary>
  /// Shared by all instances and null until SetBaza runs, so any query made before that call throws
  /// NullReferenceException.
  /// </summary>
  private static DostepBd baza;
  /// <summary>
  /// Its Login is what Dopisz and both Modyfikuj overloads write into Oper, so it must be set
  /// before any write.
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

  /// <summary>
  /// Pole klasy - OperLogin
  /// </summary>
  public string operLogin = "";

/// <summary>
/// Pole klasy - RejestrFaktur
/// </summary>
  public string rejestrFaktur = "";

/// <summary>
/// Pole klasy - Oper
/// </summary>
  public string oper = "";

/// <summary>
/// Pole klasy - DataCzas
/// </summary>
  public System.Nullable<System.DateTime> dataCzas = DateTime.MinValue;

  /// <summary>
  /// The dataCzas given here is not stored by Dopisz or Modyfikuj, which write the server's
  /// GetDate() instead.
  /// </summary>
  public FAOper_Rejestr(string operLogin, string rejestrFaktur, string oper, System.Nullable<System.DateTime> dataCzas)
  {
    this.operLogin = operLogin;
    this.rejestrFaktur = rejestrFaktur;
    this.oper = oper;
    this.dataCzas = dataCzas;
  }

  public FAOper_Rejestr() {}

  public static DataSet DajWszystko(DataSet ds)
  {
    baza.PolDajDS_DA(@"select operLogin, rejestrFaktur, oper, dataCzas from FAOper_Rejestr",
      "FAOper_Rejestr", ds);
    // A key on both columns lets callers use Rows.Find with a login and register pair; DataTable
    // matches these names to the lowercase selected columns case-insensitively.
    ds.Tables["FAOper_Rejestr"].PrimaryKey = new DataColumn[] { 
        ds.Tables["FAOper_Rejestr"].Columns["OperLogin"], ds.Tables["FAOper_Rejestr"].Columns["RejestrFaktur"]};
    return ds;
  }

  public static FAOper_Rejestr DajObiekt(string operLogin, string rejestrFaktur)
  {
    // Returns the first matching row as an object, or null when no row matches.
    DataTable tab = baza.PolDajDT_DA(@"select operLogin, rejestrFaktur, oper, dataCzas from FAOper_Rejestr where OperLogin=@0 AND RejestrFaktur=@1", new object[] {operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length});

    FAOper_Rejestr rec = null;
    if (tab.Rows.Count > 0)
      rec = DataRow2FAOper_Rejestr(tab.Rows[0]);

    return rec;
  }

  public static bool CzyIstnieje(string operLogin, string rejestrFaktur)
  {
    return baza.PolDajInt("select count(*) from FAOper_Rejestr where OperLogin=@0 AND RejestrFaktur=@1", new object[] { operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length }) > 0;
  }

  public bool Dopisz()
  {
    // Oper comes from upr.Login, not the oper field, and DataCzas from the server clock, so only
    // the two key fields of this object are used.
    baza.PolBezW(@"insert into FAOper_Rejestr(OperLogin, RejestrFaktur, Oper, DataCzas) values (@0, @1, @2, GetDate())", new object[] {operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length, upr.Login, DbType.AnsiString, upr.Login.Length});
    return true;
  }

  public bool Modyfikuj()
  {
    // The key is set to the same values it is matched by, so only Oper and DataCzas change; to
    // move a row to a new key, use Modyfikuj(oldOper, oldRejestr).
    baza.PolBezW(@"update FAOper_Rejestr set OperLogin=@0, RejestrFaktur=@1, Oper=@2, DataCzas=GetDate() where OperLogin=@3 and RejestrFaktur=@4", new object[] {operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length, upr.Login, DbType.AnsiString, upr.Login.Length, operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length});
    return true;
  }

  public bool Usun()
  {
    baza.OtworzPolaczenie();        
    // Commit or rollback and closing the connection happen only when transakcja is true; otherwise
    // they are left to whoever holds the transaction.
    bool transakcja = baza.OtworzTransakcje();
        
    oper = upr.Login;
    dataCzas = DateTime.Now;

    try {
      // Updating first records the deleting login and time on the row inside the same transaction,
      // just before the delete removes it.
      Modyfikuj();

      baza.PolBezW(@"delete from FAOper_Rejestr where OperLogin=@0 and RejestrFaktur=@1 ", new object[] {operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length});

      if (transakcja)
      {
        baza.ZamknijTransakcje(true);            
        baza.ZamknijPolaczenie();
      }
    }
    catch(Exception e)
    {
      if (transakcja)
      {
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
      }   
      throw e;
    }

    return true;
  }

  /// <summary>
  /// Each column is read in its own try, so a missing column or an unparsable date leaves only that
  /// field at its default ("" or DateTime.MinValue) instead of failing the whole row; database
  /// nulls become null.
  /// </summary>
  public static FAOper_Rejestr DataRow2FAOper_Rejestr(DataRow dr)
  {
      try
      {
          FAOper_Rejestr rec = new FAOper_Rejestr();

          try
          {
              rec.operLogin = dr.IsNull("OperLogin") ? null : dr["OperLogin"].ToString();
          }
          catch
          {
          }


          try
          {
              rec.rejestrFaktur = dr.IsNull("RejestrFaktur") ? null : dr["RejestrFaktur"].ToString();
          }
          catch
          {
          }


          try
          {
              rec.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
          }
          catch
          {
          }


          try
          {
              // The date is turned into text and parsed back, so the result depends on the current
              // culture's date format.
              rec.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
          }
          catch
          {
          }


          return rec;
      }
      catch
      {
          return null;
      }
  }

  /// <summary>
  /// Scans rows linearly and compares both key columns as text; returns the row index, or -1 when x
  /// is null or no row matches.
  /// </summary>
  public static int SzukajPozWDT(FAOper_Rejestr x, DataTable dt)
  {
    if (x != null)
    {
      int poz = 0;

      while (poz < dt.Rows.Count &&
        (dt.Rows[poz]["OperLogin"].ToString() != x.operLogin.ToString() || dt.Rows[poz]["RejestrFaktur"].ToString() != x.rejestrFaktur.ToString())
      ) { poz++; }

      if (poz != dt.Rows.Count)
        return poz;

      return -1;

    }
    else
    {
      return -1;
    }
  }

  /// <summary>
  /// Returns the first row whose named column, as text, equals wartKolumny, or null when none does
  /// or the lookup throws, for example on an unknown column name.
  /// </summary>
  public static FAOper_Rejestr SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
  {
    try
    {
      int i = 0;

      while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }

      if (i == dt.Rows.Count)
        return null;

      return DataRow2FAOper_Rejestr(dt.Rows[i]);
    }
    catch
    {
      return null;
    }
    
  }
  
  #region Implementacja IKlasaDziedzinowa
  
  /// <summary>
  /// These interface members return fixed empty values and do not look at klucz.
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
  #endregion Implementacja IKlasaDziedzinowa

  public bool Modyfikuj(string oldOper, string oldRejestr)
  {
      // New key values come from the fields, and the row is found by the old pair: with oldOper
      // "a", oldRejestr "R1" and fields "b", "R1", the row moves to login "b".
      baza.PolBezW(@"update FAOper_Rejestr set OperLogin=@0, RejestrFaktur=@1, Oper=@2, DataCzas=GetDate() where OperLogin=@3 and RejestrFaktur=@4", new object[] {operLogin==null ? (object)DBNull.Value : operLogin, DbType.AnsiString, operLogin==null ? 1:operLogin.Length, rejestrFaktur==null ? (object)DBNull.Value : rejestrFaktur, DbType.AnsiString, rejestrFaktur==null ? 1:rejestrFaktur.Length, upr.Login, DbType.AnsiString, upr.Login.Length, oldOper, DbType.AnsiString, oldOper.Length, oldRejestr, DbType.AnsiString, oldRejestr.Length});
    return true;
  }
}
}
