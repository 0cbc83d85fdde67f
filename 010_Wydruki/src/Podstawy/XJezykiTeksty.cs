/*
 * Maps rows of the XJezykiTeksty table, keyed by language, module and text number, to objects and
 * back. Static methods read a printout's text set into a DataSet, fetch or test a single row, and
 * convert or search rows already in memory; instance methods insert, update or delete the row the
 * object's fields describe. The database handle and the permissions object are set once through
 * SetBaza and SetUprawnienia and shared by every call.
 */
using System;
using Infra.Bazy;
using System.Data;
using System.Data.SqlClient;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Wydruki.Podstawy
{
  [InitDb]
  [DbVersion(1, 14)]
  [InitUpr]
  public class XJezykiTeksty : IKlasaDziedzinowa
  {
    #region "Baza"
    private static DostepBd baza;
    private static Uprawnienia upr;

    public static void SetBaza(DostepBd baza1)
    {
      baza = baza1;
    }

    public static void SetUprawnienia(Uprawnienia upr1)
    {
      upr = upr1;
    }
    #endregion

    #region "Pola danych"
    public string syJezyka = "";
    public string symbolModulu = "";
    public int lpTekstu;
    public int dlugoscTekstu;
    public string tekst250 = "";
    public char grupaTekstu;
    /// <summary>
    /// Dates start at 1 January 1753, the earliest value SQL Server's datetime type holds, so an
    /// unset date can still be written.
    /// </summary>
    public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
    public string operZaloz = "";
    public string oper = "";
    public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

    public XJezykiTeksty(
      string syJezyka,
      string symbolModulu,
      int lpTekstu,
      int dlugoscTekstu,
      string tekst250,
      char grupaTekstu,
      DateTime dataCzasZaloz,
      string operZaloz,
      string oper,
      DateTime dataCzas)
    {
      this.syJezyka = syJezyka;
      this.symbolModulu = symbolModulu;
      this.lpTekstu = lpTekstu;
      this.dlugoscTekstu = dlugoscTekstu;
      this.tekst250 = tekst250;
      this.grupaTekstu = grupaTekstu;
      this.dataCzasZaloz = dataCzasZaloz;
      this.operZaloz = operZaloz;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    public XJezykiTeksty()
    {
    }
    #endregion

    #region "Metody pobierania danych"
    public static DataSet DajWszystko(DataSet ds, string syJezyka, string symbolModulu, string symbolWydruku)
    {
      // The join keeps only texts whose number is listed in XWydrukiJezykiTeksty for this printout
      // under PL in the same module; the language filter then picks the requested language's rows.
      string select = "select \r\n" +
                      "j.syJezyka, \r\n" +
                      "j.symbolModulu, \r\n" +
                      "j.lpTekstu, \r\n" +
                      "j.dlugoscTekstu, \r\n" +
                      "j.tekst250, \r\n" +
                      "j.grupaTekstu, \r\n" +
                      "j.dataCzasZaloz, \r\n" +
                      "j.operZaloz, \r\n" +
                      "j.oper, \r\n" +
                      "j.dataCzas \r\n" +
                      "from XJezykiTeksty j left outer join XWydrukiJezykiTeksty w on j.Lptekstu=w.LpTekstu  and w.SyJezyka='PL' AND w.SymbolModulu=j.SymbolModulu" +
                      "\r\nwhere w.SymbolWydruku=@0 and j.SyJezyka=@1 and j.SymbolModulu=@2";
      // Parameters go as value, type, size triples in @0, @1, @2 order, so symbolWydruku comes
      // first here; a null string fails on Length before the query runs.
      baza.PolDajDS_DA(select, "XJezykiTeksty", ds, symbolWydruku, DbType.String, symbolWydruku.Length, syJezyka, DbType.String, syJezyka.Length, symbolModulu, DbType.String, symbolModulu.Length);
      // The key is set after the fill, on the three columns that TekstyWydruku.DajTekst searches
      // by; duplicate rows for one language, module and number would make this assignment throw.
      ds.Tables["XJezykiTeksty"].PrimaryKey = new DataColumn[] { ds.Tables["XJezykiTeksty"].Columns["SyJezyka"], ds.Tables["XJezykiTeksty"].Columns["SymbolModulu"], ds.Tables["XJezykiTeksty"].Columns["LpTekstu"] };

      return ds;
    }

    public static XJezykiTeksty DajObiekt(string syJezyka, string symbolModulu, int lpTekstu)
    {
      // Returns the first matching row as an object, or null when none exists; lpTekstu is sent as
      // a 2-byte Int16.
      DataTable dt = baza.PolDajDT_DA("select syJezyka, symbolModulu, lpTekstu, dlugoscTekstu, tekst250, grupaTekstu, dataCzasZaloz, operZaloz, oper, dataCzas from XJezykiTeksty where SyJezyka=@0 AND SymbolModulu=@1 AND LpTekstu=@2", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, lpTekstu, DbType.Int16, 2);
      XJezykiTeksty obj = null;

      if (dt.Rows.Count > 0)
      {
        obj = DataRow2XJezykiTeksty(dt.Rows[0]);
      }

      return obj;
    }

    public static bool CzyIstnieje(string syJezyka, string symbolModulu, int lpTekstu)
    {
      return baza.PolDajInt("select count(*) from XJezykiTeksty where SyJezyka=@0 AND SymbolModulu=@1 AND LpTekstu=@2", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, lpTekstu, DbType.Int16, 2) > 0;
    }
    #endregion

    #region "Metody operacji"
    public bool Dopisz()
    {
      // Returns true whenever PolBezW returns; a null string field throws on Length before
      // anything is sent.
      baza.PolBezW("insert into XJezykiTeksty(SyJezyka, SymbolModulu, LpTekstu, DlugoscTekstu, Tekst250, GrupaTekstu, DataCzasZaloz, OperZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, lpTekstu, DbType.Int16, 2, dlugoscTekstu, DbType.Int16, 2, tekst250, DbType.AnsiString, tekst250.Length, grupaTekstu, DbType.StringFixedLength, 1, dataCzasZaloz, DbType.DateTime, 4, operZaloz, DbType.AnsiString, operZaloz.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
      return true;
    }

    public bool Modyfikuj()
    {
      // The WHERE clause uses the same fields as the SET list, so the row is found by the object's
      // current key: changing syJezyka, symbolModulu or lpTekstu first aims the update at the row
      // with the new key.
      baza.PolBezW("update XJezykiTeksty set SyJezyka=@0, SymbolModulu=@1, LpTekstu=@2, DlugoscTekstu=@3, Tekst250=@4, GrupaTekstu=@5, DataCzasZaloz=@6, OperZaloz=@7, Oper=@8, DataCzas=@9 where SyJezyka=@10 and SymbolModulu=@11 and LpTekstu=@12", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, lpTekstu, DbType.Int16, 2, dlugoscTekstu, DbType.Int16, 2, tekst250, DbType.AnsiString, tekst250.Length, grupaTekstu, DbType.StringFixedLength, 1, dataCzasZaloz, DbType.DateTime, 4, operZaloz, DbType.AnsiString, operZaloz.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, lpTekstu, DbType.Int16, 2);
      return true;
    }

    public bool Usun()
    {
      // The row is first stamped with the current login and time through Modyfikuj, then deleted;
      // commit or rollback and closing the connection happen only when OtworzTransakcje returned
      // true.
      baza.OtworzPolaczenie();
      bool trans = baza.OtworzTransakcje();
      oper = upr.Login;
      dataCzas = System.DateTime.Now;
      try
      {
        Modyfikuj();
        baza.PolBezW("delete from XJezykiTeksty where SyJezyka=@0 and SymbolModulu=@1 and LpTekstu=@2 ", syJezyka, DbType.AnsiString, syJezyka.Length, symbolModulu, DbType.AnsiString, symbolModulu.Length, lpTekstu, DbType.Int16, 2);
        if (trans)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if (trans)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }

      return true;
    }
    #endregion

    #region "Metody static"
    /// <summary>
    /// Each field has its own try, so a missing column or a value that does not convert leaves that
    /// field at its default instead of stopping the rest. Example: a DBNull LpTekstu gives "",
    /// int.Parse fails and lpTekstu stays 0.
    /// </summary>
    public static XJezykiTeksty DataRow2XJezykiTeksty(DataRow dr)
    {
      try
      {
        XJezykiTeksty t = new XJezykiTeksty();
        try
        {
          t.syJezyka = dr["SyJezyka"].ToString();
        }
        catch { }

        try
        {
          t.symbolModulu = dr["SymbolModulu"].ToString();
        }
        catch { }

        try
        {
          t.lpTekstu = int.Parse(dr["LpTekstu"].ToString());
        }
        catch { }

        try
        {
          t.dlugoscTekstu = int.Parse(dr["DlugoscTekstu"].ToString());
        }
        catch { }

        try
        {
          t.tekst250 = dr["Tekst250"].ToString();
        }
        catch { }

        try
        {
          // Only the first character is kept; an empty value throws and grupaTekstu stays '\0'.
          t.grupaTekstu = dr["GrupaTekstu"].ToString()[0];
        }
        catch { }

        try
        {
          t.dataCzasZaloz = Convert.ToDateTime(dr["DataCzasZaloz"]);
        }
        catch { }

        try
        {
          t.operZaloz = dr["OperZaloz"].ToString();
        }
        catch { }

        try
        {
          t.oper = dr["Oper"].ToString();
        }
        catch { }

        try
        {
          t.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
        }
        catch { }

        return t;
      }
      catch
      {
        return null;
      }
    }
    #endregion

    /// <summary>
    /// Linear search comparing language, module and number as strings; returns the index of the
    /// first match, or -1 when x is null or nothing matches. Example: with 3 rows and a match in
    /// the second, the loop breaks at i = 1 and returns 1; with no match i ends at 3, equal to
    /// Count, giving -1.
    /// </summary>
    public static int SzukajPozWDT(XJezykiTeksty x, DataTable dt)
    {
      if (x != null)
      {
        int i;
        for (i = 0; i < dt.Rows.Count; i++)
        {
          if (
            dt.Rows[i]["SyJezyka"].ToString() == x.syJezyka.ToString() &&
            dt.Rows[i]["SymbolModulu"].ToString() == x.symbolModulu.ToString() &&
            dt.Rows[i]["LpTekstu"].ToString() == x.lpTekstu.ToString()
            )
            break;
        }
        if (i != dt.Rows.Count)
          return i;
        else
          return -1;
      }
      return -1;
    }

    /// <summary>
    /// Returns the first row whose named column, as a string, equals wartKolumny, converted to an
    /// object; no match, or a column name dt lacks, gives null.
    /// </summary>
    public static XJezykiTeksty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i;
        for (i = 0; i < dt.Rows.Count; i++)
        {
          if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
            break;
        }
        if (i == dt.Rows.Count)
          return null;
        else
          return DataRow2XJezykiTeksty(dt.Rows[i]);
      }
      catch
      {
        return null;
      }
    }

    #region "Interfejs klasy dziedzinowej"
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
