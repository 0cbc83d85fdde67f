/*
 * Reads and writes rows of XNagKategoriaJez, which holds a name for each pair of language code
 * SyJezyka and one-character Kategoria. It uses a static DostepBd and Uprawnienia that SetBaza and
 * SetUprawnienia must set first. Static methods load the table or one row, and
 * DataRow2XNagKategoriaJez maps a DataRow for DajObiekt and the search helpers. Dopisz and
 * Modyfikuj write every field as the object holds it. Usun stamps login and time, updates, then
 * deletes in one transaction. DajKategorieITlumaczenia lists the categories of XNagObEw with their
 * Polish name and a chosen language's name.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
#endregion Using
namespace Infra.GarmeTor
{
#region Klasa dziedzinowa XNagKategoriaJez
  [InitDb()]
  [DbVersion(1,16)]
  [InitUpr()]
  public class XNagKategoriaJez : IKlasaDziedzinowa
  {
    #region Baza i uprawnienia
    private static DostepBd baza;
    private static Uprawnienia upr;
    public static void SetBaza(DostepBd baza1)
    {
      baza=baza1;
    }
    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr=upr1;
    }
    public XNagKategoriaJez(string syJezyka, char kategoria, string nazwaKatJezyka, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
    {
      this.syJezyka=syJezyka;
      this.kategoria=kategoria;
      this.nazwaKatJezyka=nazwaKatJezyka;
      this.operZaloz=operZaloz;
      this.dataCzasZaloz=dataCzasZaloz;
      this.oper=oper;
      this.dataCzas=dataCzas;
    }
    #endregion Baza i uprawnienia

    #region Konstruktory
    public XNagKategoriaJez()
    {
    }
    #endregion Konstruktory

    #region Dostęp do danych

    #region Metody statyczne
    /// <summary>
    /// Fills table XNagKategoriaJez in ds and sets SyJezyka and Kategoria as its primary key, so
    /// Rows.Find works on the pair.
    /// </summary>
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA(@"select syJezyka, kategoria, nazwaKatJezyka, operZaloz, dataCzasZaloz, oper, dataCzas from XNagKategoriaJez", "XNagKategoriaJez", ds);
      ds.Tables["XNagKategoriaJez"].PrimaryKey=new DataColumn[]{ds.Tables["XNagKategoriaJez"].Columns["SyJezyka"],
                                                  ds.Tables["XNagKategoriaJez"].Columns["Kategoria"]};
      return ds;
    }
    
    public static XNagKategoriaJez DajObiekt(string syJezyka, char kategoria)
    {
      // Kategoria is bound as a one-character fixed-length string. syJezyka must be non-null
      // because its Length is read.
      DataTable dt=baza.PolDajDT_DA(@"select syJezyka, kategoria, nazwaKatJezyka, operZaloz, dataCzasZaloz, oper, dataCzas from XNagKategoriaJez where SyJezyka=@0 AND Kategoria=@1", syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, kategoria, System.Data.DbType.StringFixedLength, 1);
      XNagKategoriaJez x=null;
      if (dt.Rows.Count > 0)
        x=DataRow2XNagKategoriaJez(dt.Rows[0]);
      return x;
    }
    
    public static bool CzyIstnieje(string syJezyka, char kategoria)
    {
      return baza.PolDajInt(@"select count(*) from XNagKategoriaJez where SyJezyka=@0 AND Kategoria=@1", syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, kategoria, System.Data.DbType.StringFixedLength, 1)>0;
    }
    #endregion Metody statyczne

    #region Metody dynamiczne
    /// <summary>
    /// The creator and change stamps come from the object's own fields, so the caller must fill
    /// them; unset dates go out as the 1753 default. Every string field must be non-null because
    /// its Length is read.
    /// </summary>
    public bool Dopisz()
    {
      baza.PolBezW(@"insert into XNagKategoriaJez(SyJezyka, Kategoria, NazwaKatJezyka, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6)", syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, kategoria, System.Data.DbType.StringFixedLength, 1, nazwaKatJezyka, System.Data.DbType.AnsiString, nazwaKatJezyka.Length, operZaloz, System.Data.DbType.AnsiString, operZaloz.Length, dataCzasZaloz, System.Data.DbType.DateTime, 4, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4);
      return true;
    }

    /// <summary>
    /// Sets every column, key included, on the row that has the current key. SET and WHERE use the
    /// same key values, so the key is unchanged. No transaction is opened here.
    /// </summary>
    public bool Modyfikuj()
    {
      baza.PolBezW(@"update XNagKategoriaJez set SyJezyka=@0, Kategoria=@1, NazwaKatJezyka=@2, OperZaloz=@3, DataCzasZaloz=@4, Oper=@5, DataCzas=@6 where SyJezyka=@7 and Kategoria=@8", syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, kategoria, System.Data.DbType.StringFixedLength, 1, nazwaKatJezyka, System.Data.DbType.AnsiString, nazwaKatJezyka.Length, operZaloz, System.Data.DbType.AnsiString, operZaloz.Length, dataCzasZaloz, System.Data.DbType.DateTime, 4, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4, syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, kategoria, System.Data.DbType.StringFixedLength, 1);
      return true;
    }

    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // tryb says whether this call opened the transaction. Only then are commit or rollback and
      // the close done here.
      bool tryb=baza.OtworzTransakcje();
      // Stamped with the login and local time, then written by Modyfikuj before the delete inside
      // the same transaction.
      oper=upr.Login;
      dataCzas=DateTime.Now;
      try
      {
        Modyfikuj();
        baza.PolBezW(@"delete from XNagKategoriaJez where SyJezyka=@0 and Kategoria=@1 ", syJezyka, System.Data.DbType.AnsiString, syJezyka.Length, kategoria, System.Data.DbType.StringFixedLength, 1);
        if (tryb)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch(Exception e)
      {
        if (tryb)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e;
      }
      return true;
    }
    #endregion Metody dynamiczne
    #region private string syJezyka
    public string syJezyka="";
    #endregion private string syJezyka
    #region private string kategoria
    public char kategoria;
    #endregion private string kategoria
    #region private string nazwaKatJezyka
    public string nazwaKatJezyka="";
    #endregion private string nazwaKatJezyka
    #region private string operZaloz
    public string operZaloz="";
    #endregion private string operZaloz
    #region private DateTime dataCzasZaloz
    /// <summary>
    /// January 1, 1753 is the lowest SQL Server datetime value, and the text gives that date
    /// whether the culture reads day or month first. The field keeps it when no date is set or
    /// parsed.
    /// </summary>
    public DateTime dataCzasZaloz=Convert.ToDateTime("1-1-1753");
    #endregion private DateTime dataCzasZaloz
    #region private string oper
    public string oper="";
    #endregion private string oper
    #region private DateTime dataCzas
    public DateTime dataCzas=Convert.ToDateTime("1-1-1753");
    #endregion private DateTime dataCzas
    #region DataRow2XNagKategoriaJez
    /// <summary>
    /// Each column is read in its own try block. A DBNull string becomes an empty string. An empty
    /// Kategoria throws on [0] and leaves the char as '\0'. A null or unparsable date keeps the
    /// 1753 default, and a missing column only skips its field.
    /// </summary>
    public static XNagKategoriaJez DataRow2XNagKategoriaJez(DataRow dr)
    {
      try
      {
        XNagKategoriaJez x=new XNagKategoriaJez();
        try
        {
          x.syJezyka=dr["SyJezyka"].ToString();
        }
        catch
        {}
        try
        {
          x.kategoria=dr["Kategoria"].ToString()[0];
        }
        catch
        {}
        try
        {
          x.nazwaKatJezyka=dr["NazwaKatJezyka"].ToString();
        }
        catch
        {}
        try
        {
          x.operZaloz=dr["OperZaloz"].ToString();
        }
        catch
        {}
        try
        {
          x.dataCzasZaloz=(DateTime.Parse(dr["DataCzasZaloz"].ToString()));
        }
        catch
        {}
        try
        {
          x.oper=dr["Oper"].ToString();
        }
        catch
        {}
        try
        {
          x.dataCzas=(DateTime.Parse(dr["DataCzas"].ToString()));
        }
        catch
        {}
        return x;
      }
      catch
      {
        return null;
      }
    }
    #endregion DataRow2XNagKategoriaJez

    #region SzukajPozWDT
    /// <summary>
    /// Returns the index of the first row whose SyJezyka and Kategoria text equal the object's, or
    /// -1 when none match or x is null.
    /// </summary>
    public static int SzukajPozWDT(XNagKategoriaJez x, DataTable dt)
    {
      if (x != null)
      {
        int i;
        for (i=0; i < dt.Rows.Count && ((dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString()) || (dt.Rows[i]["Kategoria"].ToString() != x.kategoria.ToString())) ; i++)
          ;
        if (i != dt.Rows.Count)
          return i;
        else
          return -1;
      }
      else
        return -1;
    }
    #endregion SzukajPozWDT

    #region SzukajPozWDTPoKolumnie
    /// <summary>
    /// Returns the first row with the given column text as an instance, or null when nothing
    /// matches or any step throws.
    /// </summary>
    public static XNagKategoriaJez SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i;
        for (i=0; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++)
          ;
        if (i == dt.Rows.Count)
          return null;
        return XNagKategoriaJez.DataRow2XNagKategoriaJez(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }
    #endregion SzukajPozWDTPoKolumnie

    #region Implementacja IKlasaDziedzinowa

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
    #region Specyficzne
    /// <summary>
    /// kategorie is a comma list whose items may be quoted, e.g. "'A', 'B'". Each item is trimmed
    /// of spaces and single quotes and bound as its own parameter. An empty string adds no category
    /// filter.
    /// </summary>
    public static DataSet DajKategorieITlumaczenia(DataSet ds, string syJezyka, string kategorie)
    {
      List<object> op = new List<object> { syJezyka, System.Data.DbType.String, syJezyka.Length };
      string warunekKategorii = "";
      if (kategorie != "")
      {
        List<string> nazwyParametrow = new List<string>();
        foreach (string element in kategorie.Split(','))
        {
          string kat = element.Trim().Trim('\'');
          // op holds triples and starts with syJezyka as @0, so op.Count / 3 is the next index.
          // For "'A', 'B'" the items become @1 and @2, and the filter reads AND x.Kategoria IN
          // (@1, @2). An empty item is sent with size 1.
          nazwyParametrow.Add("@" + (op.Count / 3));
          op.Add(kat);
          op.Add(System.Data.DbType.StringFixedLength);
          op.Add(kat.Length == 0 ? 1 : kat.Length);
        }
        warunekKategorii = "AND x.Kategoria IN (" + string.Join(", ", nazwyParametrow.ToArray()) + ") ";
      }
      // Each distinct XNagObEw category appears with its Polish name from the join on SyJezyka
      // 'PL' and its name in syJezyka from the left join, null when no such row exists. A category
      // without a Polish row is dropped. Rows come in LpPrezentacji order.
      baza.PolDajDS_DA(@"select distinct x.LpPrezentacji, x.Kategoria, 
                                      xnj.NazwaKatJezyka as NazwaPL, 
                                      xkj2.NazwaKatJezyka as NazwaJez
                                from XNagKategoriaJez xnj, XNagObEw x LEFT OUTER JOIN XNagKategoriaJez as xkj2 ON x.Kategoria=xkj2.Kategoria AND xkj2.SyJezyka=@0
                                where x.Kategoria=xnj.Kategoria 
                                      AND xnj.SyJezyka='PL' " + warunekKategorii + 
                                @"
                                ORDER BY x.LpPrezentacji", "XNagKategoriaJez", ds, op.ToArray());
      return ds;
    }

    #endregion Specyficzne
    #endregion Dostęp do danych
  }
  #endregion Klasa dziedzinowa XNagKategoriaJez
}
