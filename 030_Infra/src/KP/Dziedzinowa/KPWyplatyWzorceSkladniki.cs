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
  /// Both static fields must be set through SetBaza and SetUprawnienia before use; the key is the
  /// pair WzorzecLP plus KodSkl.
  /// </summary>
  [InitDb]
  [InitUpr]
  ///<summary>
  ///Klasa opowiadająca logicznej tabeli KPWyplatyWzorceSkladniki
  ///</summary>
  public class KPWyplatyWzorceSkladniki :IKlasaDziedzinowa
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
      baza = baza1;
    }
    ///<summary>
    ///Procedura, którą nalezy wywołać przed pierwszym korzystaniem z logowania
    ///dla klasy. Bez tego procedury nie nastąpi zapis włanszości Oper pól obiektu 
    ///tej klasy
    ///</summary>
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr=upr1;
    }

    #region PolaObiektu
public string wzorzecLP = null;
public string kodSkl = null;
public string oper = null;
public DateTime? dataCzas = null;
    #endregion PolaObiektu


 public KPWyplatyWzorceSkladniki(string wzorzecLP, string kodSkl, string oper, DateTime? dataCzas)
 {
   this.wzorzecLP  = wzorzecLP;
   this.kodSkl  = kodSkl;
   this.oper  = oper;
   this.dataCzas  = dataCzas;
 }

 public KPWyplatyWzorceSkladniki(){}


    #region Metody statyczne

    ///<summary>
    ///Procedura wypełnia dataset zawartością tabeli KPWyplatyWzorceSkladniki
    ///</summary>
    ///<param name="ds">Dataset, do którego mają być załadowane dane</param>
    ///<returns>Dataset z załadowaną zawartością tabeli KPWyplatyWzorceSkladniki</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select wzorzecLP, kodSkl, oper, dataCzas from KPWyplatyWzorceSkladniki", "KPWyplatyWzorceSkladniki", ds);
      // The composite key lets the table hold the same component under different templates, but
      // never twice under one template.
      ds.Tables["KPWyplatyWzorceSkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatyWzorceSkladniki"].Columns["WzorzecLP"], ds.Tables["KPWyplatyWzorceSkladniki"].Columns["KodSkl"]};
      return ds;
    }
    ///<summary>
    ///Funkcja zwraca obiekt klasy KPWyplatyWzorceSkladniki
    ///</summary>
    ///<returns>Obiekt klasy</returns>
    public static KPWyplatyWzorceSkladniki DajObiekt(string wzorzecLP, string kodSkl)
    {
      // If either key part is null, the "= NULL" comparison matches nothing and the method returns
      // null.
      DataTable dt = baza.PolDajDT_DA("select wzorzecLP, kodSkl, oper, dataCzas from KPWyplatyWzorceSkladniki where WzorzecLP=@0 AND KodSkl=@1", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, kodSkl ?? (object)DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
      KPWyplatyWzorceSkladniki x=null;
      if (dt.Rows.Count>0)
        x = DataRow2KPWyplatyWzorceSkladniki(dt.Rows[0]);
      return x;
    }
///<summary>Funkcja weryfikuje, czy w tabeli KPWyplatyWzorceSkladniki istnieje obiekt o podanych kluczach</summary>
///<param name="wzorzecLP">Część klucza obiektu w tabeli KPWyplatyWzorceSkladniki</param>
///<param name="kodSkl">Część klucza obiektu w tabeli KPWyplatyWzorceSkladniki</param>
    public static bool CzyIstnieje(string wzorzecLP, string kodSkl)    {      return baza.PolDajInt("select count(*) from KPWyplatyWzorceSkladniki where WzorzecLP=@0 AND KodSkl=@1", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, kodSkl ?? (object)DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length) > 0;    }

    #endregion Metody statyczne

    #region Metody
    ///<summary>Procedura dopisuje obiekt do tabeli KPWyplatyWzorceSkladniki</summary>
    public bool Dopisz ()
    {
      baza.PolBezW("insert into KPWyplatyWzorceSkladniki(WzorzecLP, KodSkl, Oper, DataCzas) values (@0, @1, @2, GetDate())", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, kodSkl ?? (object)DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }
    ///<summary>Procedura modyfikuje obiekt w tabeli KPWyplatyWzorceSkladniki</summary>
    public bool Modyfikuj ()
    {
      // Both key parts are set from and matched on the same fields, so only Oper and DataCzas
      // actually change.
      baza.PolBezW("update KPWyplatyWzorceSkladniki set WzorzecLP=@0, KodSkl=@1, Oper=@2, DataCzas=GetDate() where WzorzecLP=@3 and KodSkl=@4", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, kodSkl ?? (object)DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length, upr.Login, DbType.AnsiString, upr.Login.Length, wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, kodSkl ?? (object)DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
      return true;
    }
    ///<summary>Procedura usuwa obiekt z tabeli KPWyplatyWzorceSkladniki</summary>
    public bool Usun ()
    {      baza.OtworzPolaczenie();
      // Commit, rollback and closing the connection happen only when this call opened the
      // transaction.
      bool otwartatrans = baza.OtworzTransakcje();
      oper=upr.Login;
      dataCzas=DateTime.Now;      try
      {
        // The stamp and the delete go through the same transaction, so either both take effect or
        // neither does.
        Modyfikuj();
        baza.PolBezW("delete from KPWyplatyWzorceSkladniki where WzorzecLP=@0 and KodSkl=@1 ", wzorzecLP ?? (object)DBNull.Value, DbType.AnsiString, wzorzecLP == null ? 1 : wzorzecLP.Length, kodSkl ?? (object)DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
        if (otwartatrans)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if (otwartatrans)
        {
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
    public static KPWyplatyWzorceSkladniki DataRow2KPWyplatyWzorceSkladniki (DataRow dr)
    {      try
      {
        KPWyplatyWzorceSkladniki x = new KPWyplatyWzorceSkladniki();        try { x.wzorzecLP = dr.IsNull("WzorzecLP") ? (string)null : dr["WzorzecLP"].ToString();} catch {}        try { x.kodSkl = dr.IsNull("KodSkl") ? (string)null : dr["KodSkl"].ToString();} catch {}        try { x.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();} catch {}        try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse( dr["DataCzas"].ToString());} catch {}        return x;
      }
      catch        { return null;  }
    }

    ///<summary>
    ///Funkcja zwraca pozycję obiektu <code>x</code> w danych datatable
    ///</summary>
    ///<param name="x">Obiakt klay</param>
    ///<param name="dt">Datatable</param>
    ///<returns>pozycja w tabeli</returns>
    public static int SzukajPozWDT (KPWyplatyWzorceSkladniki x, DataTable dt)
    {
      if (x != null)
      {        for (int nb = 0; nb < dt.Rows.Count; nb++)
          if (dt.Rows[nb]["WzorzecLP"].ToString() == x.wzorzecLP.ToString() &&dt.Rows[nb]["KodSkl"].ToString() == x.kodSkl.ToString())
            return nb;
      }
      return -1;
    }

    ///<summary>
    ///Funkcja szuka obiektu w buforze zgodnie z podanymi parametrami
    ///</summary>
    ///<param name="nazwaKolumny">Nazwa kolumny</param>
    ///<param name="wartKolumny">Wartość</param>
    ///<returns>Obiekt Klasy odpowiadający szukanym kryteriom. Jeśli nie znajdzie, zwraca null</returns>
    public static KPWyplatyWzorceSkladniki SzukajPozWDTPoKolumnie (String nazwaKolumny, String wartKolumny, DataTable dt)
    {
      KPWyplatyWzorceSkladniki x;      try
      {
        for (int i = 0; i < dt.Rows.Count; i++)
          if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
          {
            x = DataRow2KPWyplatyWzorceSkladniki(dt.Rows[i]);
            return x;
          }
        return null;
      }
      catch        { return null;  }
    }
    #endregion Metody pomocnicze

    #region IKlasaDziedzinowa
    public IKlasaDziedzinowa I_PobierzObiekt (string klucz)
    {
      // These interface members always return fixed values: null, false and empty strings. Lookups
      // through IKlasaDziedzinowa therefore find nothing for this class.
      return null;
    }

    public bool I_SprawdzPoprawnosc (string klucz)
    {
      return false;
    }

    public string I_PobierzOpis (string klucz)
    {
      return "";
    }

    public string I_DajKlucz ()
    {
      return "";
    }
    #endregion IKlasaDziedzinowa

    /// <summary>
    /// This deletes every component of one template without a transaction or audit stamp. A null
    /// wzorzecLp throws on .Length before any query runs.
    /// </summary>
    public static void UsunWszystkoDlaWzorcaLp (string wzorzecLp)
    {
      string zapytanie = "DELETE FROM   KPWyplatyWzorceSkladniki\r\n"
        + "WHERE   WzorzecLP = @0";
      baza.PolBezW(zapytanie, wzorzecLp, DbType.AnsiString, wzorzecLp.Length);
    }

    public static void DajWszystkoWzorzecLp (string wzorzecLp, DataTable dt)
    {
      string zapytanie = "SELECT    wzorzecLP, kodSkl, oper, dataCzas \r\n"
        + "FROM    KPWyplatyWzorceSkladniki\r\n"
        + "WHERE   wzorzecLp = @0";
      // Rows are loaded into the DataSet that owns dt, under dt's name, so dt must belong to a
      // DataSet. A null wzorzecLp throws on .Length.
      baza.PolDajDS_DA(zapytanie, dt.TableName, dt.DataSet, wzorzecLp, DbType.AnsiString, wzorzecLp.Length);
    }
  }
}
