/*
 * Maps rows of the KPWyplatyWzorce database table to objects and back. SetBaza and SetUprawnienia
 * fill two static fields shared by every instance, and they must be called first: every query
 * method uses the stored database access, and every write uses the stored login. Static methods
 * read data: the whole table into a DataSet, one row by key, or a count to test existence.
 * Instance methods insert, update or delete the object's row, writing the login into Oper and the
 * server time into DataCzas. Helpers turn a DataRow into an object and search a loaded DataTable,
 * and the interface members give lookup and description by key.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra;
using Infra.Formy;

namespace Infra.KP.Dziedzinowa
{
  /// <summary>
  /// Each instance mirrors one row, keyed by wzorzecLP; baza and upr are static, so setting them
  /// affects all instances at once.
  /// </summary>
  [InitDb]
  [InitUpr]
  ///<summary>
  ///Klasa opowiadająca logicznej tabeli KPWyplatyWzorce
  ///</summary>
  public class KPWyplatyWzorce :IKlasaDziedzinowa
  {

    ///<summary>Baza danych klasy</summary>
    private static DostepBd baza;

    ///<summary>Uprawnienia dostępu dla klasy</summary>
    private static Uprawnienia upr;

    ///<summary>
    ///Procedura, którą nalezy wywołać przed pierwszym korzystaniem z 
    ///bazy danych klasy. Bez tego procedury nie nastąpi otwarcie
    ///połączenia
    ///</summary>
    public static void SetBaza (DostepBd baza1)
    {
      // Every query method dereferences baza, so any of them called before this throws
      // NullReferenceException.
      baza = baza1;
    }
    ///<summary>
    ///Procedura, którą nalezy wywołać przed pierwszym korzystaniem z logowania
    ///dla klasy. Bez tego procedury nie nastąpi zapis włanszości Oper pól obiektu 
    ///tej klasy
    ///</summary>
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      // Dopisz, Modyfikuj and Usun read upr.Login, so they throw if this was never called.
      upr=upr1;
    }

    #region PolaObiektu
/// <summary>
/// Key column: DajWszystko makes it the DataTable primary key, and DajObiekt, CzyIstnieje,
/// Modyfikuj and Usun filter on it.
/// </summary>
public string wzorzecLP = null;
/// <summary>
/// Each Char? field maps to a one-character column, written with DbType.StringFixedLength and size
/// 1; null is written as DBNull.
/// </summary>
public Char? rejestrLP = null;
public string tytulLP = null;
public Char? jakZSS_typU = null;
public Char? jakZSS_typS = null;
public Char? jakZSA = null;
public Char? jakZSE = null;
public Char? jakZSP = null;
public Char? jakZSR = null;
public Char? jakZSZ = null;
public Char? jakZSU = null;
/// <summary>
/// Writes never send this field; Dopisz and Modyfikuj pass upr.Login for Oper instead.
/// </summary>
public string oper = null;
/// <summary>
/// Writes ignore this value and set DataCzas with the server's GetDate().
/// </summary>
public DateTime? dataCzas = null;
    #endregion PolaObiektu


 public KPWyplatyWzorce(string wzorzecLP, Char? rejestrLP, string tytulLP, Char? jakZSS_typU, Char? jakZSS_typS, Char? jakZSA, Char? jakZSE, Char? jakZSP, Char? jakZSR, Char? jakZSZ, Char? jakZSU, string oper, DateTime? dataCzas)
 {
   this.wzorzecLP  = wzorzecLP;
   this.rejestrLP  = rejestrLP;
   this.tytulLP  = tytulLP;
   this.jakZSS_typU  = jakZSS_typU;
   this.jakZSS_typS  = jakZSS_typS;
   this.jakZSA  = jakZSA;
   this.jakZSE  = jakZSE;
   this.jakZSP  = jakZSP;
   this.jakZSR  = jakZSR;
   this.jakZSZ  = jakZSZ;
   this.jakZSU  = jakZSU;
   this.oper  = oper;
   this.dataCzas  = dataCzas;
 }

 /// <summary>
 /// Used by DataRow2KPWyplatyWzorce, which then fills the fields one by one.
 /// </summary>
 public KPWyplatyWzorce(){}


    #region Metody statyczne

    ///<summary>
    ///Procedura wypełnia dataset zawartością tabeli KPWyplatyWzorce
    ///</summary>
    ///<param name="ds">Dataset, do którego mają być załadowane dane</param>
    ///<returns>Dataset z załadowaną zawartością tabeli KPWyplatyWzorce</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select wzorzecLP, rejestrLP, tytulLP, jakZSS_typU, jakZSS_typS, jakZSA, jakZSE, jakZSP, jakZSR, jakZSZ, jakZSU, oper, dataCzas from KPWyplatyWzorce", "KPWyplatyWzorce", ds);
      // Setting PrimaryKey enables Rows.Find by key and throws if the loaded rows hold duplicate
      // keys; the column lookup by "WzorzecLP" is case-insensitive.
      ds.Tables["KPWyplatyWzorce"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatyWzorce"].Columns["WzorzecLP"]};
      return ds;
    }
    ///<summary>
    ///Funkcja zwraca obiekt klasy KPWyplatyWzorce
    ///</summary>
    ///<returns>Obiekt klasy</returns>
    public static KPWyplatyWzorce DajObiekt(string wzorzecLP)
    {
      // Parameters go in triples of value, DbType and size; for "ABC" the size is 3, and a null
      // key is sent as DBNull with size 1.
      DataTable dt = baza.PolDajDT_DA("select wzorzecLP, rejestrLP, tytulLP, jakZSS_typU, jakZSS_typS, jakZSA, jakZSE, jakZSP, jakZSR, jakZSZ, jakZSU, oper, dataCzas from KPWyplatyWzorce where WzorzecLP=@0", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length);
      KPWyplatyWzorce x=null;
      // Only the first row is used; with no row the method returns null.
      if (dt.Rows.Count>0)
        x = DataRow2KPWyplatyWzorce(dt.Rows[0]);
      return x;
    }
///<summary>Funkcja weryfikuje, czy w tabeli KPWyplatyWzorce istnieje obiekt o podanym kluczu</summary>
///<param name="wzorzecLP">Klucz obiektu w tabeli KPWyplatyWzorce</param>
    public static bool CzyIstnieje(string wzorzecLP)    {      return baza.PolDajInt("select count(*) from KPWyplatyWzorce where WzorzecLP=@0", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length) > 0;    }

    #endregion Metody statyczne

    #region Metody
    ///<summary>Procedura dopisuje obiekt do tabeli KPWyplatyWzorce</summary>
    public bool Dopisz ()
    {
      // The triples fill @0 to @11 in column order, with @11 taken from upr.Login; the result is
      // the constant true.
      baza.PolBezW("insert into KPWyplatyWzorce(WzorzecLP, RejestrLP, TytulLP, JakZSS_typU, JakZSS_typS, JakZSA, JakZSE, JakZSP, JakZSR, JakZSZ, JakZSU, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, rejestrLP==null?DBNull.Value:( object) rejestrLP, DbType.StringFixedLength, 1, tytulLP ?? (object)DBNull.Value, DbType.AnsiString, tytulLP == null ? 1 : tytulLP.Length, jakZSS_typU==null?DBNull.Value:( object) jakZSS_typU, DbType.StringFixedLength, 1, jakZSS_typS==null?DBNull.Value:( object) jakZSS_typS, DbType.StringFixedLength, 1, jakZSA==null?DBNull.Value:( object) jakZSA, DbType.StringFixedLength, 1, jakZSE==null?DBNull.Value:( object) jakZSE, DbType.StringFixedLength, 1, jakZSP==null?DBNull.Value:( object) jakZSP, DbType.StringFixedLength, 1, jakZSR==null?DBNull.Value:( object) jakZSR, DbType.StringFixedLength, 1, jakZSZ==null?DBNull.Value:( object) jakZSZ, DbType.StringFixedLength, 1, jakZSU==null?DBNull.Value:( object) jakZSU, DbType.StringFixedLength, 1, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }
    ///<summary>Procedura modyfikuje obiekt w tabeli KPWyplatyWzorce</summary>
    public bool Modyfikuj ()
    {
      // @12 repeats the current wzorzecLP to find the row, and WzorzecLP=@0 writes that same value
      // back, so this method cannot change a row's key.
      baza.PolBezW("update KPWyplatyWzorce set WzorzecLP=@0, RejestrLP=@1, TytulLP=@2, JakZSS_typU=@3, JakZSS_typS=@4, JakZSA=@5, JakZSE=@6, JakZSP=@7, JakZSR=@8, JakZSZ=@9, JakZSU=@10, Oper=@11, DataCzas=GetDate() where WzorzecLP=@12", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, rejestrLP==null?DBNull.Value:( object) rejestrLP, DbType.StringFixedLength, 1, tytulLP ?? (object)DBNull.Value, DbType.AnsiString, tytulLP == null ? 1 : tytulLP.Length, jakZSS_typU==null?DBNull.Value:( object) jakZSS_typU, DbType.StringFixedLength, 1, jakZSS_typS==null?DBNull.Value:( object) jakZSS_typS, DbType.StringFixedLength, 1, jakZSA==null?DBNull.Value:( object) jakZSA, DbType.StringFixedLength, 1, jakZSE==null?DBNull.Value:( object) jakZSE, DbType.StringFixedLength, 1, jakZSP==null?DBNull.Value:( object) jakZSP, DbType.StringFixedLength, 1, jakZSR==null?DBNull.Value:( object) jakZSR, DbType.StringFixedLength, 1, jakZSZ==null?DBNull.Value:( object) jakZSZ, DbType.StringFixedLength, 1, jakZSU==null?DBNull.Value:( object) jakZSU, DbType.StringFixedLength, 1, upr.Login, DbType.AnsiString, upr.Login.Length, wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length);
      return true;
    }
    ///<summary>Procedura usuwa obiekt z tabeli KPWyplatyWzorce</summary>
    public bool Usun ()
    {      baza.OtworzPolaczenie();
      // Only when this returns true does Usun itself close the transaction and connection;
      // otherwise the caller keeps them open.
      bool otwartatrans = baza.OtworzTransakcje();
      // These two assignments change only the in-memory object; the update below takes Oper from
      // upr.Login again.
      oper=upr.Login;
      dataCzas=DateTime.Now;      try
      {
        // The row is first stamped with the deleting login and server time, then deleted, both in
        // the same transaction.
        Modyfikuj();
        baza.PolBezW("delete from KPWyplatyWzorce where WzorzecLP=@0 ", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length);
        if (otwartatrans)
        {
          // Commit happens only for a transaction opened by this call.
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if (otwartatrans)
        {
          // Any failure in the update or delete rolls back a transaction opened here before the
          // exception goes on to the caller.
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }
    #endregion Metody

    #region Metody pomocnicze
    ///<summary>
    ///Funkcja tworzy nowy obiekt klasy i wypełnia go danymi zawartymi w rzędzie
    ///datarow (używane w procedurach tej klasy)
    ///</summary>
    ///<param name="dr">Wypełniony wiersz tabeli</param>
    ///<returns>Obiekt klasy</returns>
    public static KPWyplatyWzorce DataRow2KPWyplatyWzorce (DataRow dr)
    {      try
      {
        // Each field has its own try with an empty catch, so a missing column or bad value leaves
        // just that field null. Char fields take the first character, so "T" gives 'T', while an
        // empty string fails and stays null. DataCzas goes through ToString and DateTime.Parse
        // under the current culture.
        KPWyplatyWzorce x = new KPWyplatyWzorce();        try { x.wzorzecLP = dr.IsNull("WzorzecLP") ? (string)null : dr["WzorzecLP"].ToString();} catch {}        try { x.rejestrLP = dr.IsNull("RejestrLP") ? (Char?)null : dr["RejestrLP"].ToString()[0];} catch {}        try { x.tytulLP = dr.IsNull("TytulLP") ? (string)null : dr["TytulLP"].ToString();} catch {}        try { x.jakZSS_typU = dr.IsNull("JakZSS_typU") ? (Char?)null : dr["JakZSS_typU"].ToString()[0];} catch {}        try { x.jakZSS_typS = dr.IsNull("JakZSS_typS") ? (Char?)null : dr["JakZSS_typS"].ToString()[0];} catch {}        try { x.jakZSA = dr.IsNull("JakZSA") ? (Char?)null : dr["JakZSA"].ToString()[0];} catch {}        try { x.jakZSE = dr.IsNull("JakZSE") ? (Char?)null : dr["JakZSE"].ToString()[0];} catch {}        try { x.jakZSP = dr.IsNull("JakZSP") ? (Char?)null : dr["JakZSP"].ToString()[0];} catch {}        try { x.jakZSR = dr.IsNull("JakZSR") ? (Char?)null : dr["JakZSR"].ToString()[0];} catch {}        try { x.jakZSZ = dr.IsNull("JakZSZ") ? (Char?)null : dr["JakZSZ"].ToString()[0];} catch {}        try { x.jakZSU = dr.IsNull("JakZSU") ? (Char?)null : dr["JakZSU"].ToString()[0];} catch {}        try { x.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();} catch {}        try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse( dr["DataCzas"].ToString());} catch {}        return x;
      }
      catch        { return null;  }
    }

    ///<summary>
    ///Funkcja zwraca pozycję obiektu <code>x</code> w danych datatable
    ///</summary>
    ///<param name="x">Obiakt klay</param>
    ///<param name="dt">Datatable</param>
    ///<returns>pozycja w tabeli</returns>
    public static int SzukajPozWDT (KPWyplatyWzorce x, DataTable dt)
    {
      // A null x skips the scan; otherwise the rows are compared by string form and the index of
      // the first match is returned.
      if (x != null)
      {        for (int nb = 0; nb < dt.Rows.Count; nb++)
          if (dt.Rows[nb]["WzorzecLP"].ToString() == x.wzorzecLP.ToString())
            return nb;
      }
      // -1 means not found or x was null.
      return -1;
    }

    ///<summary>
    ///Funkcja szuka obiektu w buforze zgodnie z podanymi parametrami
    ///</summary>
    ///<param name="nazwaKolumny">Nazwa kolumny</param>
    ///<param name="wartKolumny">Wartość</param>
    ///<returns>Obiekt Klasy odpowiadający szukanym kryteriom. Jeśli nie znajdzie, zwraca null</returns>
    public static KPWyplatyWzorce SzukajPozWDTPoKolumnie (String nazwaKolumny, String wartKolumny, DataTable dt)
    {
      // The match is exact and case-sensitive on ToString, and a DBNull cell reads as an empty
      // string, so "" finds rows with a null cell. An unknown column name throws, which the catch
      // turns into null.
      KPWyplatyWzorce x;      try
      {
        for (int i = 0; i < dt.Rows.Count; i++)
          if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
          {
            x = DataRow2KPWyplatyWzorce(dt.Rows[i]);
            return x;
          }
        return null;
      }
      catch        { return null;  }
    }
    #endregion Metody pomocnicze

    #region IKlasaDziedzinowa
    /// <summary>
    /// The interface members take the key as a string and delegate to the static methods.
    /// </summary>
    public IKlasaDziedzinowa I_PobierzObiekt (string klucz)
    {
      // For a missing key DajObiekt returns null, and the cast passes that null through.
      return (IKlasaDziedzinowa) DajObiekt(klucz);
    }

    public bool I_SprawdzPoprawnosc (string klucz)
    {
      return CzyIstnieje(klucz);
    }

    public string I_PobierzOpis (string klucz)
    {
      // The key must exist: for a missing key DajObiekt returns null and reading tytulLP throws.
      return DajObiekt(klucz).tytulLP;
    }

    public string I_DajKlucz ()
    {
      // Returns the key as the interface's identity for this object.
      return wzorzecLP;
    }
    #endregion IKlasaDziedzinowa

  }
}
